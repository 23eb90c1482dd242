/*
 * Turns enum types into lookup dictionaries and display lists by reading each member's
 * DescriptionAttribute through reflection. Most methods fall back to the member name when a member
 * has no description. The list builders differ only in what they put into the Name and Text of
 * each AbstractBaseDal item. Each builder returns an empty collection when T is not an enum, and
 * can put one extra leading entry built from keyDefault and valueDefault. EnumIntListDic reuses
 * GetEnumValueDesDic, so it also leaves out members that have no description. No state is kept
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 枚举转列表辅助类
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// 获取枚举值及枚举值描述
        /// </summary>
        /// <param name="enumType">枚举类型</param>
        /// <returns>字典对象集合,Key=枚举值,Value=枚举值描述</returns>
        public static Dictionary<int, string> GetEnumValueDesDic(Type enumType)
        {
            Dictionary<int, string> dic = new Dictionary<int, string>();
            // For an enum type, GetFields returns the public static member fields and also the
            // public instance field that holds the underlying integer.
            FieldInfo[] fieldinfos = enumType.GetFields();
            foreach (FieldInfo field in fieldinfos)
            {
                // Only the member fields have the enum itself as their type, so this test drops
                // the underlying-integer field.
                if (field.FieldType.IsEnum)
                {
                    // Members without a DescriptionAttribute get no entry at all. For members A
                    // [Description("x")] and B, the result holds one pair.
                    object[] objs = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                    // The key is the member's integer value, found by parsing its name back into
                    // the enum. If two described members share a value, Add throws for the second
                    // one.
                    if (objs.Length > 0)
                        dic.Add((int)Enum.Parse(enumType, field.Name), ((DescriptionAttribute)objs[0]).Description);
                    
                }
            }
            return dic;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="ty"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEumeName(Type ty, object value)
        {
            // Enum.GetName returns null when value matches no member of ty.
            return Enum.GetName(ty, value);
        }

        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetDescription(object value, Type type)
        {
            // value.ToString() is used as the field name, so value must be the enum member itself
            // or its name. A number such as 3 gives "3", which names no field, so GetField returns
            // null, the ?. leaves objs null and the unrecognised marker is returned.
            DescriptionAttribute[] objs = (DescriptionAttribute[])type.GetField(value.ToString())?.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (objs == null)
            {
                return "未识别";
            }
            // A matched field with no description yields its own name. For example, a Red member
            // without the attribute gives "Red".
            return objs.Length > 0 ? objs[0].Description : value.ToString();
        }

        /// <summary>
        /// 根据描述获取对应的枚举对象，如果没有找到将会触发ArgumentException异常。
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="description">枚举描述</param>
        /// <returns>对应的枚举对象</returns>
        public static T GetEnumByDescriptione<T>(string description)
        {
            //遍历枚举类型所有字段
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                //判断字段是Enum类型
                if (field.FieldType.IsEnum)
                {
                    //获取字段的描述特性
                    DescriptionAttribute[] objs = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), true);
                    // A described member is matched only by its description. Its name is tried
                    // only when it has no DescriptionAttribute, so a described member cannot be
                    // found by its name. The first matching field returned by GetFields wins.
                    if (objs != null && objs.Length > 0)
                    {
                        //判断描述是否与特性一致
                        if (objs[0].Description == description)
                        {
                            //与描述一致，直接返回
                            return (T)field.GetValue(null);
                        }
                    }
                    else if (field.Name == description)
                    {
                        //特性获取失败的情况下，再次判定名称，返回结果
                        return (T)field.GetValue(null);
                    }
                }
            }
            //遍历无匹配结果，抛出异常
            throw new ArgumentException(string.Format("{0} 未能找到对应的枚举.", description), "Description");
        }

        /// <summary>
        /// 获取描述
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string GetDescription(Enum e)
        {
            // An undefined number or a combined flags value turns into text such as "5" or "Read,
            // Write". That text names no field, so GetField returns null.
            var eu = e.GetType().GetField(e.ToString());
            if (eu == null)
            {
                return "未识别";
            }

            DescriptionAttribute[] objs = (DescriptionAttribute[])eu.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // A member with no description falls back to its own name.
            return objs.Length > 0 ? objs[0].Description : e.ToString();
        }

        /// <summary>
        /// 获取枚举列表集合
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="keyDefault">附加级联项-Key值</param>
        /// <param name="valueDefault">附加级联项-Value值</param>
        /// <returns>列表集合</returns>
        public static Dictionary<string, object> EnumListDic<T>(string keyDefault = "", string valueDefault = "")
        {
            Dictionary<string, object> dics = new Dictionary<string, object>();
            Type enumType = typeof(T);
            // A non-enum T yields an empty dictionary rather than an exception.
            if (!enumType.IsEnum) return dics;

            //附加级联
            if (!string.IsNullOrEmpty(keyDefault))
                dics.Add(keyDefault, valueDefault);

            // Keys are member names, so they stay distinct even when members share a value. A
            // keyDefault equal to a member name makes the later Add throw.
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                var valsDescription = string.Empty;
                //反射获取类型对应的字段
                object[] objects = enumType.GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), true);
                // With the name as fallback text, every member appears here, unlike in
                // GetEnumValueDesDic.
                if (objects != null && objects.Length > 0)
                    valsDescription = ((DescriptionAttribute)objects[0]).Description;
                else
                    valsDescription = name;
                dics.Add(name, valsDescription);
            }

            return dics;
        }

        /// <summary>
        /// 获取整型枚举列表集合
        /// </summary>
        /// <typeparam name="T">枚举类型</typeparam>
        /// <param name="keyDefault">附加级联项-Key值</param>
        /// <param name="valueDefault">附加级联项-Value值</param>
        /// <returns>列表集合</returns>
        public static Dictionary<int, object> EnumIntListDic<T>(int? keyDefault = null, string valueDefault = "")
        {
            Dictionary<int, object> dics = new Dictionary<int, object>();
            Type enumType = typeof(T);
            // A non-enum T yields an empty dictionary.
            if (!enumType.IsEnum) return dics;

            //附加级联
            if (keyDefault != null)
                dics.Add(int.Parse(keyDefault.ToString()), valueDefault);

            // Members without a description are missing from the result. A keyDefault equal to a
            // described member's value makes the Add below throw.
            var enumDic = EnumHelper.GetEnumValueDesDic(enumType);
            if (enumDic?.Count > 0)
            {
                foreach (var item in enumDic)
                {
                    dics.Add(item.Key, item.Value);
                }
            }

            return dics;
        }

        /// <summary>
        /// 枚举获取IBaseDal列表,Name=枚举Key,Text=枚举值Description
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyDefault"></param>
        /// <param name="valueDefault"></param>
        /// <returns></returns>
        public static IList<IBaseDal> EnumToIBaseDalList<T>(string keyDefault = "", string valueDefault = "")
        {
            List<IBaseDal> list = new List<IBaseDal>();
            AbstractBaseDal baseDal = new AbstractBaseDal();
            Type enumType = typeof(T);
            if (!enumType.IsEnum) return list;

            // The optional leading item has Name = keyDefault and Text = valueDefault. It is
            // skipped when keyDefault is null or empty, even if valueDefault is set.
            if (!string.IsNullOrEmpty(keyDefault))
            {
                baseDal = new AbstractBaseDal();
                baseDal.Text = valueDefault;
                baseDal.Name = keyDefault;
                list.Add(baseDal);
            }
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                var valsDescription = string.Empty;
                //反射获取类型对应的字段
                object[] objects = enumType.GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), true);
                // Text is the description when one exists, otherwise the member name.
                if (objects != null && objects.Length > 0)
                    valsDescription = ((DescriptionAttribute)objects[0]).Description;
                else
                    valsDescription = name;

                // Each member gets its own new object. Reusing one instance would leave the list
                // holding the same reference once per member.
                baseDal = new AbstractBaseDal();
                baseDal.Text = valsDescription;
                baseDal.Name = name;
                list.Add(baseDal);
            }

            return list;
        }

        /// <summary>
        /// 枚举获取IBaseDal列表,Name=枚举值Value,Text=枚举值Description
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyDefault"></param>
        /// <param name="valueDefault"></param>
        /// <returns></returns>
        public static IList<IBaseDal> EnumToIBaseDalList1<T>(string keyDefault = "", string valueDefault = "")
        {
            List<IBaseDal> list = new List<IBaseDal>();
            AbstractBaseDal baseDal = new AbstractBaseDal();
            Type enumType = typeof(T);
            if (!enumType.IsEnum) return list;

            if (!string.IsNullOrEmpty(keyDefault))
            {
                baseDal = new AbstractBaseDal();
                baseDal.Text = valueDefault;
                baseDal.Name = keyDefault;
                list.Add(baseDal);
            }
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                var valsDescription = string.Empty;
                //反射获取类型对应的字段
                object[] objects = enumType.GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (objects != null && objects.Length > 0)
                    valsDescription = ((DescriptionAttribute)objects[0]).Description;
                else
                    valsDescription = name;

                baseDal = new AbstractBaseDal();
                baseDal.Text = valsDescription;
                // Name holds the integer value as text. A member Done = 2 gives Name "2". The
                // (int) unboxing needs an int-backed enum, otherwise it throws
                // InvalidCastException.
                baseDal.Name = ((int)(Enum.Parse(enumType, name))).ToString();
                list.Add(baseDal);
            }

            return list;
        }

        /// <summary>
        /// 枚举获取IBaseDal列表,Name=枚举描述Description,Text=枚举描述Description
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyDefault"></param>
        /// <param name="valueDefault"></param>
        /// <returns></returns>
        public static IList<IBaseDal> EnumToIBaseDalList2<T>(string keyDefault = "", string valueDefault = "")
        {
            List<IBaseDal> list = new List<IBaseDal>();
            AbstractBaseDal baseDal = new AbstractBaseDal();
            Type enumType = typeof(T);
            if (!enumType.IsEnum) return list;

            if (!string.IsNullOrEmpty(keyDefault))
            {
                baseDal = new AbstractBaseDal();
                baseDal.Text = valueDefault;
                baseDal.Name = keyDefault;
                list.Add(baseDal);
            }
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                var valsDescription = string.Empty;
                //反射获取类型对应的字段
                object[] objects = enumType.GetField(name).GetCustomAttributes(typeof(DescriptionAttribute), true);
                if (objects != null && objects.Length > 0)
                    valsDescription = ((DescriptionAttribute)objects[0]).Description;
                else
                    valsDescription = name;

                baseDal = new AbstractBaseDal();
                baseDal.Text = valsDescription;
                // Name and Text both hold the description. Two members with equal descriptions
                // produce items that cannot be told apart.
                baseDal.Name = valsDescription;
                list.Add(baseDal);
            }

            return list;
        }

        /// <summary>
        /// 枚举获取IBaseDal列表,Name=枚举值Value,Text=枚举名称
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyDefault"></param>
        /// <param name="valueDefault"></param>
        /// <returns></returns>
        public static IList<IBaseDal> EnumToIBaseDalList3<T>(string keyDefault = "", string valueDefault = "")
        {
            List<IBaseDal> list = new List<IBaseDal>();
            AbstractBaseDal baseDal = new AbstractBaseDal();
            Type enumType = typeof(T);
            if (!enumType.IsEnum) return list;

            if (!string.IsNullOrEmpty(keyDefault))
            {
                baseDal = new AbstractBaseDal();
                baseDal.Text = valueDefault;
                baseDal.Name = keyDefault;
                list.Add(baseDal);
            }
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                baseDal = new AbstractBaseDal();
                // Text is the parsed value turned back into text, which is a member name rather
                // than its description. Name is the integer value.
                baseDal.Text = Enum.Parse(enumType, name).ToString();
                baseDal.Name = ((int)(Enum.Parse(enumType, name))).ToString();
                list.Add(baseDal);
            }

            return list;
        }

        /// <summary>
        /// 枚举获取IBaseDal列表,Name=枚举值Value,Text=枚举名称
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="keyDefault"></param>
        /// <param name="valueDefault"></param>
        /// <returns></returns>
        public static IList<IBaseDal> EnumToIBaseDalListNoDescription<T>(string keyDefault = "", string valueDefault = "")
        {
            List<IBaseDal> list = new List<IBaseDal>();
            AbstractBaseDal baseDal = new AbstractBaseDal();
            Type enumType = typeof(T);
            if (!enumType.IsEnum) return list;

            if (!string.IsNullOrEmpty(keyDefault))
            {
                baseDal = new AbstractBaseDal();
                baseDal.Text = valueDefault;
                baseDal.Name = keyDefault;
                list.Add(baseDal);
            }
            var names = Enum.GetNames(enumType);
            foreach (var name in names)
            {
                baseDal = new AbstractBaseDal();
                // For members with distinct values, this produces the same Name/Text pairs as
                // EnumToIBaseDalList3.
                baseDal.Text = name;
                baseDal.Name = ((int)(Enum.Parse(enumType, name))).ToString();
                list.Add(baseDal);
            }

            return list;
        }
    }

}
