/*
 * Helicopter landing gear kind: wheeled (1) or skid (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum CopterType
    {
        [Description("轮子式")]
        Wheel = 1,
        [Description("滑橇式")]
        Sled = 2
    }
}
