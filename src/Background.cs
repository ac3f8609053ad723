/*
 * Picks a full-screen backdrop. The constructor maps a Type to a content asset name and a source
 * rectangle, Load fetches the texture through Globals.Load, and Draw stretches it over a fixed 960
 * by 640 rectangle at the origin. The texture is only fetched in Load, so Load has to run before
 * the first Draw of any type other than NONE. Draw skips NONE entirely.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class Background
    {
        /// <summary>
        /// Read-only after construction, and Draw tests it against NONE on every call, so a
        /// different backdrop means a new instance.
        /// </summary>
        public readonly Type type;
    
        string texture_name;
        Texture2D texture;
        Rectangle source;
        /// <summary>
        /// The destination is fixed at the origin and matches the 960 by 640 source of every image
        /// type, so those draw at one-to-one scale; the NONE source is one pixel but is never
        /// drawn.
        /// </summary>
        Rectangle draw_rect = new Rectangle(0, 0, 960, 640); 

        public Background(Type type)
        {
            this.type = type;
            // Only names the asset; nothing is read from content until Load.
            DefineFields(type);
        }

        public void Load()
        {
            texture = Globals.Load(texture_name);
        }

        void DefineFields(Type type)
        {
            switch (type)
            {             
                // NONE still gets an asset name and a 1 by 1 source, so Load behaves the same for
                // every type even though Draw never uses the result.
                case Type.NONE:
                    texture_name = "white_dot";
                    source = new Rectangle(0, 0, 1, 1);
                    break;
                case Type.BAR:
                    texture_name = "Backgrounds//bar";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.BATHROOM:
                    texture_name = "Backgrounds//bathroom";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.BEACH:
                    texture_name = "Backgrounds//beach";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.CLOTHING_STORE:
                    texture_name = "Backgrounds//clothing_store";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.DANCE_STUDIO:
                    texture_name = "Backgrounds//dance_studio";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.HIKING_TRAIL:
                    texture_name = "Backgrounds//hiking_trail";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.LECTURE:
                    texture_name = "Backgrounds//lecture";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.MAINFRAME:
                    texture_name = "Backgrounds//mainframe";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.MARIAHS_PLACE:
                    texture_name = "Backgrounds//mariahs_place";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.PARK:
                    texture_name = "Backgrounds//park";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.ROCK_CONCERT:
                    texture_name = "Backgrounds//rock_concert";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.SWIMMING_POOL:
                    texture_name = "Backgrounds//swimming_pool";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
                case Type.YOUR_PLACE:
                    texture_name = "Backgrounds//your_place";
                    source = new Rectangle(0, 0, 960, 640);
                    break;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (type != Type.NONE)
                spriteBatch.Draw(texture, draw_rect, source, Color.White);
        }

        /// <summary>
        /// Every member has a case in DefineFields; a member added without one would leave
        /// texture_name null.
        /// </summary>
        public enum Type
        {
            NONE, BAR, BATHROOM, BEACH, CLOTHING_STORE, DANCE_STUDIO, HIKING_TRAIL, LECTURE, MAINFRAME, MARIAHS_PLACE, PARK, ROCK_CONCERT, SWIMMING_POOL, YOUR_PLACE
        }
    }
}
