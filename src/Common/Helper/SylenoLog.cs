namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 服务请求日志
    /// </summary>
    public static class SylenoLog
    {
        /// <summary>
        /// 调试日志
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="data">数据</param>
        public static void Debug(string message, string data)
        {
            LogHelper.WriteInfoLog(message + data);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="message">消息</param>
        /// <param name="data">数据</param>
        public static void Error(string message, string data)
        {
            LogHelper.WriteErrorLog(message + data);
        }
    }
}
