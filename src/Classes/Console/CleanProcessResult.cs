using SelsaRen.Common.Cli;

namespace SelsaRen.Clean.Classes.Console
{
	/// <summary>
	/// Class representing return values about the status of the database cleaning.
	/// </summary>
    public sealed class CleanProcessResult : ErrorCodes
	{
		/// <summary>
		/// Returned when there was no enough arguments or there was invalid arguments
		/// </summary>
		public const int ArgumentMissmatch = 101;

        /// <summary>
        ///  Returned when when there is no enough rights to find object dependancies
        /// </summary>
        public const int NotEnoughRights = 102;

		/// <summary>
		/// A private constructor stops instances being made; the class only supplies exit code
		/// constants along with the inherited ones.
		/// </summary>
		private CleanProcessResult()
		{
		}
	}
}
