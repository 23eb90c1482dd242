using Newtonsoft.Json;
using System;
using System.Xml.Serialization;
using SyleNo.Common.Common.Helper;
namespace SyleNo.Common.Model
{
    /// <summary>
    /// 坐标类
    /// </summary>
    public class Coordinate
    {
        /// <summary>
        /// 空的Z坐标值
        /// </summary>
        public const double NullOrdinate = Double.NaN;

        /// <summary>
        /// 获取或设置纵坐标　纬度坐标
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// 获取或设置横坐标　经度坐标
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// 获取或设置纵坐标　高度
        /// </summary>
        public double Z { get; set; }

        /// <summary>
        /// 初始坐标类
        /// </summary>
        public Coordinate()
        {

        }

        /// <summary>
        /// 初始化坐标类
        /// </summary>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        public Coordinate(double x, double y)
        {
            X = x;
            Y = y;
        }

        /// <summary>
        /// 初始化坐标类
        /// </summary>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="z">z坐标</param>
        public Coordinate(double x, double y, double z) : this(x, y)
        {
            this.Z = z;
        }

        /// <summary>
        /// 增加坐标
        /// </summary>
        /// <param name="offectX">横坐标偏移量</param>
        /// <param name="offectY">纵坐标偏移量</param>
        public void Grow(double offectX, double offectY)
        {
            X += offectX;
            Y += offectY;
        }

        /// <summary>
        /// 计算当前坐标点到下一个坐标点的直线2D距离
        /// </summary>
        /// <param name="c">下一个坐标点</param>
        /// <returns>距离值</returns>
        public double Distance(Coordinate c)
        {
            return CoordinateHelper.Distance2D(c, this);
        }

        /// <summary>
        /// 计算当前坐标点到下一个坐标点的直线3D距离
        /// </summary>
        /// <param name="c">下一个坐标点</param>
        /// <returns>距离值</returns>
        public double Distance3D(Coordinate c)
        {
            return CoordinateHelper.Distance3D(c, this);
        }

        /// <summary>
        /// 两个2D坐标点是否相同
        /// </summary>
        /// <param name="c">需要比较的坐标点</param>
        /// <returns></returns>
        public bool Equals(Coordinate c)
        {
            return CoordinateHelper.IsSame2DCoordinate(c, this, CoordinateHelper.ZeroD);
        }

        /// <summary>
        /// 两个3D坐标点是否相同
        /// </summary>
        /// <param name="c">需要比较的坐标点</param>
        /// <returns></returns>
        public bool Equals3D(Coordinate c)
        {
            return CoordinateHelper.IsSame3DCoordinate(c, this, CoordinateHelper.ZeroD);
        }

        /// <summary>
        /// 与另一个2D坐标点比较大小 针对地理坐标
        /// </summary>
        /// <param name="c">需要比较的坐标点</param>
        /// <returns></returns>
        public int Compare2DTo(Coordinate c)
        {
            return CoordinateHelper.Compare2DCoordinate(c, this, CoordinateHelper.ZeroD);
        }

        /// <summary>
        /// 与另一个3D坐标点比较大小 针对地理坐标
        /// </summary>
        /// <param name="c">需要比较的坐标点</param>
        /// <returns></returns>
        public int Compare3DTo(Coordinate c)
        {
            return CoordinateHelper.Compare3DCoordinate(c, this, CoordinateHelper.ZeroD);
        }

        /// <summary>
        /// 将一个坐标点结构转换为主用坐标结构
        /// </summary>
        /// <param name="pt">坐标点结构</param>
        /// <returns>主用坐标结构</returns>
        public static Coordinate Convert(System.Drawing.Point pt)
        {
            return new Coordinate(pt.X, pt.Y);
        }
        /// <summary>
        /// 将一个坐标点结构转换为主用坐标结构
        /// </summary>
        /// <param name="pt">坐标点结构</param>
        /// <returns>主用坐标结构</returns>
        public static Coordinate Convert(System.Drawing.PointF pt)
        {
            return new Coordinate(pt.X, pt.Y);
        }
    }
}
