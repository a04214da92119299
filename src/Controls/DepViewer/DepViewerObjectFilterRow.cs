using System.ComponentModel;
using System.Collections.Generic;
using SelsaRen.Clean.Controls.Project;
using SelsaRen.Clean.Classes;

namespace SelsaRen.Clean.Controls.DepViewer
{
    /// <summary>
    /// One entry in the object filter list. It can hold child entries and reports changes to
    /// Checked only.
    /// </summary>
    public class DepViewerObjectFilterRow : INotifyPropertyChanged
    {
        private List<string> m_dvFilters = new List<string>();
        private List<DepViewerObjectFilterRow> m_children = new List<DepViewerObjectFilterRow>();
        private string m_name;
        private bool m_checked;
        private Png16 m_image;
        private ObjectFilterCategory m_objectFilterCategory;
        private ObjectFilterType m_objectFilterType;
        private bool m_visible;
        private DepViewerObjectFilterRowObjectType m_objectType;

        /// <summary>
        /// Creates a new instance of the DepViewerObjectFilterRow
        /// </summary>
        /// <param name="name">Name of the row</param>
        /// <param name="image">Image of the object type</param>
        /// <param name="objectFilterCategory">Object filter category of the row</param>
        /// <param name="objectFilterType">Object filter type of the row</param>
        public DepViewerObjectFilterRow(string name, string[] dvFilters, Png16 image, ObjectFilterCategory objectFilterCategory, ObjectFilterType objectFilterType, DepViewerObjectFilterRowObjectType objectType)
        {
            m_name = name;
            m_image = image;
            m_objectFilterCategory = objectFilterCategory;
            m_objectFilterType = objectFilterType;
            // Copies the keys into this row's own list, so later changes to the caller's array do
            // not reach it. A null array throws ArgumentNullException.
            m_dvFilters.AddRange(dvFilters);
            // New rows start checked and visible, so every object type passes the filter until
            // unchecked.
            m_checked = true;
            m_visible = true;
            m_objectType = objectType;
        }

        /// <summary>
        /// Occurs when property is changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets collection of children rows
        /// </summary>
        public List<DepViewerObjectFilterRow> Children
        {
            // Returns the live list. It starts empty and is never null.
            get { return m_children; }
        }

        /// <summary>
        /// Gets of sets value indicating whether the row is checked
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_checked;
            }
            set
            {
                // Raises PropertyChanged only when the value really changes. Setting the same
                // value again notifies nobody. Children are left untouched.
                if(m_checked != value)
                {
                    m_checked = value;
                    OnPropertyChanged("Checked");
                }
            }
        }

        /// <summary>
        /// Gets or sets value indicating the name of the row
        /// </summary>
        public string Name
        {
            get { return m_name; }
            // Unlike Checked, this setter raises no PropertyChanged, so bound views are not told
            // of the change.
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets value indicating the image of the object type
        /// </summary>
        public Png16 Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        /// <summary>
        /// Gets or sets value indicating whether the row is visible
        /// </summary>
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }

        /// <summary>
        /// Gets or sets value indicating the type of the Depenency Viewer object that should be
        /// used during filtering
        /// </summary>
        public DepViewerObjectFilterRowObjectType ObjectType
        {
            get { return m_objectType; }
            set { m_objectType = value; }
        }

        /// <summary>
        /// Gets collection of Dependency Viewer filters used during filtering
        /// </summary>
        public List<string> DVFilters
        {
            // Returns the live list rather than a copy. It is never null, and callers edit it in
            // place.
            get { return m_dvFilters; }
        }

        /// <summary>
        /// Gets value indicating the formatted category
        /// </summary>
        public string CategoryFormatted
        {
            get
            {
                if(m_objectFilterCategory == ObjectFilterCategory.General)
                {
                    return "General";
                }
                else if(m_objectFilterCategory == ObjectFilterCategory.Security)
                {
                    return "Security";
                }
                else if(m_objectFilterCategory == ObjectFilterCategory.Programmability)
                {
                    return "Programmability";
                }
                else if(m_objectFilterCategory == ObjectFilterCategory.ServiceBroker)
                {
                    // The display text has a space between the words.
                    return "Service Broker";
                }
                else if(m_objectFilterCategory == ObjectFilterCategory.Storage)
                {
                    return "Storage";
                }
                else
                {
                    // Any category value not matched above also shows as "General".
                    return "General";
                }
            }
        }

        /// <summary>
        /// Gets value indicating the formatted type
        /// </summary>
        public string TypeFormatted
        {
            // Every type other than Common, including values outside the enum, shows as "Other".
            get { return (m_objectFilterType == ObjectFilterType.Common ? "Common" : "Other"); }
        }

        /// <summary>
        /// Calls PropertyChanged event
        /// </summary>
        /// <param name="propertyName">Name of the changed property</param>
        private void OnPropertyChanged(string propertyName)
        {
            // The event is null while no handler is attached.
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
