using System;
using System.IO;
using System.Data.SqlClient;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using SelsaRen.Activation;
using SelsaRen.Common.Cli;
using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Gui;
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Db;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;
using SelsaRen.Clean.Gui.Forms;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Common.UpdaterService.UI;
using SelsaRen.Common.Logging;
using SelsaRen.Activation.Helpers;
using SelsaRen.Activation.UI;
using SelsaRen.Common.Metro;
using SelsaRen.Clean.Controls.DepViewer;



namespace SelsaRen.Clean
{
	/// <summary>
	/// Represent the main class of the ZalbeTro product
	/// </summary>
	public class Startup
	{
		// Private members

		private Startup(){}

		public const string FORUM_PATH = "http://forum.example/forum/forum_topics.asp?FID=9&PN=1";
		private const string CONSOLE_WARNING = "ZalbeTro.exe is not a console mode executable. Please use ZalbeTro.com instead.";

		/// <summary>
		/// Represents a boolean variable whether the application is starting in GUI or Console mode
		/// </summary>
		private static bool s_guiMode = true; // default is GUI mode

		/// <summary>
		/// Represents the icon for the product at the logo's top-left corner in header
		/// </summary>
		private static Icon s_logoIcon = null;

		/// <summary>
		/// Represents the logo image for the sql clean product in the main form's header
		/// </summary>
		private static Image s_logoImage = null;

		/// <summary>
		/// Represent the script options
		/// </summary>
		private static ScriptOptions s_cleanOptionsScript = new ScriptOptions();

		#region Public Members
		/// <summary>
		/// Wheteher the application <seealso cref="Startup"/> is starting in GUI or in CLI
		/// </summary>
		public static bool GuiMode
		{
			get { return s_guiMode; }
		}

		/// <summary>
		/// Represents the application logo icon
		/// </summary>
		public static Icon LogoIcon
		{
			get{	return s_logoIcon;}
		}

		/// <summary>
		/// Represents the application logo image
		/// </summary>
		public static Image LogoImage
		{
			get{	return s_logoImage;}
		}

		/// <summary>
		/// Represent the way of how to script the database
		/// </summary>
		public static ScriptOptions CleanOptionsScript
		{
			get { return s_cleanOptionsScript; }
		}

		/// <summary>
		/// Represent the product activation
		/// </summary>
		internal static ActivationManager CleanActivationManager
		{
			get { return DllActivationManager<Clean2016ActivationManager>.Instance; }
		}

		/// <summary>
		/// Whether the product is activated
		/// </summary>
		internal static bool IsActivated
		{
			get { return CleanActivationManager.State == ActivationState.Activated;}
		}

		/// <summary>
		/// Returns the collation of the current project's database. The result is an empty string
		/// when there is no project, no database info, or when connecting or querying throws, so
		/// callers cannot tell these cases apart.
		/// </summary>
		public static string GetCollationInformation()
		{
			string tmpCollation;

			if (CleanCommon.CurrentProject != null && CleanCommon.CurrentProject.DatabaseInfo != null)
			{
				try
				{
					DbInfo dbInfo = CleanCommon.CurrentProject.DatabaseInfo;
					dbInfo.Connect();
					tmpCollation = SqlCommon.GetCollationInfo((SqlConnection)dbInfo.Connection);
					dbInfo.CloseConnect();
				}
				catch (Exception)
				{
					tmpCollation = string.Empty;
				}
			}
			else
			{
				tmpCollation = string.Empty;
			}
			return tmpCollation;
		}


		/// <summary>
		/// The main application thread.
		/// </summary>
		[STAThread]
		public static int Main(string[] arguments)
		{
			ActivationMetroMessageBox.TurnOn();

			int retVal = 0;

			try
			{
				// enable only first level of logging if '/log' argument is applied
				// disable all if '/log' is not applied
				if (arguments.Length > 0 && IsLogArgumentApplied(arguments))
				{
					// Only the first logging level is used, and the activation library's log
					// events are forwarded into the application log.
					Logger.Level = LoggingLevel.First;
					AttachActivationOnApplicationLogger();

					// Builds the argument list without "/log", compared case-insensitively. The
					// copy is one item shorter, e.g. {"/log", "p.xml"} becomes {"p.xml"}.
					if (arguments.Length > 1)
					{
						string[] tmpArgCopy = new string[arguments.Length - 1];
						int i = 0;

						for (int j = 0; j < arguments.Length; j++)
						{
							if (string.Compare(arguments[j], "/log", StringComparison.OrdinalIgnoreCase) != 0)
							{
								tmpArgCopy[i] = arguments[j];
								i++;
							}
						}
						arguments = tmpArgCopy;
					}
					else
					{
						// "/log" was the only argument, so none remain and startup continues as if
						// none were given.
						arguments = new string[0];
					}
				}
				else
				{
					Logger.Level = LoggingLevel.Disabled;
				}

				// reduce log file if log is enabled
				if (Logger.Level == LoggingLevel.First)
				{
					// calculate path and name of log file
					string strLogFilePath = Path.Combine(Utilities.ApexCleanLogFolder, Utilities.ApexCleanLogFile);

					// delete log file if exists and size is greater than 5 MB
					if (File.Exists(strLogFilePath))
					{
						FileInfo objLogFile = new FileInfo(strLogFilePath);
						// 5 * 1024 * 1024 = 5,242,880 bytes; a larger file is deleted so logging
						// starts a new one.
						long lngTreshold = 5 * 1024 * 1024;

						if (objLogFile.Length > lngTreshold)
						{
							try
							{
								// possible that somebody is accessing it so wrap it in try-catch
								File.Delete(strLogFilePath);
							}
							catch
							{
							}
						}
					}
				}


				// The same folder and file name that were size-checked above.
				Logger.LogFolder = Utilities.ApexCleanLogFolder;
				Logger.LogFileName = Utilities.ApexCleanLogFile;
				

				// Unhandled exceptions on the UI thread go to ShowException, which writes to the
				// log only in batch mode.
				Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

				// set product help url value
				ProductHelp.DefaultHelpUrl = HelpLinks.KnowledgebaseLink;

				// so GUI mode is turned on if there isn't any argument
				// or if there is only one argument and its value is existing file,
				// otherwise needs to switch to CLI, and get him to console
				var isProjectFile = arguments.Length == 1 && File.Exists(arguments[0]);
				// No arguments means GUI mode, and a single existing file path means GUI mode with
				// that project. Any other argument list switches to console mode, e.g. "/log"
				// alone ends up with no arguments and opens the GUI.
				s_guiMode = arguments.Length == 0 ? true : isProjectFile;
				// If console mode cannot be set up, a warning is shown and the exit code is 1,
				// unless the first argument is "/nocheck".
				if (!GuiMode && !ComConsole.InitializeConsoleMode(arguments) && arguments[0] != "/nocheck")
				{
					if (arguments.Length == 1 && !isProjectFile)
					{
						MetroMessage.Warning(string.Format(CultureInfo.CurrentCulture, "The specified project file name '{0}'; does't exists.", arguments[0]), MessageBoxButtons.OK);
					}
					else
					{
						MetroMessage.Warning(CONSOLE_WARNING, MessageBoxButtons.OK);
					}
					return 1;
				}


				// store which part of preRequs is missing
				if (!Prerequisite.CheckPreReqs(true, false))
					throw new CleanException(Prerequisite.Message, CleanErrors.ErrorPrerequisites);

				
			}
			catch (Exception e)
			{
				// A CleanException carries its own exit code. Any other exception gives 100 and is
				// written to the console and log only in console mode.
				CleanException cleanException = e as CleanException;
				if (cleanException != null)
				{
					CleanCommon.ShowWarningSupportConsole(cleanException.Message);
					retVal = (int)cleanException.ErrCode;
				}
				else
				{
					if (!GuiMode)
					{
	                    CleanCommon.ConsoleSupport.WriteLine(e.Message);
					    string strErrMsg = ErrorHandlingSupport.DisplayException(e, true, CleanCommon.RootOptions.XmlDataWithoutPasswords);
					    Logger.Error(strErrMsg);
					}
					retVal = (int)CleanErrors.ErrorGeneral;
				}
			}

			// The mode chosen above still applies when startup threw, and retVal keeps the code
			// set by the handler.
			if (GuiMode) // GUI mode is selected
			{
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

				AutoUpdateWizard.CheckForUpdatesAtStart();

				// If ShowEvaluation returns false, the application exits with the code set so far
				// and no main form is shown.
				if (!CleanCommon.ShowEvaluation(null))
				{
					return retVal;
				}

				CleanCommon.RuntimeMode = true;
				// The GUI gets no command-line parameters, so a project file argument is not
				// handled as batch input here.
				ConsoleHelper.CommandLineParams = new string[0];
				MainForm mainForm = new MainForm();
				if (arguments.Length == 1)
					mainForm.Shown += delegate { mainForm.OpenProject(arguments[0]); };
				Application.Run(mainForm);
			}
			else // Console mode
			{
				try
				{
					ConsoleHelper.CommandLineParams = arguments;
					// The value returned by Process becomes the process exit code.
					retVal = CleanCommon.ConsoleSupport.Process(arguments);
				}
				catch (CliException cliException)
				{
                    CleanCommon.ConsoleSupport.WriteLine(cliException.Message);
					retVal = cliException.CliErrorCode;
				}
				catch (Exception e)
				{
					CleanException cleanException = e as CleanException;
					if (cleanException != null)
					{
                        CleanCommon.ConsoleSupport.WriteLine(e.Message);
						retVal = (int)cleanException.ErrCode;
					}
					else
					{
                        CleanCommon.ConsoleSupport.WriteLine(e.Message);
						retVal = 100;
					}
				}
				// in console mode release the console for sure here
				ComConsole.UninitializeConsoleMode();
			}

			return retVal;
		}

		/// <summary>
		/// Forwards each activation log event to the matching Logger method. This runs only when
		/// "/log" is given.
		/// </summary>
		private static void AttachActivationOnApplicationLogger()
		{
			Logging.ErrorLogged += Logger.Error;
			Logging.ExceptionLogged += Logger.Exception;
			Logging.FatalLogged += Logger.Fatal;
			Logging.InfoLogged += Logger.Info;
			Logging.WarningLogged += Logger.Warning;
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Common call to show exception and log it in batch mode
		/// </summary>
		/// <param name="e">Exception to display</param>
		public static void ShowException(Exception e)
		{
            // DisplayException runs in every mode; its text is also logged only in batch mode.
            string strErrMsg = ErrorHandlingSupport.DisplayException(e, true, CleanCommon.RootOptions.XmlDataWithoutPasswords);
            if (ConsoleHelper.IsBatchMode)
            {
                Logger.Error(strErrMsg);
            }
		}

		/// <summary>
		/// Common call to show exception and log it in batch mode
		/// </summary>
		public static void ShowException(Exception e, DbInfo info)
		{
			string strErrMsg = ErrorHandlingSupport.DisplayException(e, true, CleanCommon.RootOptions.XmlDataWithoutPasswords);

			if (ConsoleHelper.IsBatchMode)
			{
				Logger.Error(strErrMsg);
			}
		}

		/// <summary>
		/// Shows help topic for product using open knowledgebase topics data
		/// </summary>
		/// <param name="parent">Parent control used while the help is opening</param>
		/// <param name="topicName">Not in use</param>
		internal static void ShowHelp(Control parent, string topicName)
		{
            try
            {
                // Errors while opening help are swallowed, so a help failure never reaches the
                // caller.
                using (new WaitingOperation(parent))
                {
                    Help.ShowHelp(null, HelpLinks.KnowledgebaseLink);
                }
            }
            catch
            {
            }
		}
		#endregion

		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			ShowException(e.Exception);
		}

		/// <summary>
		/// Exact, case-insensitive match: "/LOG" counts, "/logfile" does not.
		/// </summary>
		private static bool IsLogArgumentApplied(string[] arguments)
		{
			for (int i = 0; i < arguments.Length; i++)
			{
				if (string.Compare(arguments[i], "/log", StringComparison.OrdinalIgnoreCase) == 0)
					return true;
			}
			return false;
		}
	}
}
