/*
 * Enable flag: Disable is 0 and Enable is 1.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EnableTypeEnmu
    {
        [Description("不启用")]
        Disable = 0,
        [Description("启用")]
        Enable = 1
    }
}
