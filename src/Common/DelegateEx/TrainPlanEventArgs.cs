/*
 * Event data holding one untyped Train object in a settable property.
 */
using System;

namespace SyleNo.Common.Common.DelegateEx
{
    public class TrainPlanEventArgs : EventArgs
    {
        public object Train { get; set; }
    }
}
