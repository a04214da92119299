/*
 * Holds the switches of one report, all on by default except IncludeSelectedOnly. CleanOptions
 * saves the public settable bools through XmlValues; ReportName has a private setter, so it is
 * never written and keeps the caption given to the constructor.
 */
namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// What an HTML or XML report shows.
    /// </summary>
    public class ReportOptions
    {
        public ReportOptions(string reportName)
        {
            ReportName = reportName;
            ShowOwner = true;
            ShowChildren = true;
            ShowParents = true;
            ShowColumnLevelDependencies = true;
            ShowCountDbRefs = true;
            ShowCountFileRefs = true;
            ShowCountChildren = true;
            ShowCountParents = true;
        }

        /// <summary>
        /// Caption of the report options dialog.
        /// </summary>
        public string ReportName { get; private set; }

        public bool IncludeSelectedOnly { get; set; }
        public bool ShowOwner { get; set; }
        public bool ShowChildren { get; set; }
        public bool ShowParents { get; set; }
        public bool ShowColumnLevelDependencies { get; set; }
        public bool ShowCountDbRefs { get; set; }
        public bool ShowCountFileRefs { get; set; }
        public bool ShowCountChildren { get; set; }
        public bool ShowCountParents { get; set; }

        /// <summary>
        /// MemberwiseClone copies every field. All of them are bools and a string, so the clone can
        /// be edited without touching the original.
        /// </summary>
        public ReportOptions Clone()
        {
            return (ReportOptions)MemberwiseClone();
        }

        /// <summary>
        /// Copies every switch but not ReportName, so the target keeps its own caption.
        /// </summary>
        public void CopyTo(ReportOptions options)
        {
            options.IncludeSelectedOnly = IncludeSelectedOnly;
            options.ShowOwner = ShowOwner;
            options.ShowChildren = ShowChildren;
            options.ShowParents = ShowParents;
            options.ShowColumnLevelDependencies = ShowColumnLevelDependencies;
            options.ShowCountDbRefs = ShowCountDbRefs;
            options.ShowCountFileRefs = ShowCountFileRefs;
            options.ShowCountChildren = ShowCountChildren;
            options.ShowCountParents = ShowCountParents;
        }
    }
}
