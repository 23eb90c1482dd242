/*
 * Side direction: none (0), left (1) or right (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum DirectionType
    {
        [Description("无")]
        None = 0,
        [Description("左方向")]
        Left = 1,
        [Description("右方向")]
        Right = 2
    }
}
