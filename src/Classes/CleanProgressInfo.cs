using System;
using System.Windows.Forms;
using SelsaRen.Common.UI.Forms;
using SelsaRen.Clean.Classes.Project;
using SelsaRen.Clean.Classes.Engine;
using SelsaRen.Clean.Properties;

namespace SelsaRen.Clean.Classes
{
    /// <summary>
    /// Implements IProgressInfo interface.
    /// </summary>
    public sealed class CleanProgressInfo : IProgressInfo2
    {
        CleanProject m_project;
        ProgressBarForm m_progressBar;
        int m_externalProgress;
		bool m_stopProcess;
        
        /// <summary>
        /// The only instance is created by Show, which also creates the progress form the other
        /// members write to.
        /// </summary>
        private CleanProgressInfo(CleanProject project)
        {
            m_project = project;
        }

        /// <summary>
        /// Flag whether process should be stopped.
        /// </summary>
        public bool StopNeeded
        {
            get { return m_stopProcess; }
            set { m_stopProcess = value; }
        }

        /// <summary>
        /// Shows a dialog displaying the progress of analysis.
        /// </summary>
        /// <param name="project">Project</param>
        /// <param name="parent">The parent window.</param>
        /// <returns>Whether the analysis was successfully finished.</returns>
        public static bool Show(CleanProject project, IWin32Window parent)
        {
            CleanProgressInfo progressInfo = new CleanProgressInfo(project);
            // The constructor has already stored the project, so this assignment changes nothing.
            progressInfo.m_project = project;
            
            // The form receives this instance and drives StartWork and CancelWork; disposing it
            // when the dialog closes is why later calls test IsDisposed first.
            using (progressInfo.m_progressBar = new ProgressBarForm("SelsaRen Clean", progressInfo))
            {
                progressInfo.m_progressBar.WorkingMessage = "Analyzing database";
                progressInfo.m_progressBar.ErrorMessage = "Analyzing database failed";
                progressInfo.m_progressBar.CancelingMessage = "Please wait while current operation is canceled";

                // This blocks until the form closes, and only an OK result counts as a finished
                // analysis.
                DialogResult result = progressInfo.m_progressBar.ShowDialog(parent);
                return result == DialogResult.OK;
            }
        }

        /// <summary>
        /// Sets the progress of the current step.
        /// </summary>
        /// <param name="text">Progress information.</param>
        public void SetText(string text)
        {
            // Any text containing the parse-script step marker is replaced by one fixed message,
            // so per-script step texts all show the same wording.
            if (!m_progressBar.IsDisposed)
                m_progressBar.SetStepProgress(text.Contains(GuiStrings.ParseDatabaseStepParseScript) ? GuiStrings.ParsingDatabaseObjects : text);
        }

        /// <summary>
        /// Set to 0.
        /// </summary>
        /// <param name="minValue">0</param>
        public void SetMin(int minValue)
        {
        }

        /// <summary>
        /// Maximum is 100.
        /// </summary>
        /// <param name="maxValue">100</param>
        public void SetMax(int maxValue)
        {
        }

        /// <summary>
        /// Sets the value of the current step.
        /// </summary>
        /// <param name="value">Value of the current step [0-100]</param>
        public void SetTo(int value)
        {
            // The value is sent to the form unchanged, so callers must keep it within 0 to 100.
            m_externalProgress = value;
            SetProgress();
        }

        /// <summary>
        /// Increments progress by 1.
        /// </summary>
        public void Inc()
        {
            // This has no upper bound; more than 100 calls without SetTo pushes the value past
            // 100.
            m_externalProgress++;
            SetProgress();
        }

        #region Implementation of IProgressInfo2
        
        /// <summary>
		/// Initializes steps.
		/// </summary>
		/// <returns>Steps</returns>
		public string[] InitializeSteps()
		{
			// These two names are the steps shown by the form; Analyze starts and finishes exactly
			// two steps to match them.
			return new string[] { "Loading metadata", "Analyzing dependencies" };
		}

		/// <summary>
		/// Starts database analysis.
		/// </summary>
		public void StartWork()
		{
			// Analyze reports failure through its return value and ReportError, not by throwing,
			// so a failed run leaves this method normally.
			CleanEngine.Analyze(m_project, this);
		}

		/// <summary>
		/// Stops database analysis.
		/// </summary>
		public void CancelWork()
		{
			// This only raises a flag; the running work has to read StopNeeded for the cancel to
			// take effect.
			m_stopProcess = true;
		}

		/// <summary>
		/// Begins a new long operation.
		/// </summary>
		/// <param name="stepInfo">Description of the operation</param>
		public void StartStep(string stepInfo)
		{
			if(!m_progressBar.IsDisposed)
				m_progressBar.StartStep(stepInfo);
		}

		/// <summary>
		/// Begins a new long operation.
		/// </summary>
		/// <param name="stepInfo">Description of the operation</param>
		/// <param name="maxSteps">Maximum of steps</param>
        /// <param name="useWaitingControl"></param>
		public void StartStep(string stepInfo, int maxSteps, bool useWaitingControl)
		{
            if (!m_progressBar.IsDisposed)
                m_progressBar.StartStep(stepInfo, maxSteps, useWaitingControl);
		}

		/// <summary>
		/// Completes the long running operation.
		/// </summary>
		public void FinishStep()
		{
			if(!m_progressBar.IsDisposed)
				m_progressBar.FinishStep();
		}

		/// <summary>
		/// Sets the value of completion.
		/// </summary>
		/// <param name="progress">Value of completion [0..100]</param>
		public void SetStepProgress(int progress)
		{
			if(!m_progressBar.IsDisposed)
				m_progressBar.SetStepProgress(progress);
		}

		/// <summary>
		/// Sets information about the progress in the current step.
		/// </summary>
		/// <param name="text">Progress information</param>
		public void SetStepProgress(string text)
		{
			if(!m_progressBar.IsDisposed)
				m_progressBar.SetStepProgress(text);
		}

		/// <summary>
		/// Sets information about the progress and value of completion in the current step.
		/// </summary>
		/// <param name="text">Progress information</param>
		/// <param name="progress">Value of completion [0..100]</param>
		public void SetStepProgress(string text, int progress)
		{
			if(!m_progressBar.IsDisposed)
				m_progressBar.SetStepProgress(text, progress);
		}

		/// <summary>
		/// Display error for the user.
		/// </summary>
		/// <param name="errorHeader">Error header.</param>
		/// <param name="errorDetails">Error details.</param>
		public void ReportError(string errorHeader, string errorDetails)
		{
			// Errors raised after a cancel request are not shown, because they are usually caused
			// by the cancel itself.
			if( !m_progressBar.IsDisposed && !m_stopProcess)
				m_progressBar.ReportError(errorHeader, errorDetails);
		}

        private void SetProgress()
        {
            // Like the public step methods, this checks IsDisposed, so SetTo or Inc after the
            // form closes is ignored.
            if (!m_progressBar.IsDisposed)
                m_progressBar.SetStepProgress(m_externalProgress);
        }
		#endregion

    }
}
