/*
 * Sets up and removes the subscriptions on the unit library's connection object, using the same
 * five handlers in both directions.
 */
namespace MileNoCom
{
    /// <summary>
    /// Creates the unit library's connection and hooks its events to the handlers of this class.
    /// </summary>
    public partial class ConnectionManager
    {
        /// <summary>
        /// Each call creates a new connection object, so UnhookEvents must run on the old one
        /// first; otherwise the old object keeps its handlers attached.
        /// </summary>
        private void Initialize()
        {
            _connectionClass = new braneTia.ExternalConnectionClass();
            _connectionClass.ErrorMessage += _connectionClass_ErrorMessage;
            _connectionClass.ProgressMessage += _connectionClass_ProgressMessage;
            _connectionClass.StatusMessage += _connectionClass_StatusMessage;
            _connectionClass.DebugMessage += _connectionClass_DebugMessage;
            _connectionClass.GetUserResponse += _connectionClass_GetUserResponse;
        }

        /// <summary>
        /// Removes exactly the handlers that Initialize added, and only from the current
        /// _connectionClass.
        /// </summary>
        private void UnhookEvents()
        {
            _connectionClass.ErrorMessage -= _connectionClass_ErrorMessage;
            _connectionClass.ProgressMessage -= _connectionClass_ProgressMessage;
            _connectionClass.StatusMessage -= _connectionClass_StatusMessage;
            _connectionClass.DebugMessage -= _connectionClass_DebugMessage;
            _connectionClass.GetUserResponse -= _connectionClass_GetUserResponse;
        }
    }
}
