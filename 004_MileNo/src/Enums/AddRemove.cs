namespace MileNo.Enums
{
    /// <summary>
    /// Whether handlers are added or removed.
    /// </summary>
    public enum AddRemove
    {
        Add,
        Remove
    }
}
