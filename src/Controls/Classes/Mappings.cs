/*
 * Translates a project settings page into the text of its header and into the LoadingPart that the
 * page's defaults act on. Both methods switch over the same five WizardStep values: Login,
 * ExternalDatabases, Options, Files and ObjectFilter. A new step needs a case in each method, or
 * it gets the fallback.
 */
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Controls.Classes
{
    /// <summary>
    /// What each page of the project settings shows in its header and which part of the project
    /// its defaults buttons touch.
    /// </summary>
    public static class Mappings
    {
        public static void GetHeaderDescription(WizardStep step, out string headerText, out string headerDescription)
        {
            // Both out values are set on every path; any step without a case gets empty header
            // text and an empty description.
            switch (step)
            {
                case WizardStep.Login:
                    headerText = "Connection";
                    headerDescription = "Choose the SQL Server, the authentication and the database to analyse.";
                    break;
                case WizardStep.ExternalDatabases:
                    headerText = "External databases";
                    headerDescription = "Choose other databases of the server whose objects may reference the analysed database.";
                    break;
                case WizardStep.Options:
                    headerText = "Options";
                    headerDescription = "Choose how references are searched and how the drop script is written.";
                    break;
                case WizardStep.Files:
                    headerText = "Script files";
                    headerDescription = "Choose folders and files whose scripts may reference database objects.";
                    break;
                case WizardStep.ObjectFilter:
                    headerText = "Object filter";
                    headerDescription = "Choose the object types and the objects to analyse.";
                    break;
                default:
                    headerText = string.Empty;
                    headerDescription = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Login maps to Logon, Files to FileSelection and ObjectFilter to FiltersViewer; the two
        /// other steps keep their names.
        /// </summary>
        public static LoadingPart GetLoadPart(WizardStep step)
        {
            switch (step)
            {
                case WizardStep.Login:
                    return LoadingPart.Logon;
                case WizardStep.ExternalDatabases:
                    return LoadingPart.ExternalDatabases;
                case WizardStep.Options:
                    return LoadingPart.Options;
                case WizardStep.Files:
                    return LoadingPart.FileSelection;
                case WizardStep.ObjectFilter:
                    return LoadingPart.FiltersViewer;
                default:
                    // A step without a case falls back to All, covering every part rather than
                    // none.
                    return LoadingPart.All;
            }
        }
    }
}
