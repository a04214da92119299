/*
 * Carries a property name and a typed value, both fixed when it is built, plus a PropertyValue
 * string that any caller may set later.
 */
namespace SelsaRen.Clean.Classes.Options
{
    public class MatchingArgs<T>
    {
        public MatchingArgs(string propertyName, T value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        public string PropertyName { get; private set; }
        public string PropertyValue { get; set; }
        public T Value { get; private set; }
    }
}
