/*
 * Lists connection sets and adds new ones. InsertNew reads every set to reject a duplicate name,
 * takes a new RID from the maximum-RID query, and writes one row with a formatted INSERT. It then
 * copies that RID onto the object it returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class ConnectSetRepository : BaseRepository<RalviTo.Model.UnitConnectSet>
    {
        private const string TABLE_NAME = "ConnectSet";
        private const string SELECT_ConnectSet = "SELECT * FROM ConnectSet Order By RID";
        /// <summary>
        /// The date goes inside #...# delimiters as a date literal, text values sit in single
        /// quotes, and numbers are written bare.
        /// </summary>
        private const string INSERT_SQL = "INSERT INTO ConnectSet (ConnectSet,ConnectType,PortNumber,ModemModelName,ModemSpeed,ModemInit,ModemPostInit,ModemSpeakerVolume,RID,LastModifiedDate, ConnectSetType)VALUES('{0}', {1}, {2}, '{3}', {4}, '{5}', '{6}', {7}, {8}, #{9}#, '{10}')";

        public ConnectSetRepository(string connection) : base(connection)
        {

        }

        public ICollection<RalviTo.Model.UnitConnectSet> GetConnectSets()
        {
            string connectSet = SELECT_ConnectSet;

            var items = GetCollection(connectSet);
            return items;
        }

        public RalviTo.Model.UnitConnectSet InsertNew(UnitConnectSet connectSet)
        {
            // Names are compared exactly, so names that differ only in case or spacing do not
            // count as duplicates.
            var duplicate = GetConnectSets().Any(c => c.ConnectSet == connectSet.ConnectSet);

            if (duplicate)
            {
                throw new Exception("A Connection Set of type '" + connectSet.ConnectSet + "' is already present in the database.");
            }
            else
            {
                string selectSql = string.Format("Select Max(RID) as MaxID FROM {0}", TABLE_NAME);
                int RID = SelectNextMaxId(selectSql, false);
                // Invariant culture keeps a value such as 1.5 from being written as 1,5 under a
                // comma-decimal locale, which would break the column list.
                string sql = string.Format(CultureInfo.InvariantCulture, INSERT_SQL, EscapeLiteral(connectSet.ConnectSet), connectSet.ConnectType, connectSet.PortNumber, EscapeLiteral(connectSet.ModemModelName), connectSet.ModemSpeed, EscapeLiteral(connectSet.ModemInit), EscapeLiteral(connectSet.ModemPostInit), connectSet.ModemSpeakerVolume, RID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), EscapeLiteral(connectSet.ConnectSetType));
                ExecuteUpdate(sql, false);
                connectSet.RID = RID;
            }

            return connectSet;
        }

        private static string EscapeLiteral(object value)
        {
            // Convert.ToString turns null into an empty string, and doubling quotes turns it's
            // into it''s.
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
