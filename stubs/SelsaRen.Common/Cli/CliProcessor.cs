// Stand-in for the maker's console framework (SelsaRen.Common.Cli): parsing, usage listing and the run of a console program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using SelsaRen.Common.Logging;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// Base of a console program: Process(args) parses the switches that CreateSwitches builds, then calls
    /// InitializeAndValidateOptions and Process(). The result is the exit code.
    /// </summary>
    public abstract class CliProcessor
    {
        private CliSwitchCollection m_switches;

        /// <summary>
        /// The program's options as text (not printed: it may hold passwords).
        /// </summary>
        protected abstract string AppOptionsAsString { get; }

        protected abstract string ProductSupportForum { get; }

        protected abstract CliSwitchCollection CreateSwitches();

        protected abstract void InitializeAndValidateOptions(CliSwitchCollection switches);

        protected abstract int Process();

        public int Process(string[] args)
        {
            m_switches = CreateSwitches();

            if (Array.IndexOf(args, "/?") >= 0)
            {
                PrintUsage();
                return (int)CliExitCodes.Success;
            }
            if (args.Length == 0)
            {
                PrintUsage();
                return (int)CliExitCodes.InvalidArgument;
            }

            try
            {
                Parse(args);
            }
            catch (CliException e)
            {
                WriteLine(e.Message);
                WriteLine(string.Empty);
                PrintUsage();
                return e.CliErrorCode;
            }

            try
            {
                InitializeAndValidateOptions(m_switches);
                return Process();
            }
            catch (CliException e)
            {
                WriteLine(e.Message);
                return e.CliErrorCode;
            }
            catch (Exception e)
            {
                Logger.Exception(e);
                WriteLine(e.Message);
                WriteLine(string.Format(CultureInfo.InvariantCulture, "If this persists, please report it at {0}", ProductSupportForum));
                return (int)CliExitCodes.GeneralError;
            }
        }

        public void WriteLine(string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>
        /// Prints the text only when /verbose is given.
        /// </summary>
        protected void WriteVerboseLine(string text)
        {
            if (m_switches != null && m_switches.Verbose)
                Console.WriteLine(text);
        }

        /// <summary>
        /// Reads "/name:value" or "/name" (short or full name, any case). Arguments that are not switches are
        /// further values of the switch before them, where it takes several ("/fd:a b", "/ss:w c").
        /// </summary>
        private void Parse(string[] args)
        {
            CliSwitch current = null;
            foreach (string arg in args)
            {
                CliSwitch found = null;
                string value = null;
                if (arg.Length > 1 && arg[0] == '/')
                {
                    int colon = arg.IndexOf(':');
                    found = m_switches.Find(colon < 0 ? arg.Substring(1) : arg.Substring(1, colon - 1));
                    if (found == null && (current == null || !current.TakesManyValues))
                        throw CliSwitch.Error("Unknown switch '{0}'.", arg);
                    if (colon >= 0)
                        value = arg.Substring(colon + 1);
                }

                if (found != null)
                {
                    found.Apply(value);
                    current = found;
                }
                else if (current != null)
                {
                    current.AddValue(arg);
                }
                else
                {
                    throw CliSwitch.Error("Unexpected argument '{0}'.", arg);
                }
            }
        }

        private void PrintUsage()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            string program = entry != null ? Path.GetFileName(entry.Location) : "program";
            WriteLine(string.Format(CultureInfo.InvariantCulture, "Usage: {0} /switch[:value] ...", program));

            foreach (CliCategory category in m_switches.Categories)
            {
                List<CliSwitch> shown = new List<CliSwitch>();
                foreach (CliSwitch item in category.Switches)
                {
                    if (!item.Hidden)
                        shown.Add(item);
                }
                if (shown.Count == 0)
                    continue;

                WriteLine(string.Empty);
                WriteLine(category.Caption + ":");
                foreach (CliSwitch item in shown)
                {
                    string names = string.Equals(item.ShortName, item.FullName, StringComparison.OrdinalIgnoreCase)
                        ? "/" + item.FullName + item.Syntax
                        : "/" + item.ShortName + ", /" + item.FullName + item.Syntax;
                    WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0,-44} {1}", names, item.Help));
                    foreach (string line in item.ValueLines)
                        WriteLine("      " + line);
                }
            }
            WriteLine(string.Empty);
            WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0,-44} {1}", "/?", "Shows this listing."));
        }
    }
}
