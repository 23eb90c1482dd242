/*
 * Checks that the logging helpers reach log4net with the expected logger names, levels and
 * exception objects. A memory appender is attached once, through a static property, and every
 * message carries a fresh GUID so events from other calls cannot match. WaitFor polls the captured
 * events, so messages that arrive after the call returns are still found.
 */
using System;
using System.Linq;
using System.Threading;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using SyleNo.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class LogHelperTests
    {
        /// <summary>
        /// 像调用程序一样配置log4net, 返回收到的日志
        /// </summary>
        internal static MemoryAppender Appender { get; } = Configure();

        private static MemoryAppender Configure()
        {
            MemoryAppender appender = new MemoryAppender();
            // Configuring the repository of LogHelper's assembly, not the test assembly's, is what
            // routes the helpers' loggers into this appender.
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(LogHelper).Assembly), appender);
            return appender;
        }

        internal static LoggingEvent WaitFor(string text)
        {
            // Up to 100 tries, 50 ms apart (about five seconds), before giving up and returning
            // null.
            for (int i = 0; i < 100; i++)
            {
                LoggingEvent found = Appender.GetEvents().FirstOrDefault(e => e.RenderedMessage.Contains(text));
                if (found != null)
                {
                    return found;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        [Fact]
        public void MessagesReachLog4net()
        {
            string id = Guid.NewGuid().ToString("N");
            Exception failure = new InvalidOperationException("fail " + id);

            LogHelper.WriteInfoLog("info " + id);
            LogHelper.WriteErrorLog("error " + id);
            ExceptionHelper.Intance.FailOperation("download " + id, failure);
            // The overload without a message text still logs the exception's own message, with the
            // exception attached.
            ExceptionHelper.Intance.FailOperation(failure);
            SylenoLog.Debug("服务API:debug\r\n提交数据", id);

            LoggingEvent info = WaitFor("info " + id);
            Assert.Equal(Level.Info, info.Level);
            Assert.Equal("loginfo", info.LoggerName);
            Assert.Equal(Level.Error, WaitFor("error " + id).Level);
            Assert.Equal("logerror", WaitFor("error " + id).LoggerName);
            Assert.Same(failure, WaitFor("download " + id).ExceptionObject);
            Assert.Same(failure, WaitFor("fail " + id).ExceptionObject);
            // Debug is logged at Info level, and its second argument is appended directly after
            // the text.
            Assert.Equal(Level.Info, WaitFor("提交数据" + id).Level);
        }
    }
}
