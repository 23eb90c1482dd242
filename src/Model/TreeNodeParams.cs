using Newtonsoft.Json;
using System.Collections.Generic;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 树节点传参
    /// </summary>
    public class TreeNodeParams
    {
        /// <summary>
        /// 共有参数
        /// </summary>
        public List<BaseParams> BaseParams { get; set; }
    }
    public class BaseParams
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 是否当前节点
        /// </summary>
        public bool IsCurrentNode { get; set; }
        /// <summary>
        /// 是否当前节点的根节点
        /// </summary>
        public bool IsRootNode { get; set; }
        /// <summary>
        /// 当前节点
        /// </summary>
        public object Node { get; set; }
    }
}
