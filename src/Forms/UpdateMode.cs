namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// What the dependency viewer window refreshes.
    /// </summary>
    public enum UpdateMode
    {
        Reload,
        EndUpdate,
        ChangeLayout,
        ChangeFilter,
        Back,
        Next,
        DisplayItem
    }
}
