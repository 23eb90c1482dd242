using System.Collections.Generic;
using SyleNo.Common.Common.Enums;

namespace SyleNo.Common.Model.NvaTree
{
    public class NvaTreeNodesBaseConfig
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public bool IsTopUser {get;set;}

        /// <summary>
        /// A机场用户 B管制用户 C航司用户 Other其他用户
        /// </summary>
        public TopUserTypeEnum UserType { get;set; } = TopUserTypeEnum.Other;

        /// <summary>
        /// 分组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// 节点类型
        /// </summary>
        public NvaRootNodesEnum RootNodeType { get; set; }
        /// <summary>
        /// 子节点
        /// </summary>
        public List<NvaTreeConfigs> Childs { get; set; }
    }
}
