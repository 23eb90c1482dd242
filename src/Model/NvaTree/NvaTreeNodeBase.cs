using Newtonsoft.Json;
using System.Collections.Generic;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Model.NvaTree
{
    public partial class NvaTreeNodeBase : ITreeNodeBase<NvaTreeNodeBase>, IBaseDal
    {
        [JsonProperty]
        public virtual int Order { get; set; }

        /// <summary>
        /// 是否使用双击事件
        /// </summary>
        [JsonProperty]
        public virtual bool UseDoubleClick { get; set; }

        /// <summary>
        /// 权限类型
        /// </summary>
        [JsonProperty]
        public virtual NvaNodeRightType RightType { get; set; } = NvaNodeRightType.None;

        /// <summary>
        /// 是否加载窗体
        /// </summary>
        [JsonProperty]
        public virtual bool CanLoadWinform { get; set; } = true;

        /// <summary>
        /// 子节点
        /// </summary>
        [JsonProperty]
        public virtual List<NvaTreeNodeBase> Childs { get; set; }

        /// <summary>
        /// 是否加载子节点
        /// </summary>
        [JsonProperty]
        public virtual bool CanLoadChild { get; set; }

        /// <summary>
        /// 是否可以右键删除
        /// </summary>
        [JsonProperty]
        public virtual bool CanDelete { get; set; }

        /// <summary>
        /// 节点数据
        /// </summary>
        [JsonProperty]
        public virtual object NodeData { get; set; }

        /// <summary>
        /// 根节点名称
        /// </summary>
        [JsonProperty]
        public virtual NvaRootNodesEnum RootName { get; set; }

        /// <summary>
        /// 节点状态
        /// </summary>
        [JsonProperty]
        public virtual StateType NodeStateType { get; set; }

        /// <summary>
        /// 是否为地图对象
        /// </summary>
        [JsonProperty]
        public virtual bool IsBelongMap { get; set; }

        /// <summary>
        /// 是否启用强制刷新  不管有没有设备 图层一定要生成出来
        /// </summary>
        [JsonProperty]
        public virtual bool EnableForceRefresh { get; set; }

        #region 共有配置
        /// <summary>
        /// 键
        /// </summary>

        [JsonIgnore]
        public virtual string Key { get { return this.Name; } }
        /// <summary>
        /// 值
        /// </summary>

        [JsonIgnore]
        public virtual string Value { get { return this.Text; } }


        /// <summary>
        /// 状态标识
        /// </summary>
        [JsonIgnore]
        public virtual StateType State { get; set; }

        /// <summary>
        /// 窗口名称
        /// </summary>
        [JsonProperty]
        public virtual string FrmName { get; set; }

        /// <summary>
        /// 模式
        /// true 管线计划模式
        /// </summary>
        [JsonProperty]
        public virtual bool ModeFlag { get; set; }

        /// <summary>
        /// 是否固定 为true时 再次加载时 不会重新加载
        /// </summary>
        [JsonProperty]
        public virtual bool StickyFlag { get; set; }

        /// <summary>
        /// 是否为机场或管制用户
        /// </summary>
        [JsonProperty]
        public virtual bool IsAirportOrAirspaceUser { get; set; }


        /// <summary>
        /// 是否为管制扇区节点
        /// </summary>
        [JsonProperty]
        public virtual bool IsAirspaceNode { get; set; }
        #endregion


        /// <summary>
        /// 扩展属性1
        /// </summary>
        [JsonProperty]
        public virtual object Ext1 { get; set; }

        /// <summary>
        /// 扩展属性2
        /// </summary>
        [JsonProperty]
        public virtual object Ext2 { get; set; }

        /// <summary>
        /// 扩展属性3
        /// </summary>
        [JsonProperty]
        public virtual object Ext3 { get; set; }

        /// <summary>
        /// 扩展属性4
        /// </summary>
        [JsonProperty]
        public virtual object Ext4 { get; set; }

        /// <summary>
        /// 键
        /// </summary>
        [JsonProperty]
        public virtual string Name { get; set; }

        /// <summary>
        /// 实际值
        /// </summary>
        [JsonProperty]
        public virtual string Text { get; set; }
    }
}
