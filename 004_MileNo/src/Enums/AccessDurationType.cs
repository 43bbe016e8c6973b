namespace MileNo.Enums
{
    /// <summary>
    /// How an access group's doors are scheduled.
    /// </summary>
    public enum AccessDurationType
    {
        NoAccess,
        FullAccess,
        TimedAccess,
        CustomTimed
    }
}
