namespace MileNoCom.Enums
{
    /// <summary>
    /// Indicates whether the unit is new or existing.
    /// </summary>
    public enum ProgramStepsMode
    {
        /// <summary>
        /// The values are sent to the COM component as shorts; New is 2 and Updated is 1, not in
        /// declaration order.
        /// </summary>
        NewUnit=2,
        UpdatedUnit=1
    }
}
