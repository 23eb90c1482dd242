using Newtonsoft.Json;
using System.Collections.Generic;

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
            return JsonConvert.DeserializeObject<List<T>>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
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
            return JsonConvert.DeserializeObject<T>(json, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All });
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
    }
}
