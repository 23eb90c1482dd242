/*
 * Marks properties with unit metadata and converts values through DefaultConvertRatio.
 * ConvertUnitValue multiplies by the ratio and ConvertStandardValue divides by it, so for a
 * nonzero ratio each undoes the other. Properties are found by reflection on a given type. When
 * the property or its attribute is missing, the value passes through unchanged except that null
 * becomes 0.
 */
using System;
using System.Linq;
using System.Reflection;
using SyleNo.Common.Common.Enums;

namespace SyleNo.Common
{
    /// <summary>
    /// 单位属性Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class UnitAttribute : Attribute
    {
        /// <summary>
        /// 金额长度
        /// </summary>
        public int AmountLength { get; set; } = 3;
        public bool IsHeight { get; set; }
        /// <summary>
        /// 换算比例
        /// </summary>
        public double DefaultConvertRatio { get; set; }
        /// <summary>
        /// 默认单位配置
        /// </summary>
        public string DefaultUnitName { get; set; }
        /// <summary>
        /// 单位类型
        /// </summary>
        public UnitDataType UnitType { get; set; }
        /// <summary>
        /// 字段描述信息
        /// </summary>
        public string FiledChieseName { get; set; }

        /// <summary>
        /// 正则表达式
        /// </summary>
        public string RegexText { get; set; }

        public UnitAttribute() { 
         
        }

        /// <summary>
        /// 获取单位信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static UnitAttribute GetUnitAtt(Type type, string propertyName)
        {
            // Matches public property names case-sensitively and returns the first match that
            // carries the attribute, or null.
            PropertyInfo[] propertys = type.GetProperties();
            if (propertys != null && propertys.Count() > 0)
            {
                foreach (var item in propertys.Where(p => p.Name == propertyName))
                {
                    UnitAttribute att = GetUnitAtt(item, propertyName);
                    if (att!=null)
                    {
                        return att;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取单位信息
        /// </summary>
        /// <param name="property"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static UnitAttribute GetUnitAtt(PropertyInfo property,string propertyName) {
            // Uses only the first UnitAttribute found on the property.
            var attr = property.GetCustomAttributes(typeof(UnitAttribute), true).FirstOrDefault();
            if (attr != null)
            {
                var attr2 = attr as UnitAttribute;
                if (attr2 != null)
                {
                    return attr2;
                }
            }
            return null;
        }

        /// <summary>
        /// 配置尺寸输入值
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static double ConvertUnitValue(double? v, Type type, string propertyName)
        {
            //获取当前产品的属性
            var p = type.GetProperty(propertyName);
            if (p != null)
            {
                var attr2 = p.GetCustomAttributes(typeof(UnitAttribute), true).FirstOrDefault();
                if (attr2 != null)
                {
                    var att = attr2 as UnitAttribute;
                    if (att != null)
                    {
                        // Null input counts as 0; with ratio 1000, an input of 2.5 gives 2500. An
                        // attribute whose DefaultConvertRatio was never set has ratio 0 and turns
                        // every value into 0.
                        return (v ?? 0) * att.DefaultConvertRatio;
                    }
                }
            }
            return (v ?? 0);
        }


        /// <summary>
        /// 输出尺寸值
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static double ConvertStandardValue(double? v, Type type, string propertyName)
        {
            var p = type.GetProperty(propertyName);
            if (p != null)
            {
                var attr2 = p.GetCustomAttributes(typeof(UnitAttribute), true).FirstOrDefault();
                if (attr2 != null)
                {
                    var att = attr2 as UnitAttribute;
                    if (att != null)
                    {
                        // A zero ratio returns 0 instead of dividing, which would give infinity or
                        // NaN. Otherwise 2500 with ratio 1000 gives back 2.5.
                        if(att.DefaultConvertRatio == 0)
                            return 0;
                        return (v ?? 0) / att.DefaultConvertRatio;
                    }
                }
            }
            return (v ?? 0);
        }

        /// <summary>
        /// Same multiplication with an explicit ratio and no reflection; null counts as 0.
        /// </summary>
        public static double ConvertUnitValue(double? v,double convertRatio) {
            return (v ?? 0) * convertRatio;
        }
    }
}
