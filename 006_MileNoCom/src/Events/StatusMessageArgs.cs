namespace MileNoCom.Events
{
    /// <summary>
    /// Event Message arguments forwarded from the COM component indicating status message update.
    /// </summary>
    public class StatusMessageArgs : BaseMessageArgs
    {
        #region Constructors

        /// <summary>
        /// Carries a status line from the COM component to the UI.
        /// </summary>
        public StatusMessageArgs(string message) : base(message)
        {
        }

        #endregion
    }
    
}
