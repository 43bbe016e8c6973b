// Stand-in for the Jet OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0): the Jet
// SQL the program sends, rewritten for SQLite, and the Jet functions it calls (Now, format, left,
// DateValue) as SQLite functions.
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const string SortableDate = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Rewrites, outside string literals: parameters (? or @name) to positional ?, #date#
        /// literals to sortable text, True/Yes/False/No to -1/0, &amp; and + concatenation to ||
        /// (&amp; treats Null as an empty string), and left( to jet_left(, since LEFT is a keyword in
        /// SQLite.
        /// </summary>
        public static string Translate(string sql)
        {
            var literals = new List<string>();
            sql = Regex.Replace(sql, "'(?:[^']|'')*'", m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });

            sql = Regex.Replace(sql, @"#([^#]+)#", m => m.Groups[1].Value.StartsWith("@") || m.Groups[1].Value == "?"
                ? m.Groups[1].Value
                : "'" + ParseDate(m.Groups[1].Value).ToString(SortableDate, CultureInfo.InvariantCulture) + "'");
            sql = Regex.Replace(sql, @"@\w+(?:\.\w+)*", "?");
            sql = Regex.Replace(sql, @"\b(True|Yes)\b", "-1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(False|No)\b", "0", RegexOptions.IgnoreCase);
            const string operand = @"(?:[\w.]+|\u0001\d+\u0002)";
            sql = Regex.Replace(sql, operand + @"(?:\s*&\s*" + operand + ")+", m =>
                string.Join(" || ", Array.ConvertAll(m.Value.Split('&'), o => "ifnull(" + o.Trim() + ", '')")));
            sql = Regex.Replace(sql, @"\u0002\s*\+", "\u0002 ||");
            sql = Regex.Replace(sql, @"\+\s*\u0001", "|| \u0001");
            sql = Regex.Replace(sql, @"\bleft\s*\(", "jet_left(", RegexOptions.IgnoreCase);

            return Regex.Replace(sql, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        public static void BindFunctions(SQLiteConnection connection)
        {
            Bind(connection, "Now", 0, args => DateTime.Now.ToString(SortableDate, CultureInfo.InvariantCulture));
            Bind(connection, "jet_left", 2, args => args[0] is DBNull ? args[0] : Left(Convert.ToString(args[0]), Convert.ToInt32(args[1])));
            Bind(connection, "DateValue", 1, args => args[0] is DBNull ? args[0] : ParseDate(Convert.ToString(args[0])).ToString("yyyy-MM-dd"));
            Bind(connection, "format", 2, args => Format(args[0], Convert.ToString(args[1])));
        }

        private static string Left(string text, int length)
        {
            return text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>
        /// Jet's date and time formats: yyyy, mm (month), dd, hh, nn (minutes) and ss, in any
        /// case. A value that is not a date is returned as it is.
        /// </summary>
        private static object Format(object value, string format)
        {
            DateTime date;
            if (value is DBNull || !DateTime.TryParse(Convert.ToString(value), out date)) return value;
            var netFormat = format.ToLowerInvariant().Replace("mm", "MM").Replace("hh", "HH").Replace("nn", "mm");
            return date.ToString(netFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Jet date literals are US style (#3/5/2024#); the program's own text dates are in the
        /// user's format.
        /// </summary>
        private static DateTime ParseDate(string text)
        {
            DateTime date;
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
            return DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        private static void Bind(SQLiteConnection connection, string name, int argumentCount, Func<object[], object> body)
        {
            connection.BindFunction(new SQLiteFunctionAttribute(name, argumentCount, FunctionType.Scalar), new JetFunction(body));
        }

        private sealed class JetFunction : SQLiteFunction
        {
            private readonly Func<object[], object> _body;

            public JetFunction(Func<object[], object> body)
            {
                _body = body;
            }

            public override object Invoke(object[] args)
            {
                return _body(args);
            }
        }
    }
}
