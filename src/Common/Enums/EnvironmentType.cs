/*
 * Environment kinds numbered 1 to 10: rain, snow, wind, fog, haze, dust, blowing sand, moving
 * object, other and high cloud. Values 1 to 7 share names with EnvironmentExtendType.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EnvironmentType
    {
        [Description("雨")]
        Rain = 1,
        [Description("雪")]
        Snow = 2,
        [Description("风")]
        Wind = 3,
        [Description("雾")]
        Fog = 4,
        [Description("霾")]
        Haze = 5,
        [Description("尘")]
        Dust = 6,
        [Description("扬沙")]
        BlowSand = 7,
        [Description("移动")]
        Move = 8,
        [Description("其他")]
        Other = 9,
        [Description("高云")]
        Cloud = 10
    }
}
