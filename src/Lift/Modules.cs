/*
 * Byte-backed enum of operation log kinds, numbered 0 through 15 with no gaps, so an unset value
 * reads as ESTOP.
 */
using System.Collections.Concurrent;

namespace Lift
{
    internal enum OPLOG_TYPE : byte
    {
        ESTOP = 0,
        ReadDev = 1,
        WriteDev = 2,
        ENABLEFFZ = 3,
        DISABLEFFZ = 4,
        INIFFZ = 5,
        RESETFFZ = 6,
        YkOpenDoor = 7,
        JsOpenDoor = 8,
        ModifyDevID = 9,
        SetCKCB = 10,
        SetEnabled = 11,
        SetTimeSpan = 12,
        RegDoorCard = 13,
        RegLiftCard = 14,
        Restore=15,
    }
}
