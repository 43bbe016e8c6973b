/*
 * Holds eight string properties that Map copies from one DataRow, each cell converted with
 * ToString so a DBNull becomes an empty string. Nothing is parsed or checked, so values such as
 * DisplaySeq and DisplayWidth stay as the row's text.
 */
using System.Data;

namespace RalviTo.Model
{
    public class TenantSelectionField
    {
        private string _GridType;
        private string _FieldName;        
        private string _FieldNameDisplay;
        private string _Display;        
        private string _DisplaySeq;
        private string _DisplayWidth;
        private string _RID;
        private string _LastModifiedDate;

        public string GridType
        {
            get { return _GridType; }
            set { _GridType = value; }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public string FieldNameDisplay
        {
            get { return _FieldNameDisplay; }
            set { _FieldNameDisplay = value; }
        }

        public string Display
        {
            get { return _Display; }
            set { _Display = value; }
        }

        /// <summary>
        /// DisplaySeq is text, so sorting on it directly compares strings: "10" comes before "2".
        /// Parse it to a number first when numeric order matters.
        /// </summary>
        public string DisplaySeq
        {
            get { return _DisplaySeq; }
            set { _DisplaySeq = value; }
        }
       
        public string DisplayWidth
        {
            get { return _DisplayWidth; }
            set { _DisplayWidth = value; }
        }
       
        public string RID
        {
            get { return _RID; }
            set { _RID = value; }
        }
       
        public string LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; }
        }

        /// <summary>
        /// Each of the eight column names must exist in the row's table or the indexer throws
        /// ArgumentException; unlike Tenant.Map, no prefixed column layout is recognized.
        /// </summary>
        public static TenantSelectionField Map(DataRow row)
        {            
            return new TenantSelectionField()
            {
                GridType        = row["GridType"].ToString(),
                FieldName       = row["FieldName"].ToString(),
                FieldNameDisplay = row["FieldNameDisplay"].ToString(),
                Display         = row["Display"].ToString(),
                DisplaySeq      = row["DisplaySeq"].ToString(),
                DisplayWidth    = row["DisplayWidth"].ToString(),
                RID             = row["RID"].ToString(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
            };
        }
    }
}
