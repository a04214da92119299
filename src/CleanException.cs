/*
 * An application exception that can carry a CleanErrors code with its message, which a catch block
 * can read through ErrCode.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using SelsaRen.Clean.Classes;
using SelsaRen.Common.DependencyViewer.Shared;
using SelsaRen.Common.Metro;
using Janus.Windows.UI.Dock;


namespace SelsaRen.Clean
{
    public class CleanException : System.ApplicationException
    {
        public CleanErrors ErrCode { get; set; }

        /// <summary>
        /// Wraps an underlying failure. ErrCode is left at the enum's default value here, as it is
        /// in the message-only and parameterless constructors.
        /// </summary>
        public CleanException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public CleanException(string message, CleanErrors errCode)
            : base(message)
        {
            // Only this constructor sets the code. ErrCode keeps a public setter, so a caller can
            // also assign it after construction.
            ErrCode = errCode;
        }

        public CleanException(string message)
            : base(message)
        {
        }

        public CleanException()
        {
        }
    }
}
