using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Options;
using SelsaRen.Clean.Classes.Project;

namespace SelsaRen.Clean.Controls.Classes
{
	/// <summary>
	/// Represent the wizard step in the batch project
	/// </summary>
	public enum WizardStep
	{
		/// <summary>
		/// Represent whithout a step
		/// </summary>
		None,
		/// <summary>
		/// Represent the first step in the wizard, where we choose whether the database is remote or not.
		/// </summary>
		Login,
		/// <summary>
		/// Represent the second step in the wizard, where we choose the external databases
		/// </summary>
		ExternalDatabases,
		/// <summary>
		/// Represent the last step in the wizard, where we choose options
		/// </summary>
		Options,
		/// <summary>
		/// Represent the step in the wizard, where we choose files
		/// </summary>
		Files,
		/// <summary>
		/// Represent the step in the wizard, where we choose objects
		/// </summary>
		ObjectFilter
	}
}
