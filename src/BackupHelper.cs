using System;
using System.Globalization;

namespace SelsaRen.Clean
{
    /// <summary>
    /// T-SQL that backs up the current project's database before the drop script runs.
    /// </summary>
    public class BackupHelper
    {
        /// <summary>
        /// hardError: the BACKUP DATABASE statement (followed in the script by the @@ERROR check);
        /// message: a closing PRINT that names the backup file.
        /// </summary>
        public void GetBackupScriptFolders(out string hardError, out string message, string backupFolder)
        {
            string database = CleanCommon.CurrentProject.DatabaseInfo.DatabaseName;
            string folder = (backupFolder ?? string.Empty).TrimEnd('\\', '/');
            string file = string.Format(CultureInfo.InvariantCulture, "{0}_{1:yyyyMMdd_HHmmss}.bak", database, DateTime.Now);
            string path = folder.Length == 0 ? file : folder + "\\" + file;

            hardError = string.Format(CultureInfo.InvariantCulture,
                "BACKUP DATABASE [{0}] TO DISK = N'{1}' WITH INIT{2}",
                database.Replace("]", "]]"), path.Replace("'", "''"), Environment.NewLine);

            message = string.Format(CultureInfo.InvariantCulture,
                "PRINT N'The database [{0}] was backed up to {1}'{2}",
                database.Replace("'", "''"), path.Replace("'", "''"), Environment.NewLine);
        }
    }
}
