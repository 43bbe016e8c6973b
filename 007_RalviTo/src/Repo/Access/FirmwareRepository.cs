/*
 * Looks up the firmware row for one unit key through a bound parameter. If several rows match,
 * only the first is returned; if none match, the result is the type's default.
 */
using System.Linq;
using RalviTo.Model;

namespace RalviTo.Repo.Access
{
    public class FirmwareRepository : BaseRepository<RalviTo.Model.UnitFirmware>
    {
        private const string SELECT_FIRMWARE = "SELECT * FROM Firmware";
        private const string SELECT_FIRMWARE_BY_UNIT = "SELECT * FROM Firmware WHERE UnitKey = @unitKeyVar";

        public FirmwareRepository(string connection) : base(connection) {}

        public RalviTo.Model.UnitFirmware GetUnitFirmware(string unitKey)
        {
            return GetCollection(SELECT_FIRMWARE_BY_UNIT, new[] { "@unitKeyVar" }, new[] { unitKey }).FirstOrDefault();
        }
    }
}
