/*
 * Maps one data row to an AccessoryModule by copying each named column into a property. Text
 * columns go through ToString and numeric ones through ToValueOrDefault. The numeric ones are
 * nullable except AntiPassBackType, which is read as a plain int.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class AccessoryModule
    {
        public string UnitKey { get; set; }
        public string ModuleName { get; set; }
        public int? ModuleId { get; set; }
        public string ModuleType { get; set; }
        public int? RID { get; set; }
        public string LastModifiedDate { get; set; }
        public int? Modified { get; set; }
        public int AntiPassBackType { get; set; }

        /// <summary>
        /// If the row lacks any of the named columns, the DataRow indexer throws ArgumentException;
        /// a DBNull text column becomes an empty string.
        /// </summary>
        public static AccessoryModule Map(DataRow row)
        {
            return new AccessoryModule
                       {
                           UnitKey = row["UnitKey"].ToString(),
                           ModuleName = row["ModuleName"].ToString(),
                           ModuleId = row["ModuleID"].ToValueOrDefault<int?>(),
                           ModuleType = row["ModuleType"].ToString(),
                           RID = row["RID"].ToValueOrDefault<int?>(),
                           LastModifiedDate = row["LastModifiedDate"].ToString(),
                           Modified = row["Modified"].ToValueOrDefault<int?>(),
                           AntiPassBackType = row["AntiPassBackType"].ToValueOrDefault<int>(),
                       };
        }
    }
}
