/*
 * Process-wide configuration store. One instance loads each configuration section on first access
 * from SystemConfig\<enum member name>.json under the application base directory. It keeps the
 * loaded section in a field and serializes it back over that file on request. RefreshConfig and
 * ClearUnitMappingConfig drop some of the cached sections, so the next access rereads the file.
 * The map cache file is created empty if it is missing. Static async helpers read other files in
 * the same folder on the thread pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model;

namespace SyleNo.Common
{
    [Description("系统信息")]
    public class SystemConfig
    {
        public enum SystemConfigEnum
        {
            [Description("系统配置")]
            SystemConfig = 0,
            [Description("服务地址配置")]
            ServerSetting = 1,
            [Description("服务API配置")]
            ServerApiName =2,
            [Description("系统菜单配置")]
            MenuItemJson = 3,
            [Description("系统下拉菜单配置")]
            SystemFixListConfig = 4,
            [Description("系统世界各国国家名称信息")]
            CountryInfos = 5,
            [Description("计量单位Mapping配置")]
            UnitMapping = 6,
            [Description("地图缓存数据")]
            MapCacheInfo = 7,
        }

        private static SystemConfig instance = null;

        private SystemConfig() { }

        /// <summary>
        /// The static constructor creates the only instance before the class is first used.
        /// </summary>
        static SystemConfig()
        {
            instance = new SystemConfig();
        }

        public static SystemConfig Instance
        {
            get
            {
                return instance;
            }
        }

        private SystemServer _SystemServer;
        /// <summary>
        /// 服务接口信息
        /// </summary>
        [Description("服务接口信息")]
        public SystemServer SystemServerInfo
        {
            get
            {
                // Loaded once and then served from memory until RefreshConfig clears it; edits
                // made to the returned object are what SaveConfigInfo writes.
                if(_SystemServer == null)
                {
                    _SystemServer = GetJsonToData<SystemServer>(SystemConfigEnum.ServerSetting);
                }
                return _SystemServer;
            }
        }
        /// <summary>
        /// 菜单信息
        /// </summary>
        [Description("菜单信息")]
        private List<MenuEntity> _MenuLists;
        public List<MenuEntity> MenuLists
        {
            get
            {
                if(_MenuLists == null)
                {
                    _MenuLists = GetJsonToData<List<MenuEntity>>(SystemConfigEnum.MenuItemJson);
                }
                return _MenuLists;
            }
        }
        /// <summary>
        /// 接口信息,主要包含read/save/delete接口配置信息
        /// </summary>
        [Description("接口信息,主要包含read/save/delete接口配置信息")]
        private ServerApiNames _ServerApiNames;
        public ServerApiNames ServerApiNames
        {
            get
            {
                if(_ServerApiNames == null)
                {
                    _ServerApiNames = GetJsonToData<ServerApiNames>(SystemConfigEnum.ServerApiName);
                }
                return _ServerApiNames;
            }
        }

        private List<UnitMappingBase> _UnitMappingConfigs;
        /// <summary>
        /// Drops only the unit mapping cache, so the next UnitMappingConfigs access rereads
        /// UnitMapping.json.
        /// </summary>
        public void ClearUnitMappingConfig()
        {
            _UnitMappingConfigs = null;
        }
        public List<UnitMappingBase> UnitMappingConfigs
        {
            get
            {
                if(_UnitMappingConfigs == null)
                {
                    _UnitMappingConfigs = GetJsonToData<List<UnitMappingBase>>(SystemConfigEnum.UnitMapping);
                }
                return _UnitMappingConfigs;
            }
        }

        /// <summary>
        /// 系统配置信息
        /// </summary>
        [Description("系统配置信息")]
        private SystemConfigEnt _SystemConfigData;
        public SystemConfigEnt SystemConfigData
        {
            get
            {
                if(_SystemConfigData == null)
                {
                    _SystemConfigData = GetJsonToData<SystemConfigEnt>(SystemConfigEnum.SystemConfig);
                }
                return _SystemConfigData;
            }
        }
        /// <summary>
        /// Static, unlike most of the other cache fields; with a single instance this makes no
        /// difference.
        /// </summary>
        private static SystemFixListConfig _SystemFixListConfigData;
        public SystemFixListConfig SystemFixListConfigData
        {
            get
            {
                if (_SystemFixListConfigData == null)
                {
                    _SystemFixListConfigData = GetJsonToData<SystemFixListConfig>(SystemConfigEnum.SystemFixListConfig);
                }
                return _SystemFixListConfigData;
            }
        }
        private static SystemMapInfoConfig _SystemMapInfoConfig;
        public SystemMapInfoConfig SystemMapInfoConfig
        {
            get
            {
                if (_SystemMapInfoConfig == null)
                {
                    // A missing map cache file is first created holding an empty MapInfoCaches
                    // array, so the load below yields an empty list instead of failing.
                    string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + string.Format("\\SystemConfig\\{0}.json", SystemConfigEnum.MapCacheInfo);
                    if (!FileHelper.IsExistFile(path))
                    {
                        FileHelper.CreateFile(path, "{\"MapInfoCaches\":[]}");
                    }
                    _SystemMapInfoConfig = GetJsonToData<SystemMapInfoConfig>(SystemConfigEnum.MapCacheInfo);
                }
                return _SystemMapInfoConfig;
            }
        }
        public void SaveConfigInfo(SystemConfigEnum type)
        {
            string data = "";
            // The enum member's name becomes the file name: ServerSetting is written to
            // SystemConfig\ServerSetting.json.
            string json = AppDomain.CurrentDomain.BaseDirectory + string.Format("SystemConfig\\{0}.json", type);
            switch (type)
            {
                case SystemConfigEnum.SystemConfig:
                    // Each case reads through the property getter. A section not loaded yet is
                    // therefore read from its file first and then written back re-serialized.
                    data = JsonHelper.ConvertToString(SystemConfigData);
                    break;
                case SystemConfigEnum.MapCacheInfo:
                    data = JsonHelper.ConvertToString(SystemMapInfoConfig);
                    break;
                case SystemConfigEnum.ServerSetting:
                    data = JsonHelper.ConvertToString(SystemServerInfo);
                    break;
                case SystemConfigEnum.ServerApiName:
                    data = JsonHelper.ConvertToString(ServerApiNames);
                    break;
                case SystemConfigEnum.MenuItemJson:
                    data = JsonHelper.ConvertToString(MenuLists);
                    break;
                case SystemConfigEnum.SystemFixListConfig:
                    data = JsonHelper.ConvertToString(SystemFixListConfigData);
                    break;
                case SystemConfigEnum.UnitMapping:
                    data = JsonHelper.ConvertToString(UnitMappingConfigs);
                    break;
                default:
                    //没有在内存中保存的配置(如CountryInfos),不覆盖其文件
                    return;
            }
            FileHelper.WriteJsonFile(json, data);
        }

        /// <summary>
        /// Clears only the server, API, system and unit-mapping caches. Menus, fixed lists and map
        /// caches keep their loaded objects.
        /// </summary>
        public void RefreshConfig()
        {
            _SystemServer = null;
            _ServerApiNames = null;
            _SystemConfigData = null;
            _UnitMappingConfigs = null;
        }

        private static T GetJsonToData<T>(SystemConfigEnum type)
        {
            // TrimEnd removes a trailing backslash from the base directory, so exactly one
            // separator joins it to the folder.
            string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + string.Format("\\SystemConfig\\{0}.json", type);
            try
            {
                return JsonHelper.ConvertToObject<T>(FileHelper.GetJsonFromFile(path));
            }
            catch (Exception ex)
            {
                // Any read or parse failure comes out as a plain Exception that carries only the
                // original message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Reads the raw text of SystemConfig\&lt;fileName&gt;.json on a thread-pool thread;
        /// fileName is given without its extension.
        /// </summary>
        public static async Task<string> GetJsonAnsyc(string fileName)
        {
            return await Task.Run(() =>
            {
                string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + string.Format("\\SystemConfig\\{0}.json", fileName);
                try
                {
                    return FileHelper.GetJsonFromFile(path);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            });
        }

        /// <summary>
        /// Same file lookup, but deserialized with JsonHelper.ConvertToObjectAll.
        /// </summary>
        public static async Task<T> GetJsonAnsyc<T>(string fileName)
        {
            return await Task.Run(() =>
            {
                string path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + string.Format("\\SystemConfig\\{0}.json", fileName);
                try
                {
                    return JsonHelper.ConvertToObjectAll<T>(FileHelper.GetJsonFromFile(path));
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            });
        }
    }
}
