/*
 * Victory screen state shown after a scene is cleared. Enter plays the stage_clear cue and
 * initialises the menu. Each update passes input to the menu, and Enter or the A button stops
 * audio and leaves. It goes to the next scene's briefing, or after the last scene to the demo-over
 * state in trial mode and to the credits cutscene otherwise.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class SceneClearedState : IState
    {
        const string VICTORY = "VICTORY";

        SpriteBatch spriteBatch;

        Vector2 position;
        StageClearedMenu menu; 

        public SceneClearedState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            menu = new StageClearedMenu(Fonts.Moire22Bold);
            position = new Vector2();
            // Centres the text in the viewport with integer maths; for example, a 1280-wide
            // viewport and 400-wide text give X = (1280 - 400) / 2 = 440.
            position.X = (Globals.viewport.Width - (int)Fonts.Moire52.MeasureString(VICTORY).X) / 2;
            position.Y = (Globals.viewport.Height - (int)Fonts.Moire52.MeasureString(VICTORY).Y) / 2;
        }

        #region IState Members

        public void Enter()
        {
            Globals.soundBank.PlayCue("stage_clear");
            menu.Initialise();
        }

        public void Exit()
        {

        }

        public void Update(GameTime gameTime)
        {
            menu.Update();
            // Either the keyboard Enter key or the gamepad A button confirms.
            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                Globals.StopAudio();
                // IsLastScene is checked before NextScene is called, so it tells whether the scene
                // just cleared was the final one.
                if (SceneManager.IsLastScene)
                {
                    // In the non-trial branch current_state is not assigned here;
                    // cutscene_state.Enter is called with Game1.credits instead.
                    if (Guide.IsTrialMode) Game1.current_state = Game1.demoover_state;
                    else Game1.cutscene_state.Enter(Game1.credits);
                }
                else
                {
                    // Advancing the scene first means the briefing state opens with the next scene
                    // already selected.
                    SceneManager.NextScene();
                    Game1.current_state = Game1.briefing_state;
                }
            }
        }

        public void Draw(GameTime gameTime)
        {
            // The menu is drawn before VICTORY, so the word is drawn last in this state.
            menu.Draw(spriteBatch);
            spriteBatch.DrawString(Fonts.Moire52, VICTORY, position, Color.White);
        }

        #endregion
    }
}
