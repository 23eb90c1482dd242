/*
 * Holds per-item map view settings. A MapInfoCache groups detail records by Type, and each detail
 * carries scale, center point, color, rotation and layer data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleNo.Common
{
    public class MapInfoCache
    {
        public int Id { get; set; }

        public int Type { get; set; }

        public List<MapInfoCacheDetail> Detail { get; set; }

        /// <summary>
        /// Find-or-create: returns the first detail with the given Type. Otherwise it creates the
        /// list if needed, appends a new detail with the class defaults (scale 1, color 1, rotation
        /// 0) and returns it, so the caller's edits land in the list.
        /// </summary>
        public MapInfoCacheDetail FindDetailCache(int type)
        {
            var mapInfoCache = Detail?.Where(w => w.Type == type)?.FirstOrDefault();
            if (mapInfoCache != null)
                return mapInfoCache;
            var cache = new MapInfoCacheDetail();
            cache.Type = type;
            if (Detail == null)
                Detail = new List<MapInfoCacheDetail>();
            Detail.Add(cache);
            return cache;
        }
    }

    public class MapInfoCacheDetail
    {
        public int Type { get; set; }
        public double? Scale { get; set; } = 1;
        public MapCenterPoint Center { get; set; }
        public int Color { get; set; } = 1;
        public double? Rotate { get; set; } = 0;
        public bool Oversight { get; set; } = false;
        public string Layers { get; set; }
        public List<LayerTreeInfo> LayerTreeInfos { get; set; }
    }

    public class LayerTreeInfo
    {
        /// <summary>
        /// 0=系统，1=用户
        /// </summary>
        public int? UserType { get; set; }
        public int? UserId { get; set; }
        public string Layers { get; set; }
    }

    public class MapCenterPoint
    {
        public double? X { get; set; }
        public double? Y { get; set; }
    }
}
