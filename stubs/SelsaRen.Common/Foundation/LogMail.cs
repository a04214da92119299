// Stand-in for the maker's mail-the-logs helpers (LogMailer, Attachment, Mapi2): no mail is sent; the user is told where the zip is.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;

namespace SelsaRen.Common.Util
{
    public static class LogMailer
    {
        /// <summary>
        /// The folder the log archive is written to.
        /// </summary>
        public static string DestinationFolder { get; set; }
    }
}

namespace SelsaRen.Common.Utils
{
    /// <summary>
    /// A file, or a whole folder, to attach to a mail under the given name.
    /// </summary>
    public class Attachment
    {
        public Attachment(string attachmentName, string attachmentPath, bool isFolder)
        {
            AttachmentName = attachmentName;
            AttachmentPath = attachmentPath;
            IsFolder = isFolder;
        }

        public string AttachmentName { get; private set; }

        public string AttachmentPath { get; private set; }

        public bool IsFolder { get; private set; }
    }
}

namespace SelsaRen.Common.Win32.Mapi2
{
    /// <summary>
    /// Stands in for a MAPI mail: this build has no mail client to hand the mail to, so SendMailPopup tells
    /// the user which files to send to whom.
    /// </summary>
    public class Mapi2
    {
        private readonly List<string> m_recipients = new List<string>();
        private readonly List<string> m_attachments = new List<string>();

        public void AddRecipientTo(string address)
        {
            m_recipients.Add(address);
        }

        public void AddAttachment(string path)
        {
            m_attachments.Add(path);
        }

        public void SendMailPopup(string subject, string body, IWin32Window owner)
        {
            string text = "No mail is sent from this build." + Environment.NewLine
                + "Please send " + string.Join(", ", m_attachments.ToArray())
                + " to " + string.Join(", ", m_recipients.ToArray())
                + " with the subject \"" + subject + "\"."
                + (string.IsNullOrEmpty(body) ? string.Empty : Environment.NewLine + body);
            MetroMessage.Info(owner, text);
        }
    }
}
