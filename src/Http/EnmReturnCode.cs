/*
 * Service return codes: 1000 means success, 1004 a request error and 1005 a failure. Description
 * holds the display text.
 */
using System.ComponentModel;

namespace SyleNo.Common.Http
{
    /// <summary>
    /// 服务返回编码,与ConstData中的ReturnCode一致
    /// </summary>
    public enum EnmReturnCode
    {
        [Description("执行成功")]
        Ecode1000 = 1000,
        [Description("请求异常")]
        Ecode1004 = 1004,
        [Description("执行失败")]
        Ecode1005 = 1005
    }
}
