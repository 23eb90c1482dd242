/*
 * Event data for applying one set of property values to several grid rows at once. It carries the
 * grid, the chosen rows, a property-name-to-value map, and a callback that runs after saving and
 * refreshing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyleNo.Common.Common.DelegateEx
{
    public class BatchPropertyArgs: EventArgs
    {
        /// <summary>
        /// 数据类表格
        /// </summary>
        public DataGridView DataGrid { get; set; }
        /// <summary>
        /// 所有选中的行
        /// </summary>
        public DataGridViewRow[] SelectRows { get; set; }
        /// <summary>
        /// 批量设置的值集合，属性名-属性值
        /// </summary>
        public Dictionary<string, object> PropertyValue { get; set; }
        /// <summary>
        /// 保存完成并且刷新表格之后运行的方法
        /// </summary>
        public EventHandler SaveAfterEvent { get; set; }
    }
}
