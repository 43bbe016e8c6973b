// Stand-in for the maker's vecUnit COM library (unit program steps); see ProgramStepLog.cs.
using System.Collections.Generic;
using System.Data.SQLite;
using vecLibs;

namespace vecUnit
{
    public class clsUnitClass
    {
        private Dictionary<string, object> _before = new Dictionary<string, object>();

        /// <summary>Keeps the unit's settings as they are before an update.</summary>
        public void GetUnitValuesBeforeUpdate(string connectionString, int unitRID)
        {
            using (var connection = ProgramStepLog.Open(connectionString))
                _before = ReadSettings(connection, "RID", unitRID);
        }

        /// <summary>
        /// Mode 2 (a new unit) records one step for its settings; mode 1 (an updated unit) records
        /// one step for each setting that differs from the values kept before the update.
        /// </summary>
        public void GenerateUnitProgSteps(string connectionString, int unitKey, short mode)
        {
            Dictionary<string, object> now;
            using (var connection = ProgramStepLog.Open(connectionString))
                now = ReadSettings(connection, "UNITKEY", unitKey);
            if (!now.ContainsKey("RID")) return;
            var rid = System.Convert.ToInt32(now["RID"]);
            if (mode == 2)
            {
                ProgramStepLog.Record(connectionString, unitKey, 1, rid, ProgramStepLog.Add);
                return;
            }
            foreach (var setting in now)
            {
                object old;
                if (_before.TryGetValue(setting.Key, out old) && !Equals(old, setting.Value))
                    ProgramStepLog.Record(connectionString, unitKey, 1, rid, ProgramStepLog.Add, step: setting.Key + "=" + setting.Value);
            }
        }

        private static Dictionary<string, object> ReadSettings(SQLiteConnection connection, string unitColumn, int value)
        {
            var settings = new Dictionary<string, object>();
            using (var command = new SQLiteCommand("select UnitSettings.* from UnitSettings join Units on Units.UNITKEY = UnitSettings.UNITKEY where Units." + unitColumn + " = @value", connection))
            {
                command.Parameters.AddWithValue("@value", value);
                using (var reader = command.ExecuteReader())
                    if (reader.Read())
                        for (var i = 0; i < reader.FieldCount; i++)
                            settings[reader.GetName(i)] = reader.GetValue(i);
            }
            return settings;
        }
    }
}
