// Stand-in for the Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0), which
// only Windows has: the members RalviTo's BaseRepository calls, working on the facility database
// file through System.Data.SQLite. Compiled into RalviTo only where the real provider is missing.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    /// <summary>
    /// A connection to the file named by "Data Source=" in a Jet connection string. Like Jet, it
    /// fails on a file that does not exist.
    /// </summary>
    internal sealed class OleDbConnection : IDisposable
    {
        internal readonly SQLiteConnection Connection;

        public OleDbConnection(string connectionString)
        {
            var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var sqlite = new SQLiteConnectionStringBuilder
            {
                DataSource = (string) jet["Data Source"],
                FailIfMissing = true,
                // Jet reads dates written in the user's format ("3/5/2024 1:02:03 PM") as well as
                // the sortable ones this stand-in writes for Now() and #date# literals.
                DateTimeFormat = SQLiteDateFormats.CurrentCulture
            };
            Connection = new SQLiteConnection(sqlite.ConnectionString);
        }

        public void Open()
        {
            Connection.Open();
            JetSql.BindFunctions(Connection);
        }

        public void Close()
        {
            Connection.Close();
        }

        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(Connection.BeginTransaction(isolationLevel));
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    internal sealed class OleDbTransaction
    {
        internal readonly SQLiteTransaction Transaction;

        internal OleDbTransaction(SQLiteTransaction transaction)
        {
            Transaction = transaction;
        }

        public void Commit()
        {
            Transaction.Commit();
        }

        public void Rollback()
        {
            Transaction.Rollback();
        }
    }
}
