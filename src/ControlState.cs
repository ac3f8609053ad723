/*
 * Shows a controls image over a full-viewport fill, and on Escape or the B button returns to
 * whichever state was current before it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Fivesome
{
    public class ControlState : IState
    {
        #region VARIABLES

        SpriteBatch spriteBatch;

        Texture2D controls;
        Texture2D white_dot;

        #endregion

        public ControlState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;

            white_dot = Globals.Load("white_dot");
            controls = Globals.Load("control_scheme");
        }

        public void Enter()
        {
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            if (Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.B))
            {
                // The current_state setter runs this state's Exit and the earlier state's Enter.
                // It also records this controls screen as previous_state in turn.
                Game1.current_state = Game1.previous_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            // white_dot is stretched over the whole viewport as a backdrop before the image is
            // drawn at the top-left.
            spriteBatch.Draw(white_dot, Globals.viewport, Color.White);
            spriteBatch.Draw(controls, Vector2.Zero, Color.White);
        }
    }
}
