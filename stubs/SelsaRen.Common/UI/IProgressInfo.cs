// Stand-in for the maker's UI library: the progress sink that long operations report to.
namespace SelsaRen.Common.UI.Forms
{
    public interface IProgressInfo
    {
        bool StopNeeded { get; }
        void SetText(string text);
        void Inc();
        void SetMax(int max);
        void SetTo(int value);
        void SetMin(int min);
    }
}
