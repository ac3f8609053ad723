/*
 * Runs the pause screen, which draws a menu over a background texture. Confirming a menu entry
 * switches the game's active state, starts a purchase or exits the game. Enter resets the menu and
 * shows the buy entry only in trial mode. Update then polls input each frame and acts on the type
 * of the selected entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Fivesome
{
    /// <summary>
    /// State for when the player pauses the game.
    /// </summary>
    public class PauseState : IState
    {
        /// <summary>
        /// Kept so that the exit entry can call Exit on the running game.
        /// </summary>
        private Game1 game1;
        private SpriteBatch spriteBatch;
        private SpriteFont menu_font;
        private Menu menu;
        private Texture2D background;

        public PauseState(Game1 game1, SpriteBatch spriteBatch)
        {
            this.game1 = game1;
            this.spriteBatch = spriteBatch;

            menu_font = Fonts.Moire52;
            menu = new PauseMenu(menu_font);

            background = Globals.Load("Menu//background");
        }

        public void Enter()
        {
            menu.Initialise();
            if (Guide.IsTrialMode)
            {
                menu.MakeVisible(MenuItem.Type.buy);
            }
            else
            {
                menu.MakeInvisible(MenuItem.Type.buy);
            }
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            // menu.Update runs first, so the entry acted on already includes any selection change
            // made this frame. The action fires only on a fresh press of Enter or Start, through
            // pressed_once.
            menu.Update();
            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.Start))
            {
                switch (menu.GetSelectedType())
                {
                    case MenuItem.Type.resume:
                        // States are switched by assigning the static Game1.current_state. This
                        // instance keeps no record of which state it was entered from.
                        Game1.current_state = Game1.gameplay_state;
                        break;
                    case MenuItem.Type.options:
                        break;
                    case MenuItem.Type.controls:
                        Game1.current_state = Game1.control_state;
                        break;
                    case MenuItem.Type.buy:
                        Globals.BuyGame();
                        menu.Initialise();
                        break;
                    case MenuItem.Type.exit:
                        game1.Exit();
                        break;
                }
            }
        }

        public void Draw(GameTime gameTime)
        {
            // Begin and End are not called here, so the caller must have begun spriteBatch. The
            // background goes first, at the top-left corner, so that the menu is drawn on top of
            // it.
            spriteBatch.Draw(background, Vector2.Zero, Color.White);
            menu.Draw(spriteBatch);
        }
    }
}
