/*
 * Reads and updates per-unit settings rows and reads and increments the MaxGroupID and MaxLinkID
 * counters. After each settings update it ensures that a unit whose type has LCD enabled has
 * message rows. Keyed reads bind the unit key as a parameter. The increment methods and
 * EnsureLCDMessages's unit queries instead splice the key into the SQL text, and each of those
 * first checks that the key parses as a long, doing nothing otherwise.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class UnitSettingsRepository : BaseRepository<UnitSetting>
    {
        const string SELECT_UNIT_SETTINGS = "SELECT * FROM UnitSettings";
        const string SELECT_UNIT_SETTINGS_BY_UNIT = "SELECT * FROM UnitSettings WHERE UnitKey = @unitKeyVar";
        private const string UPDATE_UNIT_SETTINGS_BY_UNIT =
                @"UPDATE UnitSettings 
                    set AntiPassback = @0, AntiPassbackInterval = @1, ConnectSet = @2, UnitType = @3
                    WHERE UnitKey= @4";
        private const string SELECT_MAX_GROUPID = "Select MaxGroupID from UnitSettings where UnitKey=@unitKeyVar";
        private const string SELECT_MAX_LINKID = "Select MaxLinkID from UnitSettings where UnitKey=@unitKeyVar";
        /// <summary>
        /// string.Format puts the key in unquoted, so unit key "12" yields "... where UnitKey=12".
        /// </summary>
        private const string UPDATE_MAX_GROUPID_INCREMENT = "Update UnitSettings Set MaxGroupID=MaxGroupID + 1 where UnitKey={0}";
        private const string UPDATE_MAX_LINKID_INCREMENT= "Update UnitSettings Set MaxLinkID=MaxLinkID + 1 where UnitKey={0}";

        public UnitSettingsRepository(string connection) : base(connection)
        {
        }

        /// <summary>
        /// Silently returns for a non-numeric key, so callers get no signal that nothing was
        /// incremented.
        /// </summary>
        public void IncrementMaxGroupId(string unitKey)
        {
            if (!IsNumericKey(unitKey))
                return;

            ExecuteUpdate(string.Format(UPDATE_MAX_GROUPID_INCREMENT, unitKey),true);
        }

        public void IncrementMaxLinkId(string unitKey)
        {
            if (!IsNumericKey(unitKey))
                return;

            ExecuteUpdate(string.Format(UPDATE_MAX_LINKID_INCREMENT, unitKey),true);
        }

        /// <summary>
        /// Reads the current counter only; increments are a separate statement, so getting a new ID
        /// means pairing this with IncrementMaxGroupId in the caller.
        /// </summary>
        public int MaxGroupId(string unitKey)
        {
            return SelectSingleItem(SELECT_MAX_GROUPID, new object[] {unitKey}).ToValueOrDefault<int>();
        }

        public int MaxLinkId(string unitKey)
        {
            return SelectSingleItem(SELECT_MAX_LINKID, new object[] { unitKey }).ToValueOrDefault<int>();
        }
        public ICollection<UnitSetting> GetUnitSettings()
        {
            return GetCollection(SELECT_UNIT_SETTINGS);
        }

        /// <summary>
        /// Returns the first row matching the key, or the type's default when the unit has no
        /// settings row.
        /// </summary>
        public UnitSetting GetUnitSettings(string unitKey)
        {
            return
                GetCollection(SELECT_UNIT_SETTINGS_BY_UNIT, new[] { "@unitKeyVar" }, new[] { unitKey }).FirstOrDefault();
        }

        public void UpdateUnitSettings(UnitSetting settings)
        {
            ExecuteNonQueryWithParameters(UPDATE_UNIT_SETTINGS_BY_UNIT,
                new object[] { settings.AntiPassback, settings.AntiPassbackInterval, settings.ConnectSet, settings.UnitType,
                    settings.UnitKey});
            // Runs after the update, so the LCD lookup sees the UnitType just written.
            EnsureLCDMessages(settings.UnitKey);
        }

        /// <summary>
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign, so " 42" and "-7"
        /// pass, while "4a", an empty string and null fail.
        /// </summary>
        private static bool IsNumericKey(string unitKey)
        {
            long key;
            return long.TryParse(unitKey, NumberStyles.Integer, CultureInfo.InvariantCulture, out key);
        }

        /// <summary>
        /// The UnitTypes update runs on every call, before the key check. For a numeric key, the
        /// method joins UnitSettings.UnitType to UnitTypes.Description to read the unit's LCD flag.
        /// It creates message rows only when that flag is true and the unit has none yet.
        /// </summary>
        private void EnsureLCDMessages(string unitKey)
        {
            ExecuteUpdate("UPDATE UnitTypes SET LCD = True WHERE Description = 'RUwyMDAw'",true);

            if (!IsNumericKey(unitKey))
                return;

            var query = "SELECT LCD FROM UnitSettings, UnitTypes WHERE UnitType = Description AND UnitKey=" + unitKey;
            string lcd = SelectSingleItem(query, false);

            // The flag is compared as lowercase text, so "True" and "true" both enable message
            // creation.
            if (lcd.ToLowerInvariant() == "true")
            {
                string sql = "Select MessageTypeKey from UNITMESSAGES WHERE UNITKEY = " + unitKey;
                DataTable dt = ExecuteSelect(sql);
                // A unit that already has any message row is left alone, so repeated settings
                // updates add no duplicate rows.
                if (dt.Rows.Count < 1)
                {
                    DataTable messageTypes = ExecuteSelect("Select RID from MESSAGETYPES");
                    if (messageTypes.Rows.Count > 0)
                    {
                        foreach (DataRow row in messageTypes.Rows)
                        {
                            var type = row[0].ToValueOrDefault<int>();
                            // A C# bool concatenates as "True", so unit 12 and RID 3 give "Values
                            // (12, 3, '', True, True)". One row is inserted per MESSAGETYPES row,
                            // each with an empty message.
                            string updateMessages = "Insert into UnitMessages (UnitKey, MessageTypeKey, Message, DisplayOpt, UseDefaults) Values (" 
                                + unitKey + ", " + type + ", '', " + true + ", " + true + ")";

                            ExecuteUpdate(updateMessages, false);
                        }
                    }
                }
            }
        }
    }
}
