/*
 * Deep-copies object graphs three ways: a binary serialization round trip through a memory stream,
 * reflection over instance fields, and reflection over writable properties with list and array
 * items copied one by one. Both reflection paths pass one ConditionalWeakTable from the first call
 * through every recursive call. The table maps each source object to its copy, so an object
 * reached twice, even through a cycle, gets one shared copy. Each copy is registered before its
 * children are visited. Null, strings and value types are returned as they are.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;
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
            // The stream is disposed whether the clone returns or an exception leaves the block.
            using (Stream stream = new MemoryStream())
            {
                try
                {
                    IFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(stream, objSource);
                    // Serialize leaves the position at the end, so without rewinding, Deserialize
                    // would start reading past the written data.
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
        /// <param name="cloned">已克隆的对象与其副本,相互引用时用同一个副本;调用时不传</param>  
        /// <returns></returns>  
        public static T CloneObjectByType<T>(this T objSource, ConditionalWeakTable<object, object> cloned = null)
        {
            try
            {
                // A boxed struct is returned as the same value, so reference fields inside a
                // struct are shared with the source, not copied.
                if (objSource == null || objSource is string || objSource.GetType().IsValueType)
                    return objSource;
                // Only the outermost call creates the table; recursive calls receive it through
                // the optional parameter.
                cloned = cloned ?? new ConditionalWeakTable<object, object>();
                // This lookup ends recursion on cycles: an object already being copied returns its
                // registered copy.
                if (cloned.TryGetValue(objSource, out object done))
                    return (T)done;
                //数组没有无参构造函数,复制数组后逐项克隆
                if (objSource is Array array)
                {
                    // Array.Clone gives a shallow array of the same length and element type;
                    // registering it before the loop lets an element that points back to the array
                    // resolve to the copy.
                    Array copy = (Array)array.Clone();
                    cloned.Add(objSource, copy);
                    for (int i = 0; i < copy.Length; i++)
                        copy.SetValue(CloneObjectByType(array.GetValue(i), cloned), i);
                    return (T)(object)copy;
                }
                // Needs a public parameterless constructor; otherwise Activator throws and the
                // outer catch rethrows to the caller.
                Object objdest = Activator.CreateInstance(objSource.GetType());
                cloned.Add(objSource, objdest);
                // Private fields declared on base classes are not returned by this call, so those
                // keep whatever the constructor set.
                var memberinfos = objSource.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var memberinfo in memberinfos)
                {
                    try
                    {
                        // A field whose copy or assignment throws is skipped silently and keeps
                        // its constructor value.
                        memberinfo.SetValue(objdest, CloneObjectByType<object>(memberinfo.GetValue(objSource), cloned));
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
        /// <param name="cloned">已克隆的对象与其副本,相互引用时用同一个副本;调用时不传</param>
        /// <returns></returns>
        public static object CloneObject(this Object objSource, ConditionalWeakTable<object, object> cloned = null)
        {
            //取出源对象的类类型
            Type sourceObjType = objSource.GetType();
            //根据类类型生成一个新的实例,数组按长度生成
            object objDest = sourceObjType.IsArray ? Array.CreateInstance(sourceObjType.GetElementType(), ((Array)objSource).Length) : Activator.CreateInstance(sourceObjType);
            // objSource must not be null, since GetType above already dereferences it.
            cloned = cloned ?? new ConditionalWeakTable<object, object>();
            // Registered before items and properties are visited so back-references resolve to
            // this copy.
            cloned.Add(objSource, objDest);
            //列表和数组逐项克隆
            if (objSource is IList items)
            {
                // Arrays were created at full length and are filled by index; other lists start
                // empty from their constructor and are appended to, so a three-item list gets
                // three Add calls.
                for (int i = 0; i < items.Count; i++)
                {
                    if (sourceObjType.IsArray)
                        ((IList)objDest)[i] = CloneValue(items[i], cloned);
                    else
                        ((IList)objDest).Add(CloneValue(items[i], cloned));
                }
            }
            //取出源对象的所有属性
            PropertyInfo[] properties = sourceObjType.GetProperties(
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                );
            //遍历所有的属性
            foreach (PropertyInfo property in properties)
            {
                //索引器(如列表的Item)没有单独的值,列表项已在上面克隆
                if (property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    // Enums are value types too; these are assigned directly with no copy step.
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
                            // CloneValue checks the table first, so CloneObject's Add never sees a
                            // key twice.
                            property.SetValue(objDest, CloneValue(cloneObj, cloned), null);
                        }
                    }
                }
            }
            return objDest;
        }

        /// <summary>
        /// 克隆一个属性或列表项的值:空值、字符串和值类型直接使用,已克隆过的对象用它的副本
        /// </summary>
        private static object CloneValue(object value, ConditionalWeakTable<object, object> cloned)
        {
            if (value == null || value is string || value.GetType().IsValueType)
                return value;
            // Reusing an existing copy keeps shared references shared in the result and stops
            // cycles.
            return cloned.TryGetValue(value, out object copy) ? copy : value.CloneObject(cloned);
        }
    }

}
