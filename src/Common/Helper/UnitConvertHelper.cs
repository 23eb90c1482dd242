/*
 * Converts distances between metres and other units using a factor stored in the description text
 * of each UnitDistanceType member; UnitConventToM multiplies by this factor and UnitConventToOther
 * divides by it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using SyleNo.Common.Common.Enums;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 单位换算
    /// </summary>
    [Description("单位转换")]
    public class UnitConvertHelper
    {
        /// <summary>
        /// 换算成米
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static float UnitConventToM(UnitDistanceType type, float value)
        {
            string des = EnumHelper.GetDescription(type);
            if (!string.IsNullOrEmpty(des))
            {
                // The description must split on '|' into exactly two parts, the second being
                // metres per unit; for example, a description "x|1000" turns 2.5 into 2500.
                var arr = des.Split('|');
                if (arr.Length == 2)
                {
                    var s = float.Parse(arr[1].ToString(), CultureInfo.InvariantCulture);
                    return value * s;
                }
            }
            // A missing description, or one without exactly two parts, returns the value
            // unconverted.
            return value;
        }

        /// <summary>
        /// 换算成其它
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="value">米值</param>
        /// <returns></returns>
        public static float UnitConventToOther(UnitDistanceType type, float value)
        {
            string des = EnumHelper.GetDescription(type);
            if (!string.IsNullOrEmpty(des))
            {
                var arr = des.Split('|');
                if (arr.Length == 2)
                {
                    var s = float.Parse(arr[1].ToString(), CultureInfo.InvariantCulture);
                    // Dividing reverses the other method: with a factor of 1000, 2500 metres
                    // become 2.5.
                    return value / s;
                }
            }
            return value;
        }
    }
}
