/*
 * Event data naming one DataTable column and row plus an untyped object, passed to
 * LoadRowCellHandler when a grid cell is loaded.
 */
using System;
using System.Data;

namespace SyleNo.Common.Common.DelegateEx
{
    public class LoadRowCellEventArgs : EventArgs
    {
        public DataColumn Column;
        public DataRow Row;
        public object Data;
        public LoadRowCellEventArgs(DataColumn _column, DataRow _row, object _data)
        {
            Column = _column;
            Row = _row;
            Data = _data;
        }
    }
}
