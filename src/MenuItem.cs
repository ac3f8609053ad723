/*
 * A menu entry that pairs a texture, loaded by the constructor through Globals.Load, with the
 * action Type it triggers and a visibility flag that starts true.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public struct MenuItem
    {
        public Texture2D texture;
        public Type type;
        public bool visible;
        public MenuItem(string texture_name, Type type)
        {
            this.texture = Globals.Load(texture_name);
            this.type = type;
            this.visible = true;
        }

        /// <summary>
        /// Draws regardless of visible; callers decide whether to call it.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Vector2 position)
        {
            spriteBatch.Draw(texture, position, Color.White);
        }

        public enum Type
        {
            new_game, controls, options, exit, next_scene, replay_scene, resume, buy
        }
    }
}
