using System;
using System.ComponentModel;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 授权角色枚举
    /// </summary>
    [Serializable]
    public enum RoleType
    {
        /// <summary>
        /// 试用版
        /// </summary>
        [Description("试用版")]
        Trial = 0,

        /// <summary>
        /// 月份
        /// </summary>
        [Description("1年")]
        Expiration = 1,

        /// <summary>
        /// 免费使用
        /// </summary>
        [Description("999")]
        Free = 2,

        /// <summary>
        /// 自定义
        /// </summary>
        [Description("自定义")]
        Custom = 3,

        [Description("不可用")]
        Disabled = 4
    }
}
