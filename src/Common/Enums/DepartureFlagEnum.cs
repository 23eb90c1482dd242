/*
 * Selects whether the outbound measure is time (1) or distance (2); 0 has no member.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    /// <summary>
    /// 出航时间/距离(1=时间,2=距离)
    /// </summary>
    [Description("出航时间/距离(1=时间,2=距离)")]
    public enum DepartureFlagEnum
    {
        [Description("时间")]
        Time = 1,
        [Description("距离")]
        Distance = 2
    }
}
