/*
 * Reads a whole text file into one string, using either the system default encoding or one the
 * caller gives. An error while reading returns null. An error while opening, such as a missing
 * path, still throws from the StreamReader constructor.
 */
using System.IO;
using System.Text;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 读文件辅助类
    /// </summary>
    public static class ReadFileHelper
    {
        /// <summary>
        /// 文件->Json,指定编码格式Default
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public string GetJsonFromFile(string fileName)
        {
            // Encoding.Default is the ANSI code page on .NET Framework but UTF-8 on .NET Core and
            // later.
            using (StreamReader reader = new StreamReader(fileName, Encoding.Default))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch { return null; }
            }
        }

        /// <summary>
        /// 文件->Json
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        static public string GetJsonFromFile(string fileName, Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(fileName, encoding))
            {
                try
                {
                    return reader.ReadToEnd();
                }
                catch { return null; }
            }
        }
    }
}
