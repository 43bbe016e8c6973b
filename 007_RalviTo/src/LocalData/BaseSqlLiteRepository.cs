using System.Data.SQLite;

namespace RalviTo.LocalData
{
    /// <summary>
    /// Base of the repositories over the local SQLite file. The connection stays closed between
    /// calls; each query opens and closes it, and reuses it while it is held open for a
    /// transaction.
    /// </summary>
    public abstract class BaseSqlLiteRepository
    {
        protected BaseSqlLiteRepository(string dbPath)
        {
            Database = new SQLiteConnection("Data Source=" + dbPath);
        }

        protected SQLiteConnection Database { get; private set; }

        protected SQLiteTransaction Transaction { get; set; }
    }
}
