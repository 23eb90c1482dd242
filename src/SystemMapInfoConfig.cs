/*
 * Root object of the map cache file, holding the list of MapInfoCache entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleNo.Common
{
    public class SystemMapInfoConfig
    {
        public List<MapInfoCache> MapInfoCaches { get; set; }

        /// <summary>
        /// Find-or-create keyed on both Id and Type. It searches and extends the systemMapInfo
        /// argument rather than this instance, creating its list if null. New entries start with an
        /// empty detail list.
        /// </summary>
        public MapInfoCache FindCache(SystemMapInfoConfig systemMapInfo,int id, int type)
        {
            var mapInfoCache = systemMapInfo.MapInfoCaches?.Where(w => w.Id == id && w.Type == type)?.FirstOrDefault();
            if (mapInfoCache != null)
                return mapInfoCache;
            else
            {
                MapInfoCache cache = new MapInfoCache()
                {
                    Id = id,
                    Type = type,
                    Detail = new List<MapInfoCacheDetail>()
                };
                if (systemMapInfo.MapInfoCaches == null)
                    systemMapInfo.MapInfoCaches = new List<MapInfoCache>();
                systemMapInfo.MapInfoCaches.Add(cache);
                return cache;
            }
        }
    }
}
