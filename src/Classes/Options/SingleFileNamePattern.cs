/*
 * Holds one file name pattern with a Used flag and reads and writes it as XML. LoadFromXml accepts
 * both the current FileNamePattern element, with lowercase value and used attributes, and the
 * older Pattern element, with Value and Checked attributes, which it hands to LoadFromOldXml.
 * SaveToXml always writes the current form. The copy constructor keeps a reference to its source
 * in ClonedSingleFileNamePattern.
 */
using System;
using System.Xml;

namespace SelsaRen.Clean.Classes.Options
{
    [Serializable()]
    public class SingleFileNamePattern
    {
        #region Constants

        private const string FILE_NAME_PATTERN_XML = "FileNamePattern";
        private const string FILE_NAME_PATTERN_OLD_XML = "Pattern";

        #endregion

        #region Constructors

        public SingleFileNamePattern(string pattern, bool used)
            : this()
        {
            Pattern = pattern;
            Used = used;
        }

        public SingleFileNamePattern(SingleFileNamePattern original)
        {
            Used = original.Used;
            Pattern = original.Pattern;
            ClonedSingleFileNamePattern = original;
        }

        public SingleFileNamePattern()
        {
        }

        #endregion

        #region Properties

        public bool Used { get; set; }
        public SingleFileNamePattern ClonedSingleFileNamePattern { get; set; }
        public string Pattern { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Load from old xml
        /// </summary>
        /// <param name="node">An old single file name pattern xml node</param>
        public static SingleFileNamePattern LoadFromOldXml(XmlNode node)
        {
            // An element with another name yields a pattern with a null Pattern and Used false,
            // not null.
            SingleFileNamePattern pattern = new SingleFileNamePattern();
            if (node.Name.Equals(FILE_NAME_PATTERN_OLD_XML))
            {
                pattern.Pattern = node.Attributes["Value"].Value;
                pattern.Used = Convert.ToBoolean(node.Attributes["Checked"].Value);
            }
            return pattern;
        }

        /// <summary>
        /// Load from xml
        /// </summary>
        /// <param name="node">A single file name pattern xml node</param>
        /// <returns>A single file name pattern object</returns>
        public static SingleFileNamePattern LoadFromXml(XmlNode node)
        {
            // Any element name other than the two handled forms returns this empty pattern, as in
            // LoadFromOldXml.
            SingleFileNamePattern pattern = new SingleFileNamePattern();

            if (node.Name.Equals(FILE_NAME_PATTERN_OLD_XML))
                return LoadFromOldXml(node);

            if (node.Name.Equals(FILE_NAME_PATTERN_XML))
            {
                pattern.Pattern = node.Attributes["value"].Value;
                pattern.Used = Convert.ToBoolean(node.Attributes["used"].Value);
            }

            return pattern;
        }

        /// <summary>
        /// Copies only Used and Pattern; the target's ClonedSingleFileNamePattern reference is left
        /// as it is.
        /// </summary>
        public void CopyTo(SingleFileNamePattern pattern)
        {
            pattern.Used = Used;
            pattern.Pattern = Pattern;
        }

        /// <summary>
        /// Save to xml
        /// </summary>
        /// <param name="document">Main xml document</param>
        /// <param name="parent">Parent xml node element</param>
        public void SaveToXml(XmlDocument document, XmlElement parent)
        {
            // Create `FileNamePattern` xml element
            XmlElement fileNamePattern = document.CreateElement(FILE_NAME_PATTERN_XML);
            fileNamePattern.SetAttribute("value", Pattern);
            // Used is written as "True" or "False", which Convert.ToBoolean reads back on load.
            fileNamePattern.SetAttribute("used", Used.ToString());

            // Add `FileNamePattern` element to the parent 
            parent.AppendChild(fileNamePattern);
        }

        #endregion
    }
}
