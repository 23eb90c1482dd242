/*
 * Moving-object events: airborne obstacle (1) and ground obstacle (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("移动物体")]
    public enum EventMobiliarbusType
    {
        [Description("空中障碍物")]
        SkyBarrier = 1,
        [Description("地面障碍物")]
        GroundBarrier = 2
    }
}
