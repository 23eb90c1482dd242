/*
 * Common acceleration above or below the altitude boundary, and common deceleration, numbered 1 to
 * 3.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AccelerationType
    {
        [Description("高度分界线以上常用加速度")] AboveAcceleration = 1,
        [Description("高度分界线以下常用加速度")] UnderAcceleration = 2,
        [Description("常用减速度")] Deceleration = 3
    }
}
