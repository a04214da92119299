namespace SelsaRen.Clean.Forms
{
    /// <summary>
    /// A drop wizard page asks its window to relabel the buttons (e.g. after the output type
    /// changed).
    /// </summary>
    public delegate void ChangeButtonTextDelegate();
}
