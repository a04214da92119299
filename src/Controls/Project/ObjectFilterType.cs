/*
 * Enumerates two object filter types: Common (value zero) and Other (one).
 */
namespace SelsaRen.Clean.Controls.Project
{
    public enum ObjectFilterType
    {
        Common,
        Other
    }
}
