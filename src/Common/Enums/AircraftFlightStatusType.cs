/*
 * Flight phases: climb (1), cruise (2) and descent (3), labelled in Chinese.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AircraftFlightStatusType
    {
        [Description("爬升")] Climb = 1,
        [Description("巡航")] Cruise = 2,
        [Description("下降")] Decline = 3,
    }
}
