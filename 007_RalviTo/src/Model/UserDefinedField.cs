/*
 * Holds four generic text fields, tagged with a type and a unit group key, all as strings. Map
 * builds it from a DataRow.
 */
namespace RalviTo.Model
{
    public class UserDefinedField
    {
        /// <summary>
        /// Map reads this from the column spelled UnitGroupKey, while the property is named
        /// UnitGroupkey, so a search by exact name finds only one of them.
        /// </summary>
        private string _unitGroupkey;

        public string UnitGroupkey
        {
            get { return _unitGroupkey; }
            set { _unitGroupkey = value; }

        }

        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }

        }

        private string _field1;

        public string Field1
        {
            get { return _field1; }
            set { _field1 = value; }

        }

        private string _field2;

        public string Field2
        {
            get { return _field2; }
            set { _field2 = value; }

        }

        private string _field3;

        public string Field3
        {
            get { return _field3; }
            set { _field3 = value; }

        }

        private string _field4;

        public string Field4
        {
            get { return _field4; }
            set { _field4 = value; }

        }

        private string _lastModifiedDate;

        public string LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set { _lastModifiedDate = value; }

        }

        private string _rID;

        public string RID
        {
            get { return _rID; }
            set { _rID = value; }

        }
        /// <summary>
        /// Copies eight columns with ToString. A missing column throws from the DataRow indexer,
        /// and a DBNull one yields an empty string, so Field1 to Field4 come back empty rather than
        /// null when their columns are null.
        /// </summary>
        public static UserDefinedField Map(System.Data.DataRow row)
        {

            var entities = new UserDefinedField
            {
                UnitGroupkey = row["UnitGroupKey"].ToString()
                ,Type = row["Type"].ToString()
                ,Field1 = row["Field1"].ToString()
                ,Field2 = row["Field2"].ToString()
                ,Field3 = row["Field3"].ToString()
                ,Field4 = row["Field4"].ToString()
                ,RID = row["RID"].ToString()
                ,LastModifiedDate = row["LastModifiedDate"].ToString()
            };
            return entities;
        }

    }
}
