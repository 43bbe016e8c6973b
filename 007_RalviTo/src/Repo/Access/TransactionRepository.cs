/*
 * Loads UnitTransaction rows, either the whole table or one unit's rows sorted by date and time.
 * The filtered overload builds its SQL from a fixed unit filter, an optional caller-supplied where
 * clause and a fixed ORDER BY. It passes the unit key first, followed by the caller's parameter
 * names and values, to ExecuteSelectWithParmeters. It then maps each returned row with
 * UnitTransaction.Map.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class TransactionRepository : BaseRepository<UnitTransaction>
    {
        const string SELECT_TRANSACTIONS = "SELECT * FROM UnitTransaction";
        private const string SELECT_TRANSACTIONS_BY_UNIT = "SELECT * FROM UnitTransaction WHERE UNITKEY = @unitKeyVar ";
        /// <summary>
        /// Sorts on formatted text: TransDate as year/month/day, then the first eight characters of
        /// TransTime formatted as a time.
        /// </summary>
        const string ORDERBY = "ORDER BY format(TransDate,'yyyy/mm/dd'), format(left(TransTime,8), 'Hh : Nn : Ss')";

        public TransactionRepository(string connection)
            : base(connection)
        {
        }

        public ICollection<UnitTransaction> GetTransactions()
        {
            return GetCollection(SELECT_TRANSACTIONS);
        }

        public ICollection<UnitTransaction> GetTransactions(string unitKey, ParamWithWhereClause paramsWithWhereClause)
        {
            List<string> paramNames = paramsWithWhereClause.ParamWithValue.Select(t => t.ParameterName).ToList();
            List<string> paramValues= paramsWithWhereClause.ParamWithValue.Select(t => t.ParameterValue).ToList();
            // The unit key is inserted at index 0 of both lists, so names and values stay paired
            // position by position with the caller's parameters.
            paramNames.Insert(0, "@unitKeyVar");
            paramValues.Insert(0, unitKey);

            // An empty WhereClause adds only spaces, giving '...@unitKeyVar ' + ' ' + '' + ' ' +
            // ORDERBY. Otherwise the caller's clause is joined to the unit filter with AND. A null
            // WhereClause throws on Length.
            string condition = paramsWithWhereClause.WhereClause.Length > 0 ? " AND " : " ";
            string clause = SELECT_TRANSACTIONS_BY_UNIT + condition + paramsWithWhereClause.WhereClause + " " + ORDERBY;
            DataTable dt = ExecuteSelectWithParmeters(clause, paramNames.ToArray(), paramValues.ToArray());
            var list = new List<UnitTransaction>();

            // No matching rows gives an empty list, never null.
            if (dt.Rows.Count == 0)
                return list;

            foreach (DataRow row in dt.Rows)
            {
                list.Add(UnitTransaction.Map(row));
            }

            return list;
        }

        public ICollection<UnitTransaction> GetTransactions(string unitKey)
        {
            var list = new List<UnitTransaction>();
            ICollection<UnitTransaction> unitTransactions = GetTransactions();
            // The trailing space in SELECT_TRANSACTIONS_BY_UNIT is what separates the WHERE
            // condition from ORDER BY here.
            string clause = SELECT_TRANSACTIONS_BY_UNIT + ORDERBY;
            DataTable dt = ExecuteSelectWithParmeters(clause, new[] {"@unitKeyVar"}, new[] {unitKey});

            if (dt.Rows.Count == 0)
                return list;

            foreach (DataRow row in dt.Rows)
            {
                list.Add(UnitTransaction.Map(row));
            }

            return list;
        }
    }
}
