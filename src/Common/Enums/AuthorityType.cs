/*
 * Permission subject kind, each labelled by a Description: vehicle (0) or aircraft (1).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AuthorityType
    {
        [Description("车辆")]
        Car = 0,
        [Description("航空器")]
        Air = 1
    }
}
