namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// How the drop script is written: backup before the drop and PRINT statements.
    /// </summary>
    public class ScriptOptions
    {
        public ScriptOptions()
        {
            BackupActionBeforeDrop = BackupAction.NoBackup;
            BackupDirectory = "n";
        }

        public BackupAction BackupActionBeforeDrop { get; set; }

        /// <summary>
        /// A folder, "d" for the server's default backup folder or "n" for no backup.
        /// </summary>
        public string BackupDirectory { get; set; }

        public bool SuppressPrint { get; set; }
    }
}
