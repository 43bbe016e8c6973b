namespace MileNoCom.Events
{
    /// <summary>
    /// Event Message arguments forwarded from the COM component in case any exceptions are thrown during a transfer operation.
    /// </summary>
    public class TransferExceptionArgs:BaseMessageArgs
    {

        #region Members

        private int _errorNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// errorNumber is the COM component's code, passed on unchanged.
        /// </summary>
        public TransferExceptionArgs(string exceptionMessage, int errorNumber) : base(exceptionMessage)
        {
            ErrorNumber = errorNumber;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Lets listeners react to a specific failure code rather than parsing the message text.
        /// </summary>
        public int ErrorNumber
        {
            get { return _errorNumber; }
            set { _errorNumber = value; }
        }

        #endregion
    }
}
