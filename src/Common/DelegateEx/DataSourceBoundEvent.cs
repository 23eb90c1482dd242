/*
 * Delegate types for grid and property-form events: adding, inserting with a sequence number, bulk
 * operations, deleting, property edits, row and cell clicks, and cell loading.
 */
using System;
using System.Windows.Forms;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Common.DelegateEx
{
    public delegate IBaseDal AddEventHandler(object sender, EventArgs e); //新增
    /// <summary>
    /// seqNo is passed by ref, so any change the handler makes to it is seen by the caller after
    /// the call.
    /// </summary>
    public delegate IBaseDal InsertEventHandler(object data, ref int seqNo);
    public delegate void BulkDeplmtEventHandler(object sener, EventArgs e);
    public delegate void AfterAddEventHandler(IBaseDal baseDal);//批量新增完成
    public delegate void AfterInsertEventHandler(IBaseDal baseDal, int seq); //新增完成
    /// <summary>
    /// Handlers that return bool report a result back to the code that raises the event.
    /// </summary>
    public delegate bool DeleteEventHandler(object sender, RowsDeleteEventArgs e);//删除
    public delegate void PropetyValueModifyHandler(object sender, PropetyEventArgs e);//修改属性
    public delegate void RowClickPropetyFormHandler(object sender, DataGridViewRowClickEventArgs e);//选中一行,定位坐标
    public delegate bool LoadRowCellHandler(object sender, LoadRowCellEventArgs e);//加载表格中一个cell
    public delegate void CellClickPropetyFormHandler(object sender, EventArgs eventArgs);//点击属性窗口的输入框
    public delegate bool PropetyCellValueHandler(object sender, PropetyCellValueEventArgs e);//属性表的cell显示
    public delegate bool BoolEventHandler(object sender, EventArgs e);
}
