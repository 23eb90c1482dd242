/*
 * Reference points along an approach, numbered 1 to 6: after arrival, initial, intermediate and
 * final approach point, go-around decision point, and runway threshold.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum DistanceAirportType
    {
        [Description("进场后")]
        After = 1,//进场后
        [Description("起始进近点")]
        Initial = 2,//起始进近点
        [Description("中间进近点")]
        Intermediate = 3,//中间进近点
        [Description("最终进近点")]
        Final = 4,//最终进近点
        [Description("复飞决断点")]
        GoAround = 5,//复飞决断点
        [Description("跑道头")]
        Threshold = 6,//跑道头
    }
}
