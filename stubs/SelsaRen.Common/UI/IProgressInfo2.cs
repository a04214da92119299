// Stand-in for the maker's UI library: the work that ProgressBarForm runs and reports on, step by step.
namespace SelsaRen.Common.UI.Forms
{
    public interface IProgressInfo2 : IProgressInfo
    {
        string[] InitializeSteps();
        void StartWork();
        void CancelWork();
        void StartStep(string stepInfo, int maxSteps, bool useWaitingControl);
        void FinishStep();
    }
}
