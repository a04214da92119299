using SelsaRen.Clean.Classes;
using SelsaRen.Clean.Classes.Project;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;

namespace SelsaRen.Clean.Controls.Classes
{
    #region SqlObjectCollectionWrapper class

    /// <summary>
    /// Sql Objects Collection wrapper
    /// </summary>
    public class SqlObjectCollectionWrapper : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Private members

        /// <summary>
        /// Must be non-null, because Checked and UseFilter look up the collection through it.
        /// </summary>
        private CleanProject m_project;
        private Png16 m_image;
        private SqlObjectType m_objectType;
        private string m_name;
        private string m_filterObjectDescription = string.Empty;

        #endregion

        #region Public properties

        /// <summary>
        /// Indicates whether object type should be analyzed
        /// </summary>
        public bool Checked
        {
            // State is read from the project on every access and never cached, so edits made
            // elsewhere in the project show up here.
            get { return m_project.ObjectCollections[m_objectType].Analyze; }
            set
            {
                // Notifies only on a real change, so bound controls that write the same value back
                // do not trigger further notifications.
                if (m_project.ObjectCollections[m_objectType].Analyze != value)
                {
                    m_project.ObjectCollections[m_objectType].Analyze = value;
                    OnPropertyChanged("Checked");
                }
            }
        }

        /// <summary>
        /// Indicates whether filter is to be used
        /// </summary>
        public bool UseFilter
        {
            // True means a filter limits the items; false means every item of this type is
            // analysed.
            get { return !m_project.ObjectCollections[m_objectType].AnalyzeAllItems; }
            set
            {
                // AnalyzeAllItems is the inverse of UseFilter, so equal values mean the stored
                // state differs from the requested one and must be flipped.
                if (m_project.ObjectCollections[m_objectType].AnalyzeAllItems == value)
                {
                    m_project.ObjectCollections[m_objectType].AnalyzeAllItems = !value;
                    OnPropertyChanged("UseFilter");
                }
            }
        }

        /// <summary>
        /// Used to keep image
        /// </summary>
        public Png16 Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// Filter object type
        /// </summary>
        public SqlObjectType ObjectType
        {
            get { return m_objectType; }
            // Checked and UseFilter look up the collection for this type, so changing it changes
            // what they report.
            set { m_objectType = value; }
        }

        /// <summary>
        /// Represents the group header in the hierarchy
        /// </summary>
        public string Common
        {
            // Every wrapper returns the same text, so all wrappers fall under one group header.
            get { return "Common"; }
        }

        /// <summary>
        /// Used to keep text that should be displayed in object text when configuring object which filter should be added to current item
        /// </summary>
        public string FilterObjectDescription
        {
            get { return m_filterObjectDescription; }
            set { m_filterObjectDescription = value; }
        }

        /// <summary>
        /// Object name
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the class
        /// </summary>
        /// <param name="project">Current project</param>
        /// <param name="objectType">Collection type</param>
        /// <param name="image">Bitmap image used to display in tree</param>
        /// <param name="name">Object name</param>
        public SqlObjectCollectionWrapper(CleanProject project, SqlObjectType objectType, Png16 image, string name)
        {
            m_project = project;
            m_objectType = objectType;
            m_name = name;
            m_image = image;
        }

        /// <summary>
        /// Triggers the PropertyChanged event with specified property
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event is null while nothing is subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    #endregion
}
