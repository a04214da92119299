// Stand-in for the maker's help settings (SelsaRen.Common.UI.Forms.ProductHelp).
namespace SelsaRen.Common.UI.Forms
{
    public static class ProductHelp
    {
        /// <summary>
        /// The help page shown where a window names no page of its own.
        /// </summary>
        public static string DefaultHelpUrl { get; set; }
    }
}
