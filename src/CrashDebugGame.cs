/*
 * Runs a separate game window that reports a caught exception in place of the normal game. The
 * constructor appends the exception's message and stack trace to MASSIVE_ERROR.TXT straight away,
 * before any content is loaded. After that, Draw shows a fixed notice and the full log path on a
 * black 1280x720 screen until the first gamepad's Back button exits.
 */
using System;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class CrashDebugGame : Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        private SpriteFont font;

        /// <summary>
        /// Set once by the constructor and only read, in Output.
        /// </summary>
        private readonly Exception exception;
        string filename;

        public CrashDebugGame(Exception exception)
        {
            this.exception = exception;

            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            
            // Built from Environment.CurrentDirectory, so the log lands wherever the process was
            // started, and this same path is drawn on screen.
            filename = Path.Combine(Environment.CurrentDirectory, "MASSIVE_ERROR.TXT");

            Output();
        }

        private void Output()
        {
            // AppendText creates the file if it is missing and otherwise writes at its end, so
            // repeated crashes pile up in one log.
            using (StreamWriter writer = File.AppendText(filename))
            {
                writer.WriteLine(string.Format("Exception: {0}", exception.Message));
                writer.WriteLine(string.Format("Stack Trace:\n{0}", exception.StackTrace));
            }
        }

        protected override void LoadContent()
        {
            font = Content.Load<SpriteFont>("Moire18"); 
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                Exit();

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();
            spriteBatch.DrawString(font, "**** CRASH LOG ****",
                new Vector2(50, 100), Color.White);

            spriteBatch.DrawString(font, "The game has crahsed. Please send the " +
                "crash log to crashreports@studio.example", new Vector2(50, 130),
                Color.White);

            spriteBatch.DrawString(font, filename, new Vector2(50, 160), Color.White);               

            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
