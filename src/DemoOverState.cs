/*
 * Shows "DEMO OVER" centred on screen and offers the purchase: A or Start calls Globals.BuyGame.
 * As soon as the game is no longer in trial mode, it advances to the next scene and that scene's
 * briefing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Fivesome
{
    public class DemoOverState : IState
    {
        private const string PROMPT = "DEMO OVER";

        private SpriteBatch spriteBatch;
        private Vector2 position;
        private SpriteFont font;

        public DemoOverState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            font = Fonts.Moire52;
            // Centring subtracts the measured text size from the viewport size and halves the
            // result. For example, a 1280-wide viewport and 400-wide text give X = 440.
            position.X = (Globals.viewport.Width - font.MeasureString(PROMPT).X) / 2;
            position.Y = (Globals.viewport.Height - font.MeasureString(PROMPT).Y) / 2;
        }

        public void Enter() { }
        public void Exit() { }

        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Buttons.A) || Controls.pressed_once(Buttons.Start))
                Globals.BuyGame();

            // This check runs every frame, not only after a press, so entering this state outside
            // trial mode moves on at the first update.
            if (!Guide.IsTrialMode)
            {
                SceneManager.NextScene(); 
                Game1.current_state = Game1.briefing_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.DrawString(font, PROMPT, position, Color.White);
        }
    }
}
