// Stand-in for the maker's UI library: printer checks.
using System;
using System.Drawing.Printing;

namespace SelsaRen.Common.UI
{
    public static class Printers
    {
        public static bool IsPrintersInstalled()
        {
            try
            {
                return PrinterSettings.InstalledPrinters.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
