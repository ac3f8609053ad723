/*
 * Shows a centered GAME OVER caption and nothing else; the position is worked out once at
 * construction from the viewport and font size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Fivesome
{
    public class GameOverState : IState
    {
        private const string GAMEOVER = "GAME OVER";
        
        private SpriteBatch spriteBatch;
        private Vector2 position;

        public GameOverState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            position = Vector2.Zero;
            // With a 1280-wide viewport and text 300 wide, X is (1280 - 300) / 2 = 490.
            position.X = (Globals.viewport.Width - (int)Fonts.Moire52.MeasureString(GAMEOVER).X) / 2;
            position.Y = (Globals.viewport.Height - (int)Fonts.Moire52.MeasureString(GAMEOVER).Y) / 2;

        }

        public void Enter()
        {
        }

        public void Exit()
        {
        }

        public void Update(GameTime gameTime)
        {
        }

        public void Draw(GameTime gameTime)
        {
            // No Begin or End is called here, so the caller must already have begun the shared
            // sprite batch.
            spriteBatch.DrawString(Fonts.Moire52, GAMEOVER, position, Color.White);
        }
    }
}
