/*
 * Plays a sprite animation from a numbered run of textures, one frame at a time at a fixed rate,
 * forward or backward. Load counts the numbered frames by probing the loader until it throws, then
 * loads them. Initialise sets forward play from frame zero, and Reverse heads back toward frame
 * zero from wherever the animation is. Update steps frames by elapsed time, and Draw stretches the
 * current frame over the stored rectangle.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class Animation
    {
        public enum Type { angry, idle, happy, gesturing, weight_shift, laughing, inlove, confused, sad, kiss, transition, idle_UW, angry_UW, happy_UW, error }

        Texture2D[] textures;
        Rectangle position;
        double frame_length;
        double frames = 0;
        int current_frame = 0;

        public readonly Type type;
        /// <summary>
        /// False until Initialise runs, so a fresh animation counts as heading down and
        /// AnimationFinished reports true at frame zero.
        /// </summary>
        bool going_up;
        public readonly bool reversible;

        string texture_name;

        public bool AnimationFinished
        {
            get
            {
                if (going_up)
                    return current_frame == textures.Length - 1;
                else
                    return current_frame == 0;
            }
        }

        public Animation(Type type, string texture_name, Vector2 position, bool reversible, float fps)
        {
            this.type = type;
            this.texture_name = texture_name;
            this.reversible = reversible;
            this.position = new Rectangle();
            this.position.X = (int)position.X;
            this.position.Y = (int)position.Y;
            // One frame's length in milliseconds: the default 25 fps gives 1000 / 25 = 40.
            this.frame_length = (1000f / fps);
        }

        public Animation(Type type, string texture_name, Vector2 position)
            : this(type, texture_name, position, true, 25)
        { }

        public void Load()
        {
            LoadTextures();
            // Width zero means no size was set, so the rectangle takes the first frame's size and
            // every frame is stretched to it.
            if (this.position.Width == 0)
            {
                this.position.Width = textures[0].Width;
                this.position.Height = textures[0].Height;
            }
        }

        private void LoadTextures()
        {
            int num_textures = GetMaxTextureNum(texture_name);

            if (num_textures == 0)
            {
                LoadSingle();
            }
            else
            {
                textures = new Texture2D[num_textures];
                for (int i = 0; i < num_textures; i++)
                    textures[i] = Globals.Load(texture_name + (i + 1).ToString("0000"));
            }
        }

        private void LoadSingle()
        {
            textures = new Texture2D[1];
            textures[0] = Globals.Load(texture_name);
        }

        /// <summary>
        /// Set up to go through the animation.
        /// </summary>
        public void Initialise()
        {
            current_frame = 0;
            going_up = true;
        }

        // reverse the direction the animation goes in.
        public void Reverse()
        {
            going_up = false;
        }

        // update simulation
        public void Update(GameTime gameTime)
        {
            frames += gameTime.ElapsedGameTime.TotalMilliseconds;

            // At most one step per call, with the remainder carried over. With 40 ms frames and
            // ticks of about 16.7 ms, the third tick brings frames to about 50.1, one step is
            // taken and about 10.1 remains.
            if (frames > frame_length)
            {
                frames -= frame_length;

                if (current_frame < textures.Length - 1 && going_up)
                    current_frame++;
                else if (current_frame > 0 && !going_up)
                    current_frame--;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(textures[current_frame], position, Color.White);
        }

        private int GetMaxTextureNum(string texture_name)
        {
            // Probes suffixes 0001, 0002 and on until the loader throws. If 0001 to 0003 load and
            // 0004 fails, 3 is returned; a result of 0 makes LoadTextures fall back to the
            // unnumbered name.
            int c = 1;
            while (true)
            {
                try
                {
                    Globals.Load(texture_name + c.ToString("0000"));
                }
                catch
                {
                    return c - 1;
                }
                ++c;
            }
        }

    }
}
