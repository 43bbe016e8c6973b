/*
 * Carries a send or receive request from SendDataToDeviceAsync to the background worker, which
 * checks for this type first and passes every flag on to SendDataToDevice.
 */
namespace MileNoCom
{
    /// <summary>
    /// Wraps parameters necessary to send data to a unit.
    /// </summary>
    public class SendDataArgs
    {
        #region members

        private bool _sendConfig;
        private bool _sendTenantInfo;
        private bool _getTransactions;
        private string _unitKey;
        private string _connectionString;
        private bool _receiveConfig;
        private bool _receiveTenantInfo;
        private bool _resetUnitBuffer;

        #endregion

        #region properties

        /// <summary>
        /// SendConfig or SendTenantInfo being true makes the worker set its result to
        /// SentDataType.ProgramSteps, which leads to a SendOperationPerformedMessage on completion;
        /// receive-only or transaction requests leave the result null and send no message.
        /// </summary>
        public bool SendConfig
        {
            get { return _sendConfig; }
            set { _sendConfig = value; }
        }

        public bool SendTenantInfo
        {
            get { return _sendTenantInfo; }
            set { _sendTenantInfo = value; }
        }


        public bool GetTransactions
        {
            get { return _getTransactions; }
            set { _getTransactions = value; }
        }


        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }
        }


        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        /// <summary>
        /// SendDataToDevice passes ReceiveTenantInfo to the COM call before ReceiveConfig, the
        /// reverse of its own parameter order.
        /// </summary>
        public bool ReceiveConfig
        {
            get { return _receiveConfig; }
            set { _receiveConfig = value; }
        }

        public bool ReceiveTenantInfo
        {
            get { return _receiveTenantInfo; }
            set { _receiveTenantInfo = value; }
        }

        public bool ResetUnitBuffer
        {
            get { return _resetUnitBuffer; }
            set { _resetUnitBuffer = value; }
        }

        #endregion
    }
}
