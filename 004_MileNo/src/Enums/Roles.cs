namespace MileNo.Enums
{
    /// <summary>
    /// Session roles. Each name is a role name from the service with its spaces removed, and is
    /// written back as the role name for stand-alone sessions.
    /// </summary>
    public enum Roles
    {
        Installer,
        Manager
    }
}
