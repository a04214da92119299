// Stand-in for the maker's console helper (SelsaRen.Common.Misc.ConsoleHelper).
using SelsaRen.Common.Cli;

namespace SelsaRen.Common.Misc
{
    public static class ConsoleHelper
    {
        private static string[] s_params = new string[0];

        /// <summary>
        /// The arguments of a console run; empty in the window.
        /// </summary>
        public static string[] CommandLineParams
        {
            get { return s_params; }
            set { s_params = value ?? new string[0]; }
        }

        /// <summary>
        /// A console run with arguments: nobody is there to answer a dialog.
        /// </summary>
        public static bool IsBatchMode
        {
            get { return ComConsole.Initialized && s_params.Length > 0; }
        }
    }
}
