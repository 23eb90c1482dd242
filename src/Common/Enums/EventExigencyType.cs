/*
 * Emergency-state events: hijacking (1) and radio failure (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("紧急状态")]
    public enum EventExigencyType
    {
        [Description("劫机")]
        Hijack = 1,
        [Description("无线电失效")]
        RadioFailure = 2
    }
}
