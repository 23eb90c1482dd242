/*
 * Config entry that adds IsDefault, bound to the JSON field of the same name.
 */
using Newtonsoft.Json;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    public class SystemConfigModel : ConfigBaseEnt
    {
        [JsonProperty(PropertyName = "IsDefault")]
        public bool IsDefault { get; set; }
    }
}
