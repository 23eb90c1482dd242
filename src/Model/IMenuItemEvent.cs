/*
 * Declares one method whose parameters match the EventHandler delegate, so it can be subscribed to
 * events.
 */
using System;

namespace SyleNo.Common.Model
{
    public interface IMenuItemEvent
    {
        void ClickItem(object sender, EventArgs e);
    }
}
