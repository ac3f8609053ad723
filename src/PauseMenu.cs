/*
 * Pause menu with four fixed items in this order: resume, controls, buy and exit. Draw stacks only
 * the visible ones.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
namespace Fivesome
{
    public class PauseMenu : Menu
    {
        const string resume = "Menu//menu_resume";
        const string exit = "Menu//menu_exit";
        const string buy = "Menu//menu_buygame";
        const string controls = "Menu//menu_controls";
        const string selector_name = "Menu//menu_selector_1";
        

        Texture2D selector;

        
        public PauseMenu(SpriteFont spriteFont) : base(spriteFont)
        {
            selector = Globals.Load(selector_name);
            // Exactly four slots, one for each Add call below.
            options = new MenuItem[4];
            Add(new MenuItem(resume, MenuItem.Type.resume));
            Add(new MenuItem(controls, MenuItem.Type.controls));
            Add(new MenuItem(buy, MenuItem.Type.buy));
            Add(new MenuItem(exit, MenuItem.Type.exit));
                        
        }

        


        public override void Draw(SpriteBatch spriteBatch)
        {
            // Visible items are placed 100 apart starting at y = 200, so hidden ones leave no gap.
            // With buy hidden, exit is drawn at y = 400 instead of 500. The selector sits at x =
            // 30, 20 below the selected item's top.
            Vector2 position = new Vector2(70, 200);
            for (int c = 0; c < options.Length; c++)
            {
                if (options[c].visible)
                {
                    if (selected_index == c)
                    {
                        Vector2 selector_position = new Vector2();
                        selector_position.X = 30; selector_position.Y = position.Y + 20;
                        spriteBatch.Draw(selector, selector_position, Color.White);
                    }
                    options[c].Draw(spriteBatch, position);
                    position.Y += 100;
                }
            }
        }

    }
}
