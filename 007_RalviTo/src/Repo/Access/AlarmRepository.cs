/*
 * Loads every row of the Alarm table as Alarm objects through the base GetCollection, with no
 * filtering or ordering.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class AlarmRepository : BaseRepository<Alarm>
    {
        const string SELECT_ALARMS = "SELECT * FROM Alarm";

        public AlarmRepository(string connection)
            : base(connection)
        {
        }

        public ICollection<Alarm> GetAlarms()
        {
            return GetCollection(SELECT_ALARMS);
        }
    }
}
