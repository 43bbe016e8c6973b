/*
 * Gives repositories a generic data-access base over an OLE DB database: it runs plain and
 * parameterized selects, scalar queries and updates, and turns result rows into T by calling a
 * public static Map method found on T by reflection. Non-transactional calls each open and close
 * their own connection, while transactional calls share one connection and transaction held in
 * fields between BeginTransaction and CommitTransaction or RollbackTransaction. Each write method
 * sends a SaveOperationPerformedMessage through the MVVM Light default messenger once its command
 * has run. Id helpers derive the next id as the column maximum plus one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Reflection;
using GalaSoft.MvvmLight.Messaging;
using RalviTo.LocalData.Messages;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class BaseRepository<T> : IDisposable
    {
        /// <summary>
        /// Passed unchanged to every OleDbConnection as its connection string.
        /// </summary>
        protected string mdbFile;
        /// <summary>
        /// Looked up once per repository; if T has no public static Map, this stays null and
        /// MapDataRows throws on the first row it tries to map.
        /// </summary>
        private MethodInfo _mapMethod;
        /// <summary>
        /// Both transaction fields are non-null only between BeginTransaction and a commit or
        /// rollback, which is what AssertActiveTransaction checks.
        /// </summary>
        private OleDbConnection _transactionConnection;
        private OleDbTransaction _transaction;

        protected BaseRepository(string fileName)
        {
            mdbFile = fileName;
            // GetMethod by name alone throws AmbiguousMatchException if T declares more than one
            // public static Map overload.
            _mapMethod = typeof (T).GetMethod("Map", BindingFlags.Static | BindingFlags.Public);
        }

        /// <summary>
        /// Columns and values are paired by index and bound as parameters in that order.
        /// </summary>
        protected ICollection<T> GetCollection(string sql, string[] columns, string[] values)
        {
            var dataResult = ExecuteSelectWithParmeters(sql, columns, values);
            return MapDataRows(dataResult.Rows);
        }

        protected ICollection<T> MapDataRows(DataRowCollection rows)
        {
            var list = new List<T>();
            // An empty result gives an empty list, never null.
            if (rows.Count <= 0) return list;
            foreach (DataRow row in rows)
            {
                // Map is invoked with no instance and the DataRow as its only argument, and its
                // result is cast to T.
                var obj = (T) _mapMethod.Invoke(null, new[] {row});
                list.Add(obj);
            }
            return list;
        }

        protected ICollection<T> GetCollection(string sql)
        {
            var dataResult = ExecuteSelect(sql);
            return MapDataRows(dataResult.Rows);
        }

        public int SelectNextMaxRecordId(string tableName, bool transactional = false)
        {
            // The table name is inserted into the SQL as text, so it must name a table that has an
            // RID column.
            var sql = $"Select Max(RID) as MaxID FROM {tableName}";
            var id = SelectNextMaxId(sql, transactional);
            return id;
        }

        public int SelectNextMaxTenantId(bool transactional = false)
        {
            const string sql = "Select Max(TenantID) as MaxID FROM Tenants";
            var id = SelectNextMaxId(sql, transactional);
            return id;
        }

        public int SelectNextMaxId(string sql, bool transactional = false)
        {
            // A transactional read goes through the open transaction, so it sees rows inserted
            // earlier in that same transaction.
            var dataResult = transactional ? ExecuteTransactionalSelect(sql) : ExecuteSelect(sql);
            if (dataResult.Rows.Count > 0)
            {
                // The lookup uses "MaxId" while the query aliases MaxID; DataRow column lookup
                // falls back to a case-insensitive match. MAX over an empty table yields NULL, so
                // the first id is 1; a maximum of 41 gives 42.
                if (dataResult.Rows[0]["MaxId"] == DBNull.Value)
                    return 1;
                return Convert.ToInt32(dataResult.Rows[0]["MaxId"]) + 1;
            }
            return 1;
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when there are no
        /// rows.
        /// </summary>
        public string SelectSingleItem(string sql, bool transaction = false)
        {
            var dataResult = transaction ? ExecuteTransactionalSelect(sql) : ExecuteSelect(sql);
            if (dataResult.Rows.Count > 0)
            {
                return dataResult.Rows[0][0].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// A bool second argument binds to the other overload, not to these params values.
        /// </summary>
        public string SelectSingleItem(string sql, params object[] values)
        {
            var scalarValue = ExecuteScalarWithParameters(sql, values);
            return scalarValue;
        }

        internal DataTable ExecuteSelect(string selectCommand)
        {
            // Both null and empty commands are rejected here.
            if (string.IsNullOrEmpty(selectCommand))
            {
                throw new NullReferenceException("Cannot create query from empty command");
            }

            var dt = new DataTable();

            using (var myConnection = new OleDbConnection(mdbFile))
            {
                using (var myDataAdapter = new OleDbDataAdapter(selectCommand, myConnection))
                {
                    // Fill opens and closes the connection itself, so no explicit Open is needed.
                    myDataAdapter.Fill(dt);
                }
            }

            return dt;
        }

        protected DataTable ExecuteSelect(OleDbCommand selectCommand)
        {
            if (selectCommand == null)
            {
                throw new NullReferenceException("selectCommand cannot be null!");
            }

            var dt = new DataTable();

            using (var myConnection = new OleDbConnection(mdbFile))
            {
                // The caller's command is given a fresh connection that is disposed on return; the
                // command itself is left for the caller to dispose.
                selectCommand.Connection = myConnection;
                using (var myDataAdapter = new OleDbDataAdapter(selectCommand))
                {
                    myDataAdapter.Fill(dt);
                }
            }

            return dt;
        }

        protected DataTable ExecuteSelectWithParmeters(string selectCommand, string[] columns, string[] values)
        {
            try
            {
                if (selectCommand == null)
                {
                    throw new NullReferenceException("selectCommand cannot be null!");
                }

                var dt = new DataTable();

                using (var myConnection = new OleDbConnection(mdbFile))
                {
                    using (var myDataAdapter = new OleDbDataAdapter(selectCommand, myConnection))
                    {
                        // OLE DB binds parameters by position, not by name, so the order of
                        // columns must match the order of placeholders in the SQL; values needs at
                        // least as many entries as columns.
                        for (var i = 0; i < columns.Length; i++)
                        {
                            var column = columns[i];
                            object value = values[i];
                            // Null values are sent as DBNull so the provider receives a database
                            // null.
                            if (value == null)
                            {
                                value = DBNull.Value;
                            }
                            myDataAdapter.SelectCommand.Parameters.Add(new OleDbParameter(column, value));
                        }

                        myDataAdapter.Fill(dt);
                    }
                }

                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Appends a report's where clause, if it has one, to SQL that ends in a WHERE on the unit
        /// key; the key is bound first, then the clause's parameters in order.
        /// </summary>
        protected DataTable ExecuteSelectWithWhereClause(string sql, string unitKey, ParamWithWhereClause where)
        {
            // The unit key comes first because its placeholder sits in the SQL before any appended
            // clause, and binding is positional.
            var names = new List<string> { "@unitKeyVar" };
            var values = new List<string> { unitKey };
            if (where != null && !string.IsNullOrEmpty(where.WhereClause))
            {
                // The parentheses keep OR terms inside the clause under the AND; "A = ? OR B = ?"
                // becomes "... AND (A = ? OR B = ?)".
                sql += " AND (" + where.WhereClause + ")";
                names.AddRange(where.ParamWithValue.Select(p => p.ParameterName));
                values.AddRange(where.ParamWithValue.Select(p => p.ParameterValue));
            }
            return ExecuteSelectWithParmeters(sql, names.ToArray(), values.ToArray());
        }

        protected int ExecuteNonQueryWithParameters(string sql, params object[] values)
        {
            int rows;
            using (var myConnection = new OleDbConnection(mdbFile))
            {
                using (var command = new OleDbCommand(sql, myConnection))
                {
                    // Parameters are unnamed, so they are bound purely in the order of values,
                    // with null sent as DBNull.
                    foreach (var value in values)
                    {
                        command.Parameters.Add(new OleDbParameter("", value ?? DBNull.Value));
                    }
                    myConnection.Open();
                    rows = command.ExecuteNonQuery();
                }
            }
            // Sent only after the command succeeded and the connection was closed; an exception
            // skips it.
            Messenger.Default.Send(new SaveOperationPerformedMessage());
            return rows;
        }

        protected string ExecuteScalarWithParameters(string sql, params object[] values)
        {
            string returnValue;
            using (var myConnection = new OleDbConnection(mdbFile))
            {
                using (var command = new OleDbCommand(sql, myConnection))
                {
                    foreach (var value in values)
                    {
                        command.Parameters.Add(new OleDbParameter("", value ?? DBNull.Value));
                    }
                    myConnection.Open();
                    // Returns the first column of the first row converted to text.
                    returnValue = command.ExecuteScalar().ToString();
                }
            }
            return returnValue;
        }

        protected int ExecuteUpdate(string sql, bool insertNulls = true)
        {
            // Rewrites empty slots in hand-built SQL as Null before it runs; pass false when the
            // text must stay as given.
            if (insertNulls)
            {
                sql = InsertNull(sql);
            }
            int rows;
            using (var myConnection = new OleDbConnection(mdbFile))
            {
                using (var command = new OleDbCommand(sql, myConnection))
                {
                    myConnection.Open();
                    rows = command.ExecuteNonQuery();
                }
            }
            Messenger.Default.Send(new SaveOperationPerformedMessage());
            return rows;
        }

        protected void BeginTransaction()
        {
            // This connection stays open until CommitTransaction or RollbackTransaction closes it.
            _transactionConnection = new OleDbConnection(mdbFile);
            _transactionConnection.Open();
            _transaction = _transactionConnection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        protected void CommitTransaction()
        {
            _transaction.Commit();
            _transactionConnection.Close();
            // Clearing the fields makes later transactional calls fail the assertion until
            // BeginTransaction is called again.
            _transaction = null;
            _transactionConnection = null;
        }

        protected void RollbackTransaction()
        {
            // With no active transaction this does nothing, so it can be called from a catch block
            // that may run before BeginTransaction succeeded.
            if (_transaction == null || _transactionConnection == null)
            {
                return;
            }

            _transaction.Rollback();
            _transactionConnection.Close();
            _transaction = null;
            _transactionConnection = null;
        }

        protected int ExecuteTransactionalUpdate(string sql)
        {
            AssertActiveTransaction();

            int rows;
            using (var command = new OleDbCommand(sql, _transactionConnection, _transaction))
            {
                rows = command.ExecuteNonQuery();
            }
            // Sent right after the command runs, before the transaction is committed or rolled
            // back.
            Messenger.Default.Send(new SaveOperationPerformedMessage());
            return rows;
        }

        protected DataTable ExecuteTransactionalSelect(string selectCommand)
        {
            // The transaction check runs before the empty-command check, so a call without a
            // transaction reports that first.
            AssertActiveTransaction();

            if (string.IsNullOrEmpty(selectCommand))
            {
                throw new NullReferenceException("Cannot create query from empty command");
            }

            var dt = new DataTable();

            using (var command = new OleDbCommand(selectCommand, _transactionConnection, _transaction))
            {
                using (var myDataAdapter = new OleDbDataAdapter(command))
                {
                    myDataAdapter.Fill(dt);
                }
            }

            return dt;
        }

        private void AssertActiveTransaction()
        {
            if (_transactionConnection == null || _transaction == null)
            {
                throw new ApplicationException(
                    "Cannot execute transactional command without active transaction. Try calling BeginTransaction() first.");
            }
        }

        protected string InsertNull(string strSQL)
        {
            // String.Replace does not rescan overlapping matches: ", , ," becomes ", Null, ," on
            // one pass, so the loop repeats until nothing changes, giving ", Null, Null,".
            while (strSQL != strSQL.Replace(", ,", ", Null,"))
            {
                strSQL = strSQL.Replace(", ,", ", Null,");
            }
            // Two adjacent quotes, as an empty string literal, become Null.
            strSQL = strSQL.Replace("''", "Null");
            // Catches an empty value after = in a SET list, such as "Name = ," becoming "Name =
            // Null,".
            strSQL = strSQL.Replace("= ,", "= Null,");
            // Catches an empty last item before a closing parenthesis, such as "(1, )" becoming
            // "(1, Null)".
            strSQL = strSQL.Replace(", )", ", Null)");
            return strSQL;
        }

        #region IDisposable Members

        /// <summary>
        /// Set on the first Dispose call so later calls return early.
        /// </summary>
        private bool disposed = false; // to detect redundant calls

        /// <summary>
        /// Public implementation of Dispose pattern callable by consumers. 
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected implementation of Dispose pattern. 
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            // No managed resources are released here; the flag is the only state this method
            // changes.
            if (disposing)
            {
            }

            disposed = true;
        }

        #endregion

    }
}
