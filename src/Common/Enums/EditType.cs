/*
 * Edit modes: Link (1), opened from a grid, and Open (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EditType
    {
        [Description("grid打开")]
        Link = 1,//grid打开
        [Description("oped")]
        Open = 2,//oped
    }
}
