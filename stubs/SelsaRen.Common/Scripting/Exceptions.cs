// Stand-in for the maker's scripting library: errors raised while loading metadata.
using System;

namespace SelsaRen.Common.Scripting
{
    public class OpenConnectionException : Exception
    {
        public OpenConnectionException(string message, Exception inner) : base(message, inner) { }
    }

    public class NotEnoughRightsException : Exception
    {
        public NotEnoughRightsException(string message, Exception inner) : base(message, inner) { }
    }

    public class IncreaseCompatibilityLevelException : Exception
    {
        public IncreaseCompatibilityLevelException(string message) : base(message) { }
    }

    public class ReloadingErrorException : Exception
    {
        public ReloadingErrorException(string message, Exception inner) : base(message, inner) { }
    }
}
