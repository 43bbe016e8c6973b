/*
 * Holds one directory-code record and builds it from an ADO.NET DataRow. Map reads each column by
 * name, converting numeric, flag and date columns through ToValueOrDefault and text columns
 * through ToString. Five columns (UnitKey, RID, DirectoryCode, LastModifiedDate, Modified) are
 * read with a "DirectoryCode." prefix when the row's table has a column named
 * "DirectoryCode.UnitKey", and without it otherwise. Every other column is always read by its bare
 * name, so a table must supply those names unqualified in both cases.
 */
using System;
using System.Security;
using System.Linq;
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class DirectoryCodes
    {
        public Nullable<int> UnitKey { get; set; }
        public Nullable<int> RID { get; set; }
        public Nullable<short> DirectoryCode { get; set; }
        public string PhoneNumber { get; set; }
        public string Extension { get; set; }
        public Nullable<short> TimeDelay { get; set; }
        public Nullable<short> DNDScheduleID { get; set; }
        public bool IsDNDChecked { get; set; }
        public Nullable<short> CFScheduleID { get; set; }
        public bool IsCFChecked { get; set; }
        public string CFPhoneNumber { get; set; }
        public string CFExtension { get; set; }
        public Nullable<short> CFTimeDelay { get; set; }
        public Nullable<System.DateTime> LastModifiedDate { get; set; }
        public bool Active { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string DisplayName { get; set; }
        public Nullable<int> OldDirectoryCode { get; set; }
        public Nullable<short> Modified { get; set; }
        public bool ShowDisplayName { get; set; }
        public bool ShowDirectoryCode { get; set; }

        /// <summary>
        /// Builds a new record from one row; the DataRow indexer throws ArgumentException if any
        /// column name it asks for is absent from the row's table.
        /// </summary>
        public static DirectoryCodes Map(DataRow row)
        {
            var dirtCode = new DirectoryCodes();

			// The prefix starts empty, so by default the five switchable columns are read by their
			// bare names, e.g. row["RID"].
			var prepend = string.Empty;
            // Only the UnitKey column is probed; once it is found qualified, RID, DirectoryCode,
            // LastModifiedDate and Modified are also read as "DirectoryCode.RID" and so on, and
            // each of those must exist in qualified form too.
            if(row.Table.Columns.Contains("DirectoryCode.UnitKey"))
			{
				prepend = "DirectoryCode.";
			}

            dirtCode.UnitKey = row[prepend + "UnitKey"].ToValueOrDefault<Nullable<int>>();
            dirtCode.RID = row[prepend + "RID"].ToValueOrDefault<Nullable<int>>();
            dirtCode.DirectoryCode = row[prepend + "DirectoryCode"].ToValueOrDefault<Nullable<short>>();
            // ToString on a DBNull value gives an empty string, so text properties come back as ""
            // rather than null when the column has no value.
            dirtCode.PhoneNumber = row["PhoneNumber"].ToString();
            dirtCode.Extension = row["Extension"].ToString();
            dirtCode.TimeDelay = row["TimeDelay"].ToValueOrDefault<Nullable<short>>();
            dirtCode.DNDScheduleID = row["DNDScheduleID"].ToValueOrDefault<Nullable<short>>();
            dirtCode.IsDNDChecked = row["IsDNDChecked"].ToValueOrDefault<bool>();
            dirtCode.CFScheduleID = row["CFScheduleID"].ToValueOrDefault<Nullable<short>>();
            dirtCode.IsCFChecked = row["IsCFChecked"].ToValueOrDefault<bool>();
            dirtCode.CFPhoneNumber = row["CFPhoneNumber"].ToString();
            dirtCode.CFExtension = row["CFExtension"].ToString();
            dirtCode.CFTimeDelay = row["CFTimeDelay"].ToValueOrDefault<Nullable<short>>();
            // LastModifiedDate uses the prefix but StartDate and EndDate below do not, so a
            // qualified table still needs unqualified date columns for those two.
            dirtCode.LastModifiedDate = row[prepend + "LastModifiedDate"].ToValueOrDefault<Nullable<System.DateTime>>();
            dirtCode.Active = row["Active"].ToValueOrDefault<bool>();
            dirtCode.StartDate = row["StartDate"].ToValueOrDefault<Nullable<System.DateTime>>();
            dirtCode.EndDate = row["EndDate"].ToValueOrDefault<Nullable<System.DateTime>>();
            dirtCode.DisplayName = row["DisplayName"].ToString();
            dirtCode.OldDirectoryCode = row["OldDirectoryCode"].ToValueOrDefault<Nullable<int>>();
            dirtCode.Modified = row[prepend + "Modified"].ToValueOrDefault<Nullable<short>>();
            dirtCode.ShowDisplayName = row["ShowDisplayName"].ToValueOrDefault<bool>();
            dirtCode.ShowDirectoryCode = row["ShowDirectoryCode"].ToValueOrDefault<bool>();

            return dirtCode;
        }
    }
}
