/*
 * Reads and updates AccessoryModules rows through the BaseRepository helpers. Every read loads the
 * whole table, and the unit-key overload filters that full list in memory, so each call costs one
 * full-table query. Updates change only type, anti-passback type and Modified, matched on ModuleId
 * plus UnitKey.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class AccessoryModuleRepository : BaseRepository<AccessoryModule>
    {
        const string SELECT_ACCESSORY_MODULES = "SELECT * FROM AccessoryModules";
        private const string UPDATE_MODULE =
            @"UPDATE AccessoryModules 
                set ModuleType = @0 , AntiPassBackType = @1 , Modified = @2 , LastModifiedDate = Now()
                Where ModuleId = @3 and UnitKey = @4";

        public AccessoryModuleRepository(string connection): base(connection)
        {
        }

        public ICollection<AccessoryModule> GetAccessoryModules()
        {
            return GetCollection(SELECT_ACCESSORY_MODULES);
        }

        public ICollection<AccessoryModule> GetAccessoryModules(string unitKey)
        {
            // The comparison is an ordinal string match, so a key differing only in case or
            // spacing returns an empty list.
            return GetAccessoryModules().Where(d => d.UnitKey == unitKey).ToList();
        }

        public void UpdateAccessoryModule(AccessoryModule module)
        {
            ExecuteNonQueryWithParameters(UPDATE_MODULE,
                new object[] { module.ModuleType, module.AntiPassBackType, module.Modified, module.ModuleId, module.UnitKey });
        }
    }
}
