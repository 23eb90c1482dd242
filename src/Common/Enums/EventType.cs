/*
 * Top-level event categories: weather (1), control process (2), self-caused (3) and environment
 * (4).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EventType
    {
        [Description("天气")]
        Weather = 1,
        [Description("管制过程")]
        ControlProcess = 2,
        [Description("自身原因")]
        SelfReason = 3,
        [Description("环境")]
        Environment = 4,
    }
}
