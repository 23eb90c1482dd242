/*
 * Yes or no stored as integers: No is 0 and Yes is 1.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum BoolType
    {
        [Description("否")]
        No = 0,
        [Description("是")]
        Yes = 1
    }
}
