using Newtonsoft.Json;
using System.Collections.Generic;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 树节点
    /// </summary>
    public class TreeNodeDal : BaseDal
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 键 节点名称
        /// </summary>
        [JsonIgnore]
        public override string Key { get { return this.Name; } }
        /// <summary>
        /// 值 节点显示文本
        /// </summary>
        [JsonIgnore]
        public override string Value { get { return this.Text; } }
        /// <summary>
        /// 实际文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 选项数据
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Check { get; set; }

        /// <summary>
        /// 子节点
        /// </summary>
        public IList<TreeNodeDal> ChildNodes { get; set; }
    }
}
