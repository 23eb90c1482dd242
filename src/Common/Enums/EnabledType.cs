/*
 * Enable flag with Enabled declared first, as 1, and UnEnabled as 0.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EnabledType
    {
        [Description("启用")]
        Enabled = 1,
        [Description("不启用")]
        UnEnabled = 0
    }
}
