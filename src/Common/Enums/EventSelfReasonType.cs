/*
 * Self-caused events: aircraft fault (1) or emergency state (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("自身原因")]
    public enum EventSelfReasonType
    {
        [Description("航空器故障")]
        AircraftFault = 1,
        [Description("紧急状态")]
        Exigency = 2
    }
}
