/*
 * Alert triggers: boundary intrusion distance (1), RA (2), TA (3), MSAW (4) and other (5).
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum AlertCondition
    {
        [Description("入侵边界距离")] IntrusionBoundarDistance = 1, 
        [Description("RA")] RA = 2,
        [Description("TA")] TA = 3,
        [Description("MSAW")] MSAW = 4,
        [Description("其它")] OTHER = 5
    }
}
