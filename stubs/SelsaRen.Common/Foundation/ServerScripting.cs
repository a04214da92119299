// Stand-in for the maker's server-object scripting enums (SelsaRen.Common.ServerScripting), valued as SQL Server Agent stores them.
namespace SelsaRen.Common.ServerScripting
{
    /// <summary>
    /// When a job writes to the log, notifies or deletes itself (msdb notify_level_* / delete_level).
    /// </summary>
    public enum LoggingCircumstances
    {
        Ignore = 0,
        Success = 1,
        Failure = 2,
        Both = 3
    }

    public enum JobType
    {
        Unknown = 0,
        LOCAL = 1,
        MULTI = 2
    }
}
