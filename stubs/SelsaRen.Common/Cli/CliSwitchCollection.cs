// Stand-in for the maker's console framework (SelsaRen.Common.Cli): switch categories and the switch collection.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelsaRen.Common.Cli
{
    /// <summary>
    /// A titled group of switches in the usage listing.
    /// </summary>
    public class CliCategory
    {
        private readonly CliSwitchCollection m_owner;
        private readonly List<CliSwitch> m_switches = new List<CliSwitch>();

        internal CliCategory(CliSwitchCollection owner, string key, string caption)
        {
            m_owner = owner;
            Key = key;
            Caption = caption;
        }

        public string Key { get; private set; }

        public string Caption { get; private set; }

        internal IList<CliSwitch> Switches
        {
            get { return m_switches; }
        }

        public void Add(CliSwitch item)
        {
            if (m_owner.Find(item.ShortName) != null || m_owner.Find(item.FullName) != null)
                throw new ArgumentException("A switch named /" + item.ShortName + " or /" + item.FullName + " exists already.");
            m_switches.Add(item);
        }
    }

    /// <summary>
    /// The switches a console program accepts, by category. Every collection also has /verbose and /force.
    /// </summary>
    public class CliSwitchCollection : IEnumerable<CliSwitch>
    {
        private readonly List<CliCategory> m_categories = new List<CliCategory>();
        private readonly CliCategory m_general;
        private readonly CliBooleanSwitch m_verbose;
        private readonly CliBooleanSwitch m_force;

        public CliSwitchCollection()
        {
            m_general = new CliCategory(this, "General", "General options");
            m_verbose = new CliBooleanSwitch("verbose", "verbose", "Prints progress messages.");
            m_general.Add(m_verbose);
            m_force = new CliBooleanSwitch("force", "force", "Overwrites an output file that exists already.");
            m_general.Add(m_force);
        }

        public bool ForceOverwrite
        {
            get { return m_force.IsApplied; }
        }

        internal bool Verbose
        {
            get { return m_verbose.IsApplied; }
        }

        /// <summary>
        /// The categories in listing order, the general one last.
        /// </summary>
        internal IEnumerable<CliCategory> Categories
        {
            get
            {
                foreach (CliCategory category in m_categories)
                    yield return category;
                yield return m_general;
            }
        }

        public CliCategory AddCategory(string key, string caption)
        {
            CliCategory category = new CliCategory(this, key, caption);
            m_categories.Add(category);
            return category;
        }

        /// <summary>
        /// The switch with this short or full name (case-insensitive), or null.
        /// </summary>
        internal CliSwitch Find(string name)
        {
            foreach (CliSwitch item in this)
            {
                if (string.Equals(item.ShortName, name, StringComparison.OrdinalIgnoreCase) || string.Equals(item.FullName, name, StringComparison.OrdinalIgnoreCase))
                    return item;
            }
            return null;
        }

        public IEnumerator<CliSwitch> GetEnumerator()
        {
            foreach (CliCategory category in Categories)
            {
                foreach (CliSwitch item in category.Switches)
                    yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
