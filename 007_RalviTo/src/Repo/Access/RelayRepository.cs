/*
 * Reads Relays rows ordered by RelayId and updates one relay's name, activation time, type and
 * Modified value. The relay is matched on RelayID and UnitKey, and the database sets
 * LastModifiedDate to Now().
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class RelayRepository : BaseRepository<UnitRelay>
    {
        const string SELECT_RELAYS = "SELECT * FROM Relays Order By RelayId";
        private const string UPDATE_RELAY = @"UPDATE Relays set
                        RelayName = @0,
                        ActivationTime = @1,
                        Type = @2,
                        Modified = @3,
                        LastModifiedDate = Now()
                        WHERE RelayID = @4
                        AND UnitKey = @5";

        public RelayRepository(string connection)
            : base(connection)
        {
        }

        public ICollection<UnitRelay> GetRelays()
        {
            return GetCollection(SELECT_RELAYS);
        }

        public void UpdateRelay(UnitRelay relay)
        {
            // The values follow the @0..@5 order: the four set columns first, then RelayId and
            // UnitKey. A null RelayId still goes in the array at position @4.
            ExecuteNonQueryWithParameters(UPDATE_RELAY,
                new object[] { relay.RelayName, relay.ActivationTime, relay.Type, relay.Modified, relay.RelayId, relay.UnitKey });
        }
    }
}
