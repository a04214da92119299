/*
 * Runs a command-line cleanup job: checks the switches, fills the shared project from an optional
 * project file and the switch values, checks that the server and database can be reached, analyzes
 * the database, and writes either a SQL drop script, an HTML or XML report, or a dependency image.
 * The CliProcessor base is extended through three overrides: CreateSwitches stores the switch
 * collection, InitializeAndValidateOptions rejects bad combinations and fixes the output format
 * and name, and Process runs ParseProject, CleanEngine.Analyze and WriteOutput in that order.
 * State is shared through the static CleanCommon.CurrentProject, CleanCommon.RootOptions and
 * Startup.CleanOptionsScript, and through the fields set during validation. Errors are reported by
 * throwing CliException with an exit code; the int returned by Process is a CleanErrors value.
 */
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Console;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Cli;
using SelsaRen.Common.DependencyViewer.UI;
using Shared = SelsaRen.Common.DependencyViewer.Shared;
using SelsaRen.Common.Dependency;
using SelsaRen.Common.DependencyViewer;
using SelsaRen.Common.Misc;
using System;

#region usings

using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;
using SelsaRen.Common.Scripting;

#endregion usings

namespace SelsaRen.Clean
{
    /// <summary>
    /// This is the main class of a console application
    /// </summary>
    public class CleanConsole : CliProcessor
    {
        /// <summary>
        /// Joined into error messages to name the output formats that the image-only switches need.
        /// </summary>
        private const string ALL_GRAPHIC_FORMATS = "bmp, jpg, png or gif";
        
        /// <summary>
        /// Authentication label shown in the connecting message when the database connection is
        /// trusted.
        /// </summary>
        private const string WIN_AUTH = "Windows";
        
        /// <summary>
        /// Authentication label shown in the connecting message when a login and password are used.
        /// </summary>
        private const string SQL_AUTH = "SQL Server";

        /// <summary>
        /// Created by CreateSwitches; every method that reads CommandLineSwitches or this field
        /// needs CreateSwitches to have run first.
        /// </summary>
        private CleanCliSwitchCollection m_commandLineSwitches;
        
        /// <summary>
        /// Root object name for the dependency image, taken from the Name switch during validation;
        /// it stays null when that switch is absent.
        /// </summary>
        private string m_objectName;
        
        /// <summary>
        /// Schema of the root object, taken from the Schema switch; validation only lets Name and
        /// Schema appear together, so this is set whenever m_objectName is.
        /// </summary>
        private string m_objectOwner;
        
        /// <summary>
        /// Chosen during validation, defaulting to SqlDrop; it decides which switches are allowed,
        /// the default output name and the branch taken in WriteOutput.
        /// </summary>
        private OutputFormatType m_outputFormat;
        
        /// <summary>
        /// Output file path, either the OutputName switch value or a default built from the output
        /// format during validation.
        /// </summary>
        private string m_outputName;
        /// <summary>
        /// Initializes a new instance of the <see cref="CleanConsole"/> class.
        /// </summary>
        public CleanConsole()
        {
            // Replaces the process-wide project object, so every later step of this run reads and
            // writes the same CleanCommon.CurrentProject.
            CleanCommon.CurrentProject = new CleanProject();
        }

        /// <summary>
        /// Gets the app options as string.
        /// </summary>
        /// <value>The app options as string.</value>
        protected override string AppOptionsAsString
        {
            get
            {
                // Returns the whole root options tree serialized as XML, including any dependency
                // viewer options loaded from a file during validation.
                return CleanCommon.RootOptions.XmlData;
            }
        }

        /// <summary>
        /// Gets support forum url.
        /// </summary>
        /// <value>The product support forum.</value>
        protected override string ProductSupportForum
        {
            get { return @"http://www.vendor.example/forum/forum_topics.asp?FID=9&PN=1"; }
        }

        /// <summary>
        /// Gets command line switches.
        /// </summary>
        /// <value>The command line switches.</value>
        private CleanCliSwitchCollection CommandLineSwitches
        {
            get
            {
                return m_commandLineSwitches;
            }
        }

        /// <summary>
        /// Check does Clean is activated or in trial
        /// </summary>
        /// <returns>TRUE if is not expired</returns>
        private bool IsInTrialOrActivated()
        {
            // Any state other than Trial, NotActivated or Activated gives false, and validation
            // then stops the run with the ErrorActivation code.
            return (Activation.DllActivationManager<Activation.Clean2016ActivationManager>.Instance.State == Activation.ActivationState.Trial || Activation.DllActivationManager<Activation.Clean2016ActivationManager>.Instance.State == Activation.ActivationState.NotActivated || Activation.DllActivationManager<Activation.Clean2016ActivationManager>.Instance.State == Activation.ActivationState.Activated);
        }

        /// <summary>
        /// Initializes the and validate options.
        /// </summary>
        /// <param name="switches">The switches.</param>
        protected override void InitializeAndValidateOptions(CliSwitchCollection switches)
        {
            // The activation check runs before any switch is looked at, so no other error is
            // reported while the state is outside the three accepted ones.
            if (!IsInTrialOrActivated())
            {
                throw new CliException((int)CleanErrors.ErrorActivation, CliStrings.TrialExpired);
            }

            // The switches come from CreateSwitches, which always builds a
            // CleanCliSwitchCollection, so the cast result is used without a null test.
            CleanCliSwitchCollection _switches = switches as CleanCliSwitchCollection;

            //an applied multiple value switch may not have both none and default
            foreach (CliSwitch _switch in _switches)
            {
                CliEnumSwitch _enumSwitch = _switch as CliEnumSwitch;

                // Only enum switches that take several values and were given on the command line
                // are checked here; other switches pass straight through.
                if (_enumSwitch != null && _enumSwitch.IsMultipleValue && _enumSwitch.IsApplied)
                {
                    bool _default = false;
                    bool _none = false;

                    if (_enumSwitch.AppliedValues.Length > 0)
                    {
                        foreach (object _appliedValue in _enumSwitch.AppliedValues)
                        {
                            // Value names are matched case-insensitively, so an enum member
                            // spelled "None" or "NONE" counts as none just the same.
                            if (string.Compare("none", Enum.GetName(_appliedValue.GetType(), _appliedValue), true) == 0)
                            {
                                _none = true;
                            }


                            if (string.Compare("default", Enum.GetName(_appliedValue.GetType(), _appliedValue), true) == 0)
                            {
                                _default = true;
                            }
                        }

                        // Giving both a none and a default value in one switch, for example
                        // None,Default, is rejected; either one alone is accepted.
                        if (_none && _default)
                        {
                            string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.NoneAndDefaultFmt, _enumSwitch.FullName, _enumSwitch.ShortName);

                            throw new CliException((int)CliExitCodes.InvalidArgumentCombination, _err);
                        }
                    }
                }
            }

            //always have to exist either database or project
            if (!_switches.DatabaseName.IsApplied && !_switches.Project.IsApplied)
            {
                // A database name or a project file must be given, since the project file can
                // supply the database connection itself.
                string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.DatabaseShouldSpecFmt, _switches.DatabaseName.FullName, _switches.Project.FullName);
                throw new CliException((int)CliExitCodes.InvalidArgumentCombination, _err);
            }

            //can't exist username without password
            if (!_switches.UserName.IsApplied && _switches.Password.IsApplied && !_switches.Project.IsApplied)
            {
                string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.MissingADependentSwitch, _switches.Password.FullName, _switches.UserName.FullName);
                throw new CliException((int)CliExitCodes.MissingDependentArgument, _err);
            }

            //can't search subdirs if directory is note specified
            if (!_switches.FileDir.IsApplied && _switches.IncludeSubdir.IsApplied && !_switches.Project.IsApplied)
            {
                // Including subdirectories needs a directory list to apply to, except when a
                // project file may supply the directories.
                string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.MissingADependentSwitch, _switches.IncludeSubdir.FullName, _switches.FileDir.FullName);
                throw new CliException((int)CliExitCodes.MissingDependentArgument, _err);
            }

            //valid patterns
            if (CommandLineSwitches.FilenamePatters.IsApplied)
            {
                // Each pattern is compiled here through RegExFinder so that a bad expression fails
                // before any connection is made; ParseProject later adds the same strings to the
                // project.
                string[] _patternsArgument = (string[])CommandLineSwitches.FilenamePatters.Value;

                foreach (string _patternItem in _patternsArgument)
                {
                    try
                    {
                        // The instance is thrown away; only the exception, of any type, matters,
                        // and it becomes an InvalidArgument error naming the pattern.
                        new RegExFinder(_patternItem, false);
                    }
                    catch
                    {
                        string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.InvalidValueForSwitch, _patternItem, CommandLineSwitches.FilenamePatters.FullName);
                        throw new CliException((int)CliExitCodes.InvalidArgument, _err);
                    }
                }
            }

            //output format specified
            if (CommandLineSwitches.OutputFormat.IsApplied)
            {
                // The switch value is an OutputFormatType boxed as object and is unboxed directly.
                m_outputFormat = (OutputFormatType)CommandLineSwitches.OutputFormat.Value;

                // For a drop script, missing script or backup switches only produce verbose notes;
                // the project defaults are used for them.
                if (m_outputFormat == OutputFormatType.SqlDrop)
                {
                    if (!CommandLineSwitches.ScriptOptions.IsApplied)
                    {
                        WriteVerboseLine(CliStrings.NoSOOptionSpecified);
                    }

                    if (!CommandLineSwitches.Backup.IsApplied)
                    {
                        WriteVerboseLine(CliStrings.NoBUOptionSpecified);
                    }
                }

                // HTML and XML reports without ReportOptions keep their report settings as they
                // stand in RootOptions, so only a note is written.
                if ((m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.Xml) && !_switches.ReportOptions.IsApplied)
                {
                    WriteVerboseLine(CliStrings.NoROOptionSpecified);
                }
            }
            else
            {
                //default output format is sqldrop;
                WriteVerboseLine(CliStrings.NoOFOptionSpecified);
                // Setting SqlDrop here, before the image-only switch checks below, makes those
                // checks reject DependencyType, Layout and the others when no output format is
                // given.
                m_outputFormat = OutputFormatType.SqlDrop;
                if (!CommandLineSwitches.ScriptOptions.IsApplied)
                {
                    WriteVerboseLine(CliStrings.NoSOOptionSpecified);
                }

                if (!CommandLineSwitches.Backup.IsApplied)
                {
                    WriteVerboseLine(CliStrings.NoBUOptionSpecified);
                }
            }

            //output fileName specified
            if (_switches.OutputName.IsApplied)
            {
                m_outputName = (string)_switches.OutputName.Value;
            }
            else //use default file name
            {
                // Default names sit in the working directory, for example Png gives ".\" followed
                // by the default image name and ".png"; CorrectFileName strips the leading ".\"
                // for messages.
                switch (m_outputFormat)
                {
                    case OutputFormatType.Bmp:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultDependencyImageName, "bmp");
                        break;
                    case OutputFormatType.Gif:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultDependencyImageName, "gif");
                        break;
                    case OutputFormatType.Html:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultHtmlReportName, "html");
                        break;
                    case OutputFormatType.Jpg:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultDependencyImageName, "jpg");
                        break;
                    case OutputFormatType.Png:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultDependencyImageName, "png");
                        break;
                    case OutputFormatType.SqlDrop:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultDropScriptName, "sql");
                        break;
                    case OutputFormatType.Xml:
                        m_outputName = String.Format(@".\{0}.{1}", CliStrings.DefaultXmlReportName, "xml");
                        break;
                }
            }

            //DependencyType Options
            if (_switches.DependencyType.IsApplied)
            {
                // DependencyType, Layout, DvOptions, Schema and Name only affect the dependency
                // image, so each is rejected for the three text outputs with the same kind of
                // message.
                if(m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.SqlDrop || m_outputFormat == OutputFormatType.Xml)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, _switches.DependencyType.ShortName,
                                            _switches.DependencyType.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName, 
                                            ALL_GRAPHIC_FORMATS);

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);
                }    
            }

            //Layout options
            if (_switches.Layout.IsApplied)
            {
                if(m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.SqlDrop || m_outputFormat == OutputFormatType.Xml)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, _switches.Layout.ShortName,
                                            _switches.Layout.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName, 
                                            ALL_GRAPHIC_FORMATS);

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);                 
                }   
            }

            //DepViewerOptions options
            if (_switches.DvOptions.IsApplied)
            {
                if (m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.SqlDrop || m_outputFormat == OutputFormatType.Xml)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, _switches.DvOptions.ShortName,
                                            _switches.DvOptions.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName, 
                                            ALL_GRAPHIC_FORMATS);

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);                    
                }
            }

            if (_switches.Schema.IsApplied)
            {
                if (m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.SqlDrop || m_outputFormat == OutputFormatType.Xml)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, _switches.Schema.ShortName,
                                            _switches.Schema.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName,
                                            ALL_GRAPHIC_FORMATS);

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);
                }
            }

            if (_switches.Name.IsApplied)
            {
                if (m_outputFormat == OutputFormatType.Html || m_outputFormat == OutputFormatType.SqlDrop || m_outputFormat == OutputFormatType.Xml)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, _switches.Name.ShortName,
                                            _switches.Name.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName,
                                            ALL_GRAPHIC_FORMATS);

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);
                }
            }

            // Loading happens after the format check above, so an options file is only read when
            // an image will be produced.
            if (_switches.DvOptions.IsApplied)
            {
                string _depViewerOptionsFile = (string)_switches.DvOptions.Value;

                WriteVerboseLine(string.Format(CultureInfo.InvariantCulture, CliStrings.LoadingDVOptionsFmt, CorrectFileName(_depViewerOptionsFile)));

                // The missing-file case is reported as an IoError before any parsing is tried.
                if (!File.Exists(_depViewerOptionsFile))
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.InvalidFilePath,CorrectFileName( _depViewerOptionsFile));
                    throw new CliException((int)CliExitCodes.IoError, _err);
                }

                try
                {
                    XmlDocument _doc = new XmlDocument();
                    // Any load failure, such as malformed XML, falls into the catch below and is
                    // reported as a parse error.
                    _doc.Load(_depViewerOptionsFile);

                    // The root element must be named DependencyViewerOptions; if it is missing the
                    // indexer gives null, the InnerXml access throws, and the catch turns that
                    // into the same parse error.
                    CleanCommon.RootOptions.DependencyViewerOption.AsXml = _doc["DependencyViewerOptions"].InnerXml;
                }
                catch (Exception)
                {
                    throw new CliException((int)CleanErrors.ErrorGeneral, CliStrings.DepViewerOptionsFileParseError);
                }
            }

            //if objectname applied objectOwner must be applied too
            if (_switches.Name.IsApplied)
            {
                // Name and Schema are checked from both sides here, so giving only one of them
                // always fails with a missing dependent switch error.
                if (!_switches.Schema.IsApplied)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.MissingADependentSwitch, _switches.Name.FullName, _switches.Schema.FullName);
                    throw new CliException((int)CliExitCodes.MissingDependentArgument, _err);
                }

                m_objectName = (string)_switches.Name.Value;
            }

            if (_switches.Schema.IsApplied)
            {
                if (!_switches.Name.IsApplied)
                {
                    string _err = String.Format(CliStrings.MissingADependentSwitch, _switches.Schema.FullName, _switches.Name.FullName);
                    throw new CliException((int)CliExitCodes.MissingDependentArgument, _err);
                }

                // The schema is stored as given, including any square brackets;
                // GenerateDependencyImage removes one enclosing pair later.
                m_objectOwner = (string)_switches.Schema.Value;
            }

            if (_switches.ReportOptions.IsApplied)
            {
                // Report options only make sense for HTML or XML output; any other format,
                // including the SqlDrop default, is rejected.
                if (m_outputFormat != OutputFormatType.Html && m_outputFormat != OutputFormatType.Xml)
                {
                    string _err = String.Format(CliStrings.ShouldBeWithValuesFmt, _switches.ReportOptions.ShortName,
                                            _switches.ReportOptions.FullName, _switches.OutputFormat.ShortName, _switches.OutputFormat.FullName,
                                            "html or xml");

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);
                }

                // The switch value is a flags enum; each bit below sets one report setting.
                CliReports _reportValue = (CliReports)_switches.ReportOptions.Value;
                ReportOptions _options;

                //current project
                if (m_outputFormat == OutputFormatType.Html)
                {
                    // The flags change the shared RootOptions object for the chosen format, so the
                    // settings persist in AppOptionsAsString for the rest of the run.
                    _options = CleanCommon.RootOptions.HtmlReportOptions;
                }
                else
                {
                    _options = CleanCommon.RootOptions.XmlReportOptions;
                }

                // All eight settings are assigned, so the switch replaces the stored values: for
                // example IncludeChildren together with IncludeOwners sets ShowChildren and
                // ShowOwner true and the other six false.
                _options.ShowChildren = ((_reportValue & CliReports.IncludeChildren) == CliReports.IncludeChildren);
                _options.ShowColumnLevelDependencies =  ((_reportValue & CliReports.IncludeColumnLevelDependecies) == CliReports.IncludeColumnLevelDependecies);
                _options.ShowCountChildren = ((_reportValue & CliReports.IncludeCountOfChildren) == CliReports.IncludeCountOfChildren);
                _options.ShowCountDbRefs = ((_reportValue & CliReports.IncludeCountOfDatabaseReferences) == CliReports.IncludeCountOfDatabaseReferences);
                _options.ShowCountFileRefs = ((_reportValue & CliReports.IncludeCountOfFileReferences) == CliReports.IncludeCountOfFileReferences);
                _options.ShowCountParents = ((_reportValue & CliReports.IncludeCountOfParents) == CliReports.IncludeCountOfParents);
                _options.ShowOwner = ((_reportValue & CliReports.IncludeOwners) == CliReports.IncludeOwners);
                _options.ShowParents = ((_reportValue & CliReports.IncludeParents) == CliReports.IncludeParents);
            }

            // Without SearchSettings the project search settings are left as the project or its
            // defaults set them; only a verbose note is written.
            if (!CommandLineSwitches.SearchSettings.IsApplied)
            {
                WriteVerboseLine(CliStrings.NoSSOptionSpecified);
            }
        }

        /// <summary>
        /// Processes this instance.
        /// </summary>
        /// <returns></returns>
        protected override int Process()
        {
            // ParseProject either returns Success or throws CliException, so the else branch only
            // returns a code if that method changes.
            CleanErrors _res = ParseProject();
            if (_res == CleanErrors.Success)
            {
                WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.AnalyzingDbFmt, CleanCommon.CurrentProject.DatabaseInfo.DatabaseName));

                // Analysis failure is reported as ErrorGeneral with no message of its own;
                // details, if any, come through the verbose analyze events.
                if (!CleanEngine.Analyze(CleanCommon.CurrentProject, null))
                {
                    return (int)CleanErrors.ErrorGeneral;
                }

                // Output is written only after a successful analysis, since the drop script,
                // reports and image all read results from the analyzed DatabaseInfo.
                _res = WriteOutput();
                if (_res != CleanErrors.Success)
                {
                    return (int)_res;
                }
                else
                {
                    return (int)CleanErrors.Success;
                }
            }
            else
            {
                return (int)_res;
            }
        }

        /// <summary>
        /// Creates the command line switches.
        /// </summary>
        /// <returns>The command line switches.</returns>
        protected override CliSwitchCollection CreateSwitches()
        {
            // The collection is kept in a field so that validation and processing read the same
            // parsed switch values.
            m_commandLineSwitches = new CleanCliSwitchCollection();
            return m_commandLineSwitches;
        }

        /// <param name="fileName">a file name</param>
        /// <returns>a file name</returns>
        private static string CorrectFileName(string fileName)
        {
            // Only a leading ".\" is removed, for display: ".\Report.html" becomes "Report.html",
            // while "C:\out\Report.html" is returned unchanged.
            if (fileName.StartsWith(@".\", StringComparison.Ordinal))
            {
                return fileName.Substring(2, fileName.Length - 2);
            }

            return fileName;
        }

        /// <returns>a CleanErrors item</returns>
        private CleanErrors ParseProject()
        {
            // The project is reset and given a fresh DbInfo before anything is loaded, so values
            // from an earlier run in the same process are not reused.
            CleanCommon.CurrentProject.CreateNewProject();
            CleanCommon.CurrentProject.DatabaseInfo = new DbInfo(CleanCommon.CurrentProject);
            // Verbose output from database analysis is routed through this handler into the
            // console's verbose stream.
            CleanCommon.CurrentProject.DatabaseInfo.AnalyzeEvent += new DbInfo.AnalyzeDelegate(DatabaseInfoAnalyzeEvent);

            string _file;
            //load project file
            if (CommandLineSwitches.Project.IsApplied)
            {
                // The project file is loaded first so that every switch handled below can override
                // the value it carried.
                _file = (string)CommandLineSwitches.Project.Value;

                WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.LoadingProjectFmt, CorrectFileName(_file)));

                // A missing project file is reported with the InvalidInputSource exit code and its
                // full path.
                if (!File.Exists(_file))
                {
                    throw new CliException((int)CliExitCodes.InvalidInputSource, String.Format(CultureInfo.InvariantCulture, CliStrings.InvalidProjectFile, _file));
                }

                //load project
                CleanCommon.CurrentProject.OpenProjectFromFile(_file);
                // Runs right after the project is opened, before any connection switches below
                // overwrite server, login or database.
                CleanCommon.CurrentProject.DatabaseInfo.Clone(CleanCommon.CurrentProject.Session);
            }

            //load cli options
            if (CommandLineSwitches.ServerName.IsApplied)
            {
                // An explicit server switch always wins; without it and without a project,
                // "(local)" is used, and with a project its stored server is kept.
                CleanCommon.CurrentProject.DatabaseInfo.ServerName = (string)CommandLineSwitches.ServerName.Value;
            }
            else if (!CommandLineSwitches.Project.IsApplied)
            {
                //default server name
                CleanCommon.CurrentProject.DatabaseInfo.ServerName = "(local)";
            }

            //default authentication is windows
            if (CommandLineSwitches.UserName.IsApplied)
            {
                // Giving a user name switches the connection to SQL Server authentication; without
                // it the trusted-connection setting stays as the project or DbInfo left it.
                CleanCommon.CurrentProject.DatabaseInfo.Login = (string)CommandLineSwitches.UserName.Value;
                CleanCommon.CurrentProject.DatabaseInfo.TrustedConnection = false;
            }

            if (CommandLineSwitches.Password.IsApplied)
            {
                CleanCommon.CurrentProject.DatabaseInfo.Password = (string)CommandLineSwitches.Password.Value;
            }

            // The database name must be set before the external databases are checked below, since
            // they are compared against it.
            if (CommandLineSwitches.DatabaseName.IsApplied)
            {
                CleanCommon.CurrentProject.DatabaseInfo.DatabaseName = (string)CommandLineSwitches.DatabaseName.Value;
            }

            //change folder project
            if (CommandLineSwitches.FileDir.IsApplied)
            {
                // Directories are compared case-insensitively after conversion to full paths, so
                // "data" and ".\Data" count as the same folder and the second one is rejected as a
                // duplicate.
                SortedList _sl = new SortedList(StringComparer.InvariantCultureIgnoreCase);
                string[] _folders = (string[])CommandLineSwitches.FileDir.Value;

                if (_folders.Length > 0)
                {
                    // Directories from a project file are dropped and replaced by the switch
                    // values.
                    CleanCommon.CurrentProject.DirectoryOptions.Clear();
                    string _correctDoc;

                    foreach (string _folder in _folders)
                    {
                        _correctDoc = _folder;
                        //check if directory exists and get full directory path
                        try
                        {
                            DirectoryInfo _docInfo = new DirectoryInfo(_folder);

                            // A directory that does not exist only produces a verbose note; it is
                            // still added to the project.
                            if (!_docInfo.Exists)
                            {
                                WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectDirectoryFmt, _folder));
                            }

                            // DirectoryInfo throws for malformed paths, which the catch turns into
                            // an ErrorIo with the path and the exception message.
                            _correctDoc = _docInfo.FullName;
                        }
                        catch (Exception _e)
                        {
                            throw new CliException((int)CleanErrors.ErrorIo, String.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectDirectoryFmt, _folder) + _e.Message);
                        }

                        if (!(_sl.ContainsKey(_correctDoc)))
                        {
                            // Every directory uses the same include-subdirectories flag taken from
                            // the IncludeSubdir switch.
                            CleanCommon.CurrentProject.DirectoryOptions.Add(new SingleDirectory(_correctDoc, CommandLineSwitches.IncludeSubdir.BooleanValue));
                            _sl.Add(_correctDoc, null);
                        }
                        //duped argument
                        else
                        {
                            string _itemErr = String.Format(CultureInfo.InvariantCulture, CliStrings.ArgumentDupedFmt, _folder, CommandLineSwitches.FileDir.ShortName, CommandLineSwitches.FileDir.FullName);
                            throw new CliException((int)CliExitCodes.InvalidArgument, _itemErr);
                        }
                    }
                }
            }

            if (CommandLineSwitches.FilenamePatters.IsApplied)
            {
                // Patterns replace those from the project; a pattern given twice, compared without
                // regard to case, stops the run.
                SortedList _sl = new SortedList(StringComparer.InvariantCultureIgnoreCase);
                string[] _patternsArgument = (string[])CommandLineSwitches.FilenamePatters.Value;

                CleanCommon.CurrentProject.FileNamePatterns.Clear();
                foreach (string _patternItem in _patternsArgument)
                {
                    //No duped arguments 
                    if (!(_sl.ContainsKey(_patternItem)))
                    {
                        // Each pattern is added with the flag true; the strings were already
                        // checked to compile during validation.
                        CleanCommon.CurrentProject.FileNamePatterns.Add(new SingleFileNamePattern(_patternItem, true));
                        _sl.Add(_patternItem, null);
                    }
                    else
                    {
                        string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ArgumentDupedFmt, _patternItem, CommandLineSwitches.FilenamePatters.ShortName, CommandLineSwitches.FilenamePatters.FullName);
                        throw new CliException((int)CliExitCodes.InvalidArgument, _err);
                    }
                }
            }

            //only unique items are added
            if (CommandLineSwitches.ExteranalDbs.IsApplied)
            {
                // External databases are appended to whatever the project already lists;
                // duplicates are only checked among the switch values themselves.
                string[] _dbs = (string[])CommandLineSwitches.ExteranalDbs.Value;
                SortedList _sl = new SortedList(StringComparer.InvariantCultureIgnoreCase);

                foreach (string _db in _dbs)
                {
                    // An external database with the same name as the main database, ignoring case,
                    // is rejected, for example main "Sales" and external "sales".
                    if (string.Compare(_db, CleanCommon.CurrentProject.DatabaseInfo.DatabaseName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        throw new CliException((int)CliExitCodes.InvalidArgument, string.Format(CultureInfo.InvariantCulture, CliStrings.ExternalDbsConflictWithMainDbFmt, _db));
                    }

                    if (!(_sl.Contains(_db)))
                    {
                        CleanCommon.CurrentProject.ExternalDatabases.Add(_db);
                        _sl.Add(_db, null);
                    }
                    else
                    {
                        string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ArgumentDupedFmt, _db, CommandLineSwitches.ExteranalDbs.ShortName, CommandLineSwitches.ExteranalDbs.FullName);
                        throw new CliException((int)CliExitCodes.InvalidArgument, _err);
                    }
                }
            }

            //dep. viewer application settings
            if (m_commandLineSwitches.DependencyType.IsApplied)
            {
                // Each command-line dependency type maps to one viewer display type in the shared
                // RootOptions; a value outside the four cases leaves the stored type unchanged.
                CliDependencyType _type = (CliDependencyType)m_commandLineSwitches.DependencyType.Value;

                switch (_type)
                {
                    case CliDependencyType.ChildrenOnly:
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = Shared.DependencyDisplayType.Children;
                        break;
                    case CliDependencyType.Descendents:
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = Shared.DependencyDisplayType.Descendants;
                        break;
                    case CliDependencyType.ParentsAndChildrenOnly:
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = Shared.DependencyDisplayType.ParentsAndChildren;
                        break;
                    case CliDependencyType.ParentsAndDescendents:
                        CleanCommon.RootOptions.DependencyViewerOption.DependencyType = Shared.DependencyDisplayType.ParentsAndDescendants;
                        break;
                }
            }

            if (m_commandLineSwitches.Layout.IsApplied)
            {
                // The force-directed layout maps to the viewer's Flow layout; the other three keep
                // their names, and unmatched values leave the stored layout as it was.
                CliDependencyLayout _layout = (CliDependencyLayout)m_commandLineSwitches.Layout.Value;

                switch (_layout)
                {
                    case CliDependencyLayout.CircularLayout:
                        CleanCommon.RootOptions.DependencyViewerOption.Layout = Shared.LayoutType.Circular;
                        break;
                    case CliDependencyLayout.ForceDirectedLayout:
                        CleanCommon.RootOptions.DependencyViewerOption.Layout = Shared.LayoutType.Flow;
                        break;
                    case CliDependencyLayout.HierarchicalLayout:
                        CleanCommon.RootOptions.DependencyViewerOption.Layout = Shared.LayoutType.Hierarchical;
                        break;
                    case CliDependencyLayout.OrthogonalLayout:
                        CleanCommon.RootOptions.DependencyViewerOption.Layout = Shared.LayoutType.Orthogonal;
                        break;
                }
            }

            //comment options
            if (CommandLineSwitches.CommentDelimiters.IsApplied)
            {
                // Comment delimiters are added to the project's existing comment options, and each
                // string may appear only once, compared without regard to case.
                string[] _commentDelimiters = (string[])CommandLineSwitches.CommentDelimiters.Value;

                SortedList _sl = new SortedList(StringComparer.InvariantCultureIgnoreCase);
                foreach (string _commentDelimiter in _commentDelimiters)
                {
                    //no duped arguments 
                    if (!_sl.Contains(_commentDelimiter))
                    {
                        bool _hasDelimiters = false;

                        int _indexDel = _commentDelimiter.IndexOf(':');
                        string _start = string.Empty;
                        string _end = string.Empty;

                        //with delimiters
                        if (_indexDel != -1)
                        {
                            //error: starting or ending with delimiter
                            if (_indexDel == 0 || _indexDel == _commentDelimiter.Length - 1)
                            {
                                string _wrongValue = string.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectValueFmt, _commentDelimiter, CommandLineSwitches.CommentDelimiters.ShortName, CommandLineSwitches.CommentDelimiters.FullName);
                                throw new CliException((int)CliExitCodes.InvalidArgument, _wrongValue);               
                            }

                            _start = _commentDelimiter.Substring(0, _indexDel);
                            _end = _commentDelimiter.Substring(_indexDel + 1, _commentDelimiter.Length - (_indexDel + 1));
                            _hasDelimiters = true;                 
                        }
                        else
                        {
                            _start = _commentDelimiter;
                        }

                        // The third argument records whether an end marker was given, which tells
                        // line comments from block comments with explicit ends.
                        CleanCommon.CurrentProject.CommentOptions.Add(new SingleComment(_start, _end, _hasDelimiters));
                        _sl.Add(_commentDelimiter, null);
                    }
                    else
                    {
                        string _dupeErr = String.Format(CultureInfo.InvariantCulture, CliStrings.ArgumentDupedFmt, _commentDelimiter, CommandLineSwitches.CommentDelimiters.ShortName, CommandLineSwitches.CommentDelimiters.FullName);
                        throw new CliException((int)CliExitCodes.InvalidArgument, _dupeErr);
                    }
                }
            }

            //search settings      
            if (CommandLineSwitches.SearchSettings.IsApplied)
            {
                // The three search settings are each set from one flag bit, so any flag missing
                // from the switch value turns that setting off.
                CliSearchSettings _searchSettings = (CliSearchSettings)CommandLineSwitches.SearchSettings.Value;

                CleanCommon.CurrentProject.SearchSettings.CaseSensitive = ((_searchSettings & CliSearchSettings.CaseSensitive) == CliSearchSettings.CaseSensitive);
                CleanCommon.CurrentProject.SearchSettings.IgnoreTrigger = ((_searchSettings & CliSearchSettings.IgnoreTrigger) == CliSearchSettings.IgnoreTrigger);
                CleanCommon.CurrentProject.SearchSettings.WholeWordSearch = ((_searchSettings & CliSearchSettings.WholeWordSearch) == CliSearchSettings.WholeWordSearch);
            }

            try
            {
                // The message shows server, database and the authentication mode chosen above,
                // before the connection is tried.
                string authentication = CleanCommon.CurrentProject.DatabaseInfo.TrustedConnection ? WIN_AUTH : SQL_AUTH;
                string _message = String.Format(CultureInfo.InvariantCulture, CliStrings.ConnectingToServerWithAuthentication, 
                                               CleanCommon.CurrentProject.DatabaseInfo.ServerName, CleanCommon.CurrentProject.DatabaseInfo.DatabaseName, authentication);
                WriteLine(_message);

                // Connecting here only checks that the server is reachable and the database
                // exists; the connection is closed again before analysis.
                CleanCommon.CurrentProject.DatabaseInfo.Connect();
                WriteLine(CliStrings.ConnectionSuccessful);

                // The database must exist on the server; this check needs the open connection made
                // just above.
                if (!CleanCommon.CurrentProject.DatabaseInfo.ExistDatabase(CleanCommon.CurrentProject.DatabaseInfo.DatabaseName))
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.DatabaseNotExistFmt, CleanCommon.CurrentProject.DatabaseInfo.DatabaseName);
                    throw new CliException((int)CleanErrors.ErrorDatabaseNoExist, _err);
                }

                CleanCommon.CurrentProject.DatabaseInfo.CloseConnect();
            }
            catch (Exception _e)
            {
                // Every exception in the block, including the missing-database CliException above,
                // is rethrown with the ErrorServerNoExist code and the connection-failed message.
                throw new CliException((int)CleanErrors.ErrorServerNoExist, String.Format(CultureInfo.InvariantCulture, CliStrings.ConnectionFailedWithMessage, CleanCommon.CurrentProject.DatabaseInfo.ServerName, _e.Message));
            }
            //load selection profile    
            if ((CommandLineSwitches.SelectionProfile != null) && CommandLineSwitches.SelectionProfile.IsApplied)
            {
                // The selection profile is loaded after the connection check, and before object
                // types and include or exclude lists are applied.
                string _selProfileName = (string)CommandLineSwitches.SelectionProfile.Value;

                WriteVerboseLine(string.Format(CultureInfo.InvariantCulture, CliStrings.LoadingSelectionProfileFmt, CorrectFileName(_selProfileName)));

                if (!File.Exists(_selProfileName))
                {
                    string _err = String.Format(CultureInfo.InvariantCulture, CliStrings.SelectionProfileNotExistFmt, CorrectFileName(_selProfileName));
                    throw new CliException((int)CleanErrors.ErrorIo, _err);
                }

                // A false result from LoadSelectionProfile means the file was found but could not
                // be read as a profile.
                if (!(CleanCommon.CurrentProject.LoadSelectionProfile(_selProfileName)))
                {
                    throw new CliException((int)CleanErrors.ErrorGeneral, CliStrings.SelectionProfileParseError);
                }
            }

            //load objects collections
            if (CommandLineSwitches.ObjectTypes.IsApplied)
            {
                long _objectTypesArgumentValue = 0;
                try
                {
                    // The value must be a whole number; any parse failure, such as letters or an
                    // overflow beyond the long range, becomes a BitwiseError.
                    _objectTypesArgumentValue = long.Parse((string)CommandLineSwitches.ObjectTypes.Value);
                }
                catch (Exception)
                {
                    throw new CliException((int)CleanErrors.ErrorGeneral, CliStrings.BitwiseError);
                }

                foreach (SqlObjectType _type in SqlObjectUtil.DatabaseTypes)
                {
                    SqlObjClass _class = SqlObjectUtil.GetScriptingClassByObjectType(_type);
                    // A type is analyzed when its scripting class shares any bit with the value: 6
                    // (binary 110) enables every type whose class has bit 2 or bit 4 set and
                    // disables all others.
                    CleanCommon.CurrentProject.ObjectCollections[_type].Analyze = !((_objectTypesArgumentValue & (long)_class) == 0);
                }
            }

            if (CommandLineSwitches.Include.IsApplied)
            {
                // Includes are handled before excludes; each listed object is added with Checked
                // true.
                ParseObjectSelection((string[])CommandLineSwitches.Include.Value, true);
            }

            if (CommandLineSwitches.Exclude.IsApplied)
            {
                ParseObjectSelection((string[])CommandLineSwitches.Exclude.Value, false);
            }

            if (CommandLineSwitches.Backup.IsApplied)
            {
                // A backup is only meaningful for a drop script, so any other output format is
                // rejected.
                if (m_outputFormat != OutputFormatType.SqlDrop)
                {
                    string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.ShouldBeWithValuesFmt, m_commandLineSwitches.Backup.ShortName, m_commandLineSwitches.Backup.FullName,
                                                m_commandLineSwitches.OutputFormat.ShortName, m_commandLineSwitches.OutputFormat.FullName, "SQLDROP");

                    throw new CliException((int)CleanErrors.ErrorArgumentCombination, _err);
                }

                string _backupStr = (string)CommandLineSwitches.Backup.Value;

                // An empty backup value means no backup and stores "n" as the directory; the
                // literal "d" selects the default backup location and is itself stored as the
                // directory value.
                if (StringUtils.HasLength(_backupStr))
                {
                    if (_backupStr == "d")
                    {
                        Startup.CleanOptionsScript.BackupActionBeforeDrop = BackupAction.BackupToDefault;
                        Startup.CleanOptionsScript.BackupDirectory = _backupStr;
                    }
                    else
                    {
                        // Any other value is a directory path that must already exist; it is
                        // turned into a full path before being stored.
                        Startup.CleanOptionsScript.BackupActionBeforeDrop = BackupAction.BackupToInput;
                        string _correctDoc = String.Empty;
                        DirectoryInfo _docInfo;

                        try
                        {
                            _docInfo = new DirectoryInfo(_backupStr);
                            _correctDoc = _docInfo.FullName;

                        }
                        catch (Exception _e)
                        {
                            string _err = String.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectDirectoryFmt, _backupStr) + _e.Message;
                            throw new CliException((int)CleanErrors.ErrorIo, _err);
                        }

                        // The existence check uses the string as given, while the stored value is
                        // the full path computed above.
                        if (!Directory.Exists(_backupStr))
                        {
                            string _err = String.Format(CultureInfo.InvariantCulture, CliStrings.DirDoesNotExistFmt, _backupStr);
                            throw new CliException((int)CleanErrors.ErrorIo, _err);
                        }
                        // One trailing backslash is removed: "C:\Backups\" becomes "C:\Backups".
                        Startup.CleanOptionsScript.BackupDirectory = _correctDoc.EndsWith(@"\",StringComparison.InvariantCultureIgnoreCase) ? _correctDoc.Substring(0, _correctDoc.Length - 1) : _correctDoc;
                    }
                }
                else
                {
                    Startup.CleanOptionsScript.BackupActionBeforeDrop = BackupAction.NoBackup;
                    Startup.CleanOptionsScript.BackupDirectory = "n";
                }                
            }

            if (CommandLineSwitches.ScriptOptions.IsApplied)
            {
                // The four script settings are each set from one flag bit; unset bits turn the
                // matching setting off.
                CliScriptOptions _scriptOptions = (CliScriptOptions)CommandLineSwitches.ScriptOptions.Value;

                CleanCommon.CurrentProject.PrintStatements = ((_scriptOptions & CliScriptOptions.InclidePrint) == CliScriptOptions.InclidePrint);
                CleanCommon.CurrentProject.ScriptHeader = ((_scriptOptions & CliScriptOptions.IncludeHeader) == CliScriptOptions.IncludeHeader);
                CleanCommon.CurrentProject.UseComments = ((_scriptOptions & CliScriptOptions.IncludeComments) == CliScriptOptions.IncludeComments);
                CleanCommon.CurrentProject.IncludeTransactionHandling = ((_scriptOptions & CliScriptOptions.IncludeTransactionHandling) == CliScriptOptions.IncludeTransactionHandling);
            }
            // Every failure above is raised as CliException, so reaching this line means all
            // switches were applied and the connection check passed.
            return CleanErrors.Success;
        }

        /// <param name="message">DbInfo analyze message</param>
        private void DatabaseInfoAnalyzeEvent(string message)
        {
            // Forwards each analyze message to the verbose output, so messages only appear in
            // verbose mode.
            WriteVerboseLine(message);
        }

        /// <returns>error code</returns>
        private CleanErrors WriteOutput()
        {
            // The branch follows the format fixed during validation; text outputs go through
            // WriteFileStringWithCheck and images through GenerateDependencyImage.
            switch (m_outputFormat)
            {
                case OutputFormatType.SqlDrop:

                    WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.ExportSqlFmt, CorrectFileName(m_outputName)));
                    // The drop script receives the output name, whether a backup switch was given
                    // and the backup directory chosen in ParseProject, such as "n", "d" or a full
                    // path.
                    string _dropStatement = CleanCommon.CurrentProject.DatabaseInfo.GetDropStatement(null, m_outputName, CommandLineSwitches.Backup.IsApplied, Startup.CleanOptionsScript.BackupDirectory);

                    if (!WriteFileStringWithCheck(m_outputName, _dropStatement))
                    {
                        return CleanErrors.ErrorIo;
                    }

                    break;
                case OutputFormatType.Html:

                    WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.ExportHtmlFmt, CorrectFileName(m_outputName)));
                    // The HTML report uses the HTML report options that validation may have
                    // changed.
                    string _htmlStatement = CleanCommon.CurrentProject.DatabaseInfo.GetHtmlStatement(null);

                    if (!WriteFileStringWithCheck(m_outputName, _htmlStatement))
                    {
                        return CleanErrors.ErrorIo;
                    }

                    break;
                case OutputFormatType.Xml:

                    WriteVerboseLine(String.Format(CultureInfo.InvariantCulture, CliStrings.ExportXmlFmt, CorrectFileName(m_outputName)));
                    // The XML report string comes from the analyzed DatabaseInfo and is written
                    // the same way as the other text outputs.
                    string _xmlReportString = CleanCommon.CurrentProject.DatabaseInfo.WriteXmlStatement();

                    if (!WriteFileStringWithCheck(m_outputName, _xmlReportString))
                    {
                        return CleanErrors.ErrorIo;
                    }

                    break;
                // All four image formats share one path; GenerateDependencyImage picks the file
                // format from m_outputFormat itself.
                case OutputFormatType.Bmp:
                case OutputFormatType.Jpg:
                case OutputFormatType.Png:
                case OutputFormatType.Gif:
                    WriteVerboseLine(CliStrings.GeneratingImage);
                    GenerateDependencyImage();
                    break;
            }

            return CleanErrors.Success;
        }

        /// <summary>
        /// Generates a dependency image.
        /// </summary>
        private void GenerateDependencyImage()
        {
            // Becomes true once a parser is present and stays true only when no root object was
            // named and every project item is checked.
            bool _includeAll = false;

            // Without parse results there is nothing to draw, so the method ends at the parse
            // error thrown at its end.
            if (CleanCommon.CurrentProject.DatabaseInfo.Parser != null)
            {
                StringCollection _roots = new StringCollection();

                _includeAll = true;
                //image starts from one object
                if (!string.IsNullOrEmpty(m_objectName))
                {
                    //get valid object name
                    if (m_objectName.Length >= 2 && m_objectName[0] == '[' && m_objectName[m_objectName.Length - 1] == ']')
                    {
                        // One enclosing pair of square brackets is removed from the name and the
                        // schema: "[Orders]" becomes "Orders".
                        m_objectName = m_objectName.Substring(1, m_objectName.Length - 2);
                    }

                    if (m_objectOwner.Length >= 2 && m_objectOwner[0] == '[' && m_objectOwner[m_objectOwner.Length - 1] == ']')
                    {
                        m_objectOwner = m_objectOwner.Substring(1, m_objectOwner.Length - 2);
                    }

                    // A single root is built as schema.name, for example "dbo.Orders"; an empty
                    // schema is written as "*".
                    _roots.Add((m_objectOwner.Length == 0 ? "*" : m_objectOwner) + "." + m_objectName);
                    _includeAll = false;
                }
                else //get all objects
                {
                    //image starts from more objects
                    foreach (SqlObject _sqlObject in CleanCommon.CurrentProject.ObjectCollectionsAllItems)
                    {
                        // Any unchecked item turns off include-all, so the graph is then limited
                        // to the checked items as roots.
                        if (_sqlObject.Checked)
                        {
                            // File items on a server whose version value is below 90 are given the
                            // owner "dbo"; other items start with their own owner.
                            string _ownerType = (_sqlObject.SqlObjectType == SqlObjectType.File && CleanCommon.CurrentProject.DatabaseInfo.ServerVersion < 90) ? "dbo" : _sqlObject.Owner;

                            switch (_sqlObject.SqlObjectType)
                            {
                                case SqlObjectType.FullTextCatalog:
                                case SqlObjectType.Role:
                                case SqlObjectType.Assembly:
                                case SqlObjectType.AsymmetricKey:
                                case SqlObjectType.Certificate:
                                case SqlObjectType.Contract:
                                case SqlObjectType.DdlTrigger:
                                case SqlObjectType.EventNotification:
                                case SqlObjectType.MessageType:
                                case SqlObjectType.PartitionFunction:
                                case SqlObjectType.PartitionScheme:
                                case SqlObjectType.RemoteServiceBinding:
                                case SqlObjectType.Route:
                                case SqlObjectType.Schema:
                                case SqlObjectType.Service:
                                case SqlObjectType.SymmetricKey:
                                case SqlObjectType.ExternalDataSource:
                                case SqlObjectType.ExternalFileFormat:
                                    // The types listed here are given the owner "*"; the second
                                    // group keeps the owner chosen above, and types in neither
                                    // group keep it as well.
                                    _ownerType = "*";
                                    break;
                                case SqlObjectType.Function:
                                case SqlObjectType.Procedure:
                                case SqlObjectType.Rule:
                                case SqlObjectType.Table:
                                case SqlObjectType.Trigger:
                                case SqlObjectType.User:
                                case SqlObjectType.View:
                                case SqlObjectType.Queue:
                                    break;
                            }

                            // Each checked item becomes a root such as "dbo.Orders", or "*.MyRole"
                            // for a type with no schema owner.
                            _roots.Add((_ownerType.Length == 0 ? "*" : _ownerType) + "." + _sqlObject.Name);
                        }
                        else
                        {
                            _includeAll = false;
                        }
                    }
                }

                // Parsed objects from the analysis are updated and then passed to the loader
                // together with the connection string of the current database.
                List<ParsedObject> _parsedObjects = CleanCommon.CurrentProject.DatabaseInfo.Parser.GetAllParsedObjects();

                DbInfo.UpdateParsedObjects(_parsedObjects);

                SchemaItemCollection _graphDependency = SqlLoader.LoadDependencies(CleanCommon.CurrentProject.DatabaseInfo.ServerName, CleanCommon.CurrentProject.DatabaseInfo.DatabaseName,
                                                                                    CleanCommon.CurrentProject.DatabaseInfo.ConnectionString, _parsedObjects, true);

                // Merges DbInfo data into the loaded dependency collection before the viewer is
                // built from it.
                DbInfo.UpdateSchemaItemCollection(_graphDependency, CleanCommon.CurrentProject.DatabaseInfo, false);

                //initial graph
                DependencyViewer _dViewer = new DependencyViewer();
                // Labels are built by dViewerItem_SetLabel, which can show server, database and
                // schema depending on the viewer options.
                _dViewer.ItemSetLabel += new ItemSetLabelDelegate(dViewerItem_SetLabel);

                // Layout and display type come from the shared options, so the Layout and
                // DependencyType switches and any loaded options file take effect here.
                _dViewer.LayoutType = CleanCommon.RootOptions.DependencyViewerOption.Layout;
                _dViewer.DisplayType = CleanCommon.RootOptions.DependencyViewerOption.DependencyType;

                CleanCommon.ShapesOptionsToViewer(_dViewer, false);

                _dViewer.Filters = _dViewer.ObjectTypes;

                // With no roots, because nothing is checked or the project has no items, the
                // method ends at the no-objects error below.
                if (_roots.Count > 0)
                {
                    List<string> _rootsParentList = new List<string>();

                    for (int _rootIndex = 0; _rootIndex < _roots.Count; _rootIndex++)
                    {
                        // Roots are turned into full names: with server "(local)" and database
                        // "Sales", "dbo.Orders" becomes "(local).Sales.dbo.Orders".
                        _rootsParentList.Add(CleanCommon.CurrentProject.DatabaseInfo.ServerName + "." + CleanCommon.CurrentProject.DatabaseInfo.DatabaseName + "." + _roots[_rootIndex]);
                    }

                    // When every item is checked and no object was named, the whole dependency
                    // graph is used; otherwise the graph starts from the roots with the chosen
                    // display type.
                    if (_includeAll)
                    {
                        _dViewer.Initialize(_graphDependency);
                    }
                    else
                    {
                        _dViewer.Initialize(_graphDependency, _rootsParentList.ToArray(), CleanCommon.RootOptions.DependencyViewerOption.DependencyType);
                    }

                    Common.DependencyViewer.ImageFormat _outputFormat;
                    // Bmp, Gif and Jpg map to their image formats; any other value falls through
                    // to PNG.
                    if (m_outputFormat == OutputFormatType.Bmp)
                    {
                        _outputFormat = Common.DependencyViewer.ImageFormat.BMP;
                    }
                    else if (m_outputFormat == OutputFormatType.Gif)
                    {
                        _outputFormat = Common.DependencyViewer.ImageFormat.GIF;
                    }
                    else if (m_outputFormat == OutputFormatType.Jpg)
                    {
                        _outputFormat = Common.DependencyViewer.ImageFormat.JPEG;
                    }
                    else
                    {
                        _outputFormat = Common.DependencyViewer.ImageFormat.PNG;
                    }

                    // An existing output file stops the run unless ForceOverwrite is set, before
                    // any image is saved.
                    if (File.Exists(m_outputName) & !CommandLineSwitches.ForceOverwrite)
                    {
                        throw new CliException((int)CliExitCodes.IoError, CliStrings.IoError);
                    }

                    try
                    {
                        // Any exception while saving becomes an IoError carrying the original
                        // message.
                        _dViewer.SaveAsImage(m_outputName, _outputFormat);
                    }
                    catch (Exception _e)
                    {
                        throw new CliException((int)CliExitCodes.IoError, _e.Message);
                    }

                    WriteVerboseLine(string.Format(CultureInfo.InvariantCulture, CliStrings.GenerationImageDoneFmt, CorrectFileName(m_outputName)));
                    return;
                }

                // Reached only when a parser exists but no root objects were collected.
                throw new CliException((int)CleanErrors.ErrorGeneral, CliStrings.GenerationImageErrorNoObjects);
            }

            // Reached only when the analysis produced no parser.
            throw new CliException((int)CleanErrors.ErrorGeneral, CliStrings.GenerationImageErrorParseError);
        }

        /// <param name="sender">a item</param>
        /// <param name="e">a item</param>
        private void dViewerItem_SetLabel(object sender, ItemSetValueEventArgs e)
        {
            // Items without schema data keep whatever label the viewer gave them.
            SchemaItem _schemaItem = e.SchemaItem;
            DependencyViewer _viewer = sender as DependencyViewer;
            if (_schemaItem != null)
            {
                string _displayLabel = string.Empty;
                string _displaySchema = string.Empty;

                // With the owner option off, the label is the object name alone; with it on,
                // schema and, for foreign objects, database and server are prepended.
                if (CleanCommon.RootOptions.DependencyViewerOption.ShowOwnerInFigure)
                {
                    // Server and database are compared ignoring case; the database is shown when
                    // either differs, and the server as well when it differs.
                    if ((_schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != _viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture)) ||
                        (_schemaItem.Database.ToLower(CultureInfo.CurrentUICulture) != _viewer.DepCollection.Database.ToLower(CultureInfo.CurrentUICulture)))
                    {
                        _displayLabel = _schemaItem.Database + ".";
                        if (_schemaItem.Server.ToLower(CultureInfo.CurrentUICulture) != _viewer.DepCollection.Server.ToLower(CultureInfo.CurrentUICulture))
                        {
                            _displayLabel = _schemaItem.Server + "." + _displayLabel;
                        }
                    }

                    // A schema of "*" or an empty schema, as built for types without an owner, is
                    // left out of the label.
                    if (_schemaItem.Schema.Length > 0 && _schemaItem.Schema != "*")
                    {
                        _displaySchema = _schemaItem.Schema + ".";
                    }
                }

                // Example: an item in database "Archive" on the same server, with schema "dbo" and
                // object "Log", gets the label "Archive.dbo.Log".
                e.Value = _displayLabel + _displaySchema + _schemaItem.Object;
            }
        }

        /// <param name="selections">a collection of selections</param>
        /// <param name="isInclude">bool value</param>
        private void ParseObjectSelection(string[] selections, bool isInclude)
        {
            // The switch names are only used in error messages, so the same parser serves both
            // include and exclude lists.
            string _switch = isInclude ? m_commandLineSwitches.Include.ShortName : m_commandLineSwitches.Exclude.ShortName;
            string _fullSwitch = isInclude ? m_commandLineSwitches.Include.FullName : m_commandLineSwitches.Exclude.FullName;
            //parse object collections with limit items
            foreach (string _objectCollection in selections)
            {
                // Each entry is a type constant followed by object names, all separated by colons:
                // "8:Orders:Customers" splits into "8", "Orders" and "Customers".
                string[] _splittedArguments = _objectCollection.Split(new Char[] { ':' });

                //include at least type of object
                if (_splittedArguments.Length < 1)
                {
                    string _itemErr = string.Format(CliStrings.IncExcMissingRegex, _switch, _fullSwitch);

                    throw new CliException((int)CliExitCodes.InvalidArgument, _itemErr);
                }

                //get database object type
                string _objectType = _splittedArguments[0];

                long _type = 0;

                // The type part must parse as a long; otherwise the message combines an
                // incorrect-value text with a bitwise-constant hint.
                if (!long.TryParse(_objectType, out _type))
                {
                    string _invalidValue1 = string.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectValueFmt, string.Empty, _switch, _fullSwitch);
                    string _invalidValue2 = string.Format(CultureInfo.InvariantCulture, CliStrings.ObjectTypeShouldBeBitwiseConstantFmt, _objectType);
                    string _invalidValueMsg = string.Format(CultureInfo.InvariantCulture, "{0} {1}", _invalidValue1, _invalidValue2);

                    throw new CliException((int)CliExitCodes.InvalidArgument, _invalidValueMsg);
                }

                // File serves as the not-found marker, so the type must equal the scripting class
                // of some other database type; a constant that resolves to File is rejected as
                // well.
                SqlObjectType _objectTypeE = SqlObjectType.File;
                foreach (SqlObjectType _dbType in SqlObjectUtil.DatabaseTypes)
                {
                    // Unlike the ObjectTypes switch, matching here is exact equality, so a
                    // combination of several bits matches no type and is rejected.
                    if (_type == (long)SqlObjectUtil.GetScriptingClassByObjectType(_dbType))
                    {
                        _objectTypeE = _dbType;
                        break;
                    }
                }

                if (_objectTypeE == SqlObjectType.File)
                {
                    string _invalidValue1 = string.Format(CultureInfo.InvariantCulture, CliStrings.IncorrectValueFmt, string.Empty, _switch, _fullSwitch);
                    string _invalidValue2 = string.Format(CultureInfo.InvariantCulture, CliStrings.InvalidBitwiseConstantFmt, _objectType);
                    string _invalidValueMsg = string.Format(CultureInfo.InvariantCulture, "{0} {1}", _invalidValue1, _invalidValue2);

                    throw new CliException((int)CliExitCodes.InvalidArgument, _invalidValueMsg);
                }

                // Names are only recorded for types already set to be analyzed; for other types,
                // or an entry with no names, the entry changes nothing.
                if (CleanCommon.CurrentProject.ObjectCollectionsItemFilter[_objectTypeE].Analyze && _splittedArguments.Length > 1)
                {
                    // Listing names switches the type from analyzing all items to analyzing only
                    // the filtered ones.
                    CleanCommon.CurrentProject.ObjectCollectionsItemFilter[_objectTypeE].AnalyzeAllItems = false;

                    for (int _argumentIndex = 1; _argumentIndex < _splittedArguments.Length; _argumentIndex++)
                    {
                        // Each name becomes a SqlObject with empty owner and third value, marked
                        // checked for include and unchecked for exclude.
                        SqlObject _object = new SqlObject(string.Empty, _splittedArguments[_argumentIndex], string.Empty, _objectTypeE);
                        _object.Checked = isInclude;
                        CleanCommon.CurrentProject.ObjectCollectionsItemFilter[_objectTypeE].Add(_object);
                    }
                }
            }
        }

        /// <param name="fileName">a file name</param>
        /// <param name="body">body</param>
        /// <returns>a bool value</returns>
        private bool WriteFileStringWithCheck(string fileName, string body)
        {
            //file exists and writte over flag is not applied
            if (File.Exists(fileName) && !(m_commandLineSwitches.ForceOverwrite))
            {
                // An existing file is never overwritten unless ForceOverwrite is set; that case
                // also raises an exception instead of returning false.
                throw new CliException((int)CleanErrors.ErrorIo, CliStrings.IoError);
            }

            //file is not writable due to an error on writting file
            try
            {
                // The body is written as a Unicode string; any failure, such as a missing folder
                // or denied access, becomes an IoError naming the file.
                StrUtils.WriteFileUnicodeString(fileName, body);
            }
            catch (Exception)
            {
                string _err = string.Format(CultureInfo.InvariantCulture, CliStrings.InvalidFilePath, fileName);
                throw new CliException((int)CliExitCodes.IoError, _err);
            }

            // Failures leave this method only as exceptions, so callers see true whenever it
            // returns.
            return true;
        }
    }
}
