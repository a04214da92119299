namespace SelsaRen.Clean
{
    /// <summary>
    /// Addresses of the product's help topics and support pages.
    /// </summary>
    public static class HelpLinks
    {
        private const string SITE = "http://www.vendor.example/zalbetro/";
        private const string HELP = SITE + "help/";

        public const string CLEAN_HELP_FILE = HELP + "index.html";

        public const string KnowledgebaseLink = SITE + "knowledgebase/";
        public const string ContactUsLink = SITE + "contact-us/";
        public const string SupportFAQs = SITE + "support/faq/";
        public const string SupportForumLink = "http://www.vendor.example/forum/forum_topics.asp?FID=9&PN=1";
        public const string SupportTutorials = SITE + "support/tutorials/";
        public const string TroubleshootingLink = SITE + "support/troubleshooting/";
        public const string SupportCenterLink = SITE + "support/";
        public const string ProductPage = SITE;

        public const string MainGrid = HELP + "main-grid.html";
        public const string ColumnFilter = HELP + "object-filter.html";
        public const string ColumnDependencies = HELP + "dependencies.html";
        public const string ColumnsChildren = HELP + "children.html";
        public const string ColumnsParents = HELP + "parents.html";

        public const string DependencyMain = HELP + "dependency-viewer.html";
        public const string DependencyViewerOverviewControl = HELP + "dependency-viewer-overview.html";
        public const string DependencyViewerObjectBrowser = HELP + "dependency-viewer-object-browser.html";
        public const string DependencyTree = HELP + "dependency-viewer-tree.html";
        public const string DepOptions = HELP + "dependency-viewer-options.html";
        public const string DepOptionsGeneralHelpLinks = HELP + "dependency-viewer-options-general.html";
    }
}
