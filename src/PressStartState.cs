/*
 * Title screen: draws the menu background and a pulsing "Press Start" until Enter or any pad's
 * Start is pressed, then hands over to the language warning state. A pad that pressed Start
 * becomes Controls.controlling_player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class PressStartState : IState
    {
        private SpriteBatch spriteBatch;
        private BouncingText press_start;
        private Texture2D background;

        public PressStartState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            // BouncingText draws around its text's centre, so (181, 328) is where the middle of
            // "Press Start" stays while its scale swings between about 0.9 and 1.1.
            press_start = new BouncingText(Fonts.Moire22Bold, new Vector2(181, 328), "Press Start", Globals.viewport.Width);
            background = Globals.Load("Menu//background");
        }

        public void Enter()
        {
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            // When Enter is pressed, the || short-circuits and PressedStart is skipped, so
            // controlling_player keeps its earlier value.
            if (Controls.pressed_once(Keys.Enter) || PressedStart())
            {
                Game1.current_state = Game1.languagewarning_state;
            }

            press_start.Update();

        }

        private bool PressedStart()
        {
            // Resetting first leaves player one in control on frames without a Start press. The
            // scan then picks the lowest-numbered pad holding Start.
            Controls.controlling_player = PlayerIndex.One;
            for (PlayerIndex player = PlayerIndex.One; player <= PlayerIndex.Four; player++)
            {
                if (GamePad.GetState(player).Buttons.Start == ButtonState.Pressed)
                {
                    Controls.controlling_player = player;
                    return true;
                }
            }
            return false;
        }

        public void Draw(GameTime gameTime)
        {
            if(!Globals.AT_COCOON)
                spriteBatch.Draw(background, Vector2.Zero, Color.White);
            press_start.Draw(spriteBatch);
        }
    }
}
