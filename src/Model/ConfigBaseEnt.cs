/*
 * Key/value config entry: the JSON Key and Value fields bind to KeyMember and ValueMember, while
 * the overridden Key and Value read those and are excluded from JSON.
 */
using Newtonsoft.Json;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    public class ConfigBaseEnt : BaseDal
    {
        [JsonIgnore]
        public override string Key { get { return this.KeyMember; } }
        [JsonIgnore]
        public override string Value { get { return this.ValueMember; } }

        [JsonProperty(PropertyName = "Key")]
        public string KeyMember { get; set; }

        [JsonProperty(PropertyName = "Value")]
        public string ValueMember { get; set; }

        public string Description { get; set; }
    }
}
