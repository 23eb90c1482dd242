using System;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
using SyleNo.Common.Common.Helper;

namespace SyleNo.Common.Common
{
    /// <summary>
    /// 对象补充
    /// </summary>
    public static class ObjectExtension
    {

        /// <summary>  
        /// 利用序列化和反序列化实现对象的深度克隆 可克隆任意对象  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="objSource"></param>  
        /// <returns></returns>  
        public static T CloneObjectByStream<T>(this T objSource)
        {
            using (Stream stream = new MemoryStream())
            {
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, objSource);
                    stream.Seek(0, SeekOrigin.Begin);
                    return (T)formatter.Deserialize(stream);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>  
        /// 利用反射实现对象的深度克隆GetValue可克隆任意对象   
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="objSource">被克隆对象</param>  
        /// <returns></returns>  
        public static T CloneObjectByType<T>(this T objSource)
        {
            try
            {
                if (objSource is string || objSource.GetType().IsValueType)
                    return objSource;
                Object objdest = Activator.CreateInstance(objSource.GetType());
                var memberinfos = objSource.GetType().GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var memberinfo in memberinfos)
                {
                    try
                    {
                        memberinfo.SetValue(objdest, CloneObjectByType<object>(memberinfo.GetValue(objSource)));
                    }
                    catch { }
                }
                return (T)objdest;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  实体类与实体类 属性赋值
        /// </summary>
        /// <param name="objSource"></param>
        /// <returns></returns>
        public static object CloneObject(this Object objSource)
        {
            //取出源对象的类类型
            Type sourceObjType = objSource.GetType();
            //根据类类型生成一个新的实例
            object objDest = Activator.CreateInstance(sourceObjType);
            //取出源对象的所有属性
            PropertyInfo[] properties = sourceObjType.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                );
            //遍历所有的属性
            foreach (PropertyInfo property in properties)
            {
                if (property.CanWrite)
                {
                    if (property.PropertyType.IsValueType || property.PropertyType.IsEnum || property.PropertyType.Equals(typeof(String)))
                    {
                        property.SetValue(objDest, property.GetValue(objSource, null), null);
                    }
                    else
                    {
                        object cloneObj = property.GetValue(objSource, null);
                        if (cloneObj == null)
                        {
                            property.SetValue(objDest, null, null);
                        }
                        else
                        {
                            property.SetValue(objDest, cloneObj.CloneObject(), null);
                        }
                    }
                }
            }
            return objDest;
        }
    }

}
