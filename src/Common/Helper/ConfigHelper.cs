/*
 * Reads a key from the running application's own appSettings, returning "" when the key is missing
 * or the read fails.
 */
using System.Configuration;

namespace SyleNo.Common.Common.Helper
{
    public static class ConfigHelper
    {
        public static string GetConfigValue(string key)
        {
            try
            {
                return ConfigurationManager.AppSettings[key] ?? "";
            }
            catch
            {
                return "";
            }
        }
    }
}
