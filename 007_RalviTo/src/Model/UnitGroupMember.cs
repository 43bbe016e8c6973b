/*
 * Holds five string values, a group key, a unit key, a RID and the unit's number and name, that
 * Map copies from the named columns of one DataRow, with DBNull cells becoming empty strings.
 */
using System.Data;

namespace RalviTo.Model
{
    public class UnitGroupMember
    {
        private string _UnitGroupKey;
        private string _UnitKey;
        private string _RID;
        private string _UnitNumber;
        private string _UnitName;

        public string UnitGroupKey
        {
            get { return _UnitGroupKey; }
            set { _UnitGroupKey = value; }
        }

        public string UnitKey
        {
            get { return _UnitKey; }
            set { _UnitKey = value; }
        }

        public string RID
        {
            get { return _RID; }
            set { _RID = value; }
        }

        public string UnitNumber
        {
            get { return _UnitNumber; }
            set { _UnitNumber = value; }
        }

        public string UnitName
        {
            get { return _UnitName; }
            set { _UnitName = value; }
        }

        /// <summary>
        /// All five columns, UnitNumber and UnitName included, must be in the row's table or the
        /// indexer throws ArgumentException.
        /// </summary>
        public static UnitGroupMember Map(DataRow row)
        {
            return new UnitGroupMember()
            {
                UnitGroupKey = row["UnitGroupKey"].ToString(),
                UnitKey = row["UnitKey"].ToString(),
                RID = row["RID"].ToString(),
                UnitNumber = row["UnitNumber"].ToString(),
                UnitName = row["UnitName"].ToString(),
            };
        }
    }
}
