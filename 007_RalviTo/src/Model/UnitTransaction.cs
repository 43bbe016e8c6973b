/*
 * Holds one transaction log row entirely as strings and fills it in Map from ten same-named
 * DataRow columns through ToString. Date and time arrive in separate properties, TransDate and
 * TransTime, so rebuilding a single moment means parsing and combining both. No conversion or
 * validation happens here.
 */
namespace RalviTo.Model
{
    public class UnitTransaction
    {
        private string _unitKey;

        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }

        }

        /// <summary>
        /// If the source column is a DateTime, ToString renders it in the current culture, so both
        /// the text and any later parse of it depend on the machine's culture settings.
        /// </summary>
        private string _transDate;

        public string TransDate
        {
            get { return _transDate; }
            set { _transDate = value; }

        }

        private string _transTime;

        public string TransTime
        {
            get { return _transTime; }
            set { _transTime = value; }

        }

        private string _transSource;

        public string TransSource
        {
            get { return _transSource; }
            set { _transSource = value; }

        }

        private string _transDevice;

        public string TransDevice
        {
            get { return _transDevice; }
            set { _transDevice = value; }

        }

        private string _transDoor;

        public string TransDoor
        {
            get { return _transDoor; }
            set { _transDoor = value; }

        }

        /// <summary>
        /// TransCode and TransResult are text, so numeric comparisons on them must parse first.
        /// </summary>
        private string _transCode;

        public string TransCode
        {
            get { return _transCode; }
            set { _transCode = value; }

        }

        private string _transName;

        public string TransName
        {
            get { return _transName; }
            set { _transName = value; }

        }

        private string _transResult;

        public string TransResult
        {
            get { return _transResult; }
            set { _transResult = value; }

        }

        private string _rID;

        public string RID
        {
            get { return _rID; }
            set { _rID = value; }

        }
        /// <summary>
        /// A missing column throws from the DataRow indexer. A DBNull column becomes an empty
        /// string, so TransCode or TransResult may come back empty rather than null.
        /// </summary>
        public static UnitTransaction Map(System.Data.DataRow row)
        {

            var entities = new UnitTransaction
            {
                UnitKey = row["UnitKey"].ToString()
                ,TransDate = row["TransDate"].ToString()
                ,TransTime = row["TransTime"].ToString()
                ,TransSource = row["TransSource"].ToString()
                ,TransDevice = row["TransDevice"].ToString()
                ,TransDoor = row["TransDoor"].ToString()
                ,TransCode = row["TransCode"].ToString()
                ,TransName = row["TransName"].ToString()
                ,TransResult = row["TransResult"].ToString()
                ,RID = row["RID"].ToString()
            };
            return entities;
        }

    }
}
