/*
 * Control-process events, sharing the Description of EventType.ControlProcess: runway incursion
 * (1) and priority release (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("管制过程")]
    public enum EventControlProcessType
    {
        [Description("跑道入侵")]
        RunwayInbreak = 1,
        [Description("优先放行")]
        GivenPriority = 2
    }
}
