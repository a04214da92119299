// Stand-in for the maker's console attachment (SelsaRen.Common.Cli.ComConsole): under Mono the console is always there.
using System;

namespace SelsaRen.Common.Cli
{
    public static class ComConsole
    {
        /// <summary>
        /// Whether the console mode is set up (between InitializeConsoleMode and UninitializeConsoleMode).
        /// </summary>
        internal static bool Initialized { get; private set; }

        /// <summary>
        /// Sets up the console mode. A process started from a terminal under Mono has its console already.
        /// </summary>
        public static bool InitializeConsoleMode(string[] args)
        {
            Initialized = true;
            return true;
        }

        public static void UninitializeConsoleMode()
        {
            Console.Out.Flush();
            Console.Error.Flush();
            Initialized = false;
        }
    }
}
