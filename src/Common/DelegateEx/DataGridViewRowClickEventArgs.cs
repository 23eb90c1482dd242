/*
 * Event data for a change of the current grid row. It carries the previously and newly selected
 * rows plus two untyped payloads, RowData and MapData, all set once by the constructor.
 */
using System;
using System.Windows.Forms;

namespace SyleNo.Common.Common.DelegateEx
{
    public class DataGridViewRowClickEventArgs : EventArgs
    {
        public DataGridViewRow PreRow;
        public DataGridViewRow NowRow;
        public object RowData;
        public object MapData;
        public DataGridViewRowClickEventArgs(DataGridViewRow _preRow, DataGridViewRow _nowRow, object _rowData, object _mapData)
        {
            PreRow = _preRow;
            NowRow = _nowRow;
            RowData = _rowData;
            MapData = _mapData;
        }
    }
}
