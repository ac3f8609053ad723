/*
 * Builds a two-item menu with types next_scene and replay_scene; both items use the same
 * menu_resume image and differ only in their type.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class StageClearedMenu : Menu
    {
        public StageClearedMenu(SpriteFont spriteFont)
            : base(spriteFont)
        {
            options = new MenuItem[2];
            Add(new MenuItem("Menu//menu_resume", MenuItem.Type.next_scene));
            Add(new MenuItem("Menu//menu_resume", MenuItem.Type.replay_scene));
        }

    }
}
