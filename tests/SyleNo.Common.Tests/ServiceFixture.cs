/*
 * Runs the ApiServer stub under mono for a test collection, exposes the configured server URL,
 * hands out unique record ids and kills the process when the collection ends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 启动服务的替代(stubs/ApiServer),它在ServerSetting.json配置的地址上监听
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private readonly Process server;

        private static int nextId = 1000;

        public ServiceFixture()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApiServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the stub prints its first output line, so no test calls it before it is
            // listening.
            server.StandardOutput.ReadLine();
        }

        public string Url => SystemConfig.Instance.SystemServerInfo.ServerUrl.Server_Path;

        /// <summary>
        /// 每个测试用自己的编号,互不影响
        /// </summary>
        public static int NewId()
        {
            // Increments atomically, so tests running in parallel never get the same id; the first
            // call returns 1001.
            return Interlocked.Increment(ref nextId);
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
