namespace MileNoCom.Events
{
    /// <summary>
    /// Event Message arguments forwarded from the COM component indicating debug log entry.
    /// </summary>
    public class DebugMessageArgs : BaseMessageArgs
    {
        #region Constructors

        /// <summary>
        /// Carries a debug line from the COM component to the UI.
        /// </summary>
        public DebugMessageArgs(string message) : base(message)
        {

        }

        #endregion
    }
}
