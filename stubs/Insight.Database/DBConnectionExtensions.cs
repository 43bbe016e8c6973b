// Stand-in for Insight.Database's QuerySql/ExecuteSql extension methods on a connection, handing
// on to Dapper. Dapper opens a closed connection for the call and closes it afterwards, and leaves
// an open one open. Parameters are bound under the names as the SQL spells them, taking the
// values from the parameter object's properties matched case-insensitively, as Insight does.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Dapper;

namespace Insight.Database
{
    public static class DBConnectionExtensions
    {
        private static readonly Regex ParameterName = new Regex(@"@(\w+)");

        public static IList<T> QuerySql<T>(this IDbConnection connection, string sql, object parameters = null)
        {
            return connection.Query<T>(sql, Bind(sql, parameters)).ToList();
        }

        public static IList<dynamic> QuerySql(this IDbConnection connection, string sql, object parameters = null)
        {
            return connection.Query(sql, Bind(sql, parameters)).ToList();
        }

        public static int ExecuteSql(this IDbConnection connection, string sql, object parameters = null)
        {
            return connection.Execute(sql, Bind(sql, parameters));
        }

        private static DynamicParameters Bind(string sql, object parameters)
        {
            if (parameters == null)
            {
                return null;
            }
            var bound = new DynamicParameters();
            var names = ParameterName.Matches(sql).Cast<Match>().Select(m => m.Groups[1].Value).Distinct();
            foreach (var name in names)
            {
                var property = parameters.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    throw new ArgumentException("No value for the parameter @" + name + " on " + parameters.GetType().Name, nameof(parameters));
                }
                bound.Add(name, property.GetValue(parameters));
            }
            return bound;
        }
    }
}
