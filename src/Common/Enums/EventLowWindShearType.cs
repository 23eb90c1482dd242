/*
 * Low-level wind shear kinds, numbered 1 to 4: tailwind, headwind and crosswind shear, and
 * downdraft.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    [Description("低空风切变")]
    public enum EventLowWindShearType
    {
        [Description("顺风切变")]
        TailWindShear = 1,
        [Description("逆风切变")]
        HeadWindShear = 2,
        [Description("侧风切变")]
        CrossWindShear = 3,
        [Description("下沉气流")]
        Downdraft = 4
    }
}
