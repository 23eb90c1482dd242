/*
 * Aircraft fault events, numbered 1 to 5: rudder failure, hydraulic leak, engine failure, landing
 * gear fault and push-rod fracture.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("航空器故障")]
    public enum EventAircraftFaultType
    {
        [Description("方向舵失灵")]
        RudderFailure = 1,
        [Description("液压漏油")]
        HydraulicOil = 2,
        [Description("发动机故障")]
        EngineFailure = 3,
        [Description("起落架故障")]
        SickGear = 4,
        [Description("推杆断裂")]
        RodFracture = 5
    }
}
