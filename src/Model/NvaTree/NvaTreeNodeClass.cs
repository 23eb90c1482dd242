/*
 * JSON root holding the navigation tree configuration list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Model.NvaTree
{
    public class NvaTreeNodeClass
    {
        [JsonProperty]
        public List<NvaTreeNodesBaseConfig> NvaList { get; set; }
    }
}
