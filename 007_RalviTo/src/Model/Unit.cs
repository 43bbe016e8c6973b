/*
 * Holds one unit record read from a DataRow, with every value kept as text except RID, which is an
 * int. Map reads twenty-one named columns by bare name into a new Unit through an object
 * initializer; each cell goes through ToString, so a DBNull becomes an empty string. RID alone is
 * passed through ToValueOrDefault<int> from RalviTo.Utilities to produce its int. The properties
 * are plain get/set wrappers with no checks, so a caller can change any of them after mapping.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class Unit
    {
        private string _UnitKey;
        private string _UnitName;
        private string _UnitPassword;
        private string _UnitNumber;
        private string _PhoneNumber;
        private string _City;
        private string _State;
        private string _Country;
        private string _Description;
        /// <summary>
        /// The timestamp fields hold whatever text the cell gives; no date parsing happens here, so
        /// their format depends on the column's type and its ToString result.
        /// </summary>
        private string _TimestampModified;
        private string _TimestampLastReceive;
        /// <summary>
        /// This field and its property start with a lowercase letter, unlike the other timestamps,
        /// and Map reads the column "timestampLastSent" under that same spelling.
        /// </summary>
        private string _timestampLastSent;
        private string _TimestampLastTransactions;
        /// <summary>
        /// The only non-string field; it is 0 on a new Unit until Map or a caller sets it.
        /// </summary>
        private int _RID;
        private string _LastModifiedDate;
        private string _Modified;
        private string _Status;
        private string _UnitOldPassword;
        private string _TSite0;
        private string _LastDataReceived;
        private string _FID;

        public string UnitKey
        {
            get { return _UnitKey; }
            set { _UnitKey = value; }
        }
        public string UnitName
        {
            get { return _UnitName; }
            set { _UnitName = value; }
        }
        /// <summary>
        /// UnitPassword and UnitOldPassword are copied from the row as plain strings; Map does not
        /// transform either one.
        /// </summary>
        public string UnitPassword
        {
            get { return _UnitPassword; }
            set { _UnitPassword = value; }
        }
        public string UnitNumber
        {
            get { return _UnitNumber; }
            set { _UnitNumber = value; }
        }
        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set { _PhoneNumber = value; }
        }
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        public string State
        {
            get { return _State; }
            set { _State = value; }
        }
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public string TimestampModified
        {
            get { return _TimestampModified; }
            set { _TimestampModified = value; }
        }
        public string TimestampLastReceive
        {
            get { return _TimestampLastReceive; }
            set { _TimestampLastReceive = value; }
        }
        public string timestampLastSent
        {
            get { return _timestampLastSent; }
            set { _timestampLastSent = value; }
        }
        public string TimestampLastTransactions
        {
            get { return _TimestampLastTransactions; }
            set { _TimestampLastTransactions = value; }
        }
        public int RID
        {
            get { return _RID; }
            set { _RID = value; }
        }
        public string LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; }
        }
        public string Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }
        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string UnitOldPassword
        {
            get { return _UnitOldPassword; }
            set { _UnitOldPassword = value; }
        }
        public string TSite0
        {
            get { return _TSite0; }
            set { _TSite0 = value; }
        }
        public string LastDataReceived
        {
            get { return _LastDataReceived; }
            set { _LastDataReceived = value; }
        }
        public string FID
        {
            get { return _FID; }
            set { _FID = value; }
        }

        /// <summary>
        /// Every one of the twenty-one columns must be present, because the DataRow indexer throws
        /// ArgumentException for an unknown name; no prefixed layout is handled here.
        /// </summary>
        public static Unit Map(DataRow row)
        {
            // RID is built from the cell's string form, so a DBNull cell reaches
            // ToValueOrDefault<int> as an empty string, and the int it ends up as is decided by
            // that extension rather than here.
            return new Unit()
            {
                UnitKey = row["UnitKey"].ToString(),
                UnitName = row["UnitName"].ToString(),
                UnitPassword = row["UnitPassword"].ToString(),
                UnitNumber = row["UnitNumber"].ToString(),
                PhoneNumber = row["PhoneNumber"].ToString(),
                City = row["City"].ToString(),
                State = row["State"].ToString(),
                Country = row["Country"].ToString(),
                Description = row["Description"].ToString(),
                TimestampModified = row["TimestampModified"].ToString(),
                TimestampLastReceive = row["TimestampLastReceive"].ToString(),
                timestampLastSent = row["timestampLastSent"].ToString(),
                TimestampLastTransactions = row["TimestampLastTransactions"].ToString(),
                RID = row["RID"].ToString().ToValueOrDefault<int>(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
                Modified = row["Modified"].ToString(),
                Status = row["Status"].ToString(),
                UnitOldPassword = row["UnitOldPassword"].ToString(),
                TSite0 = row["TSite0"].ToString(),
                LastDataReceived = row["LastDataReceived"].ToString(),
                FID = row["FID"].ToString(),
            };
        }
    }
}
