/*
 * Resolves service API names and config values for a key. GetReadApiName, GetDeleteApiName and
 * GetSaveApiName first ask SystemConfig.Instance.ServerApiNames for the read, delete or save
 * entry. Only if that lookup throws do they read the key from the aircraft config file, then from
 * the train plan config file. GetConfigValue opens any exe-style config file and reads its
 * appSettings. GetPathUrl joins that file's Server_Path value with another key's value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SyleNo.Common.Common.Helper
{
    public static class ApiNameHelper
    {
        /// <summary>
        /// Both fallback files sit in the executable's folder (Application.StartupPath). They are
        /// public static, so a caller can reassign them.
        /// </summary>
        public static string aircraftConfigPath = string.Concat(Application.StartupPath, "\\AircraftPerformanceModule.exe.config");
        public static string trainPlanConfigPath = string.Concat(Application.StartupPath, "\\trainPlanEditorProject.exe.config");
        /// <summary>
        /// A null or empty key returns "" without touching any source. A key that SystemConfig does
        /// not know yields null rather than "", because ?.Value does not throw and the file
        /// fallback runs only on an exception. The delete and save variants below behave the same
        /// way.
        /// </summary>
        public static string GetReadApiName(string key)
        {
            string apiName = "";
            if (string.IsNullOrEmpty(key))
            {
                return "";
            }
            try
            {
                apiName = SystemConfig.Instance.ServerApiNames.FindReadByKey(key)?.Value;
            }
            catch (Exception e)
            {
                // The aircraft file is read first, and the train plan file only when it gives null
                // or "". A key missing from both files returns "".
                try
                {
                    apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.aircraftConfigPath, key);
                    if (string.IsNullOrEmpty(apiName))
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                    }
                    return apiName;
                }
                catch (Exception)
                {
                    // Reached only when reading the aircraft file threw, so the train plan file is
                    // tried on its own.
                    try
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                        return apiName;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Both file reads failed, so the SystemConfig error message is wrapped in a new
                // exception.
                throw new Exception("获取服务API接口失败" + e.Message);
            }

            return apiName;
        }

        public static string GetDeleteApiName(string key)
        {
            string apiName = "";
            if (string.IsNullOrEmpty(key))
            {
                return "";
            }
            try
            {
                apiName = SystemConfig.Instance.ServerApiNames.FindDeleteByKey(key)?.Value;
            }
            catch (Exception e)
            {
                try
                {
                    apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.aircraftConfigPath, key);
                    if (string.IsNullOrEmpty(apiName))
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                    }
                    return apiName;
                }
                catch (Exception)
                {
                    try
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                        return apiName;
                    }
                    catch (Exception)
                    {
                    }
                }

                throw new Exception("获取服务API接口失败" + e.Message);
            }

            return apiName;
        }
        public static string GetSaveApiName(string key)
        {
            string apiName = "";
            if (string.IsNullOrEmpty(key))
            {
                return "";
            }
            try
            {
                apiName = SystemConfig.Instance.ServerApiNames.FindSaveByKey(key)?.Value;
            }
            catch (Exception e)
            {
                try
                {
                    apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.aircraftConfigPath, key);
                    if (string.IsNullOrEmpty(apiName))
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                    }
                    return apiName;
                }
                catch (Exception)
                {
                    try
                    {
                        apiName = ApiNameHelper.GetConfigValue(ApiNameHelper.trainPlanConfigPath, key);
                        return apiName;
                    }
                    catch (Exception)
                    {
                    }
                }

                throw new Exception("获取服务API接口失败" + e.Message);
            }

            return apiName;
        }

        /// <summary>
        /// Joins the two values with no separator, e.g. "base/" and "items" give "base/items". A
        /// missing key adds nothing, because string.Format prints null as empty.
        /// </summary>
        public static string GetPathUrl(string configPath, string urlName)
        {
            return string.Format("{0}{1}", GetServePath(configPath), GetConfigValue(configPath, urlName));
        }

        public static string GetServePath(string configPath)
        {
            return GetConfigValue(configPath, "Server_Path");
        }


        /// <summary>
        /// Returns null when the file has no appSettings keys, "" when the file or the key is
        /// missing, and otherwise the stored value.
        /// </summary>
        public static string GetConfigValue(string configPath, string key)
        {
            if (string.IsNullOrEmpty(configPath))//替换为训练计划路径,以防止训练计划中运动的计算显示失败。
            {
                configPath = ApiNameHelper.aircraftConfigPath;
                if (!File.Exists(configPath))
                    configPath = ApiNameHelper.trainPlanConfigPath;
            }

            if (File.Exists(configPath))
            {
                // Loads the given file as an executable's config, so files other than this
                // process's own can be read.
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configPath }, System.Configuration.ConfigurationUserLevel.None);
                List<string> types = config.AppSettings.Settings.AllKeys.ToList();//需要引入using System.Linq;
                if (types == null || types.Count == 0)
                {
                    return null;
                }
                // The key is checked first because the indexer gives null for a missing key, and
                // .Value on it would throw.
                if (types.Contains(key))
                {
                    return config.AppSettings.Settings[key].Value?.ToString();
                }
            }
            return "";
        }
    }
}
