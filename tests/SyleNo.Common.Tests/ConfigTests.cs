/*
 * Checks SystemConfig.Instance, which loads named config files into typed, cached sections,
 * together with the ConfigHelper and ApiNameHelper lookups built on them. All tests share the one
 * instance, so clearing, saving or refreshing in one test changes what the others read, and the
 * assertions use values that hold in the files either way. GetJsonAnsyc reads a named file
 * directly as text or as a typed object. ApiNameHelper is also given a temporary .exe.config file
 * to read appSettings from a program config of the test's choosing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model.NvaTree;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void EachPropertyReadsItsShippedFile()
        {
            SystemConfig config = SystemConfig.Instance;

            // The server path ends with a slash, so GetPathUrl's result below is simply this path
            // followed by the API name.
            Assert.Equal("http://127.0.0.1:18421/", config.SystemServerInfo.ServerUrl.Server_Path);
            Assert.Equal("stand/list", config.ServerApiNames.FindReadByKey("standlist").Value);
            Assert.Equal(new[] { "ListStandsEvent", "SaveStandsEvent" }, config.MenuLists[0].Items.Select(s => s.EventName));
            Assert.True(config.SystemConfigData.Languages.Single(s => s.Key == "zh-CN").IsDefault);
            Assert.Equal("CallSign", config.SystemFixListConfigData.FlightPlanMap[0].Value);
            Assert.Equal("FlightLevel", config.UnitMappingConfigs[0].MapField);
            Assert.Equal("zh-CN", ConfigHelper.GetConfigValue("Language"));
            // An unknown key gives an empty string, not null, unlike ApiNameHelper's name lookups.
            Assert.Equal("", ConfigHelper.GetConfigValue("NoSuchKey"));
        }

        [Fact]
        public void RefreshAndClearReadTheFilesAgain()
        {
            SystemConfig config = SystemConfig.Instance;
            var mappings = config.UnitMappingConfigs;
            var apiNames = config.ServerApiNames;

            // Clearing drops the cached list, so the next read builds a new instance from the
            // file.
            config.ClearUnitMappingConfig();
            Assert.NotSame(mappings, config.UnitMappingConfigs);
            // Saving writes the in-memory mappings out, so the read after the second clear still
            // finds FlightLevel.
            config.SaveConfigInfo(SystemConfig.SystemConfigEnum.UnitMapping);
            config.ClearUnitMappingConfig();
            Assert.Equal("FlightLevel", config.UnitMappingConfigs[0].MapField);
            // RefreshConfig rebuilds the other sections too, as the new ServerApiNames instance
            // shows.
            config.RefreshConfig();
            Assert.NotSame(apiNames, config.ServerApiNames);
            Assert.Equal("stand/save", config.ServerApiNames.FindSaveByKey("Stand").Value);
        }

        [Fact]
        public async Task AChangedMapCacheReadsBackTheSame()
        {
            SystemMapInfoConfig mapInfo = SystemConfig.Instance.SystemMapInfoConfig;
            // FindCache and FindDetailCache return the same instance for the same keys, so edits
            // made through them stay in the config object until saved.
            MapInfoCache cache = mapInfo.FindCache(mapInfo, 7, 2);
            Assert.Same(cache, mapInfo.FindCache(mapInfo, 7, 2));
            MapInfoCacheDetail detail = cache.FindDetailCache(3);
            Assert.Same(detail, cache.FindDetailCache(3));
            detail.Scale = 2.5;
            detail.Center = new MapCenterPoint { X = 120.1, Y = 30.2 };

            // Save comes before refresh because RefreshConfig re-reads the files, and the edited
            // Scale and Center survive only if they were written out.
            SystemConfig.Instance.SaveConfigInfo(SystemConfig.SystemConfigEnum.MapCacheInfo);
            SystemConfig.Instance.RefreshConfig();

            // Reads the file itself rather than the refreshed Instance, so this checks what was
            // actually written.
            SystemMapInfoConfig saved = await SystemConfig.GetJsonAnsyc<SystemMapInfoConfig>("MapCacheInfo");
            MapInfoCacheDetail read = saved.MapInfoCaches.Single(s => s.Id == 7 && s.Type == 2).Detail.Single(s => s.Type == 3);
            Assert.Equal(2.5, read.Scale);
            Assert.Equal(30.2, read.Center.Y);
        }

        [Fact]
        public async Task JsonIsReadAsynchronously()
        {
            Assert.Contains("stand/get", await SystemConfig.GetJsonAnsyc("ServerApiName"));

            // The child node must come back as the derived NvaTreeConfigs type, not just its base.
            NvaTreeNodeClass nav = await SystemConfig.GetJsonAnsyc<NvaTreeNodeClass>("NvaTreeNodes");
            Assert.Equal("FrmStand", nav.NvaList[0].Childs[0].FrmName);
            Assert.IsType<NvaTreeConfigs>(nav.NvaList[0].Childs[0]);

            // A missing name throws rather than returning empty text.
            await Assert.ThrowsAnyAsync<Exception>(() => SystemConfig.GetJsonAnsyc("NoSuchFile"));
        }

        [Fact]
        public void ApiNamesGiveTheirUrls()
        {
            Assert.Equal("stand/get", ApiNameHelper.GetReadApiName("StandGet"));
            Assert.Equal("stand/save", ApiNameHelper.GetSaveApiName("Stand"));
            // Upper-case "STAND" finds the same entry as "Stand", so the delete lookup ignores
            // case.
            Assert.Equal("stand/delete", ApiNameHelper.GetDeleteApiName("STAND"));
            // Unknown names give null, while an empty name gives an empty string.
            Assert.Null(ApiNameHelper.GetReadApiName("NoSuchApi"));
            Assert.Null(ApiNameHelper.GetSaveApiName("NoSuchApi"));
            Assert.Null(ApiNameHelper.GetDeleteApiName("NoSuchApi"));
            Assert.Equal("", ApiNameHelper.GetReadApiName(""));
        }

        [Fact]
        public void ApiNamesAreReadFromAProgramsConfigFile()
        {
            // A unique temp name ending in .exe.config keeps runs from colliding.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".exe.config");
            File.WriteAllText(file, "<configuration><appSettings><add key=\"Server_Path\" value=\"http://127.0.0.1:18421/\" /><add key=\"StandList\" value=\"stand/list\" /></appSettings></configuration>");
            try
            {
                Assert.Equal("stand/list", ApiNameHelper.GetConfigValue(file, "StandList"));
                Assert.Equal("http://127.0.0.1:18421/", ApiNameHelper.GetServePath(file));
                Assert.Equal("http://127.0.0.1:18421/stand/list", ApiNameHelper.GetPathUrl(file, "StandList"));
                Assert.Equal("", ApiNameHelper.GetConfigValue(file, "NoSuchKey"));
                // A missing config file also gives an empty string rather than throwing.
                Assert.Equal("", ApiNameHelper.GetConfigValue(file + ".missing", "StandList"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
