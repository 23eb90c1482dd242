/*
 * Priority requests: priority landing (1) and priority takeoff (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("优先放行")]
    public enum EventGivenPriorityType
    {
        [Description("请求优先着陆")]
        PriorityLanding = 1,
        [Description("请求优先起飞")]
        PriorityTakeoff =2
    }
}
