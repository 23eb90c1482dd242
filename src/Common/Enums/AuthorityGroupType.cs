/*
 * Permission group kinds: airline (0), vehicle parking space (1) and aircraft stand (2).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AuthorityGroupType
    {
        [Description("航空公司组")]
        AirLine = 0,
        [Description("停车位组")]
        BusPark = 1,
        [Description("停机位组")]
        AirPark = 2
    }
}
