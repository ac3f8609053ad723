/*
 * Game state that forwards update and draw to SceneManager.current_scene, and switches to the
 * pause state on a single press of Escape or Start.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Fivesome
{
    public class GameplayState : IState
    {
        private SpriteBatch spriteBatch;

        public GameplayState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }

        public void Enter()
        {
            // Coming back from pause skips Initialise, so the paused scene resumes where it was.
            // Entering from any other state restarts the scene.
            if (Game1.previous_state != Game1.pause_state)
            {
                SceneManager.current_scene.Initialise();

            }
        }

        public void Exit()
        {
            //Do Nothing
        }

        public void Update(GameTime gameTime)
        {
            SceneManager.current_scene.Update(gameTime);
            if (Controls.pressed_once(Keys.Escape) || Controls.pressed_once(Buttons.Start))
            {
                Game1.current_state = Game1.pause_state;
            }
        }

        public void Draw(GameTime gameTime)
        {
            SceneManager.current_scene.Draw(spriteBatch);
        }
    }
}
