// Stand-in for the maker's vecTent COM library (tenant program steps); see ProgramStepLog.cs.
using System.Data.SQLite;
using System.IO;
using vecLibs;

namespace vecTent
{
    public class clsTenantClass
    {
        /// <summary>
        /// Deletes the unit's tenant and its picture in the images folder, and records the delete
        /// step; false when the unit has no such tenant.
        /// </summary>
        public bool DeleteTenant(string connectionString, string imagesFolderPath, int unitKey, int tenantId)
        {
            int rid;
            using (var connection = ProgramStepLog.Open(connectionString))
            using (var command = new SQLiteCommand("select RID, PicturePath from Tenants where UnitKey = @unitKey and TenantID = @tenantId", connection))
            {
                command.Parameters.AddWithValue("@unitKey", unitKey);
                command.Parameters.AddWithValue("@tenantId", tenantId);
                string picture;
                using (var reader = command.ExecuteReader())
                {
                    if (!reader.Read()) return false;
                    rid = reader.GetInt32(0);
                    picture = reader.IsDBNull(1) ? null : reader.GetString(1);
                }
                ProgramStepLog.Execute(connection, "delete from Tenants where RID = @rid", rid);
                if (!string.IsNullOrEmpty(picture) && File.Exists(Path.Combine(imagesFolderPath, Path.GetFileName(picture))))
                    File.Delete(Path.Combine(imagesFolderPath, Path.GetFileName(picture)));
            }
            ProgramStepLog.Record(connectionString, unitKey, 8, rid, ProgramStepLog.Delete);
            return true;
        }

        public void CreateProgramSteps(string connectionString, int unitKey, int tenantRID)
        {
            ProgramStepLog.Record(connectionString, unitKey, 8, tenantRID, ProgramStepLog.Add);
        }
    }
}
