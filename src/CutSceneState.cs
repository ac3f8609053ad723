/*
 * Runs a cutscene as the game's active state. Enter(CutScene) makes this the current state, then
 * loads and initialises the scene and restarts a stopwatch before running endcue_check and sort on
 * it. Each frame, Update passes that same stopwatch to the scene as its clock, and Draw renders it
 * with the SpriteBatch given at construction. Exit stops the clock.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using System.Diagnostics;

namespace Fivesome
{
    public class CutSceneState : IState
    {
        SpriteBatch spriteBatch;

        CutScene current_cutscene;

        Stopwatch stop_watch;

        public CutSceneState(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
            stop_watch = new Stopwatch();
        }

        public void Enter(CutScene current_cutscene)
        {
            Game1.current_state = this;

            this.current_cutscene = current_cutscene;
            this.current_cutscene.Load();
            current_cutscene.Initialise();
            // Restarted from zero, as Initialise sets the scene clock to 0.
            stop_watch.Restart();
            this.current_cutscene.endcue_check();
            this.current_cutscene.sort();
        }

        public void Exit()
        {
            stop_watch.Stop();
        }

        public void Update(GameTime gameTime)
        {
            current_cutscene.Update(stop_watch);
        }

        public void Draw(GameTime gameTime)
        {
            current_cutscene.Draw(spriteBatch);
        }

        /// <summary>
        /// This overload does nothing, so a cutscene only starts through the overload that takes
        /// one.
        /// </summary>
        public void Enter()
        {
        }
    }
}
