// Stand-in for the maker's UI library: a splitter that collapses or restores the control it sizes on a double click.
using System;
using System.Windows.Forms;

namespace SelsaRen.Common.UI.Controls.NET20
{
    public class CollapsibleSplitter : Splitter
    {
        private Control m_collapsed;

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (m_collapsed != null)
            {
                m_collapsed.Visible = true;
                m_collapsed = null;
                return;
            }
            if (Parent == null)
                return;
            // The sized control is the one docked on the same side just before the splitter.
            int index = Parent.Controls.GetChildIndex(this);
            for (int i = index + 1; i < Parent.Controls.Count; i++)
            {
                Control target = Parent.Controls[i];
                if (target.Dock == Dock && target.Visible)
                {
                    target.Visible = false;
                    m_collapsed = target;
                    return;
                }
            }
        }
    }
}
