// Stand-in for the program-step COM libraries vecTent, vecUnit, vecSTGS and vecSPS, which are the
// maker's and can't be had: each class records the program steps it is asked for in the facility
// database's SendProgSteps table, through the Jet connection string it is given.
using System;
using System.Data.Common;
using System.Data.SQLite;

namespace vecLibs
{
    /// <summary>Writes program steps into SendProgSteps; ADDFLAG 1 adds or updates, 3 deletes.</summary>
    internal static class ProgramStepLog
    {
        public const short Add = 1;
        public const short Delete = 3;

        public static SQLiteConnection Open(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var connection = new SQLiteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
            connection.Open();
            return connection;
        }

        /// <summary>Records one step for a record of the given table.</summary>
        public static void Record(string connectionString, int unitKey, int tableNo, int recordNo, short addFlag, int? stepId = null, string step = null)
        {
            using (var connection = Open(connectionString))
            {
                Execute(connection, "insert into SendProgSteps (UNITKEY, TABLENO, RECORDNO, STEPID, STEP, ADDFLAG) values (@unitKey, @tableNo, @recordNo, @stepId, @step, @addFlag)",
                    unitKey, tableNo, recordNo, stepId, step, addFlag);
            }
        }

        /// <summary>Records one step for each of the unit's rows in the given table.</summary>
        public static void RecordAll(string connectionString, int unitKey, int tableNo, string table)
        {
            using (var connection = Open(connectionString))
            {
                Execute(connection, "insert into SendProgSteps (UNITKEY, TABLENO, RECORDNO, ADDFLAG) select UNITKEY, @tableNo, RID, @addFlag from " + table + " where UNITKEY = @unitKey",
                    tableNo, Add, unitKey);
            }
        }

        public static int Execute(SQLiteConnection connection, string sql, params object[] values)
        {
            using (var command = new SQLiteCommand(sql, connection))
            {
                var names = System.Text.RegularExpressions.Regex.Matches(sql, @"@\w+");
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue(names[i].Value, values[i] ?? DBNull.Value);
                return command.ExecuteNonQuery();
            }
        }
    }
}
