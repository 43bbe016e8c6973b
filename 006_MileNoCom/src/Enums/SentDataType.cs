namespace MileNoCom.Enums
{
    /// <summary>
    /// Describes the type of operation performed.
    /// </summary>
    public enum SentDataType
    {
        /// <summary>
        /// Stored in the worker result and forwarded in SendOperationPerformedMessage.SentType.
        /// </summary>
        ProgramSteps=1,
        ControlPanelCommand=2
    }
}
