using System.Collections.Generic;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model.NvaTree
{
    /// <summary>
    /// 树节点接口
    /// </summary>    
    public interface ITreeNodeBase : IBaseDal
    {
        string Name { get; set; }
        string Text { get; set; }
        int Order { get; set; }
        bool UseDoubleClick { get; set; }
        List<ITreeNodeBase> Childs { get; }
        NvaNodeRightType RightType { get; set; }
        /// <summary>
        /// 能否加载子节点
        /// </summary>
        bool CanLoadChild { get; set; }
        /// <summary>
        /// 是否有删除按钮
        /// </summary>
        bool CanDelete { get; set; }
        /// <summary>
        /// 节点附带数据
        /// </summary>
        object NodeData { get; set; }
        /// <summary>
        /// 节点的根
        /// </summary>
        NvaRootNodesEnum RootName { get; set; }
        /// <summary>
        /// 节点状态
        /// </summary>
        StateType NodeStateType { get; set; }

        /// <summary>
        /// 是否属于地图
        /// </summary>
        bool IsBelongMap { get; set; }

        /// <summary>
        /// 强制刷新
        /// </summary>
        bool EnableForceRefresh { get; set; }
        /// <summary>
        /// 打开窗体名字
        /// </summary>
        string FrmName { get; set; }
        /// <summary>
        /// 模式窗体 true为非模式窗体
        /// </summary>
        bool ModeFlag { get; set; }
        /// <summary>
        /// 置顶用户
        /// </summary>
        bool StickyFlag { get; set; }
        /// <summary>
        /// 是否机场或空域用户
        /// </summary>
        bool IsAirportOrAirspaceUser { get; set; }
        /// <summary>
        /// 是否空域节点，用于节点数要设置数据用
        /// </summary>
        bool IsAirspaceNode { get; set; }

        /// <summary>
        /// 是否可以加载窗体
        /// </summary>
        bool CanLoadWinform { get; set; }

        /// <summary>
        /// 扩展属性1
        /// </summary>
        object Ext1 { get; set; }

        /// <summary>
        /// 扩展属性2
        /// </summary>
        object Ext2 { get; set; }
        /// <summary>
        /// 扩展属性3
        /// </summary>
        object Ext3 { get; set; }
        /// <summary>
        /// 扩展属性4
        /// </summary>
        object Ext4 { get; set; }
    }

    /// <summary>
    /// 树节点接口
    /// </summary>    
    public interface ITreeNodeBase<T> : IBaseDal
    {
        string Name { get; set; }
        string Text { get; set; }
        int Order { get; set; }
        bool UseDoubleClick { get; set; }
        List<T> Childs { get; }
        NvaNodeRightType RightType { get; set; }
        /// <summary>
        /// 能否加载子节点
        /// </summary>
        bool CanLoadChild { get; set; }
        /// <summary>
        /// 是否有删除按钮
        /// </summary>
        bool CanDelete { get; set; }
        /// <summary>
        /// 节点附带数据
        /// </summary>
        object NodeData { get; set; }
        /// <summary>
        /// 节点的根
        /// </summary>
        NvaRootNodesEnum RootName { get; set; }
        /// <summary>
        /// 节点状态
        /// </summary>
        StateType NodeStateType { get; set; }

        /// <summary>
        /// 是否属于地图
        /// </summary>
        bool IsBelongMap { get; set; }

        /// <summary>
        /// 强制刷新
        /// </summary>
        bool EnableForceRefresh { get; set; }
        /// <summary>
        /// 打开窗体名字
        /// </summary>
        string FrmName { get; set; }
        /// <summary>
        /// 模式窗体 true为非模式窗体
        /// </summary>
        bool ModeFlag { get; set; }
        /// <summary>
        /// 置顶用户
        /// </summary>
        bool StickyFlag { get; set; }
        /// <summary>
        /// 是否机场或空域用户
        /// </summary>
        bool IsAirportOrAirspaceUser { get; set; }
        /// <summary>
        /// 是否空域节点，用于节点数要设置数据用
        /// </summary>
        bool IsAirspaceNode { get; set; }

        /// <summary>
        /// 是否可以加载窗体
        /// </summary>
        bool CanLoadWinform { get; set; }

        /// <summary>
        /// 扩展属性1
        /// </summary>
        object Ext1 { get; set; }

        /// <summary>
        /// 扩展属性2
        /// </summary>
        object Ext2 { get; set; }
        /// <summary>
        /// 扩展属性3
        /// </summary>
        object Ext3 { get; set; }
        /// <summary>
        /// 扩展属性4
        /// </summary>
        object Ext4 { get; set; }
    }
}
