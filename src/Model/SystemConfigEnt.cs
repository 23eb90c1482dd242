/*
 * Settings holding language and color option lists, top user info and the unit type entry, all as
 * key/value config entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// config/appconfig.json
    /// </summary>
    public class SystemConfigEnt
    {
        public List<SystemConfigModel> Languages { get; set; }
        public List<SystemConfigModel> Colors { get; set; }
        public SystemConfigModel TopUserInfo { get; set; }
        public ConfigBaseEnt UnitType { get; set; }
    }
}
