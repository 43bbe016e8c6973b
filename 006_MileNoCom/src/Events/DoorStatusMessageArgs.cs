namespace MileNoCom.Events
{
    /// <summary>
    /// Message arguments for informing the Access Manager screen of door latch status.
    /// </summary>
    public class DoorStatusMessageArgs : BaseMessageArgs
    {
        #region Members

        private int _doorNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// door is the 1-based door index matching the latch label it came from.
        /// </summary>
        public DoorStatusMessageArgs(string message, int door) : base(message)
        {
            DoorNumber = door;
        }

        #endregion

        #region Properties

        /// <summary>
        /// ConnectionManager only ever sets 1 to 4.
        /// </summary>
        public int DoorNumber
        {
            get { return _doorNumber; }
            set { _doorNumber = value; }
        }

        #endregion
    }
}
