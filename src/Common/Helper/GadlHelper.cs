/*
 * Converts points between geographic longitude/latitude and projected plane coordinates, and
 * measures great-circle distance. One path goes through ProjNet. PtsToPts pairs the predefined
 * systems held in the static fields, GetLanAndLon and GetPoint use it for UTM zone 49 north, and
 * GetUtm builds a WGS84 UTM system from the zone and hemisphere found by GetUtmZoom and
 * GetUtmZoomIsNorth. A second path, GetPointFromLonLat and GetLonLatFromPoint, evaluates
 * transverse Mercator series by hand for a chosen ellipsoid and 3- or 6-degree zones, writing the
 * zone number into the easting so the inverse can read it back. CalDistanceByLongAndLat uses
 * neither path and works on a sphere of radius earthR.
 */
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 坐标帮助类
    /// </summary>
    public static class GadlHelper
    {
        /// <summary>
        /// The WGS84 semi-major axis, used here only as the radius of a sphere in
        /// CalDistanceByLongAndLat.
        /// </summary>
        private const double earthR = 6378137;//地球半径，单位米
        /// <summary>
        /// WGS-84经纬度坐标系
        /// </summary>
        public static CoordinateSystem geoCs = GeographicCoordinateSystem.WGS84;
        /// <summary>
        /// WGS-84米坐标系
        /// </summary>
        public static CoordinateSystem webMercator = ProjectedCoordinateSystem.WebMercator;

        /// <summary>
        /// Fixed northern-hemisphere WGS84 UTM systems for zones 33, 17 and 49. Of these, only
        /// utm49 is used by the methods in this class.
        /// </summary>
        public static CoordinateSystem utm33 = ProjectedCoordinateSystem.WGS84_UTM(33,true);
        public static CoordinateSystem utm17 = ProjectedCoordinateSystem.WGS84_UTM(17, true);
        public static CoordinateSystem utm49 = ProjectedCoordinateSystem.WGS84_UTM(49, true);


        /// <summary>
        /// 坐标转换
        /// </summary>
        /// <param name="fromCS">开始坐标系</param>
        /// <param name="toCS">结束坐标系</param>
        /// <param name="pts">开始坐标数组</param>
        /// <param name="results">结束数组</param>
        public static void PtsToPts(CoordinateSystem fromCS, CoordinateSystem toCS, double[] pts, out List<double> results)
        {
            // A new factory and transformation are built on every call, and nothing is cached
            // between calls.
            var ctf = new CoordinateTransformationFactory();
            var trans = ctf.CreateFromCoordinateSystems(fromCS, toCS);
            // pts is handed to MathTransform.Transform as one point. The wrappers below pass a
            // single [x, y] pair and read the converted pair back.
            results = trans.MathTransform.Transform(pts).ToList();
        }

        /// <summary>
        /// 将utm49转为经纬度
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static double[] GetLanAndLon(double x, double y)
        {
            List<double> results =new List<double>();
            var pts = new List<double>() { x, y };
            // Input is an easting/northing in UTM zone 49 north. The result uses the geographic
            // system's axis order, which is the same longitude-then-latitude order that GetPoint
            // sends in.
            PtsToPts(GadlHelper.utm49, GadlHelper.geoCs, pts.ToArray(), out results);
            return results.ToArray();
        }

        /// <summary>
        /// 将经纬度转为utm49
        /// </summary>
        /// <param name="Lon"></param>
        /// <param name="lat"></param>
        /// <returns></returns>
        public static double[] GetPoint(double Lon, double lat)
        {
            List<double> results = new List<double>();
            var pts = new List<double>() { Lon, lat };
            PtsToPts(GadlHelper.geoCs, GadlHelper.utm49, pts.ToArray(), out results);
            return results.ToArray();
        }

        /// <summary>
        /// 投影通用算法将坐标转换为地图坐标
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <param name="Datum"></param>
        /// <param name="zonewide"></param>
        /// <returns></returns>
        public static double[] GetPointFromLonLat(double longitude, double latitude, int Datum, int zonewide)
        {
            List<double> result = new List<double>();
            double a; //地球长半轴，米
            double f; //扁率
            double a_wgs84 = 6378137.0;
            double f_wgs84 = 0.0033528106647474805;
            double a_beijin54 = 6378245.0;
            double f_beijin54 = 0.003352329869259135;
            double a_xian80 = 6378140.0;
            double f_xian80 = 0.0033528131778969143;
            double PI = 3.1415926535898;
            double degreeToRad = PI / 180.0;
            int zoneNumber; //带号

            double etas; //第一偏心率的平方
            double x, y; //坐标X,Y，米

            double centerLon; //返回每带中心点经度

            double N; //卯酉圈曲率半径
            double M; //子午线弧长
            double Q1;
            double Q2;
            double Q3;
            double Q4;
            double Lon;
            double Lat;

            // Any Datum other than 84, 54 or 80 falls back to the a_beijin54/f_beijin54 pair set
            // here.
            a = a_beijin54;
            f = f_beijin54;
            if (Datum == 84)
            {
                a = a_wgs84;
                f = f_wgs84;
            }
            else if (Datum == 54)
            {
                a = a_beijin54;
                f = f_beijin54;
            }
            else if (Datum == 80)
            {
                a = a_xian80;
                f = f_xian80;
            }

            // Any zonewide other than 6 is treated as 3-degree zoning. For longitude 116.4,
            // 6-degree zoning gives zone int(116.4/6)+1 = 20 with central meridian 20*6-3 = 117.
            // 3-degree zoning gives zone int(114.9/3)+1 = 39 with central meridian 39*3 = 117.
            if (zonewide == 6)
            {
                zoneNumber = (int)(longitude / zonewide) + 1;
                centerLon = zoneNumber * zonewide - 3;
            }
            else
            {
                zoneNumber = (int)((longitude - 1.5) / 3) + 1;
                centerLon = zoneNumber * 3;
            }

            centerLon = centerLon * degreeToRad * 1.0f;
            Lon = longitude * degreeToRad;
            Lat = latitude * degreeToRad;

            // etas is derived from the flattening. Q1 is the longitude offset from the central
            // meridian scaled by cos(lat), the quantity in which both the x and y series are
            // expanded.
            etas = 2 * f - f * f;
            Q4 = etas * (1 - etas);
            N = a / Math.Sqrt(1 - etas * Math.Sin(Lat) * Math.Sin(Lat));
            Q2 = Math.Tan(Lat) * Math.Tan(Lat);
            Q3 = Q4 * Math.Cos(Lat) * Math.Cos(Lat);
            Q1 = (Lon - centerLon) * Math.Cos(Lat);

            // Meridian arc length from the equator, as a series in etas up to its cube with sin
            // terms at 2, 4 and 6 times the latitude.
            M = a * (
                ((1 - etas / 4 - 3 * etas * etas / 64 - 5 * etas * etas * etas / 256) * Lat) -
                (3 * etas / 8 + 3 * etas * etas / 32 + 45 * etas * etas * etas / 1024) * Math.Sin(2 * Lat) +
                (15 * etas * etas / 256 + 45 * etas * etas * etas / 1024) * Math.Sin(4 * Lat) -
                (35 * etas * etas * etas / 3072) * Math.Sin(6 * Lat));

            // The easting series uses odd powers of Q1 and the northing series uses even powers.
            // No scale factor is applied, so the central meridian keeps a scale of 1.
            x = N * (Q1 + (1 - Q2 + Q3) * Q1 * Q1 * Q1 / 6 +
                     (5 - 18 * Q2 + Q2 * Q2 + 72 * Q3 - 58 * Q4) * Q1 * Q1 * Q1 * Q1 * Q1 / 120);
            y = M + N * Math.Tan(Lat) * (Q1 * Q1 / 2 + (5 - Q2 + 9 * Q3 + 4 * Q3 * Q3) * Q1 * Q1 * Q1 * Q1 / 24 +
                                         (61 - 58 * Q2 + Q2 * Q2 + 600 * Q3 - 330 * Q4) * Q1 * Q1 * Q1 * Q1 * Q1 * Q1 /
                                         720);

            // The zone number is written into the easting above a 500000 m false easting. Zone 20
            // gives X0 = 20500000, so a point on the central meridian gets x = 20500000.
            // GetLonLatFromPoint depends on this prefix, and the result is [x, y] with x the
            // prefixed easting.
            var X0 = 1000000L * zoneNumber + 500000L;
            var Y0 = 0;

            x = x + X0;
            y = y + Y0;
            result.Add(x);
            result.Add(y);
            if (result == null)
                return null;
            return result.ToArray();

        }

       /// <summary>
       /// 投影通用算法将地图坐标转换为经纬度
       /// </summary>
       /// <param name="X"></param>
       /// <param name="Y"></param>
       /// <param name="Datum"></param>
       /// <param name="zonewide"></param>
       /// <returns></returns>
        public static double[] GetLonLatFromPoint(double X, double Y, int Datum, int zonewide)
        {

            List<double> xyList = new List<double>();
            double a; //地球长半轴，单位米
            double f; //扁率
            double a_wgs84 = 6378137.0;
            double a_beijin54 = 6378245.0;
            double a_xian80 = 6378140.0;
            double PI = 3.1415926535898;
            double degreeToRad = PI / 180.0;
            double zoneWidth;
            int zoneNumber; //带号
            double e; //第二偏心率的平方
            double xx, yy; //点坐标转换中间值
            double A;

            double etas; //第一偏心率的平方
            double esfc;
            double f_wgs84 = 0.0033528106647474805;
            double f_beijin54 = 0.003352329869259135;
            double f_xian80 = 0.0033528131778969143;
            double N; //卯酉圈曲率半径
            double T; //子午圈曲率半径
            double M; //子午线弧长
            double D;
            double Q2;
            double Q3;
            double lon;
            double lat;
            double lon1;
            double lat1;

            // Unknown Datum values fall back here to the a_xian80/f_xian80 pair, which is not the
            // fallback in GetPointFromLonLat, so the two directions agree only for 84, 54 and 80.
            a = a_xian80;
            f = f_xian80;
            if (Datum == 84)
            {
                a = a_wgs84;
                f = f_wgs84;
            }
            else if (Datum == 54)
            {
                a = a_beijin54;
                f = f_beijin54;
            }
            else if (Datum == 80)
            {
                a = a_xian80;
                f = f_xian80;
            }

            zoneWidth = zonewide;
            lon1 = 0;
            // The zone is read back from the million-metre prefix of X. X = 20512345 gives zone
            // 20, with central meridian (20-1)*6+3 = 117 for 6-degree zones or 20*3 = 60 for
            // 3-degree zones, so zonewide must match the value used forwards. Any zonewide other
            // than 6 or 3 leaves the central meridian at 0.
            zoneNumber = (int)(X / 1000000);
            if (zoneWidth == 6)
            {
                lon1 = (zoneNumber - 1) * zoneWidth + zoneWidth / 2;
            }
            else if (zoneWidth == 3)
            {
                lon1 = zoneNumber * 3;
            }

            lon1 = lon1 * degreeToRad;

            var X0 = zoneNumber * 1000000L + 500000L;
            var Y0 = 0;

            // xx and yy are offsets from the zone's false origin, and yy is taken directly as the
            // meridian arc length.
            xx = X - X0;
            yy = Y - Y0;

            etas = 2 * f - f * f;
            // esfc and A drive the footpoint latitude lat1. A is the arc divided by the arc
            // series' leading coefficient, and lat1 adds corrections in esfc from sin 2A up to sin
            // 8A.
            esfc = (1 - Math.Sqrt(1 - etas)) / (1 + Math.Sqrt(1 - etas));
            e = etas / (1 - etas);
            M = yy;
            A = M / (a * (1 - etas / 4 - 3 * etas * etas / 64 - 5 * etas * etas * etas / 256));
            lat1 = A + (3 * esfc / 2 - 27 * esfc * esfc * esfc / 32) * Math.Sin(2 * A) +
                   (21 * esfc * esfc / 16 - 55 * esfc * esfc * esfc * esfc / 32) * Math.Sin(4 * A) +
                   (151 * esfc * esfc * esfc / 96) * Math.Sin(6 * A) +
                   (1097 * esfc * esfc * esfc * esfc / 512) * Math.Sin(8 * A);
            // Q3, Q2, N and T are all evaluated at the footpoint latitude, and e is the second
            // eccentricity squared.
            Q3 = e * Math.Cos(lat1) * Math.Cos(lat1);
            Q2 = Math.Tan(lat1) * Math.Tan(lat1);
            N = a / Math.Sqrt(1 - etas * Math.Sin(lat1) * Math.Sin(lat1));
            T = a * (1 - etas) / Math.Sqrt((1 - etas * Math.Sin(lat1) * Math.Sin(lat1)) *
                                           (1 - etas * Math.Sin(lat1) * Math.Sin(lat1)) *
                                           (1 - etas * Math.Sin(lat1) * Math.Sin(lat1)));
            // D is the easting offset in units of N. Longitude adds an odd-power series in D,
            // divided by cos(lat1), to the central meridian, and latitude subtracts an even-power
            // series from lat1.
            D = xx / N;
            lon = lon1 + (D - (1 + 2 * Q2 + Q3) * D * D * D / 6 +
                          (5 - 2 * Q3 + 28 * Q2 - 3 * Q3 * Q3 + 8 * e + 24 * Q2 * Q2) * D * D * D * D * D / 120) /
                  Math.Cos(lat1);
            lat = lat1 - N * Math.Tan(lat1) / T * (D * D / 2 - (5 + 3 * Q2 + 10 * Q3 - 4 * Q3 * Q3 - 9 * e) * D * D * D * D / 24 +
                                (61 + 90 * Q2 + 298 * Q3 + 45 * Q2 * Q2 - 256 * e - 3 * Q3 * Q3) * D * D * D * D * D *
                                D / 720);
            // Output is converted back to degrees, longitude first and latitude second, the same
            // order as GetPointFromLonLat's arguments.
            xyList.Add(lon / degreeToRad);
            xyList.Add(lat / degreeToRad);

            return xyList.ToArray();

        }
        


        /// <summary>
        /// 通过经纬度计算utm带区
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public static int GetUtmZoom(double longitude, double latitude)
        {
            var result = 0;
            //特例 
            double longWest = longitude;
            // Two boxes are forced to zone 32 before the general rule is applied. The first is
            // longitude 8 to 13 with latitude strictly between 54.5 and 58, and the second is
            // longitude 3 up to 12 with latitude 56 up to 64. Example: longitude 5 with latitude
            // 60 gives 32, where the general rule would give 31.
            if (longWest >= 8 && longWest <= 13
                && latitude > 54.5 && latitude < 58)
            {
                result = 32;
            }
            else if (latitude >= 56 && latitude < 64
            && longWest >= 3 && longWest < 12)
            {
                result = 32;
            }
            //常规分法
            else
            {
                // The general rule counts 6-degree zones from 180 W, so longitude 116.4 gives
                // int(296.4/6)+1 = 50.
                result = (int)((longitude + 180) / 6) + 1;
                //北纬72°至84°之间的特殊分带
                if (latitude >= 72 && latitude < 84)
                {
                    // From 72 up to 84 north, longitudes 0 up to 42 map only to zones 31, 33, 35
                    // or 37. Longitude 20 with latitude 78 gives 33 instead of the general 34.
                    if (longWest >= 0 && longWest < 9)
                    {
                        result = 31;
                    }
                    else if (longWest >= 9 && longWest < 21)
                    {
                        result = 33;
                    }
                    else if (longWest >= 21 && longWest < 33)
                    {
                        result = 35;
                    }
                    else if (longWest >= 33 && longWest < 42)
                    {
                        result = 37;
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// 计算大地此坐标系带区间属于南还是北 北为true 南为false
        /// </summary>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public static bool GetUtmZoomIsNorth(double latitude)
        {
            // Latitude exactly 0 counts as north, so points on the equator get the northern UTM
            // variant.
            if (latitude >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获取大地此坐标参考系
        /// </summary>
        /// <param name="longitude"></param>
        /// <param name="latitude"></param>
        /// <returns></returns>
        public static CoordinateSystem GetUtm(double longitude, double latitude)
        {
            // The zone rules above and the sign of the latitude together choose the WGS84 UTM
            // system for the point.
            var zoom = GetUtmZoom(longitude, latitude);
            var isNorth = GetUtmZoomIsNorth(latitude);
            return ProjectedCoordinateSystem.WGS84_UTM(zoom, isNorth);
        }

        /// <summary>
        /// 通过经纬度计算两点间距离
        /// </summary>
        /// <param name="longitude1"></param>
        /// <param name="latitude1"></param>
        /// <param name="longitude2"></param>
        /// <param name="latitude2"></param>
        /// <returns></returns>
        public static double CalDistanceByLongAndLat(double longitude1, double latitude1, double longitude2, double latitude2)
        {
            // Haversine formula on a sphere of radius earthR, with inputs in degrees. Two points
            // on one meridian one degree of latitude apart give about 0.0174533 rad, or about
            // 111319 m.
            var lonDistance = Radians(longitude2 - longitude1);
            var latDistance = Radians(latitude2 - latitude1);

            var a = Math.Sin(latDistance / 2) * Math.Sin(latDistance / 2)
                + Math.Cos(Radians(latitude1)) * Math.Cos(Radians(latitude2)) * (Math.Sin(lonDistance / 2) * Math.Sin(lonDistance / 2));
            var resultDistance = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)) * earthR;
            return resultDistance;

        }
        /// <summary>
        /// 数值转换弧度
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Radians(double x)
        {
            // Uses Math.PI, while the two series methods use their own PI constant.
            return x * Math.PI / 180;
        }
    }
}
