/*
 * Reads and updates Doors rows. Reads return doors sorted by DoorId, and the unit overload filters
 * the full sorted list in memory. UpdateDoor rewrites the editable door columns for the row
 * matching both DoorId and UnitKey.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class DoorRepository : BaseRepository<UnitDoor>
    {
        /// <summary>
        /// Sorting happens in SQL, and the in-memory Where filter keeps that order, so both
        /// GetDoors overloads return doors ascending by DoorId.
        /// </summary>
        const string SELECT_DOORS = "SELECT * FROM Doors Order By DoorId";
        private const string UPDATE_DOOR = @"UPDATE Doors 
                                                set DoorName = @0,
                                                    RelayGroupId = @1,
                                                    ScheduleId = @2,
                                                    UnlockScheduleId = @3,
                                                    AccModuleNames = @4,
                                                    Modified = @5
                                               WHERE DoorId = @6
                                                and UnitKey = @7";

        public DoorRepository(string connection): base(connection)
        {
        }

        public ICollection<UnitDoor> GetDoors()
        {
            return GetCollection(SELECT_DOORS);
        }

        public ICollection<UnitDoor> GetDoors(string unitKey)
        {
            return GetDoors().Where(d => d.UnitKey == unitKey).ToList();
        }

        public void UpdateDoor(UnitDoor door)
        {
            // The array order must match @0..@7: the six set values come first, then DoorId and
            // UnitKey for the WHERE clause. This statement does not touch LastModifiedDate.
            ExecuteNonQueryWithParameters(UPDATE_DOOR,
                new object [] { door.DoorName, door.RelayGroupId, door.ScheduleId, door.UnlockScheduleId,
                door.AccModuleNames, door.Modified, door.DoorId, door.UnitKey });
        }
    }
}
