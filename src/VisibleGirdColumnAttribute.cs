using System;
using SyleNo.Common.Common.Enums;

namespace SyleNo.Common
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class VisibleGirdColumnAttribute : Attribute
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// 列名称
        /// </summary>
        public string HeadName { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int ColumnWidth { get; set; } = 80;
        /// <summary>
        /// 是否只读
        /// </summary>
        public bool IsReadOnly { get; set; } = true;
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool IsVisible { get; set; } = true;
        /// <summary>
        /// 是否可以Froze
        /// </summary>
        public bool IsFroze { get; set; }
        /// <summary>
        /// 列控件类型
        /// </summary>
        public GridViewColumnControlType ColumnControlType { get; set; } = GridViewColumnControlType.TextBox;
    }
}
