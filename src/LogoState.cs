/*
 * Shows a splash logo over black, then hands control to the press-start state. Enter loads the
 * textures, centres the logo and resets the counter, and Update advances the counter and the fade.
 * Draw layers a black fill, the logo and a black overlay whose opacity is the fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class LogoState : IState
    {
        private const int start_fade_out = 150;
        private const int complete_fade_out = 210;
        private const int leave_state = 240;

        SpriteBatch spriteBatch;
        Texture2D logo;
        Texture2D white_dot;
        Rectangle position;

        int count;
        float alpha_val;

        public LogoState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            position = new Rectangle();
        }

        #region IState Members

        public void Enter()
        {
            logo = Globals.Load("logo");
            white_dot = Globals.Load("white_dot");

            // The logo is scaled to 60%, centred, then moved 50 pixels down. For example, a 1000
            // by 500 logo on a 960 by 640 viewport becomes 600 by 300 at X 180, Y 220.
            position.Width = (int)(logo.Width * 0.6f);
            position.Height = (int)(logo.Height * 0.6f);
            position.X = (Globals.viewport.Width - position.Width) / 2;
            position.Y = (Globals.viewport.Height - position.Height) / 2;
            position.Y += 50;

            count = 0; alpha_val = 0;
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            // This counts Update calls rather than elapsed time, so the timings follow the update
            // rate.
            count++;

            // The overlay starts darkening after 150 updates and reaches 1 at 210; at count 180,
            // alpha is (180 - 150) / 60 = 0.5.
            if (count > start_fade_out)
                alpha_val = MathHelper.Lerp(0, 1, (float)(count - start_fade_out) / (complete_fade_out - start_fade_out));

            // Enter or Start skips the rest; otherwise the state changes on the 241st update.
            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.Start) || count > leave_state)
            {
                Game1.current_state = Game1.pressstart_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.Draw(white_dot, Globals.viewport, Color.Black);
            spriteBatch.Draw(logo, position, Color.White);
            spriteBatch.Draw(white_dot, Globals.viewport, Color.Black * alpha_val);
        }

        #endregion
    }
}
