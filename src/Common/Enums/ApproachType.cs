/*
 * Approach kinds; ILS, with value 1, is the only member.
 */
using System.ComponentModel;

namespace SyleNo.Common.Common.Enums
{
    public enum ApproachType
    {
        [Description("ILS")]
        ILS = 1
    }
}
