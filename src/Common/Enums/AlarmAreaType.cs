/*
 * Alarm area kinds, numbered 1 to 5: alarm, alarm suppression, approach alarm, general alarm, and
 * non-runway alarm suppression.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AlarmAreaType
    {        
        [Description("告警区")] Alarm = 1,

        [Description("告警抑制区")] AlarmRestrain = 2,

        [Description("进近告警区")] ApproachAlarm = 3,

        [Description("通用告警区")] GeneralAlarm = 4,

        [Description("非机场跑道告警抑制区")] UnAirStripAlarm = 5,
    }
}
