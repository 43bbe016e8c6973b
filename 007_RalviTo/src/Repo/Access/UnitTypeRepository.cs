/*
 * Returns all unit types ordered by RID, or the type of one unit. The single-unit lookup joins
 * UnitTypes to UnitSettings, matching the unit's UnitType text to a type's Description.
 */
using System.Collections.Generic;
using System.Linq;
using RalviTo.Model;
using RalviTo.Utilities;

namespace RalviTo.Repo.Access
{
    public class UnitTypeRepository : BaseRepository<RalviTo.Model.UnitType>
    {
        private const string SELECT_UnitType = "SELECT * FROM UnitTypes Order By RID";
        private const string SELECT_UnitType_ByUnitKey = "SELECT UnitTypes.* FROM UnitTypes, UnitSettings WHERE  UnitType = Description AND UnitKey = @unitKeyVar";

        public UnitTypeRepository(string connection) : base(connection) {}

        public ICollection<RalviTo.Model.UnitType> GetUnitTypes()
        {
            string UnitType = SELECT_UnitType;

            var items = GetCollection(UnitType);
            return items;
        }

        public RalviTo.Model.UnitType GetUnitType(string unitKey)
        {
            string UnitType = SELECT_UnitType_ByUnitKey;
            // The unit key is bound as a parameter. If no unit or no matching description exists,
            // the result is the type's default.
            return GetCollection(UnitType, new[] { "@unitKeyVar" }, new[] { unitKey }).FirstOrDefault();
        }
    }
}
