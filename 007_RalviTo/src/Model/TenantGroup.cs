/*
 * Holds one tenant group row as strings and builds it from a DataRow in Map. Map reads twelve
 * columns by name and copies the ToString text of each into the matching property. No value is
 * converted or checked, so IDs, the IsGroupZero flag and the dates all stay textual, and parsing
 * is left to the caller.
 */
namespace RalviTo.Model
{
    public class TenantGroup
    {
        private string _unitKey;

        public string UnitKey
        {
            get { return _unitKey; }
            set { _unitKey = value; }

        }

        private string _rID;

        public string RID
        {
            get { return _rID; }
            set { _rID = value; }

        }

        private string _groupName;

        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }

        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }

        }

        /// <summary>
        /// The four door schedule IDs are separate numbered slots, not a collection. Map fills
        /// DoorScheduleID1 through DoorScheduleID4 each from its own column.
        /// </summary>
        private string _doorScheduleID1;

        public string DoorScheduleID1
        {
            get { return _doorScheduleID1; }
            set { _doorScheduleID1 = value; }

        }

        private string _doorScheduleID2;

        public string DoorScheduleID2
        {
            get { return _doorScheduleID2; }
            set { _doorScheduleID2 = value; }

        }

        private string _doorScheduleID3;

        public string DoorScheduleID3
        {
            get { return _doorScheduleID3; }
            set { _doorScheduleID3 = value; }

        }

        private string _doorScheduleID4;

        public string DoorScheduleID4
        {
            get { return _doorScheduleID4; }
            set { _doorScheduleID4 = value; }

        }

        /// <summary>
        /// Stored as text, so testing it depends on how the source column renders through ToString.
        /// For example, a bool column gives "True" or "False", while an int column gives its
        /// digits.
        /// </summary>
        private string _isGroupZero;

        public string IsGroupZero
        {
            get { return _isGroupZero; }
            set { _isGroupZero = value; }

        }

        private string _lastModifiedDate;

        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set { _lastModifiedDate = value; }

        }

        private string _modified;

        public string Modified
        {
            get { return _modified; }
            set { _modified = value; }

        }

        private string _groupID;

        public string GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }

        }
        /// <summary>
        /// A missing column makes the DataRow indexer throw. A DBNull column becomes an empty
        /// string, so GroupID and RID may come back empty rather than null.
        /// </summary>
        public static TenantGroup Map(System.Data.DataRow row)
        {

            var entities = new TenantGroup
            {
                UnitKey = row["UnitKey"].ToString()
                ,RID = row["RID"].ToString()
                ,GroupName = row["GroupName"].ToString()
                ,Description = row["Description"].ToString()
                ,DoorScheduleID1 = row["DoorScheduleID1"].ToString()
                ,DoorScheduleID2 = row["DoorScheduleID2"].ToString()
                ,DoorScheduleID3 = row["DoorScheduleID3"].ToString()
                ,DoorScheduleID4 = row["DoorScheduleID4"].ToString()
                ,IsGroupZero = row["IsGroupZero"].ToString()
                ,LastModifiedDate = row["LastModifiedDate"].ToString()
                ,Modified = row["Modified"].ToString()
                ,GroupID = row["GroupID"].ToString()
            };
            return entities;
        }

    }
}
