/*
 * Rotation direction: anticlockwise is 0 and clockwise is 1.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum ClockwiseTypeEnum
    {
        [Description("逆时针")]
        AntiClockwise = 0,
        [Description("顺时针")]
        Clockwise = 1
    }
}
