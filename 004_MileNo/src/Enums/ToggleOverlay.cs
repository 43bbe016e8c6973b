namespace MileNo.Enums
{
    /// <summary>
    /// Shows or hides the main window's loading overlay.
    /// </summary>
    public enum ToggleOverlay
    {
        Show,
        Hide
    }
}
