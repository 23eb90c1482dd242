/*
 * Aircraft model kinds: default (0), two-dimensional (1) and three-dimensional (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AircraftModelType
    {
        [Description("默认")] Default = 0,
        [Description("二维模型")] TwoModel = 1,
        [Description("三维模型")] ThreeModel = 2
    }
}
