/*
 * Runway incursion events, numbered 1 to 4: entering the runway, crossing it, rejected takeoff and
 * delayed takeoff.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("跑道入侵")]
    public enum EventRunwayInbreakType
    {        
        [Description("上跑道")]
        InRunway = 1,
        [Description("穿越跑道")]
        CrossRunway = 2,        
        [Description("中断起飞")]
        AbortedTakeoff = 3,        
        [Description("起飞延迟执行")]
        TakeoffDelayExecution = 4,
    }
}
