/*
 * Event data for a property edit, holding the reflected property, the editing control, the old and
 * new values, and the grid row.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SyleNo.Common.Common.DelegateEx
{
    public class PropetyEventArgs : EventArgs
    {
        public PropertyInfo Property;
        public Control Ct;
        public object OldValue;
        public object NewValue;
        public DataGridViewRow Row;

        /// <summary>
        /// The overloads chain to smaller ones; for example, the four-argument form sets Ct, then
        /// Property, then both values. Any field that is not passed stays null.
        /// </summary>
        public PropetyEventArgs()
        { }
        public PropetyEventArgs(object _oldValue, object _newValue)
        {
            OldValue = _oldValue;
            NewValue = _newValue;
        }
        public PropetyEventArgs(DataGridViewRow _row, object _oldValue, object _newValue) : this(_oldValue, _newValue)
        {
            Row = _row;
        }
        public PropetyEventArgs(Control _ct)
        {
            Ct = _ct;
        }
        public PropetyEventArgs(PropertyInfo _property, Control _ct) : this(_ct)
        {
            Property = _property;
        }
        public PropetyEventArgs(PropertyInfo _property, Control _ct, object _oldValue, object _newValue) : this(_property, _ct)
        {
            OldValue = _oldValue;
            NewValue = _newValue;
        }
    }
}
