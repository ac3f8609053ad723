/*
 * Builds the main menu with four items in a fixed order and draws the visible ones down the left
 * side, with a selector image beside the selected one.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class MainMenu : Menu
    {
        private const string buy = "Menu//menu_buygame";
        private const string controls = "Menu//menu_controls";
        private const string exit = "Menu//menu_exit";
        private const string new_game = "Menu//menu_newgame";
        private const string resume = "Menu//menu_resume";
        private const string selector_name = "Menu//menu_selector_1";

        Texture2D selector;

        public MainMenu(SpriteFont spriteFont)
            : base(spriteFont)
        {
            selector = Globals.Load(selector_name);
            // Sized to the four Add calls below; their order sets both the display order and the
            // indices that selected_index refers to.
            options = new MenuItem[4];
            Add(new MenuItem(new_game, MenuItem.Type.new_game));
            Add(new MenuItem(controls, MenuItem.Type.controls));
            Add(new MenuItem(buy, MenuItem.Type.buy));
            Add(new MenuItem(exit, MenuItem.Type.exit));
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            Vector2 position = new Vector2(70, 200);
            for (int i = 0; i < options.Length; i++)
            {
                if (options[i].visible)
                {
                    if (selected_index == i)
                    {
                        Vector2 pos = new Vector2();
                        pos.X = 30;
                        pos.Y = position.Y+20;
                        spriteBatch.Draw(selector, pos, Color.White);
                    }
                    options[i].Draw(spriteBatch, position);
                    // Hidden items take no space. With all items shown they sit at y 200, 300, 400
                    // and 500; with the buy item hidden, exit moves up to 400. The selector sits
                    // at x 30, 20 pixels below its item's top.
                    position.Y += 100;
                }
            }
        }
    }
}
