/*
 * Base class for menus. A subclass allocates options and fills it through Add, and then Update
 * moves selected_index on single up or down presses, skipping items that are not visible. Each
 * Update also shows or hides every buy item according to the trial-mode flag.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using Microsoft.Xna.Framework;


namespace Fivesome
{
    public abstract class Menu
    {
        protected int options_count = 0;
        
        protected int selected_index = 0;
        public MenuItem Selected { get { return options[selected_index]; } }
        protected MenuItem[] options;
        private SpriteFont spriteFont;

        public Menu(SpriteFont spriteFont)
        {
            this.spriteFont = spriteFont;            
        }

        /// <summary>
        /// options must already be allocated, and items fill slots in call order. Every slot has to
        /// be filled before navigation, since the other methods walk options.Length rather than
        /// options_count.
        /// </summary>
        public void Add(MenuItem item)
        {
            options[options_count] = item;
            options_count++;
        }


        public void Initialise()
        {
            selected_index = 0;
        }

        /// <summary>
        /// Recurses past hidden items. With four items where only index 3 is hidden and index 2 is
        /// selected, moving down reaches 3, finds it hidden in the last slot, and steps back to 2.
        /// </summary>
        void MoveDown()
        {
            if (selected_index < options.Length - 1)
            {
                selected_index++;                
            }
            if (!Selected.visible)
            {
                if (selected_index == options.Length - 1)
                    selected_index--;
                else
                    MoveDown();               
            }
        }

        /// <summary>
        /// Mirror of MoveDown: a hidden item at index 0 is stepped over by moving to index 1.
        /// </summary>
        void MoveUp()
        {
            if (selected_index > 0)
            {
                selected_index--;                
            }
            if (!Selected.visible)
            {
                if (selected_index == 0)
                    selected_index++;
                else
                    MoveUp();
            }
        }

        public void MakeInvisible(MenuItem.Type type)
        {
            SetVisibility(type, false);
        }

        public void MakeVisible(MenuItem.Type type)
        {
            SetVisibility(type, true);
        }

        private void SetVisibility(MenuItem.Type type, bool visibility)
        {
            for (int c = 0; c < options.Length; c++)
            {
                if (options[c].type == type)
                {
                    options[c].visible = visibility;
                }
            }
        }

        public MenuItem.Type GetSelectedType()
        {
            return options[selected_index].type;
        }

        public void Update()
        {
            if (Controls.down_once())
                MoveDown();
            else if (Controls.up_once())
                MoveUp();
            if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                MakeVisible(MenuItem.Type.buy);
            else
                MakeInvisible(MenuItem.Type.buy);
        }

        public virtual void Draw(SpriteBatch spriteBatch)
        {
        }
    }
}
