using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Common.Misc;
using SelsaRen.Common.UI;

namespace SelsaRen.Clean.Classes.ViewModel
{
	/// <summary>
	/// The kind of file a batch run produces.
	/// </summary>
	public enum BatchOutputType
	{
		/// <summary>
		/// Output type is drop script
		/// </summary>
		DropScript,
		/// <summary>
		/// Output type is html report
		/// </summary>
		HtmlReport,
		/// <summary>
		/// Output type is xml report
		/// </summary>
		XmlReport,
		/// <summary>
		/// Output type is dependencies chart in requested file format
		/// </summary>
		DependencyImage
	}
}
