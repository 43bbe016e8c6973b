using GalaSoft.MvvmLight.Messaging;

namespace RalviTo.LocalData.Messages
{
    /// <summary>
    /// A notification message that is sent when a save operation has been performed.
    /// </summary>
    public class SaveOperationPerformedMessage : NotificationMessage
    {
        /// <summary>
        /// The notification text is fixed to the class name, so receivers matching on Notification
        /// see "SaveOperationPerformedMessage".
        /// </summary>
        public SaveOperationPerformedMessage()
            :base("SaveOperationPerformedMessage")
        {

        }
    }
}
