/*
 * Shows the current scene's briefing as text that is drawn in gradually, followed by a "Press A to
 * continue" prompt. Both text objects are rebuilt in Enter, so the briefing always comes from
 * whichever scene is current when the state is entered. The first Enter or A press skips the
 * reveal. Once the reveal has finished, the same input moves on to the loading state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Fivesome
{
    public class BriefingState : IState
    {
        private SpriteBatch spriteBatch;
        private DrawingInText briefing_text;
        private GlowingText press_a;

        public BriefingState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }

        public void Enter()
        {
            briefing_text = new DrawingInText(Fonts.Moire22, new Vector2(Globals.title_safe_rect.X, Globals.title_safe_rect.Y), SceneManager.current_scene.briefing_text, Globals.title_safe_rect.Width);
            // The prompt's top-left corner is the bottom-left corner of the briefing's boundary,
            // so it sits directly under the briefing text.
            press_a = new GlowingText(Fonts.Moire22, new Vector2(briefing_text.boundary.Left, briefing_text.boundary.Bottom), "Press A to continue", Globals.title_safe_rect.Width);
        }

        public void Exit()
        {
            
        }

        public void Update(GameTime gameTime)
        {
            briefing_text.Update();
            // The prompt keeps updating even while Draw hides it.
            press_a.Update();

            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                if (briefing_text.CompletedDrawing)
                    Game1.current_state = Game1.loading_state;
                else
                    briefing_text.SkipDrawing();
            }
        }

        public void Draw(GameTime gameTime)
        {
            briefing_text.Draw(spriteBatch, Color.White);
            if (briefing_text.CompletedDrawing)
                press_a.Draw(spriteBatch, Color.White);
        }
    }
}
