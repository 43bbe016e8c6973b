/*
 * Holds one relay row and maps it from a DataRow. Text columns use ToString. Numeric columns go
 * through the ToValueOrDefault extension: RelayId and RID as nullable int, ActivationTime and Type
 * as plain int.
 */
using System.Data;
using RalviTo.Utilities;

namespace RalviTo.Model
{
    public class UnitRelay
    {
        public string UnitKey { get; set; }
        public int? RelayId { get; set; }
        public string RelayName { get; set; }
        public int ActivationTime { get; set; }
        public int Type { get; set; }
        public int? RID { get; set; }
        public string LastModifiedDate { get; set; }
        public string Modified { get; set; }

        /// <summary>
        /// Every named column must exist in the row, because the DataRow indexer throws for a
        /// column name it does not know.
        /// </summary>
        public static UnitRelay Map(DataRow row)
        {
            var unitRelay = new UnitRelay
            {
                UnitKey = row["UnitKey"].ToString(),
                RelayId = row["RelayId"].ToValueOrDefault<int?>(),
                RelayName = row["RelayName"].ToString(),
                ActivationTime = row["ActivationTime"].ToValueOrDefault<int>(),
                Type = row["Type"].ToValueOrDefault<int>(),
                RID = row["RID"].ToValueOrDefault<int?>(),
                LastModifiedDate = row["LastModifiedDate"].ToString(),
                Modified = row["Modified"].ToString()
            };

            return unitRelay;
        }
    }
}
