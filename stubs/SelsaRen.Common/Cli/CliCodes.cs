// Stand-in for the maker's console framework (SelsaRen.Common.Cli): exit codes, CliException and the enum-value attributes.
using System;
using System.Reflection;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// Exit codes of the console framework; products derive to add their own.
    /// </summary>
    public class ErrorCodes
    {
        public const int Success = 0;
        public const int GeneralError = 1;
        public const int InvalidArgumentCombination = 2;
        public const int InvalidArgument = 3;
        public const int IoError = 4;
        public const int MissingDependentArgument = 6;
        public const int InvalidInputSource = 7;

        protected ErrorCodes()
        {
        }
    }

    public enum CliExitCodes
    {
        Success = ErrorCodes.Success,
        GeneralError = ErrorCodes.GeneralError,
        InvalidArgumentCombination = ErrorCodes.InvalidArgumentCombination,
        InvalidArgument = ErrorCodes.InvalidArgument,
        IoError = ErrorCodes.IoError,
        MissingDependentArgument = ErrorCodes.MissingDependentArgument,
        InvalidInputSource = ErrorCodes.InvalidInputSource
    }

    /// <summary>
    /// An error of a console run: its message is printed and its code becomes the exit code.
    /// </summary>
    public class CliException : Exception
    {
        private readonly int m_code;

        public CliException(int code, string message)
            : base(message)
        {
            m_code = code;
        }

        public int CliErrorCode
        {
            get { return m_code; }
        }
    }

    /// <summary>
    /// The name an enum value is given by on the command line.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CliAliasAttribute : Attribute
    {
        public CliAliasAttribute(string alias)
        {
            Alias = alias;
        }

        public string Alias { get; private set; }
    }

    /// <summary>
    /// Help text of an enum value: a static string property of a resource class, read when the usage is printed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CliDescriptionAttribute : Attribute
    {
        public CliDescriptionAttribute(string resourceKey, Type resourceType)
        {
            ResourceKey = resourceKey;
            ResourceType = resourceType;
        }

        public string ResourceKey { get; private set; }

        public Type ResourceType { get; private set; }

        public string Description
        {
            get
            {
                PropertyInfo property = ResourceType.GetProperty(ResourceKey, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (property == null)
                    return ResourceKey;
                return (string)property.GetValue(null, null) ?? string.Empty;
            }
        }
    }
}
