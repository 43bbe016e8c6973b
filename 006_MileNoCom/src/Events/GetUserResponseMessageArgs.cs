namespace MileNoCom.Events
{
    /// <summary>
    /// Event Message arguments forwarded from the COM component to prompt the user for a response.
    /// </summary>
    public class GetUserResponseMessageArgs:BaseMessageArgs
    {
        #region Members

        private short _userResponse;

        #endregion

        #region Constructors

        public GetUserResponseMessageArgs(string message)
            : base(message)
        {
            // 0 is the answer returned to the component when no handler sets one.
            UserResponse = 0;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by the UI handler, then passed back to the COM component through its ref parameter.
        /// </summary>
        public short UserResponse
        {
            get { return _userResponse; }
            set { _userResponse = value; }
        }

        #endregion
    }

}
