/*
 * Loads every row of the Holidays table as UnitHoliday objects through the base GetCollection,
 * unfiltered.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class HolidayRepository: BaseRepository<UnitHoliday>
    {
        const string SELECT_HOLIDAYS = "SELECT * FROM Holidays";

        public HolidayRepository(string connection): base(connection)
        {
        }

        public ICollection<UnitHoliday> GetHolidays()
        {
            return GetCollection(SELECT_HOLIDAYS);
        }
    }
}
