/*
 * Runs the main menu screen. It draws a background and the menu, forwards input to the menu, and
 * on confirm acts on the selected item's type. That type may start the opening comic cut scene,
 * move to the controls screen, call the purchase flow and reset the menu, or exit. Cancel returns
 * to the press-start state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace Fivesome
{
    public class MenuState : IState
    {
        Game1 game1;

        SpriteBatch spriteBatch;
        SpriteFont menu_font;
        Menu menu;

        Texture2D background;
        System.IAsyncResult result;

        public MenuState(Game1 game1, SpriteBatch spriteBatch)
        {
            this.game1 = game1;
            this.spriteBatch = spriteBatch;
            menu_font = Fonts.Moire22Bold;
            background = Globals.Load("Menu//background");
            menu = new MainMenu(menu_font);
        }

        public void Enter()
        {
            menu.Initialise();
            // The buy item shows only in trial mode, and this is rechecked on every entry.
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
            menu.Update();
            // Both checks run in the same update. If cancel and confirm are pressed together, the
            // confirm branch runs after the state change above and may set a different state.
            if (Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.B))
            {
                Game1.current_state = Game1.pressstart_state;
            }
            if (Controls.pressed_once(Keys.Enter) || Controls.pressed_once(Buttons.A))
            {
                switch (menu.GetSelectedType())
                {
                    case MenuItem.Type.new_game:
                        Game1.cutscene_state.Enter(Game1.opening_comic);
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
            // The background is skipped when Globals.AT_COCOON is set; the menu is drawn either
            // way.
            if (!Globals.AT_COCOON)
                spriteBatch.Draw(background, Vector2.Zero, Color.White);
            menu.Draw(spriteBatch);
        }
    }

}
