/*
 * Shows frames per second as a game component. Draw counts each rendered frame, and once more than
 * a second of game time has gathered, Update copies that count into the displayed value and starts
 * counting again.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    class FrameRateCounter : DrawableGameComponent
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        SpriteFont spriteFont;

        int framerate = 0;
        int framecounter = 0;

        TimeSpan elapsedTime = TimeSpan.Zero;

        public FrameRateCounter(Game game)
            : base(game)
        {
            content = game.Content;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            spriteFont = content.Load<SpriteFont>("Moire22");
        }

        protected override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime)
        {
            elapsedTime += gameTime.ElapsedGameTime;

            // Subtracting one second instead of zeroing keeps the overshoot, so with 1.02 s
            // gathered the next window starts at 0.02 s.
            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                elapsedTime -= TimeSpan.FromSeconds(1);
                framerate = framecounter;
                framecounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            framecounter++;

            string fps = string.Format("fps: {0}", framerate);

            spriteBatch.Begin();

            // Drawn twice, black one pixel down and right and then white on top, which gives the
            // text a shadow.
            spriteBatch.DrawString(spriteFont, fps, new Vector2(1,1), Color.Black);
            spriteBatch.DrawString(spriteFont, fps, new Vector2(0), Color.White);

            spriteBatch.End();
        }
    }
}
