/*
 * Runs the built game as its own dotnet process in a fresh temporary folder, breaks its audio
 * start, and checks that the game's fallback writes the exception to a crash log in that working
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Fivesome.Tests
{
    public class CrashTests
    {
        /// <summary>
        /// Starts the game as a player would, with OpenAL given no output it knows, so Game1 throws
        /// while opening its audio banks.
        /// </summary>
        [Fact]
        public void An_exception_from_Game1_is_written_to_MASSIVE_ERROR_TXT_by_the_fallback()
        {
            string folder = Directory.CreateTempSubdirectory("fivesome").FullName;
            string log = Path.Combine(folder, "MASSIVE_ERROR.TXT");
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Fivesome.dll"));
            start.WorkingDirectory = folder;
            // OpenAL Soft takes its backend list from ALSOFT_DRIVERS; an unknown name leaves it
            // with no device to open.
            start.Environment["ALSOFT_DRIVERS"] = "no-such-output";
            using (Process game = Process.Start(start))
            {
                try
                {
                    // Polls every 100 ms for at most 600 rounds, about a minute, and stops early
                    // once the game exits or the log holds a stack trace.
                    for (int i = 0; i < 600 && !game.HasExited && !(File.Exists(log) && File.ReadAllText(log).Contains("Stack Trace")); i++)
                        Thread.Sleep(100);
                    Assert.Contains("Exception: OpenAL device could not be initialized", File.ReadAllText(log));
                }
                finally
                {
                    // Ends the whole process tree before its folder is deleted.
                    game.Kill(true);
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
