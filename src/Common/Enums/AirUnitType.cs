/*
 * Three choices, China, Foreign and All, numbered 1 to 3, each with a Description.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AirUnitType
    {
        [Description("China")] China = 1,
        [Description("Foreign")] Foreign = 2,
        [Description("All")] All = 3,
    }
}
