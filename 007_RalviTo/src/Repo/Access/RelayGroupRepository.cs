/*
 * Reads all RelayGroups rows and updates the relay selection of one group, identified by
 * RelayGroupId and UnitKey.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class RelayGroupRepository : BaseRepository<UnitRelayGroup>
    {
        const string SELECT_RELAYGROUPS = "SELECT * FROM RelayGroups";
        /// <summary>
        /// Only RelaysSelected and the timestamp change; the name, AutoSensor and other fields in
        /// the passed object are ignored by this statement.
        /// </summary>
        private const string UPDATE_RELAYGROUP =
            @"UPDATE RelayGroups 
                set RelaysSelected = @0 , LastModifiedDate = Now()
               where RelayGroupId = @1 and UnitKey = @2";

        public RelayGroupRepository(string connection)
            : base(connection)
        {
        }

        public ICollection<UnitRelayGroup> GetRelayGroups()
        {
            return GetCollection(SELECT_RELAYGROUPS);
        }

        public void UpdateRelayGroup(UnitRelayGroup relayGroup)
        {
            ExecuteNonQueryWithParameters(UPDATE_RELAYGROUP,
                new object [] { relayGroup.RelaysSelected, relayGroup.RelayGroupId, relayGroup.UnitKey });
        }
    }
}
