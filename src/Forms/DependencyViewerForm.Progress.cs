/*
 * Turns the range and position reported while the graph is built into a percentage for
 * m_progressBar, and exposes m_cancelProgress as StopNeeded so the builder can stop. SetMin and
 * SetMax only store their bounds, while SetTo and Inc move the position and redraw, so the bounds
 * should be set before the position.
 */
namespace SelsaRen.Clean.Forms
{
    // IProgressInfo members of the viewer: report to the progress dialog while the graph is built.
    public partial class DependencyViewerForm
    {
        private int m_progressMin;
        /// <summary>
        /// With the default 0 to 100 range, SetTo on its own already works as a percentage.
        /// </summary>
        private int m_progressMax = 100;
        private int m_progressValue;

        public bool StopNeeded
        {
            get { return m_cancelProgress; }
        }

        public void SetText(string text)
        {
            if (m_progressBar != null && !m_progressBar.IsDisposed)
                m_progressBar.SetStepProgress(text);
        }

        public void SetMin(int minValue)
        {
            m_progressMin = minValue;
        }

        public void SetMax(int maxValue)
        {
            m_progressMax = maxValue;
        }

        public void SetTo(int value)
        {
            m_progressValue = value;
            ShowStepProgress();
        }

        public void Inc()
        {
            m_progressValue++;
            ShowStepProgress();
        }

        private void ShowStepProgress()
        {
            // The range check prevents a division by zero when min equals max. Example: min 10,
            // max 60 and value 35 give (25 * 100) / 50 = 50; the integer division rounds down.
            if (m_progressBar != null && !m_progressBar.IsDisposed && m_progressMax > m_progressMin)
                m_progressBar.SetStepProgress((m_progressValue - m_progressMin) * 100 / (m_progressMax - m_progressMin));
        }
    }
}
