/*
 * Holds one tenant record as a set of string properties, each a plain get/set over its own backing
 * field with no validation or conversion. The static Map builds a Tenant from a DataRow by reading
 * named columns and storing each cell's ToString() result, so a DBNull cell arrives as an empty
 * string rather than null. Map adapts to two column layouts: when the row's table has a column
 * named "Tenants.UnitKey", five columns are read with a "Tenants." prefix and the rest by bare
 * name. The object holds no shared state and needs no call order, so any property can be set at
 * any time.
 */
using System.Data;

namespace RalviTo.Model
{
    public class Tenant
    {
        /// <summary>
        /// Every field starts as null on a new Tenant; Map overwrites all of them except _Resident
        /// and _UnitDirectoryCode, so those two stay null after mapping unless a caller assigns
        /// them.
        /// </summary>
        private string _UnitKey;
        private string _TenantID;
        private string _LastName;
        private string _FirstName;
        private string _MiddleInitial;
        private string _NameAtunit;
        private string _GroupID;
        private string _Address;
        private string _ActiveTenant;
        /// <summary>
        /// The active start and end times hold the cell text as it comes from the row, and no time
        /// parsing happens in this class, so callers that compare times must parse them first.
        /// </summary>
        private string _ActiveStartTime;
        private string _ActiveEndTime;
        private string _Schedule;
        private string _EntryCode;
        private string _CredentialID1;
        private string _CredentialID2;
        private string _UserDefined1;
        private string _UserDefined2;
        private string _UserDefined3;
        private string _UserDefined4;
        private string _PicturePath;
        private string _DoorSchedule1;
        private string _DoorSchedule2;
        private string _DoorSchedule3;
        private string _DoorSchedule4;
        private string _RID;
        private string _LastModifiedDate;
        private string _Modified;
        private string _LinkCode;
        private string _Resident;
        private string _DirectoryCode;
        private string _City;
        private string _State;
        private string _SuiteNo;
        private string _UtilityCodeCount;
        private string _UtilityCodePeriod;
        private string _ActionCode;
        private string _DoorCode;

        /// <summary>
        /// The only field not typed as string; it holds a DirectoryCodes object, kept apart from
        /// the text in _DirectoryCode.
        /// </summary>
        private DirectoryCodes _UnitDirectoryCode;

        public string UnitKey
        {
            get { return _UnitKey; }
            set { _UnitKey = value; }
        }

        public string TenantID
        {
            get { return _TenantID; }
            set { _TenantID = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string MiddleInitial
        {
            get { return _MiddleInitial; }
            set { _MiddleInitial = value; }
        }

        public string NameAtunit
        {
            get { return _NameAtunit; }
            set { _NameAtunit = value; }
        }

        public string GroupID
        {
            get { return _GroupID; }
            set { _GroupID = value; }
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string ActiveTenant
        {
            get { return _ActiveTenant; }
            set { _ActiveTenant = value; }
        }

        public string ActiveStartTime
        {
            get { return _ActiveStartTime; }
            set { _ActiveStartTime = value; }
        }

        public string ActiveEndTime
        {
            get { return _ActiveEndTime; }
            set { _ActiveEndTime = value; }
        }

        public string Schedule
        {
            get { return _Schedule; }
            set { _Schedule = value; }
        }

        public string EntryCode
        {
            get { return _EntryCode; }
            set { _EntryCode = value; }
        }

        public string CredentialID1
        {
            get { return _CredentialID1; }
            set { _CredentialID1 = value; }
        }

        public string CredentialID2
        {
            get { return _CredentialID2; }
            set { _CredentialID2 = value; }
        }

        public string UserDefined1
        {
            get { return _UserDefined1; }
            set { _UserDefined1 = value; }
        }

        public string UserDefined2
        {
            get { return _UserDefined2; }
            set { _UserDefined2 = value; }
        }

        public string UserDefined3
        {
            get { return _UserDefined3; }
            set { _UserDefined3 = value; }
        }

        public string UserDefined4
        {
            get { return _UserDefined4; }
            set { _UserDefined4 = value; }
        }

        public string PicturePath
        {
            get { return _PicturePath; }
            set { _PicturePath = value; }
        }

        public string DoorSchedule1
        {
            get { return _DoorSchedule1; }
            set { _DoorSchedule1 = value; }
        }

        public string DoorSchedule2
        {
            get { return _DoorSchedule2; }
            set { _DoorSchedule2 = value; }
        }

        public string DoorSchedule3
        {
            get { return _DoorSchedule3; }
            set { _DoorSchedule3 = value; }
        }

        public string DoorSchedule4
        {
            get { return _DoorSchedule4; }
            set { _DoorSchedule4 = value; }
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

        public string Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }
        public string LinkCode
        {
            get { return _LinkCode; }
            set { _LinkCode = value; }
        }
        /// <summary>
        /// No Resident column is read by Map, so this value comes only from code that sets it
        /// directly.
        /// </summary>
        public string Resident
        {
            get { return _Resident; }
            set { _Resident = value; }
        }
        public string DirectoryCode
        {
            get { return _DirectoryCode; }
            set { _DirectoryCode = value; }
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
        public string SuiteNo
        {
            get { return _SuiteNo; }
            set { _SuiteNo = value; }
        }
        public string UtilityCodeCount
        {
            get { return _UtilityCodeCount; }
            set { _UtilityCodeCount = value; }
        }
        public string UtilityCodePeriod
        {
            get { return _UtilityCodePeriod; }
            set { _UtilityCodePeriod = value; }
        }
        public string ActionCode
        {
            get { return _ActionCode; }
            set { _ActionCode = value; }
        }
        public string DoorCode
        {
            get { return _DoorCode; }
            set { _DoorCode = value; }
        }
        /// <summary>
        /// Map leaves this null; assign it separately when a DirectoryCodes object is needed next
        /// to the DirectoryCode text.
        /// </summary>
        public DirectoryCodes UnitDirectoryCode
        {
            get { return _UnitDirectoryCode; }
            set { _UnitDirectoryCode = value; }
        }

        /// <summary>
        /// Reads one row into a new Tenant. Every named column must exist in the row's table,
        /// because the DataRow string indexer throws ArgumentException for an unknown column name;
        /// no column is treated as optional.
        /// </summary>
        public static Tenant Map(DataRow row)
        {
            Tenant oTenant = new Tenant();
            // Starts empty so that, when no prefixed column is found, the prefixed reads below
            // fall back to bare names such as "RID".
            string prefix = string.Empty;
            // Only "Tenants.UnitKey" is tested; if it exists, all five prefixed reads (UnitKey,
            // RID, LastModifiedDate, Modified, DirectoryCode) expect "Tenants."-named columns too.
            // Example: a table with "Tenants.UnitKey" and "Tenants.RID" gives prefix "Tenants."
            // and RID is read from "Tenants.RID"; a table with plain "UnitKey" gives prefix "" and
            // RID comes from "RID".
            if (row.Table.Columns.Contains("Tenants.UnitKey")) { prefix = "Tenants."; }
            oTenant.UnitKey = row[prefix + "UnitKey"].ToString();
            // Columns read without the prefix use the bare name in both layouts, so a table in the
            // prefixed layout must still expose TenantID, LastName and the rest unqualified.
            oTenant.TenantID = row["TenantID"].ToString();
            oTenant.LastName = row["LastName"].ToString();
            oTenant.FirstName = row["FirstName"].ToString();
            oTenant.MiddleInitial = row["MiddleInitial"].ToString();
            oTenant.NameAtunit = row["NameAtunit"].ToString();
            oTenant.GroupID = row["GroupID"].ToString();
            oTenant.Address = row["Address"].ToString();
            oTenant.ActiveTenant = row["ActiveTenant"].ToString();
            oTenant.ActiveStartTime = row["ActiveStartTime"].ToString();
            oTenant.ActiveEndTime = row["ActiveEndTime"].ToString();
            oTenant.Schedule = row["Schedule"].ToString();
            oTenant.EntryCode = row["EntryCode"].ToString();
            oTenant.CredentialID1 = row["CredentialID1"].ToString();
            oTenant.CredentialID2 = row["CredentialID2"].ToString();
            oTenant.UserDefined1 = row["UserDefined1"].ToString();
            oTenant.UserDefined2 = row["UserDefined2"].ToString();
            oTenant.UserDefined3 = row["UserDefined3"].ToString();
            oTenant.UserDefined4 = row["UserDefined4"].ToString();
            oTenant.PicturePath = row["PicturePath"].ToString();
            oTenant.DoorSchedule1 = row["DoorSchedule1"].ToString();
            oTenant.DoorSchedule2 = row["DoorSchedule2"].ToString();
            oTenant.DoorSchedule3 = row["DoorSchedule3"].ToString();
            oTenant.DoorSchedule4 = row["DoorSchedule4"].ToString();
            // RID, LastModifiedDate and Modified follow the same prefix as UnitKey, so in the
            // prefixed layout they come from the qualified columns even if bare columns with those
            // names also exist.
            oTenant.RID = row[prefix + "RID"].ToString();
            oTenant.LastModifiedDate = row[prefix + "LastModifiedDate"].ToString();
            oTenant.Modified = row[prefix + "Modified"].ToString();
            oTenant.LinkCode = row["LinkCode"].ToString();
            // DirectoryCode is the last prefixed read; LinkCode just above and every column after
            // this one use bare names.
            oTenant.DirectoryCode = row[prefix + "DirectoryCode"].ToString();
            oTenant.City = row["City"].ToString();
            oTenant.State = row["State"].ToString();
            oTenant.SuiteNo = row["SuiteNo"].ToString();
            // UtilityCodeCount and UtilityCodePeriod stay text even when the column holds numbers,
            // so callers needing arithmetic must parse them, and an empty string stands for a
            // DBNull cell.
            oTenant.UtilityCodeCount = row["UtilityCodeCount"].ToString();
            oTenant.UtilityCodePeriod = row["UtilityCodePeriod"].ToString();
            oTenant.ActionCode = row["ActionCode"].ToString();
            oTenant.DoorCode = row["DoorCode"].ToString();
            return oTenant;
        }

    }
}
