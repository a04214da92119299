// Stand-in for the maker's UI library: an editor of object-name patterns (one per line) that tells whether a name matches one.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls
{
    public delegate void OptionsChangedEvent();

    public class AxPatterns : UserControl
    {
        private readonly TextBox m_text = new TextBox();
        private readonly Timer m_timer = new Timer();
        private readonly List<Regex> m_patterns = new List<Regex>();
        private bool m_loading;

        // Raised a moment after the user stops editing the patterns.
        public event OptionsChangedEvent FilterChanged;

        public AxPatterns()
        {
            Label caption = new Label();
            caption.Text = "Name patterns (one per line):";
            caption.Dock = DockStyle.Top;
            m_text.Multiline = true;
            m_text.AcceptsReturn = true;
            m_text.ScrollBars = ScrollBars.Vertical;
            m_text.Dock = DockStyle.Fill;
            Controls.Add(m_text);
            Controls.Add(caption);

            m_timer.Interval = 600;
            m_timer.Tick += delegate
            {
                m_timer.Stop();
                if (FilterChanged != null)
                    FilterChanged();
            };
            m_text.TextChanged += delegate
            {
                if (m_loading)
                    return;
                m_timer.Stop();
                m_timer.Start();
            };
        }

        // The patterns, one per line; setting them does not raise FilterChanged.
        public string AsString
        {
            get { return m_text.Text; }
            set
            {
                m_loading = true;
                m_text.Text = value ?? string.Empty;
                m_loading = false;
            }
        }

        // Patterns are regular expressions; otherwise * and ? are wildcards matching the whole name.
        public bool UseRegEx { get; set; }

        public void BuildPatterns()
        {
            m_patterns.Clear();
            foreach (string line in m_text.Lines)
            {
                string pattern = line.Trim();
                if (pattern.Length == 0)
                    continue;
                if (!UseRegEx)
                    pattern = "^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                try
                {
                    m_patterns.Add(new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
                }
                catch (ArgumentException)
                {
                    // A pattern that is not a valid expression matches nothing.
                }
            }
        }

        // With no patterns every name matches.
        public bool IsMatchToAnyPattern(string name)
        {
            if (m_patterns.Count == 0)
                return true;
            foreach (Regex pattern in m_patterns)
                if (pattern.IsMatch(name ?? string.Empty))
                    return true;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
