/*
 * Carries a control panel request from SendControlPanelCommandAsync to the background worker,
 * whose DoWork tells it apart from SendDataArgs by type and passes its fields to the COM
 * component.
 */
namespace MileNoCom
{
    /// <summary>
    /// Wraps parameters used to send control panel commands to a device.
    /// </summary>
    public class SendControlPanelCommandArgs
    {
        #region Members

        private string _connectionString;
        private string _unitKey;
        private bool _latchDoor;
        private bool _releaseDoor;
        private int _doorNumber;

        #endregion

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }
        }

        public bool LatchDoor
        {
            get { return _latchDoor; }
            set { _latchDoor = value; }
        }

        public bool ReleaseDoor
        {
            get { return _releaseDoor; }
            set { _releaseDoor = value; }
        }
        /// <summary>
        /// Converted with Convert.ToInt16 before the COM call, so a value outside the short range
        /// throws an OverflowException on the worker thread, which RunWorkerCompleted then reports
        /// as an error.
        /// </summary>
        public int DoorNumber
        {
            get { return _doorNumber; }
            set { _doorNumber = value; }
        }

        #endregion
    }
}
