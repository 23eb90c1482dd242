/*
 * Event data carrying the grid rows chosen for deletion, passed to DeleteEventHandler.
 */
using System;
using System.Windows.Forms;

namespace SyleNo.Common.Common.DelegateEx
{
    public class RowsDeleteEventArgs : EventArgs
    {
        public DataGridViewRow[] SelectRows;
        public RowsDeleteEventArgs(DataGridViewRow[] _selectRows)
        {
            SelectRows = _selectRows;
        }
    }
}
