/*
 * Enumerates three startup choices: none, a project management dialog, or last opened.
 */
using SelsaRen.Clean.Properties;
using SelsaRen.Common.Cli;

namespace SelsaRen.Clean.Classes
{
	public enum StartupActionType
	{
		None,
		ShowProjectManagementDialog,
		ShowLastOpened
	}
}
