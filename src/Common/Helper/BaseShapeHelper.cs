/*
 * Loads map icon images for a BaseShapeType. GetBaseShapeImageFile reads
 * SystemConfig\BaseShapeInfo.json under the application base directory and picks the entry whose
 * Key matches the enum name. GetBaseShapeDetail then loads a bitmap for each path that
 * DirFileHelper.GetFileNames returns for that entry's File folder. It wraps each bitmap in an
 * AbstractBaseDal, with the file name as Name and the path relative to the base directory as Text.
 * GetBaseShapeImageList and GetBaseShapeImageFiles chain these two steps, and the latter keeps
 * only each item's Value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    [Description("地图图标帮助类")]
    public class BaseShapeHelper
    {
        public static BaseShapeInfoDetail GetBaseShapeImageFile(BaseShapeType baseShape)
        {
            string jsonFileAll = AppDomain.CurrentDomain.BaseDirectory + "SystemConfig\\BaseShapeInfo.json";
            try
            {
                List<BaseShapeInfoDetail> data = JsonHelper.ConvertToObject<List<BaseShapeInfoDetail>>(FileHelper.GetJsonFromFile(jsonFileAll));
                if (data?.Count > 0)
                {
                    // Key and enum name are compared upper-cased, so case does not matter. No
                    // match gives null.
                    return data.Where(w => Convert.ToString(w.Key).ToUpper() == Enum.GetName(typeof(BaseShapeType), baseShape).ToString().ToUpper())?.FirstOrDefault();
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any read or parse failure is rethrown as a plain Exception that carries only the
                // message.
                throw new Exception(ex.Message);
            }
        }
        public static IEnumerable<IBaseDal> GetBaseShapeDetail(BaseShapeInfoDetail info)
        {
            // A null info returns null, but a folder with no usable files returns an empty list,
            // so callers must handle both.
            if (info != null)
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + info.File;
                List<AbstractBaseDal> rlt = new List<AbstractBaseDal>();
                var x = DirFileHelper.GetFileNames(path);
                if (x != null && x.Count() > 0)
                {
                    foreach (var file in x)
                    {
                        Bitmap img = ImageHelper.GetBitmap(file);
                        string fileName = FileHelper.GetFileName(file);
                        string imageName = RelativePath(AppDomain.CurrentDomain.BaseDirectory, file);


                        // Files for which GetBitmap returns null are skipped.
                        if (img != null)
                        {
                            rlt.Add(new AbstractBaseDal { Name = fileName, Text = imageName, ImageInfo = img });
                        }
                    }

                }
                return rlt;

            }
            return null;
        }
        public static IEnumerable<IBaseDal> GetBaseShapeImageList(BaseShapeType baseShape)
        {
            return GetBaseShapeDetail(GetBaseShapeImageFile(baseShape));
        }
        public static string[] GetBaseShapeImageFiles(BaseShapeType baseShape)
        {

            var x = GetBaseShapeDetail(GetBaseShapeImageFile(baseShape));
            // A null result and an empty result both become null here.
            if (x != null && x.Count() > 0)
            {
                return x.Select(s => s.Value).ToArray();
            }
            return null;


        }
        /// <summary>
        /// Splits both paths on either separator and compares segments case-sensitively from the
        /// start. Example: "C:\app\" gives C:, app and an empty segment, while "C:\app\img\a.png"
        /// shares C: and app. The empty segment adds no "..\", so the result is "img\a.png".
        /// </summary>
        public static string RelativePath(string absolutePath, string relativeTo)
        {
            string[] absoluteDirectories = absolutePath.Split('\\', '/');
            string[] relativeDirectories = relativeTo.Split('\\', '/');

            //Get the shortest of the two paths 
            int length = absoluteDirectories.Length < relativeDirectories.Length ? absoluteDirectories.Length : relativeDirectories.Length;

            //Use to determine where in the loop we exited 
            int lastCommonRoot = -1; int index;

            //Find common root 
            for (index = 0; index < length; index++)
            {
                if (absoluteDirectories[index] == relativeDirectories[index])
                {
                    lastCommonRoot = index;
                }
                else
                {
                    break;
                }
            }

            //If we didn't find a common prefix then throw 
            if (lastCommonRoot == -1)
            {
                // Thrown when even the first segments differ, e.g. paths on different drives.
                throw new ArgumentException("Paths do not have a common base");
            }

            //Build up the relative path 
            StringBuilder relativePath = new StringBuilder();

            //Add on the .. 
            for (index = lastCommonRoot + 1; index < absoluteDirectories.Length; index++)
            {
                // Empty segments, such as those from a trailing separator, are not counted as
                // folders to climb.
                if (absoluteDirectories[index].Length > 0)
                {
                    relativePath.Append("..\\");
                }
            }

            //Add on the folders 
            for (index = lastCommonRoot + 1; index < relativeDirectories.Length - 1; index++)
            {
                relativePath.Append(relativeDirectories[index] + "\\");
            }
            // The last segment of relativeTo is always appended, so two identical paths return
            // just that segment.
            relativePath.Append(relativeDirectories[relativeDirectories.Length - 1]);

            return relativePath.ToString();
        }



    }
    /// <summary>
    /// One entry of BaseShapeInfo.json. Key is matched against a BaseShapeType name, and File is a
    /// folder relative to the application base directory.
    /// </summary>
    public class BaseShapeInfoDetail
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string File { get; set; }
        public List<ConfigBaseEnt> Datas { get; set; }
    }
}
