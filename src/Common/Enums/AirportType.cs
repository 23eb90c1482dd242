/*
 * User kind: airport user (0) or airspace user (1).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AirportType
    {
        [Description("机场用户")]
        Airport = 0,
        [Description("空域用户")]
        Airspace = 1
    }
}
