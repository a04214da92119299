/*
 * Holds a list of database names that can be read from two XML layouts and written back in the
 * newer one. LoadFromOldXxml takes the inner text of child "Database" elements, while LoadFromXxml
 * takes the Name attribute of child "ExternalDatabase" elements. SaveToXml writes one
 * ExternalDatabase element per name under a given parent. Both loaders append to what the list
 * already holds rather than replacing it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SelsaRen.Clean.Classes.Options
{
    [Serializable()]
    public class DatabaseList : List<string>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseList(DatabaseList clone)
        {
            // The copy constructor rejects a null source up front instead of producing an empty
            // list.
            if (clone == null)
            {
                throw new ArgumentNullException("clone");
            }

            // Names are copied one at a time in their original order.
            foreach (string s in clone)
            {
                Add(s);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DatabaseList() 
        {
        }

        public void LoadFromOldXxml(XmlNode node)
        {
            // A missing node leaves the list unchanged rather than throwing.
            if (node == null)
                return;

            foreach (XmlNode instanceDatabase in node.SelectNodes("Database"))
            {
                string database = instanceDatabase.InnerText;
                // Empty entries are dropped, so SaveToXml never writes a nameless element.
                if (!string.IsNullOrEmpty(database))
                {
                    this.Add(database);
                }
            }
        }

        public void LoadFromXxml(XmlNode node)
        {
            if (node == null)
                return;

            foreach (XmlNode instanceDatabase in node.SelectNodes(EXTERNAL_DATABASE))
            {
                string database = instanceDatabase.Attributes["Name"].Value;
                if (!string.IsNullOrEmpty(database))
                {
                    this.Add(database);
                }
            }
        }

        public void SaveToXml(XmlDocument document, XmlElement parent)
        {
            foreach (string item in this)
            {
                // Elements are created by the document passed in, so the parent must belong to
                // that same document for AppendChild to accept them.
                XmlElement xmlElement = document.CreateElement(EXTERNAL_DATABASE);
                xmlElement.SetAttribute("Name", item);
                parent.AppendChild(xmlElement);
            }
        }


        //////////////
        #region Members
        #region Constants
        private const string EXTERNAL_DATABASE = "ExternalDatabase";
        #endregion
        #endregion
    }
}
