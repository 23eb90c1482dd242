/*
 * Builds a machine code by joining the machine name, processor count, OS platform and 64-bit flag
 * with '|'. The result is the MD5 hash of that text as 32 upper-case hex digits.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 硬件信息
    /// </summary>
    public static class HardwareInfo
    {
        /// <summary>
        /// 获取本机的机器码:由机器名、处理器数量和操作系统信息生成,同一台机器保持不变
        /// </summary>
        /// <returns></returns>
        public static string GetMachineCode()
        {
            // A change to any of these four values, such as renaming the machine, gives a
            // different code.
            string info = string.Join("|", Environment.MachineName, Environment.ProcessorCount, Environment.OSVersion.Platform, Environment.Is64BitOperatingSystem);
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(info))).Replace("-", "");
            }
        }
    }
}
