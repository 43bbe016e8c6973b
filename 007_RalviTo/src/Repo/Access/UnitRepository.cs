/*
 * Reads and updates rows of the Units table through the BaseRepository helpers. The key lookup
 * uses a named parameter, and the other statements use positional @0 to @3 parameters. UpdateUnit
 * chooses between two UPDATE statements, which decides whether the stored password is shifted into
 * UnitOldPassword.
 */
using System.Collections.Generic;
using System.Linq;
using RalviTo.Repo.Interfaces;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class UnitRepository : BaseRepository<Unit>
    {
        private const string SELECT_UNITS = @"SELECT * FROM Units";
        private const string SELECT_UNITS_WHERE_UNIT_ID = @"SELECT * FROM Units WHERE UnitKey = @unitKeyVal";
        private const string UPDATE_UNIT_SET_OLD_PASSWORD = @"UPDATE Units set UnitName = @0, UnitOldPassword = UnitPassword, UnitPassword = @1, PhoneNumber = @2 where UnitKey = @3";
        private const string UPDATE_UNIT_LEAVE_OLD_PASSWORD = @"UPDATE Units set UnitName = @0, UnitPassword = @1, PhoneNumber = @2 where UnitKey = @3";
        private const string UNIT_NAME_CHECK = @"SELECT count('X') FROM Units WHERE UnitName = @0 AND UnitKey <> @1";

        public UnitRepository(string connection) : base(connection)
        {
        }

        public Unit GetUnit(string unitKey)
        {
            var sql = SELECT_UNITS_WHERE_UNIT_ID;
            var parameterNames = new[] { "@unitKeyVal" };
            var parameterValues = new[] { unitKey };
            
            return GetCollection(sql, parameterNames, parameterValues).FirstOrDefault();
            
        }

        /// <summary>
        /// Counts other units with this name, excluding the unit's own key, so keeping a unit's
        /// current name is not a clash. Any count above zero means the name is taken.
        /// </summary>
        public bool UnitNameExists(string unitName, string unitKey)
        {
            string result = ExecuteScalarWithParameters(UNIT_NAME_CHECK, new object[] {unitName, unitKey});
            return System.Convert.ToInt16(result) > 0;
        }

        public ICollection<Unit> GetUnits()
        {
            return GetCollection(SELECT_UNITS);
        }

        /// <summary>
        /// When old and new passwords are equal, or no old one is set, the first statement copies
        /// the current stored UnitPassword into UnitOldPassword before overwriting it. For example,
        /// old '1234' and new '1234' keep the previous stored password as the old one. Otherwise
        /// UnitOldPassword is left as is. UnitKey must parse as Int32, or Convert throws.
        /// </summary>
        public void UpdateUnit(Unit unit)
        {
            if (unit.UnitOldPassword == unit.UnitPassword || string.IsNullOrEmpty(unit.UnitOldPassword))
            {
                ExecuteNonQueryWithParameters(UPDATE_UNIT_SET_OLD_PASSWORD, unit.UnitName, unit.UnitPassword, unit.PhoneNumber, System.Convert.ToInt32(unit.UnitKey));
            }
            else
            {
                ExecuteNonQueryWithParameters(UPDATE_UNIT_LEAVE_OLD_PASSWORD, unit.UnitName, unit.UnitPassword, unit.PhoneNumber, System.Convert.ToInt32(unit.UnitKey));
            }
        }
    }
}
