/*
 * Contract for reading, adding and updating facilities, with the same three signatures as in
 * ILocalData.
 */
using System.Collections.Generic;
using RalviTo.Model;

namespace RalviTo.Repo.Interfaces
{
    public interface IFacilityRepository
    {
        IEnumerable<Facility> GetFacilities();
        void AddFacility(Facility facility);
        void UpdateFacility(Facility facility);
    }
}
