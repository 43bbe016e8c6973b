/*
 * Two enums: MessageTypes pairs each message kind with display text from a Description attribute,
 * and TableNumbers gives fixed integer codes, 1 to 11, to named tables.
 */
using System.ComponentModel;

namespace RalviTo.Enums
{
    public enum MessageTypes
    {
        [Description(@"Welcome Message")]
        Welcome = 1,

        [Description(@"Instruction Message")]
        Instruction = 2
    }

    public enum TableNumbers
    {
        UnitSettings = 1,

        Holidays = 2,

        Schedules = 3,

        Relays = 4,

        Alarm = 5,

        Doors = 6,

        AccessInformation = 7,

        Tenants = 8,

        AccessoryModules = 9,

        DirectoryCode = 10,

        UnitMessages = 11
    }
}
