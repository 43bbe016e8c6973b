namespace MileNoCom.Events
{
    /// <summary>
    /// Event Message arguments forwarded from the COM component indicating progress has been logged.
    /// </summary>
    public class ProgressMessageArgs : BaseMessageArgs
    {
        #region Constructors

        /// <summary>
        /// Also used for the door latch log lines after a control panel command.
        /// </summary>
        public ProgressMessageArgs(string message) : base(message)
        {
        }

        #endregion
    }
}
