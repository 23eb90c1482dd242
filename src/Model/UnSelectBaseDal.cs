using Newtonsoft.Json;
using System.Collections.Generic;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 多选框传参
    /// </summary>
    public class UnSelectBaseDal : BaseDal
    {
        /// <summary>
        /// 未选中的Id
        /// </summary>
        [JsonProperty(PropertyName = "unSelectIds")]
        public List<int> UnSelectIds;


    }
}
