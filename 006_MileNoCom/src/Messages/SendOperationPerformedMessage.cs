using System;
using GalaSoft.MvvmLight.Messaging;

namespace MileNoCom.Messages
{
    /// <summary>
    /// NotificationMessage to pass MVVM Light messenger queue, informs listener that the send data operation has been performed.
    /// </summary>
    public class SendOperationPerformedMessage : NotificationMessage
    {

        #region Members

        private MileNoCom.Enums.SentDataType _type;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SendOperationPerformedMessage"/> class.
        /// </summary>
        /// <param name="sentType">Type of the sent.</param>
        public SendOperationPerformedMessage(MileNoCom.Enums.SentDataType sentType)
            : base("SendOperationPerformedMessage")
        {
            SentType = sentType;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the type of the sent.
        /// </summary>
        /// <value>The type of the sent.</value>
        public MileNoCom.Enums.SentDataType SentType
        {
            // Only ProgramSteps or ControlPanelCommand, taken from the worker's result.
            get { return _type; }
            set { _type = value; }
        }

        #endregion
    }
}
