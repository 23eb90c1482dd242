/*
 * Weather and atmosphere kinds numbered 1 to 13. The first seven match EnvironmentType, while 8
 * onward are temperature, dew point, pressure, advection fog, sandstorm and rain cloud.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EnvironmentExtendType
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
        [Description("温度")]
        Temp = 8,
        [Description("露点")]
        Dew = 9,
        [Description("气压")]
        Kpa = 10,
        [Description("平流雾")]
        AdvFog = 11,
        [Description("沙尘暴")]
        SandStorm = 12,
        [Description("雨云")]
        RainCloud = 13,
    }
}
