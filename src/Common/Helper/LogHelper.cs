/*
 * Static wrapper over two log4net loggers, one for information and one for errors, fetched by the
 * names "loginfo" and "logerror" in the static constructor. WriteInfoLog and WriteErrorLog first
 * check whether the level is enabled, then write on a thread-pool task. Callers therefore do not
 * wait for the write, and entries from separate calls may land in any order. Creating an instance
 * replaces both shared loggers with the logger for the given type, which changes where every later
 * static write goes.
 */
using log4net;
using System;
using System.Threading.Tasks;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 日志工具类
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// 信息日志
        /// </summary>
        public static ILog loginfo;
        /// <summary>
        /// 错误日志
        /// </summary>
        public static ILog logerror;
        /// <summary>
        /// 信息日志
        /// </summary>
        private static ILog LogInfo
        {
            get
            {
                if (loginfo == null)
                {
                    loginfo = LogManager.GetLogger("loginfo");
                }
                return loginfo;
            }
            set
            {
                loginfo = value;
            }
        }
        /// <summary>
        /// 错误日志
        /// </summary>
        private static ILog LogError
        {
            get
            {
                if (logerror == null)
                {
                    logerror = LogManager.GetLogger("logerror");
                }
                return logerror;
            }
            set
            {
                logerror = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="type">日志类型</param>
        public LogHelper(Type type)
        {
            // Both loggers become the same type-named logger, so from here on info and error
            // writes go through one logger.
            LogInfo = LogManager.GetLogger(type);
            LogError = LogManager.GetLogger(type);
        }
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static LogHelper()
        {
            loginfo = LogManager.GetLogger("loginfo");
            logerror = LogManager.GetLogger("logerror");
        }
        /// <summary>
        /// 信息日志
        /// </summary>
        /// <param name="message"></param>
        public static void WriteInfoLog(string message)
        {
            try
            {
                if (loginfo.IsInfoEnabled)
                {
                    // The message is captured by the lambda and written later on a pool thread,
                    // after this method has returned.
                    Task.Run(() =>
                    {
                        loginfo.Info(message);
                    });

                }
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception holding only the message text. Exceptions raised
                // inside the task never reach this block.
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="se"></param>
        public static void WriteErrorLog(string message, Exception se = null)
        {
            try
            {
                if (logerror.IsErrorEnabled)
                {
                    Task.Run(() =>
                    {
                        // Errors thrown while logging inside the task are swallowed, so they
                        // neither reach the caller nor become unobserved task exceptions.
                        try
                        {
                            // With no exception only the message is logged; otherwise log4net
                            // records the exception alongside it.
                            if (se == null)
                            {
                                logerror.Error(message);
                            }
                            else
                            {
                                logerror.Error(message, se);
                            }
                        }
                        catch (Exception)
                        {
                        }

                    });
                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
