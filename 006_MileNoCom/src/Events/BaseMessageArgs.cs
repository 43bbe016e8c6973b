using System;

namespace MileNoCom.Events
{
    /// <summary>
    /// Basic Event Arg for communication messages with the COM component.
    /// </summary>
    public class BaseMessageArgs : EventArgs
    {

        #region Members

        private string _message;

        #endregion

        #region Constructors

        /// <summary>
        /// Message is stored as given; null is not replaced.
        /// </summary>
        public BaseMessageArgs(string message)
        {
            Message = message;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Settable so handlers can change the text after construction.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion
    }
}
