/*
 * Declares a generic callback that takes MatchingArgs<T>, and a three-value output action choice.
 */
namespace SelsaRen.Clean.Classes.Options
{
    public delegate void MatchingRequiredDelegate<T>(MatchingArgs<T> arg);

    public enum OutputAction
    {
        Display,
        Execute,
        Write
    }
}
