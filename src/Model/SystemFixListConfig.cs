/*
 * Fixed configuration holding the FlightPlanMap list of key/value entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 固定配置
    /// </summary>
    public class SystemFixListConfig
    {
        public List<ConfigBaseEnt> FlightPlanMap { get; set; }
    }
}
