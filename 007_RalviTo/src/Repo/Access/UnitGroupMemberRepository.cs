/*
 * Returns, for a unit, one row per membership in every group that unit belongs to, each joined
 * with the member unit's number and name from Units.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class UnitGroupMemberRepository : BaseRepository<UnitGroupMember>
    {
        /// <summary>
        /// Every member of the unit's group, the unit itself included, with its number and name.
        /// </summary>
        private const string SELECT_GROUP_MEMBERS =
            @"SELECT UnitGroupMember.UnitGroupKey, UnitGroupMember.UnitKey, UnitGroupMember.RID, Units.UnitNumber, Units.UnitName
              FROM UnitGroupMember, Units
              WHERE UnitGroupMember.UnitKey = Units.UnitKey
                AND UnitGroupMember.UnitGroupKey IN (SELECT UnitGroupKey FROM UnitGroupMember WHERE UnitKey = @unitKeyVar)";

        public UnitGroupMemberRepository(string connection) : base(connection)
        {
        }

        public ICollection<UnitGroupMember> GetUnitGroupMembersByUnitId(string unitKey)
        {
            // A unit in two groups gets the members of both, so a unit belonging to both groups
            // appears twice. A unit in no group gets an empty collection.
            return GetCollection(SELECT_GROUP_MEMBERS, new[] { "@unitKeyVar" }, new[] { unitKey });
        }
    }
}
