/*
 * Wraps Newtonsoft.Json to turn JSON text into objects or lists and back. The *All variants work
 * with embedded $type names. Serializing writes them for every object, indented. Deserializing
 * resolves them through ProgramTypesBinder, which throws for any type other than value types,
 * strings, System.Collections.Generic types, this library's types and types from assemblies that
 * reference it. Arrays and generic types must be built only from such types.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// Json帮助类
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// 将Josn对象列表串字符串化
        /// </summary>
        public static List<T> ConvertToList<T>(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json);
        }

        /// <summary>
        /// 将Josn对象串字符串化,包含父类对象.
        /// </summary>
        public static List<T> ConvertToListAll<T>(string json)
        {
            return JsonConvert.DeserializeObject<List<T>>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new ProgramTypesBinder() });
        }

        /// <summary>
        /// 将Josn对象串字符串化
        /// </summary>
        public static T ConvertToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// 将Josn对象串字符串化,包含父类对象
        /// </summary>
        public static T ConvertToObjectAll<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new ProgramTypesBinder() });
        }

        /// <summary>
        /// 将对象序列化为Josn串
        /// </summary>
        public static string ConvertToString<T>(T t)
        {
            return JsonConvert.SerializeObject(t);
        }

        /// <summary>
        /// 将对象序列化为Josn串,包括父类对象
        /// </summary>
        public static string ConvertToStringAll<T>(T t)
        {
            return JsonConvert.SerializeObject(t, Formatting.Indented, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
        }

        /// <summary>
        /// 生成按主键查询或删除的Json串,数字主键写成数字,其它主键写成转义后的字符串
        /// </summary>
        public static string ConvertKeyToString(string primaryKey, string key)
        {
            // Numeric keys become JSON numbers and other keys become escaped strings. ("Id","42")
            // gives {"Id":42}, and a key outside long's range stays a string.
            return new JObject { [primaryKey] = long.TryParse(key, out long number) ? new JValue(number) : new JValue(key) }.ToString(Formatting.None);
        }

        /// <summary>
        /// 按Json中的类型名创建对象时,只允许本类库和引用本类库的程序集(调用程序)中的类型,以及由它们组成的数组和泛型集合
        /// </summary>
        private class ProgramTypesBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The name is resolved first and then checked, so the error message can give the
                // full type name.
                Type type = base.BindToType(assemblyName, typeName);
                if (!IsProgramType(type))
                {
                    throw new JsonSerializationException(string.Format("不允许从Json创建类型{0}", type.FullName));
                }
                return type;
            }

            private static bool IsProgramType(Type type)
            {
                if (type.IsArray)
                {
                    // An array is judged by its element type, so MyType[][] recurses twice.
                    return IsProgramType(type.GetElementType());
                }
                // Every generic argument must pass as well. List<MyType> passes, but List<Process>
                // fails because Process is neither a value type nor from an allowed assembly.
                if (type.IsGenericType && !type.GetGenericArguments().All(IsProgramType))
                {
                    return false;
                }
                Assembly own = typeof(JsonHelper).Assembly;
                // Referencing assemblies are matched by simple assembly name only.
                return type.IsValueType || type == typeof(string) || type.Namespace == "System.Collections.Generic"
                    || type.Assembly == own || type.Assembly.GetReferencedAssemblies().Any(s => s.Name == own.GetName().Name);
            }
        }
    }
}
