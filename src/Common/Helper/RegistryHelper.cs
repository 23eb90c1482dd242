/*
 * Stores string values under HKEY_CURRENT_USER\Software\ followed by softName, which defaults to
 * "SyleNo.Common" and is changed by SetYourSoftName. SubKey is rebuilt on every call. After a
 * rename, reads, writes and deletes all go to the new key, and values under the old key are no
 * longer seen.
 */
using Microsoft.Win32;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 注册表帮助类,数据存于HKEY_CURRENT_USER\Software\软件名称
    /// </summary>
    public static class RegistryHelper
    {
        private static string softName = "SyleNo.Common";

        private static string SubKey
        {
            get
            {
                return "Software\\" + softName;
            }
        }

        /// <summary>
        /// 设置软件名称
        /// </summary>
        /// <param name="name">软件名称</param>
        public static void SetYourSoftName(string name)
        {
            softName = name;
        }

        /// <summary>
        /// 写注册表
        /// </summary>
        /// <param name="name">键</param>
        /// <param name="value">值</param>
        public static void WriteRegedit(string name, string value)
        {
            // CreateSubKey opens the key for writing and creates it when it is absent.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// 读注册表,不存在时返回空字符串
        /// </summary>
        /// <param name="name">键</param>
        /// <returns></returns>
        public static string GetRegistData(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKey))
            {
                // The key is opened read-only. When the key or the value is absent, the ?. chain
                // gives null, so an empty string is returned.
                return key?.GetValue(name)?.ToString() ?? "";
            }
        }

        /// <summary>
        /// 删除注册表键
        /// </summary>
        /// <param name="name">键</param>
        public static void DeleteRegist(string name)
        {
            // The key is opened writable. A missing key is skipped by ?., and the false argument
            // turns a missing value into a no-op instead of an exception.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKey, true))
            {
                key?.DeleteValue(name, false);
            }
        }
    }
}
