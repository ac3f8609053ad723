namespace Fivesome
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                try
                {
                    game.Run();
                }
                catch (System.Exception e)
                {
                    // Runs before Game1 is disposed: disposing it quits SDL, after which Mesa's GL
                    // crashes when the fallback makes its own window.
                    using (CrashDebugGame crash_game = new CrashDebugGame(e))
                    {
                        crash_game.Run();
                    }
                }
            }
        }
    }
#endif
}
