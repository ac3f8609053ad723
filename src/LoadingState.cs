/*
 * Shows a Loading caption, then loads the current scene and switches to gameplay once that caption
 * has been drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class LoadingState : IState
    {
        private const string LOADING = "Loading";

        private SpriteBatch spriteBatch;
        private bool drawn_once;
        private Vector2 text_pos;
  
        public LoadingState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            text_pos = Vector2.Zero;
            text_pos.X = (Globals.viewport.Width - Fonts.Moire22Bold.MeasureString(LOADING).X) / 2;
            text_pos.Y = (Globals.viewport.Height - Fonts.Moire22Bold.MeasureString(LOADING).Y) / 2;
        }

        public void Enter()
        {
            drawn_once = false;
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
            // Waiting for one Draw lets the caption reach the screen before the blocking load. The
            // first update after Enter does nothing, Draw sets the flag, and the next update
            // loads.
            if (drawn_once)
            {
                SceneManager.current_scene.Load();
                Game1.current_state = Game1.gameplay_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            spriteBatch.DrawString(Fonts.Moire22Bold, LOADING, text_pos, Color.White);
            drawn_once = true;
        }
    }
}
