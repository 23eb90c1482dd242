/*
 * Deletion flag: 0 means not deleted and 1 means deleted.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum DeleteFlgType
    {
        [Description("未删除")]
        Undeleted = 0,
        [Description("删除")]
        Delete = 1
    }
}
