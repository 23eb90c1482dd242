/*
 * Copies any serializable object to a byte array and back with BinaryFormatter, with both
 * directions going through an in-memory stream; the generic overload just casts the untyped
 * result.
 */
using System.IO;
using System.Linq;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 序列化帮助
    /// </summary>
    public class SerializeHelper
    {
        /// <summary>    
        /// 序列化指定对象为二进制数组   
        /// </summary>    
        /// <param name="obj">需要序列化的可序列化对象的实例</param>    
        public static byte[] SerializeToBinary(object obj)
        {
            using (MemoryStream fs = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(fs, obj);
                // ToArray copies the stream's whole contents whatever its position, so the
                // position left by Serialize doesn't matter.
                byte[] result = fs.ToArray();
                fs.Close();
                return result;
            };
        }

        /// <summary>    
        /// 从二进制数组反序列化成指定类型的对象    
        /// </summary>    
        /// <param name="data">包含反序列化对象的流的二进制数组</param>    
        public static object DeserializeWithBinary(byte[] data)
        {
            using (MemoryStream fs = new MemoryStream())
            {
                fs.Write(data, 0, data.Length);
                // Writing leaves the position at the end; rewinding to 0 lets Deserialize read
                // from the first byte instead of finding nothing to read.
                fs.Position = 0;
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                object result = formatter.Deserialize(fs);
                fs.Close();
                return result;
            }
        }
        /// <summary>    
        /// 从二进制数组反序列化成指定类型的对象    
        /// </summary>    
        /// <param name="data">包含反序列化对象的流的二进制数组</param>    
        public static T DeserializeWithBinary<T>(byte[] data)
        {
            // Throws InvalidCastException when the stored object isn't a T.
            return (T)DeserializeWithBinary(data);
        }
    }
}
