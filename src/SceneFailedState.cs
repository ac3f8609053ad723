/*
 * Failure screen: a heading, the failure text taken from the static fail_message, and a glowing
 * prompt, stacked top to bottom inside the title-safe area. Pressing Enter or the A button
 * restarts the scene by switching to the briefing state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class SceneFailedState : IState
    {
        #region VARIABLES

        const string PROMPT = "Press A to restart the scene.";

        SpriteBatch spriteBatch;
        Vector2 position;

        #endregion

        /// <summary>
        /// Read only in Enter, so it must be set before this state becomes current. A change made
        /// while the screen is showing appears only on the next entry.
        /// </summary>
        public static string fail_message;

        #region TEXT

        WrappedText scene_failed;
        WrappedText wt_fail_message;
        GlowingText press_enter;


        #endregion


        public SceneFailedState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;

            // Created at the origin; Enter moves the prompt under the failure text once that
            // text's bounds are known.
            press_enter = new GlowingText(Fonts.Moire22, Vector2.Zero,
                PROMPT, Globals.viewport.Width);

            scene_failed = new WrappedText(Fonts.Moire52, new Vector2(Globals.title_safe_rect.X,
                Globals.title_safe_rect.Y), "SCENE FAILED", Globals.title_safe_rect.Width, Color.White);
        }

        public void Enter()
        {
            // Rebuilt on every entry at the heading's bottom-left, so each new message is laid out
            // afresh. Draw depends on this having run at least once.
            wt_fail_message = new WrappedText(Fonts.Moire22,
             new Vector2(scene_failed.boundary.Left, scene_failed.boundary.Bottom),
             fail_message, Globals.title_safe_rect.Width, Color.White);

            press_enter.SetPositions(new Vector2(wt_fail_message.boundary.Left, wt_fail_message.boundary.Bottom));
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            press_enter.Update();

            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                Game1.current_state = Game1.briefing_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            scene_failed.Draw(spriteBatch, Color.White);
            wt_fail_message.Draw(spriteBatch, Color.White);

            press_enter.Draw(spriteBatch, Color.White);
        }
    }
}
