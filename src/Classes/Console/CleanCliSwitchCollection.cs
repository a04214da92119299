using SelsaRen.Common.Cli;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Classes.Console
{
    /// <summary>
    /// A specialized implementation of the collection of CLI switches
    /// </summary>
    public class CleanCliSwitchCollection : CliSwitchCollection
    {
        /// <summary>
        /// Hidden switches are kept in their own category and each is also marked Hidden so they
        /// stay out of the help text.
        /// </summary>
        private CliCategory m_hiddenSwitches;

        /// <summary>
        /// CLI Switch collection.
        /// </summary>
        public CleanCliSwitchCollection()
        {
            // Categories are created before any switch, because every switch below is added to one
            // of them.
            ConCategory = AddCategory("ConnectionOptions", CliStrings.ConnectionCategory);
            ExpCategory = AddCategory("ExportOptions", CliStrings.ExportCategory);
            SpCategory = AddCategory("SpecificOptions", CliStrings.SpecificCategory);
            GdCategory = AddCategory("GDOptions", CliStrings.GDCategory);
            // This category has no public property and holds only the hidden switches.
            m_hiddenSwitches = AddCategory("HiddenSwitches", CliStrings.HiddenSwitches);

            ServerName = new CliStringSwitch("s", "server", CliStrings.ServerHelp);
            ConCategory.Add(ServerName);

            DatabaseName = new CliStringSwitch("d", "database", CliStrings.DatabaseHelp);
            ConCategory.Add(DatabaseName);

            UserName = new CliStringSwitch("u", "user", CliStrings.LoginHelp);
            ConCategory.Add(UserName);

            Password = new CliStringSwitch("p", "password", CliStrings.PasswordHelp);
            // An empty password is allowed, so a login with a blank password can still be given on
            // the command line.
            Password.SetAllowEmptyValues(true);
            ConCategory.Add(Password);

            // When the switch is omitted, the output is a SQL drop script.
            OutputFormat = new CliEnumSwitch("of", "output_format", CliStrings.OutpuFormatHelp, typeof(OutputFormatType), OutputFormatType.SqlDrop);
            ExpCategory.Add(OutputFormat);

            // Switches given string.Empty as their last argument default to an empty string when
            // omitted; an empty value means the option is not set.
            OutputName = new CliStringSwitch("on", "output_name", CliStrings.OutputFilenaneHelp, string.Empty);
            ExpCategory.Add(OutputName);

            Project = new CliStringSwitch("pr", "project", CliStrings.ProjectHelp, string.Empty);
            SpCategory.Add(Project);

            ObjectTypes = new CliStringSwitch("o", "object_types", CliStrings.BitwiseHelp, string.Empty);
            SpCategory.Add(ObjectTypes);

            Include = new CliMultiStringSwitch("inc", "include", CliStrings.IncludeHelp);
            SpCategory.Add(Include);

            Exclude = new CliMultiStringSwitch("exc", "exclude", CliStrings.ExcludeHelp);
            SpCategory.Add(Exclude);

            // Multi-string switches take several values; here each value names a further database
            // that references are looked for in.
            ExteranalDbs = new CliMultiStringSwitch("ex", "external_databases", CliStrings.ExternalDatabasesHelp);
            SpCategory.Add(ExteranalDbs);

            FileDir = new CliMultiStringSwitch("fd", "file_dir", CliStrings.DirectoryHelp);
            SpCategory.Add(FileDir);

            // A boolean switch is on when it is present and has no value to parse.
            IncludeSubdir = new CliBooleanSwitch("is", "include_subdir", CliStrings.SubDirecoryHelp);
            SpCategory.Add(IncludeSubdir);

            FilenamePatters = new CliMultiStringSwitch("fp", "filename_patterns", CliStrings.FilenamePatterns);
            SpCategory.Add(FilenamePatters);

            CommentDelimiters = new CliMultiStringSwitch("cd", "comment_delimiters", CliStrings.CommentDelimitersHelp);
            SpCategory.Add(CommentDelimiters);

            // Whole-word search is the default way of matching object names in script and file
            // text.
            SearchSettings = new CliEnumSwitch("ss", "search_settings", CliStrings.SearchSettingsHelp, typeof(CliSearchSettings), CliSearchSettings.WholeWordSearch);
            SpCategory.Add(SearchSettings);

            ReportOptions = new CliEnumSwitch("ro", "report_options", CliStrings.ReportOptionsHelp, typeof(CliReports), CliReports.Default);
            SpCategory.Add(ReportOptions);

			ScriptOptions = new CliEnumSwitch("so", "script_options", CliStrings.ScriptOptionsHelp, typeof(CliScriptOptions), CliScriptOptions.Default);
			SpCategory.Add(ScriptOptions);

            // The extended switch has two fallbacks: DefaultValue "d" when it is given with no
            // value, and an empty NoneValue when it is omitted.
            Backup = new CliStringSwitchEx("bu", "backup", CliStrings.BackupHelp);
            Backup.DefaultValue = "d";
            Backup.NoneValue = string.Empty;
            SpCategory.Add(Backup);

            // The dependency type, layout and viewer switches apply only to the dependency viewer,
            // which is why they are in their own category.
            DependencyType = new CliEnumSwitch("dt", "dependency_type", CliStrings.DependencyTypeHelp, typeof(CliDependencyType), 
                CliDependencyType.ParentsAndDescendents);
            GdCategory.Add(DependencyType);

            Layout = new CliEnumSwitch("l", "layout", CliStrings.ModelTypeHelp, typeof(CliDependencyLayout), CliDependencyLayout.ForceDirectedLayout);
            GdCategory.Add(Layout);

            DvOptions = new CliStringSwitch("dv", "depviewer_options", CliStrings.DVOptionsPathHelp, string.Empty);
            GdCategory.Add(DvOptions);

            // Name and Schema pick the object the viewer starts from; an empty schema is later
            // matched as any schema.
            Name = new CliStringSwitch("n", "object_name", CliStrings.ObjectNameHelp, string.Empty);
            GdCategory.Add(Name);

            Schema = new CliStringSwitch("os", "object_schema", CliStrings.ObjectOwnerHelp, string.Empty);
            GdCategory.Add(Schema);

            // The nocheck and log switches have no help text and are left out of the usage
            // listing.
            Nocheck = new CliBooleanSwitch("nocheck", "nocheck", string.Empty);
            Nocheck.Hidden = true;
            m_hiddenSwitches.Add(Nocheck);

            Log = new CliBooleanSwitch("log", "log", string.Empty);
            Log.Hidden = true;
            m_hiddenSwitches.Add(Log);
        }

        #region Category definition

        /// <summary>
        /// Gets or sets connection options category.
        /// </summary>
        public CliCategory ConCategory { get; set; }

        /// <summary>
        /// Gets or sets export options category.
        /// </summary>
        public CliCategory ExpCategory { get; set; }

        /// <summary>
        /// Gets or sets specific options category.
        /// </summary>
        public CliCategory SpCategory { get; set; }

        /// <summary>
        /// Gets or sets GD specific category.
        /// </summary>
        public CliCategory GdCategory { get; set; }
        #endregion

        #region Connection Category

        /// <summary>
        /// Gets or sets Server Name Switch
        /// </summary>
        public CliStringSwitch ServerName { get; set; }

        /// <summary>
        /// Gets or sets Database Name Switch
        /// </summary>
        public CliStringSwitch DatabaseName { get; set; }

        /// <summary>
        /// Gets of sets User Name Switch
        /// </summary>
        public CliStringSwitch UserName { get; set; }

        /// <summary>
        /// Gets or sets Password Switch
        /// </summary>
        public CliStringSwitch Password { get; set; }

        #endregion

        #region Export Category
        /// <summary>
        /// Gets or sets Output Name Switch.
        /// </summary>
        public CliStringSwitch OutputName { get; set; }

        /// <summary>
        /// Gets or sets Output Format switch.
        /// </summary>
        public CliEnumSwitch OutputFormat { get; set; }

        /// <summary>
        /// Gets or sets File Dir switch.
        /// </summary>
        public CliMultiStringSwitch FileDir { get; set; }

        /// <summary>
        /// Gets or sets Include subdirectory switch.
        /// </summary>
        public CliBooleanSwitch IncludeSubdir { get; set; }
        #endregion

        #region Specific Category
        /// <summary>
        /// Gets or sets Path to Profile/Project switch.
        /// </summary>
        public CliStringSwitch Project { get; set; }

        /// <summary>
        /// Gets or sets Selection Profile switch.
        /// </summary>
        public CliStringSwitch SelectionProfile { get; set; }

        /// <summary>
        /// Gets or sets Object Type switch.
        /// </summary>
        public CliStringSwitch ObjectTypes { get; set; }

        /// <summary>
        /// Gets or sets Dependency Type switch.
        /// </summary>
        public CliEnumSwitch DependencyType { get; set; }

        /// <summary>
        /// Gets or sets Model Type switch
        /// </summary>
        public CliEnumSwitch Layout { get; set; }

        /// <summary>
        /// Gets or sets DV Options Path Switch.
        /// </summary>
        public CliStringSwitch DvOptions { get; set; }

        /// <summary>
        /// Gets or sets Object Name Switch.
        /// </summary>
        public CliStringSwitch Name { get; set; }

        /// <summary>
        /// Gets or sets Object Owner Switch.
        /// </summary>
        public CliStringSwitch Schema { get; set; }

        /// <summary>
        /// Gets or sets External Databases Switch
        /// </summary>
        public CliMultiStringSwitch ExteranalDbs { get; set; }

        /// <summary>
        /// Gets or sets Comment Delimiters Switch.
        /// </summary>
        public CliMultiStringSwitch CommentDelimiters { get; set; }

        /// <summary>
        /// Gets or sets Search Settings option switch.
        /// </summary>
        public CliEnumSwitch SearchSettings { get; set; }

        /// <summary>
        /// Gets or sets Report Options switch.
        /// </summary>
        public CliEnumSwitch ReportOptions { get; set; }

        /// <summary>
        /// Gets or sets Include Object Switch.
        /// </summary>
        public CliMultiStringSwitch Include { get; set; }

        /// <summary>
        /// Gets or sets Exclude Object Switch.
        /// </summary>
        public CliMultiStringSwitch Exclude { get; set; }

        /// <summary>
        /// Gets or sets Backup switch
        /// </summary>
        public CliStringSwitchEx Backup { get; set; }

		/// <summary>
		/// Gets or sets script options switch.
		/// </summary>
		public CliEnumSwitch ScriptOptions { get; set; }

        /// <summary>
        /// Gets or sets filename patters switch.
        /// </summary>
        public CliMultiStringSwitch FilenamePatters { get; set; }

        /// <summary>
        /// Gets or sets nocheck switch
        /// </summary>
        public CliBooleanSwitch Nocheck { get; set; }

        /// <summary>
        /// Gets or sets log switch
        /// </summary>
        public CliBooleanSwitch Log { get; set; }
        #endregion
    }
}
