using SelsaRen.Clean.Classes;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// Represent the mode how to back up the database.
    /// </summary>
    public enum BackupAction
    {
        /// <summary>
        /// Represent the mode not to back up the database
        /// </summary>
        NoBackup,
        /// <summary>
        /// Represent the mode to back up the database in the default folder
        /// </summary>
        BackupToDefault,
        /// <summary>
        /// Represent the mode to back up the database in the entered folder (input)
        /// </summary>
        BackupToInput
    }
}
