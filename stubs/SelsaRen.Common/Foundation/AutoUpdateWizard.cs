// Stand-in for the maker's update service client (SelsaRen.Common.UpdaterService.UI): no update service is reachable here.
using System.Windows.Forms;
using SelsaRen.Common.Logging;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.UpdaterService.UI
{
    public static class AutoUpdateWizard
    {
        private const string NoService = "No update service is reachable from this build, so no update check is made.";

        /// <summary>
        /// The quiet check at start: only a log line.
        /// </summary>
        public static void CheckForUpdatesAtStart()
        {
            Logger.Info(NoService);
        }

        /// <summary>
        /// The check the user asks for: tells the user.
        /// </summary>
        public static void CheckForUpdates(IWin32Window owner)
        {
            Logger.Info(NoService);
            MetroMessage.Info(owner, NoService + " You have " + ProductInfo.Instance.ProductName + " " + ProductInfo.Instance.FormatVersion + ".");
        }
    }
}
