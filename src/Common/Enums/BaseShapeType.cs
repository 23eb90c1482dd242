/*
 * Shape kinds for map images: undefined (0), then ground point, line, airport and airborne point
 * (1 to 4). The enum itself also carries a Description.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    /// <summary>
    /// 图片形状类型
    /// </summary>
    [Description("图片形状类型")]
    public enum BaseShapeType
    {
        [Description("未定义")]
        Undefine = 0,  // 未定义
        [Description("地面点")]
        Point = 1, // 地面点
        [Description("线")]
        Line = 2, // 线
        [Description("机场")]
        Airport = 3, // 机场
        [Description("空中点")]
        AirSpacePoint = 4, // 空中点
    }
}
