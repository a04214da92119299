// Stand-in for the maker's UI library: a modal progress dialog that runs IProgressInfo2.StartWork on a worker thread and shows its steps.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SelsaRen.Common.Metro;

namespace SelsaRen.Common.UI.Forms
{
    public class ProgressBarForm : MetroForm
    {
        private readonly IProgressInfo2 m_work;
        private readonly Label m_header = new Label();
        private readonly FlowLayoutPanel m_stepsPanel = new FlowLayoutPanel();
        private readonly Label m_stepText = new Label();
        private readonly ProgressBar m_progress = new ProgressBar();
        private readonly Label m_detail = new Label();
        private readonly TextBox m_errorText = new TextBox();
        private readonly Button m_cancel = new Button();
        private string[] m_steps = new string[0];
        private Label[] m_stepLabels = new Label[0];
        private Font m_boldFont;
        private int m_stepIndex = -1;
        private volatile bool m_working;
        private volatile bool m_cancelled;
        private bool m_failed;
        private string m_workingMessage;
        private string m_errorMessage;
        private string m_cancelingMessage;

        public ProgressBarForm(string caption, IProgressInfo2 work)
        {
            m_work = work;
            Text = caption;
            ClientSize = new Size(440, 230);
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(12, 10, 12, 4);
            table.ColumnCount = 1;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            m_boldFont = new Font(Font, FontStyle.Bold);
            m_header.Font = m_boldFont;
            m_stepsPanel.FlowDirection = FlowDirection.TopDown;
            m_stepsPanel.AutoSize = true;
            m_stepsPanel.WrapContents = false;
            m_progress.Height = 18;
            m_errorText.Multiline = true;
            m_errorText.ReadOnly = true;
            m_errorText.ScrollBars = ScrollBars.Vertical;
            m_errorText.Visible = false;
            foreach (Control c in new Control[] { m_header, m_stepsPanel, m_stepText, m_progress, m_detail, m_errorText })
            {
                if (c is Label)
                    ((Label)c).AutoEllipsis = true;
                c.Dock = DockStyle.Fill;
                table.Controls.Add(c);
            }
            Controls.Add(table);
            table.BringToFront();

            m_cancel.Text = "Cancel";
            m_cancel.Size = new Size(80, 26);
            m_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_cancel.Location = new Point(usrBottomBar.Width - 92, 8);
            m_cancel.Click += delegate { CancelOrClose(); };
            usrBottomBar.Controls.Add(m_cancel);
        }

        public string WorkingMessage
        {
            get { return m_workingMessage; }
            set { m_workingMessage = value; Post(UpdateHeader); }
        }

        public string ErrorMessage
        {
            get { return m_errorMessage; }
            set { m_errorMessage = value; Post(UpdateHeader); }
        }

        public string CancelingMessage
        {
            get { return m_cancelingMessage; }
            set { m_cancelingMessage = value; Post(UpdateHeader); }
        }

        public void StartStep(string stepInfo)
        {
            StartStep(stepInfo, 100, false);
        }

        // Moves to the next of the steps the work announced; 0 steps or the waiting control show a running bar.
        public void StartStep(string stepInfo, int maxSteps, bool useWaitingControl)
        {
            Post(delegate
            {
                m_stepIndex++;
                MarkSteps(false);
                m_stepText.Text = stepInfo;
                m_detail.Text = string.Empty;
                bool waiting = useWaitingControl || maxSteps <= 0;
                m_progress.Style = waiting ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
                m_progress.Maximum = Math.Max(1, maxSteps);
                m_progress.Value = 0;
            });
        }

        public void FinishStep()
        {
            Post(delegate
            {
                MarkSteps(true);
                m_progress.Style = ProgressBarStyle.Continuous;
                m_progress.Value = m_progress.Maximum;
            });
        }

        public void SetStepProgress(int progress)
        {
            Post(delegate { m_progress.Value = Math.Max(m_progress.Minimum, Math.Min(m_progress.Maximum, progress)); });
        }

        public void SetStepProgress(string text)
        {
            Post(delegate { m_detail.Text = text; });
        }

        public void SetStepProgress(string text, int progress)
        {
            SetStepProgress(text);
            SetStepProgress(progress);
        }

        public void ReportError(string errorHeader, string errorDetails)
        {
            Post(delegate
            {
                m_failed = true;
                string text = errorHeader;
                if (!string.IsNullOrEmpty(errorDetails))
                    text += Environment.NewLine + errorDetails;
                m_errorText.Text = string.IsNullOrEmpty(m_errorText.Text) ? text : m_errorText.Text + Environment.NewLine + text;
                m_errorText.Visible = true;
                m_stepsPanel.Visible = false;
                UpdateHeader();
            });
        }

        protected override void OnLoad(EventArgs e)
        {
            m_steps = m_work.InitializeSteps() ?? new string[0];
            m_stepLabels = new Label[m_steps.Length];
            for (int i = 0; i < m_steps.Length; i++)
            {
                m_stepLabels[i] = new Label();
                m_stepLabels[i].AutoSize = true;
                m_stepsPanel.Controls.Add(m_stepLabels[i]);
            }
            MarkSteps(false);
            UpdateHeader();
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_working = true;
            Thread worker = new Thread(DoWork);
            worker.IsBackground = true;
            worker.SetApartmentState(ApartmentState.STA);
            worker.Start();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While the work runs the dialog stays; closing it asks the work to stop.
            if (m_working)
            {
                e.Cancel = true;
                CancelOrClose();
            }
            base.OnFormClosing(e);
        }

        private void DoWork()
        {
            try
            {
                m_work.StartWork();
            }
            catch (Exception ex)
            {
                if (!m_cancelled)
                    ReportError(ex.Message, null);
            }
            finally
            {
                m_working = false;
                Post(WorkFinished);
            }
        }

        private void WorkFinished()
        {
            if (m_failed)
            {
                m_cancel.Text = "Close";
                m_cancel.Enabled = true;
                m_progress.Style = ProgressBarStyle.Continuous;
                return;
            }
            DialogResult = m_cancelled ? DialogResult.Cancel : DialogResult.OK;
        }

        private void CancelOrClose()
        {
            if (!m_working)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (m_cancelled)
                return;
            m_cancelled = true;
            m_cancel.Enabled = false;
            UpdateHeader();
            m_work.CancelWork();
        }

        private void UpdateHeader()
        {
            if (m_failed)
                m_header.Text = m_errorMessage;
            else if (m_cancelled)
                m_header.Text = m_cancelingMessage;
            else
                m_header.Text = m_workingMessage;
        }

        // Steps before the current one are done, the current one is bold.
        private void MarkSteps(bool currentDone)
        {
            for (int i = 0; i < m_stepLabels.Length; i++)
            {
                bool done = i < m_stepIndex || (i == m_stepIndex && currentDone);
                bool current = i == m_stepIndex && !currentDone;
                m_stepLabels[i].Text = (done ? "\u2714 " : current ? "\u25BA " : "    ") + m_steps[i];
                m_stepLabels[i].Font = current ? m_boldFont : Font;
                m_stepLabels[i].ForeColor = done || current ? MetroColorScheme.Fore : SystemColors.GrayText;
            }
        }

        // Runs an update on the dialog's thread; calls from the worker or after the dialog closed are safe.
        private void Post(MethodInvoker action)
        {
            if (IsDisposed)
                return;
            if (!InvokeRequired)
            {
                action();
                return;
            }
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
