using Newtonsoft.Json;
using System;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// Map传参
    /// </summary>
    public class MapParamsDal : BaseDal
    {
        /// <summary>
        /// 地图节点
        /// </summary>
        public IBaseDal MapData { get; set; }
        /// <summary>
        /// 树节点
        /// </summary>
        public IBaseDal TreeNode { get; set; }

        /// <summary>
        /// 数据类型
        /// </summary>
        public Type DataType { get; set; }
    }
}
