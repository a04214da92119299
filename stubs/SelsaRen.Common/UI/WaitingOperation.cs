// Stand-in for the maker's UI library: shows the wait cursor for the length of a using block.
using System;
using System.Windows.Forms;

namespace SelsaRen.Common.UI
{
    public sealed class WaitingOperation : IDisposable
    {
        private readonly Control m_control;
        private readonly Cursor m_previous;

        public WaitingOperation(Control control)
        {
            m_control = control;
            if (control != null)
            {
                m_previous = control.Cursor;
                control.Cursor = Cursors.WaitCursor;
            }
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            if (m_control != null && !m_control.IsDisposed)
                m_control.Cursor = m_previous;
            Cursor.Current = Cursors.Default;
        }
    }
}
