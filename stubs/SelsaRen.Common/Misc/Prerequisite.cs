// Stand-in for the maker's prerequisite check (SelsaRen.Common.Misc.Prerequisite): the runtime and GDI+ on this machine.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Microsoft.Win32;

namespace SelsaRen.Common.Misc
{
    public static class Prerequisite
    {
        private const int Net48Release = 528040;
        private static readonly Version MinimumMono = new Version(5, 4);

        /// <summary>
        /// What the last check found missing ("" when nothing).
        /// </summary>
        public static string Message { get; private set; }

        /// <summary>
        /// Checks the runtime (.NET Framework 4.8, or Mono 5.4 or later) and GDI+ when checkRuntime is set;
        /// Message tells what is missing (the caller shows it). True when nothing is missing.
        /// </summary>
        public static bool CheckPreReqs(bool checkRuntime, bool showMessage)
        {
            List<string> missing = new List<string>();
            if (checkRuntime)
            {
                Type monoRuntime = Type.GetType("Mono.Runtime");
                if (monoRuntime != null)
                {
                    Version mono = MonoVersion(monoRuntime);
                    if (mono != null && mono < MinimumMono)
                        missing.Add("Mono " + MinimumMono + " or later (found " + mono + ")");
                }
                else
                {
                    object release = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", null);
                    if (!(release is int) || (int)release < Net48Release)
                        missing.Add(".NET Framework 4.8");
                }

                try
                {
                    using (new Bitmap(1, 1))
                    {
                    }
                }
                catch (Exception)
                {
                    missing.Add("GDI+ (on Linux: the libgdiplus package)");
                }
            }

            Message = missing.Count == 0 ? string.Empty : "This program needs: " + string.Join(", ", missing.ToArray()) + ".";
            return missing.Count == 0;
        }

        /// <summary>
        /// The Mono version from its display name ("6.8.0.105 (...)"), or null when it cannot be read.
        /// </summary>
        private static Version MonoVersion(Type runtime)
        {
            MethodInfo displayName = runtime.GetMethod("GetDisplayName", BindingFlags.NonPublic | BindingFlags.Static);
            string text = displayName != null ? (string)displayName.Invoke(null, null) : string.Empty;
            int end = text.IndexOf(' ');
            Version version;
            return Version.TryParse(end < 0 ? text : text.Substring(0, end), out version) ? version : null;
        }
    }
}
