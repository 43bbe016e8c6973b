// Stand-in for the Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0): command,
// parameter and data adapter. The Jet SQL is translated for SQLite by JetSql; parameters are bound
// by position, as OLE DB does, whatever their names.
using System.Collections.Generic;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Public only because BaseRepository takes it in a protected method; its members stay inside
    /// RalviTo.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        private readonly string _commandText;
        private readonly OleDbTransaction _transaction;

        internal OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction = null)
        {
            _commandText = commandText;
            Connection = connection;
            _transaction = transaction;
        }

        internal OleDbConnection Connection { get; set; }

        internal List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        internal int ExecuteNonQuery()
        {
            using (var command = ToSQLite())
            {
                return command.ExecuteNonQuery();
            }
        }

        internal object ExecuteScalar()
        {
            using (var command = ToSQLite())
            {
                return command.ExecuteScalar();
            }
        }

        internal SQLiteCommand ToSQLite()
        {
            var command = new SQLiteCommand(JetSql.Translate(_commandText), Connection.Connection, _transaction?.Transaction);
            foreach (var parameter in Parameters)
            {
                command.Parameters.Add(new SQLiteParameter { Value = parameter.Value });
            }
            return command;
        }

        public void Dispose()
        {
        }
    }

    internal sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    internal sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
            : this(new OleDbCommand(selectCommandText, connection))
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; }

        /// <summary>
        /// Opens a closed connection for the read and closes it again. As with Jet, a column name
        /// that occurs more than once in a join is qualified with its table ("Tenants.UnitKey").
        /// </summary>
        public int Fill(DataTable table)
        {
            var connection = SelectCommand.Connection;
            var opened = connection.Connection.State != ConnectionState.Open;
            if (opened) connection.Open();
            try
            {
                using (var command = SelectCommand.ToSQLite())
                using (var reader = command.ExecuteReader())
                {
                    var names = new string[reader.FieldCount];
                    for (var i = 0; i < names.Length; i++) names[i] = reader.GetName(i);
                    for (var i = 0; i < names.Length; i++)
                    {
                        var name = names[i];
                        var shared = Array.FindAll(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)).Length > 1;
                        table.Columns.Add(shared ? reader.GetTableName(i) + "." + name : name, typeof(object));
                    }
                    var rows = 0;
                    while (reader.Read())
                    {
                        var values = new object[names.Length];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                        rows++;
                    }
                    return rows;
                }
            }
            finally
            {
                if (opened) connection.Close();
            }
        }

        public void Dispose()
        {
        }
    }
}
