namespace MileNo.Enums
{
    /// <summary>
    /// User types offered by the forgot-email window, in display order; every value other than
    /// Administrator takes the manager path.
    /// </summary>
    public enum NewRoles
    {
        Administrator,
        Manager
    }
}
