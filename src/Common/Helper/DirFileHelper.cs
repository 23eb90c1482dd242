/*
 * Wraps System.IO directory calls. GetFileNames checks the folder with IsExistDirectory first, so
 * a missing folder gives null instead of an exception.
 */
using System.IO;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 目录帮助类
    /// </summary>
    public static class DirFileHelper
    {
        /// <summary>
        /// 判断目录是否存在
        /// </summary>
        /// <param name="directoryPath">目录路径</param>
        /// <returns></returns>
        public static bool IsExistDirectory(string directoryPath)
        {
            return Directory.Exists(directoryPath);
        }

        /// <summary>
        /// 获取目录中所有文件的完整路径,目录不存在时返回null
        /// </summary>
        /// <param name="directoryPath">目录路径</param>
        /// <returns></returns>
        public static string[] GetFileNames(string directoryPath)
        {
            if (!IsExistDirectory(directoryPath))
            {
                return null;
            }
            // Only files at the top level are listed, not those in subfolders. Each path is
            // directoryPath joined with the file name, so a relative directoryPath gives relative
            // paths.
            return Directory.GetFiles(directoryPath);
        }
    }
}
