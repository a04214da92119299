using SelsaRen.Clean.Classes.ViewModel;
using SelsaRen.Common.Misc;

namespace SelsaRen.Clean.Classes.Project
{
	/// <summary>
	/// Represent loading part in the project
	/// </summary>
	public enum LoadingPart
	{
		/// <summary>
		/// Represent loading the whole project
		/// </summary>
		All,
		/// <summary>
		/// Represent loading the logon part in the project
		/// </summary>
		Logon,
		/// <summary>
		/// Represent the whole project except objects
		/// </summary>
		WithoutObjects,
		/// <summary>
		/// Represent file selection in the project
		/// </summary>
		FileSelection,
		/// <summary>
		/// Represent filters viewer in the project
		/// </summary>
		FiltersViewer,
		/// <summary>
		/// the external database part in the project
		/// </summary>
		ExternalDatabases,
		/// <summary>
		/// Represent the options in the project
		/// </summary>
		Options
	}
}
