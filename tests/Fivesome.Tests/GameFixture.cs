using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using Fivesome;
using Xunit;

namespace Fivesome.Tests
{
    /// <summary>
    /// One Game1 for the whole run, as Program makes it: its states and scene list are static.
    /// Everything touching it runs on the thread that made it, since MonoGame's GL calls from
    /// any other thread wait for that one.
    /// </summary>
    public class GameFixture : IDisposable
    {
        readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public Game1 game;
        public bool exiting;

        public GameFixture()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.Start();
            Run(() =>
            {
                game = new Game1();
                // The exit is noted and cancelled, so later tests keep the game.
                game.Exiting += (sender, e) => { exiting = true; e.Cancel = true; };
                game.RunOneFrame();
            });
        }

        public void Run(Action action)
        {
            ExceptionDispatchInfo error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                error.Throw();
        }

        public void Dispose()
        {
            Run(() => game.Dispose());
            work.CompleteAdding();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
