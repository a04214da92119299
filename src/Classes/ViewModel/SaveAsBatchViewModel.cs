/*
 * Builds the command line that runs the application's console counterpart without the wizard, from
 * the current project and the wizard's output choices. The bindable properties hold the choices,
 * and reading BatchText puts the whole command together again on every read. GetBatchScript joins
 * the pieces in a fixed order: executable, connection, external databases, search folders, output
 * format, output path, then the verbose and force flags. Changing OutputType also replaces the
 * file name with that type's default, unless CustomFileNameSet is true. ValidateFileName restores
 * the default name when the name has been cleared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelsaRen.Clean.Classes.Directories;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Common.Misc;
using System.Windows.Forms;
using System.IO;
using SelsaRen.Clean.Classes.Options;
using System.Globalization;

namespace SelsaRen.Clean.Classes.ViewModel
{
    /// <summary>
    /// Wizard view model for the save-as-batch step; every setter does nothing when the value is
    /// unchanged and otherwise raises a change notification under the property's name.
    /// </summary>
    public class SaveAsBatchViewModel : WizardViewModelBase
    {
        /// <summary>
        /// Swaps the running executable's extension for "com", so a program at "C:\App\Tool.exe"
        /// becomes "C:\App\Tool.com".
        /// </summary>
        private static readonly string COM_FILE_PATH = string.Format(CultureInfo.CurrentCulture, "{0}", Path.ChangeExtension(Application.ExecutablePath, "com"));
        /// <summary>
        /// Most switch templates end in a space so the joined pieces stay apart.
        /// EXTERNAL_DATABASES, FILE_DIR and SEARCH_SETTINGS have none, because the lists put into
        /// them already end in a space.
        /// </summary>
        private static readonly string VERBOSE = "/verbose ";
        private static readonly string FORCE = "/force ";
        private static readonly string SERVER = "/server:{0} ";
        private static readonly string DATABASE = "/database:{0} ";
        private static readonly string EXTERNAL_DATABASES = "/external_databases:{0}";
        private static readonly string FILE_DIR = "/file_dir:{0}";
        private static readonly string LOGIN = "/user:{0} ";
        private static readonly string PASSWORD = "/password:{0} ";
        private static readonly string OUTPUT_NAME = "/output_name:{0} ";
        private static readonly string OUTPUT_FORMAT = "/output_format:{0} ";
        private static readonly string SEARCH_SETTINGS = "/search_settings:{0}";
        /// <summary>
        /// One-letter codes for /output_format, chosen from OutputType by GetOutputFormat and from
        /// SelectedImageFormat by GetImageOutputFormat.
        /// </summary>
        private static readonly string OUTPUT_FORMAT_ARG_SQL = "s";
        private static readonly string OUTPUT_FORMAT_ARG_HTML = "h";
        private static readonly string OUTPUT_FORMAT_ARG_XML = "x";
        private static readonly string OUTPUT_FORMAT_ARG_BMP = "b";
        private static readonly string OUTPUT_FORMAT_ARG_JPG = "j";
        private static readonly string OUTPUT_FORMAT_ARG_PNG = "p";
        private static readonly string OUTPUT_FORMAT_ARG_GIF = "g";
        /// <summary>
        /// Codes for /search_settings; "d" is written only when neither whole-word nor
        /// case-sensitive search is on.
        /// </summary>
        private static readonly string SEARCH_SETTINGS_ARG_WHOLE_WORD_SEARCH = "w";
        private static readonly string SEARCH_SETTINGS_ARG_CASE_SENSITIVE = "c";
        private static readonly string SEARCH_SETTINGS_ARG_DEFAULT = "d";

        /// <summary>
        /// Names offered in ImageFormats, matched against SelectedImageFormat without regard to
        /// case.
        /// </summary>
        private static readonly string PNG = "PNG";
        private static readonly string GIF = "GIF";
        private static readonly string JPG = "JPG";
        private static readonly string BMP = "BMP";

        /// <summary>
        /// Extensions added to CustomFileName by GetCustomFileNameWithExtension and
        /// GetImageFileNameWithExtension.
        /// </summary>
        private static readonly string FILE_EXT_BMP = "bmp";
        private static readonly string FILE_EXT_PNG = "png";
        private static readonly string FILE_EXT_JPG = "jpg";
        private static readonly string FILE_EXT_GIF = "gif";
        private static readonly string FILE_EXT_SQL = "sql";
        private static readonly string FILE_EXT_HTML = "html";
        private static readonly string FILE_EXT_XML = "xml";

        private bool m_verbose;
        private bool m_overwrite;
        private string m_outputFolder;
        private string m_selectedImageFormat;
        private string m_customFileName;
        /// <summary>
        /// While false, each OutputType change overwrites CustomFileName with the new type's
        /// default; only ValidateFileName and external callers change this flag.
        /// </summary>
        private bool m_customFileNameSet;
        private BatchOutputType m_outputType;

        public bool Verbose
        {
            get
            {
                return m_verbose;
            }
            set
            {
                if (m_verbose == value)
                    return;
                m_verbose = value;
                OnPropertyChanged(this, "Verbose");
            }
        }

        public bool Overwrite
        {
            get
            {
                return m_overwrite;
            }
            set
            {
                if (m_overwrite == value)
                    return;
                m_overwrite = value;
                OnPropertyChanged(this, "Overwrite");
            }
        }

        public string OutputFolder
        {
            get
            {
                return m_outputFolder;
            }
            set
            {
                // Compares with the invariant culture, so a folder that differs only in letter
                // case still counts as a change.
                if (string.Equals(m_outputFolder, value, StringComparison.InvariantCulture))
                    return;
                m_outputFolder = value;
                OnPropertyChanged(this, "OutputFolder");
            }
        }

        public BatchOutputType OutputType
        {
            get
            {
                return m_outputType;
            }
            set
            {
                if (m_outputType == value)
                    return;
                m_outputType = value;
                OnPropertyChanged(this, "OutputType");
                // Runs after the OutputType notification, so the default name is taken from the
                // new type.
                UpdateFileName();
            }
        }

        public string BatchText
        {
            get
            {
                // Built fresh on every read with nothing cached; none of the setters here raise a
                // change notification for BatchText.
                return GetBatchScript();
            }
        }

        public string SelectedImageFormat
        {
            get
            {
                return m_selectedImageFormat;
            }
            set
            {
                if (m_selectedImageFormat == value)
                    return;
                m_selectedImageFormat = value;
                OnPropertyChanged(this, "SelectedImageFormat");
            }
        }

        /// <summary>
        /// Filled once in the constructor with the four names PNG, JPG, BMP and GIF, in that order.
        /// </summary>
        public List<string> ImageFormats { get; private set; }

        /// <summary>
        /// Default names copied from resources so the view can show them; they are the same strings
        /// GetDefaultFileName returns.
        /// </summary>
        public string DropScriptDefaultName { get; private set; }
        public string HtmlReportDefaultName { get; private set; }
        public string XmlReportDefaultName { get; private set; }
        public string DependencyImageDefaultName { get; private set; }

        public string CustomFileName
        {
            get
            {
                return m_customFileName;
            }
            set
            {
                if (m_customFileName == value)
                    return;
                m_customFileName = value;
                OnPropertyChanged(this, "CustomFileName");
            }
        }

        public bool CustomFileNameSet
        {
            get
            {
                return m_customFileNameSet;
            }
            set
            {
                if (m_customFileNameSet == value)
                    return;
                m_customFileNameSet = value;
                OnPropertyChanged(this, "CustomFileNameSet");
            }
        }

        public SaveAsBatchViewModel(CleanProject project)
            : base(project)
        {
            // Assigns the fields directly, so no change notifications fire while the object is
            // being built.
            m_verbose = true;
            m_overwrite = true;
            m_outputFolder = this.Project.ProjectFolder; 
            m_outputType = BatchOutputType.DropScript;
            this.ImageFormats = new List<string>() { PNG, JPG, BMP, GIF };
            m_selectedImageFormat = PNG;
            DropScriptDefaultName = Properties.CliStrings.DefaultDropScriptName;
            HtmlReportDefaultName = Properties.CliStrings.DefaultHtmlReportName;
            XmlReportDefaultName = Properties.CliStrings.DefaultXmlReportName;
            DependencyImageDefaultName = Properties.CliStrings.DefaultDependencyImageName;
            // Must come after m_outputType is set, because GetDefaultFileName switches on
            // OutputType; here it yields the drop-script default.
            m_customFileName = GetDefaultFileName();
            m_customFileNameSet = false;
        }

        private string GetBatchScript()
        {
            StringBuilder sb = new StringBuilder();

            // A flag that is off adds nothing at all, not even a space.
            string verbose = Verbose ? VERBOSE : string.Empty;
            string force = Overwrite ? FORCE : string.Empty;
            var connectionParameters = GetConnectionParameters();
            var externalDatabases = GetExternalDatabases();
            var directories = GetSearchDirectories();
            var outputFormat = GetOutputFormat();
            var outputName = GetOutputFileName();

            // Quotes the executable path so a path with spaces stays one argument. Example with a
            // trusted connection, no external databases or folders, a drop script named Drop and
            // folder F: "Tool.com" /server:S /database:D /output_format:s
            // /output_name:"F\Drop.sql" /verbose /force.
            sb.Append(string.Format("\"{0}\" ", COM_FILE_PATH));
            sb.Append(connectionParameters);            
            sb.Append(externalDatabases);
            sb.Append(directories);
            sb.Append(outputFormat);
            sb.Append(outputName);
            sb.Append(verbose);
            sb.Append(force);

            return sb.ToString();
        }

        private string GetOutputFormat()
        {
            // An OutputType value not listed falls back to the SQL code, the same fallback
            // GetDefaultFileName and GetCustomFileNameWithExtension use.
            switch (OutputType)
            {
                case BatchOutputType.DropScript:
                    return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_SQL);
                case BatchOutputType.HtmlReport:
                    return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_HTML);
                case BatchOutputType.XmlReport:
                    return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_XML);
                case BatchOutputType.DependencyImage:
                    return GetImageOutputFormat();
                default:
                    return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_SQL);
            }
        }

        private string GetImageOutputFormat()
        {
            // Anything other than PNG, JPG or BMP, including null, gives the GIF code.
            if (string.Equals(SelectedImageFormat, PNG, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_PNG);
            }
            else if (string.Equals(SelectedImageFormat, JPG, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_JPG);
            }
            else if (string.Equals(SelectedImageFormat, BMP, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_BMP);
            }            
            else
            {
                return string.Format(OUTPUT_FORMAT, OUTPUT_FORMAT_ARG_GIF);
            }
        }

        private string GetConnectionParameters()
        {
            StringBuilder commParameters = new StringBuilder();

            // Server and database names are put in as they are, without quotes.
            string server = string.Format(SERVER, Project.DatabaseInfo.ServerName);
            commParameters.Append(server);           

            string database = string.Format(DATABASE, Project.DatabaseInfo.DatabaseName);
            commParameters.Append(database);

            // Login and password are written only when the project is not set to a trusted
            // connection; otherwise the server and database switches stand alone.
            if (Project.DatabaseInfo.TrustedConnection == false)
            {
                string login = string.Format(LOGIN, Project.DatabaseInfo.Login);
                commParameters.Append(login);

                string password = string.Format(PASSWORD, Project.DatabaseInfo.Password);
                commParameters.Append(password);
            }

            return commParameters.ToString();
        }

        private string GetOutputFileName()
        {
            var fileNameWithExt = GetCustomFileNameWithExtension();

            // Path.Combine joins OutputFolder and the file name; if the file name is itself a
            // rooted path, Path.Combine returns it unchanged.
            var fileName = Path.Combine(OutputFolder, fileNameWithExt);

            // The full path is quoted so spaces in the folder or name keep it one argument.
            return string.Format(OUTPUT_NAME, "\"" + fileName + "\"");
        }

        private string GetDefaultFileName()
        {
            // Uses the current OutputType, so both callers get a name that matches the selected
            // output.
            switch (OutputType)
            {
                case BatchOutputType.DropScript:
                    return Properties.CliStrings.DefaultDropScriptName;
                case BatchOutputType.HtmlReport:
                    return Properties.CliStrings.DefaultHtmlReportName;
                case BatchOutputType.XmlReport:
                    return Properties.CliStrings.DefaultXmlReportName;
                case BatchOutputType.DependencyImage:
                    return Properties.CliStrings.DefaultDependencyImageName;
                default:
                    return Properties.CliStrings.DefaultDropScriptName;
            }
        }

        private string GetExternalDatabases()
        {
            StringBuilder databases = new StringBuilder();

            // Each name is followed by a space, so databases X and Y give "/external_databases:X Y
            // ".
            foreach (string externalDatabase in Project.ExternalDatabases)
            {
                databases.AppendFormat("{0} ", externalDatabase);
            }

            // With no external databases the switch is left out entirely and no empty switch is
            // written.
            if (databases.Length <= 0)
            {
                return string.Empty;
            }
            else
            {
                return string.Format(EXTERNAL_DATABASES, databases);
            }
        }

        private string GetSearchDirectories()
        {
            StringBuilder commDir = new StringBuilder();

            foreach (SingleDirectory directory in Project.DirectoryOptions)
            {
                // A null directory is written as an empty quoted pair, since formatting turns null
                // into an empty string.
                string dir = directory.Directory;
                // A trailing backslash would escape the closing quote, so it is doubled.
                if (dir != null && dir.EndsWith("\\"))
                {
                    dir += "\\";
                }
                commDir.AppendFormat("\"{0}\" ", dir);
            }
            
            if (commDir.Length > 0)
            {
                StringBuilder searchSettings = new StringBuilder();

                // Both flags can apply at once; they are added in the order whole-word, then
                // case-sensitive.
                if (Project.SearchSettings.WholeWordSearch)
                {
                    searchSettings.AppendFormat("{0} ", SEARCH_SETTINGS_ARG_WHOLE_WORD_SEARCH);
                }

                if (Project.SearchSettings.CaseSensitive)
                {
                    searchSettings.AppendFormat("{0} ", SEARCH_SETTINGS_ARG_CASE_SENSITIVE);
                }

                if (searchSettings.Length == 0)
                {
                    searchSettings.AppendFormat("{0} ", SEARCH_SETTINGS_ARG_DEFAULT);
                }

                // The search settings are appended inside the folder list, so they only appear
                // when at least one folder exists. For example, folders A and B with both flags
                // give "/file_dir:"A" "B" /search_settings:w c ".
                commDir.AppendFormat(SEARCH_SETTINGS, searchSettings);
            }

            // Empty only when the project has no directories, because the search settings are
            // added only when a folder exists.
            if (commDir.Length <= 0)
            {
                return string.Empty;
            }
            else
            {
                return string.Format(FILE_DIR, commDir);
            }
        }

        private void UpdateFileName()
        {
            // Keeps a name the user chose when the output type changes.
            if (CustomFileNameSet == true)
            {
                return;
            }

            CustomFileName = GetDefaultFileName();
        }

        /// <summary>
        /// The extension is always added, so a name already ending in ".sql" becomes
        /// "name.sql.sql". Image output takes its extension from SelectedImageFormat rather than
        /// OutputType.
        /// </summary>
        private string GetCustomFileNameWithExtension()
        {
            switch (OutputType)
            {
                case BatchOutputType.DropScript:
                    return string.Format("{0}.{1}", CustomFileName, FILE_EXT_SQL);
                case BatchOutputType.HtmlReport:
                    return string.Format("{0}.{1}", CustomFileName, FILE_EXT_HTML);
                case BatchOutputType.XmlReport:
                    return string.Format("{0}.{1}", CustomFileName, FILE_EXT_XML);
                case BatchOutputType.DependencyImage:
                    return GetImageFileNameWithExtension();
                default:
                    return string.Format("{0}.{1}", CustomFileName, FILE_EXT_SQL);
            }
        }

        private string GetImageFileNameWithExtension()
        {
            // Uses the same case-insensitive matching and GIF fallback as GetImageOutputFormat, so
            // the extension and the format code always agree.
            if (string.Equals(SelectedImageFormat, PNG, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format("{0}.{1}", CustomFileName, FILE_EXT_PNG);
            }
            else if (string.Equals(SelectedImageFormat, JPG, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format("{0}.{1}", CustomFileName, FILE_EXT_JPG);
            }
            else if (string.Equals(SelectedImageFormat, BMP, StringComparison.InvariantCultureIgnoreCase))
            {
                return string.Format("{0}.{1}", CustomFileName, FILE_EXT_BMP);
            }
            else
            {
                return string.Format("{0}.{1}", CustomFileName, FILE_EXT_GIF);
            }
        }

        /// <summary>
        /// Call before building the command: a null or empty name would give an output path with
        /// just an extension, so it is replaced by the type's default and tracking the output type
        /// resumes.
        /// </summary>
        public void ValidateFileName()
        {
            if (string.IsNullOrEmpty(CustomFileName))
            {
                CustomFileName = GetDefaultFileName();
                CustomFileNameSet = false;
            }
        }
    }
}
