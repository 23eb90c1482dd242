/*
 * Editor user kinds: common (0), airport user (1), airspace user (2) and airport-specific user
 * (3).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum EditorUserType
    {
        [Description("公有")]
        CommonUser = 0,
        [Description("机场用户")]
        AirportUser = 1,
        [Description("空域用户")]
        AirspaceUser = 2,
        [Description("机场特有用户")]
        AirportSpecific = 3
    }
}
