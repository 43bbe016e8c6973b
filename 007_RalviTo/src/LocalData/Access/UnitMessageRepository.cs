/*
 * Reads and writes per-unit message rows keyed by unit and message type, using SQL text formatted
 * from templates and run by inherited repository helpers. SaveUnitMessage calls GetUnitMessages
 * with both filters to choose between the INSERT and the UPDATE template, so a repeat save for the
 * same pair updates the existing row instead of adding another. GetDefaultMessage reads a per-type
 * default from MessageTypes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalviTo.Enums;
using RalviTo.Model;
using RalviTo.Repo.Access;

namespace RalviTo.LocalData.Access
{
    public class UnitMessageRepository : BaseRepository<RalviTo.Model.UnitMessage>
    {
        /// <summary>
        /// Written to DisplayOpt on every save, replacing whatever value the row held.
        /// </summary>
        private const int DefaultDisplayOptValue = -1;

        private const string SelectStepSqlFormat = "SELECT * FROM UnitMessages {0}";

        private const string SelectDefaultMessageSqlFormat = "SELECT DefaultMessage FROM MessageTypes WHERE RID = {0}";

        private const string InsertUnitMessageSqlFormat = "INSERT INTO UnitMessages (UnitKey, MessageTypeKey, Message, DisplayOpt, UseDefaults) VALUES ({0}, {1}, '{2}', {3}, {4})";

        private const string UpdateUnitMessageSqlFormat = "UPDATE UnitMessages SET Message = '{0}', DisplayOpt = {1}, UseDefaults = {2} WHERE UnitKey = {3} AND MessageTypeKey = {4}";

        public UnitMessageRepository(string connection) : base(connection)
        {
        }

        /// <summary>
        /// Each non-null filter adds one clause, joined with AND. For example, unitKey 5 alone
        /// gives "SELECT * FROM UnitMessages WHERE UnitKey = 5", and with both filters null the
        /// WHERE is left out, so every row is returned.
        /// </summary>
        public ICollection<UnitMessage> GetUnitMessages(int? unitKey = null, MessageTypes? messageType = null)
        {
            var whereClauses = new List<string>();
            if (unitKey != null)
            {
                whereClauses.Add($"UnitKey = {unitKey.Value}");
            }

            if (messageType != null)
            {
                whereClauses.Add($"MessageTypeKey = {(int)messageType.Value}");
            }

            var whereStatement = whereClauses.Any() ? $"WHERE {string.Join(" AND ", whereClauses.ToArray())}" : string.Empty;

            var selectSql = string.Format(SelectStepSqlFormat, whereStatement);

            var results = GetCollection(selectSql);
            return results;
        }

        public string GetDefaultMessage(MessageTypes messageType)
        {
            var defaultMessage = SelectSingleItem(string.Format(SelectDefaultMessageSqlFormat, (int) messageType), false);
            return defaultMessage;
        }

        public void SaveUnitMessage(int unitKey, MessageTypes messageType, string message, bool useDefault)
        {
            var unitMessage = GetUnitMessages(unitKey, messageType).FirstOrDefault();
            // Doubling single quotes keeps an apostrophe inside the SQL literal, so it's becomes
            // it''s; a null message is formatted as an empty literal.
            var escapedMessage = message?.Replace("'", "''");
            string sqlStatement;
            if (unitMessage == null)
            {
                sqlStatement = string.Format(InsertUnitMessageSqlFormat, unitKey, (int) messageType, escapedMessage,
                                             DefaultDisplayOptValue, ConvertBoolToInt(useDefault));
            }
            else
            {
                sqlStatement = string.Format(UpdateUnitMessageSqlFormat, escapedMessage, DefaultDisplayOptValue, ConvertBoolToInt(useDefault), unitKey, (int) messageType);
            }

            ExecuteNonQueryWithParameters(sqlStatement);
        }

        private static int ConvertBoolToInt(bool value)
        {
            // UseDefaults stores true as -1 and false as 0.
            return value ? -1 : 0;
        }

    }
}
