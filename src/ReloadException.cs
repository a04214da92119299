using System;

namespace SelsaRen.Clean
{
    /// <summary>
    /// A failed reload of one object type from the server.
    /// </summary>
    [Serializable]
    public class ReloadException : Exception
    {
        public ReloadException(string message, Exception inner)
            : base(string.IsNullOrEmpty(message) && inner != null ? inner.Message : message, inner)
        {
        }
    }
}
