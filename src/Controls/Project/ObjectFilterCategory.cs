/*
 * Enumerates six object filter categories, General through Other, with implicit values zero to
 * five.
 */
namespace SelsaRen.Clean.Controls.Project
{
    public enum ObjectFilterCategory
    {
        General,
        Programmability,
        Security,
        ServiceBroker,
        Storage,
        Other
    }
}
