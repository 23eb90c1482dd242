/*
 * Alarm modes: minimum safe altitude warning MSAW (1) and short-term conflict alert CA (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AlarmModeType
    {
        [Description("最低安全高度告警MSAW")] MSAW = 1,

        [Description("短期飞行冲突告警CA")] CA = 2,
    }
}
