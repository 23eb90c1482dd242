using System;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 异常处理帮助类
    /// </summary>
    public class ExceptionHelper
    {
        private static readonly ExceptionHelper intance = new ExceptionHelper();

        private ExceptionHelper() { }

        /// <summary>
        /// 单例
        /// </summary>
        public static ExceptionHelper Intance
        {
            get
            {
                return intance;
            }
        }

        /// <summary>
        /// 记录失败的操作
        /// </summary>
        /// <param name="message">失败信息</param>
        /// <param name="ex">异常</param>
        public void FailOperation(string message, Exception ex)
        {
            LogHelper.WriteErrorLog(message, ex);
        }

        /// <summary>
        /// 记录失败的操作
        /// </summary>
        /// <param name="ex">异常</param>
        public void FailOperation(Exception ex)
        {
            FailOperation(ex.Message, ex);
        }
    }
}
