/*
 * Loads an image file as a Bitmap that no longer depends on the file.
 */
using System;
using System.Drawing;
using System.IO;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 图片帮助类
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 读取图片文件为Bitmap,不是图片时返回null
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <returns></returns>
        public static Bitmap GetBitmap(string file)
        {
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(stream))
                {
                    // The new Bitmap is a copy, so it stays usable after the using blocks close
                    // the image and the file stream.
                    return new Bitmap(image);
                }
            }
            catch (ArgumentException)
            {
                // Image.FromStream throws ArgumentException for data that is not an image. Other
                // failures, such as a missing file, still throw.
                return null;
            }
        }
    }
}
