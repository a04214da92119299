using System;
using System.Globalization;
using System.Xml;

namespace SelsaRen.Clean.Classes.Options
{
    /// <summary>
    /// A comment marker pair; single-line comments end at a newline, multiline ones at EndComment.
    /// </summary>
    [Serializable()]
    public class SingleComment
    {
        #region Constants

        private const string COMMENT_XML = "Comment";
        private const string IS_MULTILINE_XML = "IsMultiline";
        private const string START_ELEMENT_XML = "StartElement";
        private const string END_ELEMENT_XML = "EndElement";
        private const string ELEMENT_XML = "Element";
        private const string VALUE_XML = "val";

        #endregion

        #region Fields

        private string m_startComment;
        private string m_endComment;
        private bool m_multilineComment = false;
        private SingleComment m_clonedSingleComment;

        #endregion

        #region Constructors

        public SingleComment(string startComment, string endComment, bool multilineComment)
        {
            m_startComment = startComment;
            m_endComment = endComment;
            m_multilineComment = multilineComment;
        }

        /// <summary>
        /// Throws on a null original; keeps a reference to it in ClonedSingleComment so edits on
        /// the copy can be written back.
        /// </summary>
        public SingleComment(SingleComment original)
        {
            m_startComment = original.m_startComment;
            m_endComment = original.m_endComment;
            m_multilineComment = original.m_multilineComment;

            m_clonedSingleComment = original;
        }

        public SingleComment()
        {
        }

        #endregion

        #region Properties

        public bool MultilineComment
        {
            get { return m_multilineComment; }
            set { m_multilineComment = value; }
        }

        public SingleComment ClonedSingleComment
        {
            get { return m_clonedSingleComment; }
            set { m_clonedSingleComment = value; }
        }

        public string EndComment
        {
            get { return m_endComment; }
            set { m_endComment = value; }
        }

        public string StartComment
        {
            get { return m_startComment; }
            set { m_startComment = value; }
        }

        public string ViewerValue
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}\t comment \t{1}", StartComment, EndComment);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Load from xml
        /// </summary>
        /// <param name="node">A single comment xml node</param>
        /// <returns>A single comment class</returns>
        public static SingleComment LoadFromXml(XmlNode node)
        {
            SingleComment comment = new SingleComment();
            // Any other element name returns an empty comment with null markers rather than null.
            if (node.Name.Equals(COMMENT_XML))
            {
                // A missing attribute or child element throws a NullReferenceException; the value
                // must parse as a boolean.
                comment.MultilineComment = Convert.ToBoolean(node.Attributes[IS_MULTILINE_XML].Value);

                XmlNode startElement = node.SelectSingleNode(START_ELEMENT_XML + "/" + ELEMENT_XML);
                comment.StartComment = startElement.Attributes[VALUE_XML].Value;

                XmlNode endElement = node.SelectSingleNode(END_ELEMENT_XML + "/" + ELEMENT_XML);
                comment.EndComment = endElement.Attributes[VALUE_XML].Value;
            }

            return comment;
        }

        /// <summary>
        /// Copies only the markers and the multiline flag; the target keeps its own
        /// ClonedSingleComment reference.
        /// </summary>
        public void CopyTo(SingleComment comment)
        {
            comment.m_endComment = m_endComment;
            comment.m_startComment = m_startComment;
            comment.m_multilineComment = m_multilineComment;
        }

        /// <summary>
        /// Check if subStr is in comment
        /// </summary>
        /// <param name="str">String in which we search</param>
        /// <param name="subStr">Desired substring</param>
        /// <param name="posSubStr">Index of desired substring</param>
        /// <returns>Boolean</returns>
        public virtual bool InComment(string str, string subStr, int posSubStr)
        {
            // Scans backwards from posSubStr for the nearest start marker; a newline after it
            // means the comment has already ended. Example: in "a -- x\r\nb", position 8 finds
            // "--" at 2 and the newline at 6, so it is not in a comment. subStr is never used.
            if (MultilineComment)
                return InCommentMultiline(str, subStr, posSubStr);

            // Find pos of start comment id, -1 if not found
            // We search in str before index subStr.
            int posCommentStart = str.LastIndexOf(StartComment, posSubStr, StringComparison.CurrentCulture);

            // Just check if we found comment identifier
            if (posCommentStart == -1)
                return false;

            // Find pos of end comment id, -1 if not found
            // We search in str before index subStr.
            int posCommentEnd = str.LastIndexOf(Environment.NewLine, posSubStr, StringComparison.CurrentCulture);
            // A newline after the start marker closes a single-line comment before posSubStr.
            if (posCommentEnd != -1 && posCommentEnd > posCommentStart)
                return false;

            return true;
        }

        /// <summary>
        /// Check if subStr is in multilinecomment
        /// </summary>
        /// <param name="str">String in which we search</param>
        /// <param name="subStr">Desired substring</param>
        /// <param name="posSubStr">Index of desired substring</param>
        /// <returns>Boolean</returns>
        public bool InCommentMultiline(string str, string subStr, int posSubStr)
        {
            // Find pos of start comment id, -1 if not found
            // We search in str before index subStr.
            int posCommentStart = str.LastIndexOf(StartComment, posSubStr, StringComparison.CurrentCulture);

            // Just check if we found comment identifier
            if (posCommentStart == -1)
                return false;

            // We can't find 'end of comment' since it's empty
            if (string.IsNullOrEmpty(EndComment.Trim()))
                return false;

            // Find pos of end comment id, -1 if not found
            // We search in str before index subStr.
            int posCommentEnd = str.LastIndexOf(EndComment, posSubStr, StringComparison.CurrentCulture);
            // An end marker after the last start marker closes the comment before posSubStr; a
            // start marker with no later end marker counts as open.
            if (posCommentEnd != -1 && posCommentEnd > posCommentStart)
                return false;

            return true;
        }

        /// <summary>
        /// Save to xml
        /// </summary>
        /// <param name="document">Parent xml document</param>
        /// <param name="parent">Parent xml node element</param>
        public void SaveToXml(XmlDocument document, XmlElement parent)
        {
            // Create `Comment` element
            XmlElement comment = document.CreateElement(COMMENT_XML);
            // Written as lowercase text, which Convert.ToBoolean reads back in LoadFromXml.
            comment.SetAttribute(IS_MULTILINE_XML, MultilineComment ? "true" : "false");

            // Create `StartElement` element
            XmlElement startElement = document.CreateElement(START_ELEMENT_XML);

            // Create `Element` element
            XmlElement startInnerElement = document.CreateElement(ELEMENT_XML);
            startInnerElement.SetAttribute(VALUE_XML, StartComment);

            // Add `Element` element to `StartElement` 
            startElement.AppendChild(startInnerElement);

            // Add `StartElement` element to `Comment` element
            comment.AppendChild(startElement);


            //Create `EndElement` element
            XmlElement endElement = document.CreateElement(END_ELEMENT_XML);

            // Create `Element` element
            XmlElement endInnerEelement = document.CreateElement(ELEMENT_XML);
            endInnerEelement.SetAttribute(VALUE_XML, EndComment);

            // Add `Element` element to `EndElement` 
            endElement.AppendChild(endInnerEelement);

            // Add `EndElement` element to `Comment` element
            comment.AppendChild(endElement);

            // Add `Comment` element to parent element
            parent.AppendChild(comment);
        }

        #endregion
    }
}
