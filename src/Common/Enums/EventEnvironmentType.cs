/*
 * Environment events; moving object (1) is the only member.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("环境")]
    public enum EventEnvironmentType
    {
        [Description("移动物体")]
        Mobiliarbus = 1
    }
}
