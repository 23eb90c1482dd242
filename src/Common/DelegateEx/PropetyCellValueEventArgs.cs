/*
 * Event data for showing a property-table cell: the grid cell, the property-change arguments
 * behind it, and an IsCustomCell flag. The flag stays false unless the three-argument constructor
 * sets it.
 */
using System;
using System.Windows.Forms;

namespace SyleNo.Common.Common.DelegateEx
{
    public class PropetyCellValueEventArgs : EventArgs
    {
        public DataGridViewCell Cell;
        public PropetyEventArgs Args;
        public bool IsCustomCell;
        public PropetyCellValueEventArgs(DataGridViewCell _cell, PropetyEventArgs _args)
        {
            Cell = _cell;
            Args = _args;
        }
        public PropetyCellValueEventArgs(DataGridViewCell _cell, PropetyEventArgs _args, bool _isCustomCell) : this(_cell, _args)
        {
            IsCustomCell = _isCustomCell;
        }
    }
}
