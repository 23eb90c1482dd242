using System;
using System.Collections.Generic;
using System.Drawing;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    public class CoordinateHelper
    {
        public const double ZeroD = 0.00000001d;

        public static bool IsSameDouble(double d1, double d2, double zero = CoordinateHelper.ZeroD)
        {
            return Math.Abs(d1 - d2) < zero;
        }
        public static bool IsSame2DCoordinate(Coordinate c1, Coordinate c2, double zero = CoordinateHelper.ZeroD)
        {
            bool result = true;
            if (Math.Abs(c1.X - c2.X) > zero)
            {
                result = false;
            }
            if (Math.Abs(c1.Y - c2.Y) > zero)
            {
                result = false;
            }
            return result;
        }
        public static bool IsSame3DCoordinate(Coordinate c1, Coordinate c2, double zero = CoordinateHelper.ZeroD)
        {
            bool result = true;
            if (Math.Abs(c1.X - c2.X) > zero)
            {
                result = false;
            }
            if (Math.Abs(c1.Y - c2.Y) > zero)
            {
                result = false;
            }
            if (Math.Abs(c1.Z - c2.Z) > zero)
            {
                result = false;
            }
            return result;
        }
        public static int CompareDouble(double v1, double v2, double zero = 0.00000001d)
        {
            int result;
            if (Math.Abs(v1 - v2) < zero)
            {
                result = 0;
            }
            else
            {
                if (v1 - v2 < 0.0)
                {
                    result = -1;
                }
                else
                {
                    result = 1;
                }
            }
            return result;
        }
        public static int Compare2DCoordinate(Coordinate c1, Coordinate c2, double zero = 0.00000001d)
        {
            int num = CoordinateHelper.CompareDouble(c1.X, c2.X, zero);
            int num2 = CoordinateHelper.CompareDouble(c1.Y, c2.Y, zero);
            int result;
            if (num == 0 && num2 == 0)
            {
                result = 0;
            }
            else
            {
                if (num == 0)
                {
                    if (num2 > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = -1;
                    }
                }
                else
                {
                    if (num > 0)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = -1;
                    }
                }
            }
            return result;
        }
        public static int Compare3DCoordinate(Coordinate c1, Coordinate c2, double zero = 0.00000001d)
        {
            int result = CoordinateHelper.CompareDouble(c1.X, c2.X, zero);
            if (result == 0)
            {
                result = CoordinateHelper.CompareDouble(c1.Y, c2.Y, zero);
            }
            if (result == 0)
            {
                result = CoordinateHelper.CompareDouble(c1.Z, c2.Z, zero);
            }
            return result;
        }
        public static double Distance2D(Coordinate c1, Coordinate c2)
        {
            return (double)Math.Sqrt((double)((c1.X - c2.X) * (c1.X - c2.X) + (c1.Y - c2.Y) * (c1.Y - c2.Y)));
        }
        public static double Distance3D(Coordinate c1, Coordinate c2)
        {
            return (double)Math.Sqrt((double)((c1.X - c2.X) * (c1.X - c2.X) + (c1.Y - c2.Y) * (c1.Y - c2.Y) + (c1.Z - c2.Z) * (c1.Z - c2.Z)));
        }
        public static Coordinate CalNextCoordinateByAngle(Coordinate coordinate, double angle, double distance)
        {
            Coordinate result = new Coordinate();
            result = (coordinate.CloneObject() as Coordinate);
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            angle %= 360.0;
            angle = CoordinateHelper.TransformAngelToNomal(angle);
            if (angle % 90.0 == 0.0)
            {
                if (angle <= 90.0)
                {
                    if (angle == 0.0)
                    {
                        result.X += distance;
                    }
                    else
                    {
                        if (angle == 90.0)
                        {
                            result.Y += distance;
                        }
                    }
                }
                else
                {
                    if (angle == 180.0)
                    {
                        result.X -= distance;
                    }
                    else
                    {
                        if (angle == 270.0)
                        {
                            result.Y -= distance;
                        }
                        else
                        {
                            if (angle == 360.0)
                            {
                                result.X += distance;
                            }
                        }
                    }
                }
            }
            else
            {
                double num = angle * 3.1415926535897931 / 180.0;
                result.X += (double)((double)distance * Math.Cos(num));
                result.Y += (double)((double)distance * Math.Sin(num));
            }
            return result;
        }
        public static Coordinate CalNextCoordinateByAngleInNormal(Coordinate coordinate, double angle, double distance)
        {
            Coordinate result = new Coordinate();
            result = (coordinate.CloneObject() as Coordinate);
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            angle %= 360.0;
            if (angle % 90.0 == 0.0)
            {
                if (angle <= 90.0)
                {
                    if (angle == 0.0)
                    {
                        result.X += distance;
                    }
                    else
                    {
                        if (angle == 90.0)
                        {
                            result.Y += distance;
                        }
                    }
                }
                else
                {
                    if (angle == 180.0)
                    {
                        result.X -= distance;
                    }
                    else
                    {
                        if (angle == 270.0)
                        {
                            result.Y -= distance;
                        }
                        else
                        {
                            if (angle == 360.0)
                            {
                                result.X += distance;
                            }
                        }
                    }
                }
            }
            else
            {
                double num = angle * 3.1415926535897931 / 180.0;
                result.X += (double)((double)distance * Math.Cos(num));
                result.Y += (double)((double)distance * Math.Sin(num));
            }
            return result;
        }
        public static double CalRadius(Coordinate cd1, Coordinate cd2, double angle)
        {
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            angle %= 360.0;
            double num = angle * 3.1415926535897931 / 180.0;
            double num2 = (double)Math.Sqrt(Math.Pow((double)(cd1.X - cd2.X), 2.0) + Math.Pow((double)(cd1.Y - cd2.Y), 2.0));
            return 0.5 * num2 / Math.Sin(0.5 * num);
        }
        public static double GetAngle(double x1, double y1, double x2, double y2)
        {
            return CoordinateHelper.Slope(x1, y1, x2, y2) * 180.0 / 3.1415926535897931;
        }
        public static double GetAngle(Coordinate c1, Coordinate c2)
        {
            return CoordinateHelper.Slope(c1, c2) * 180.0 / 3.1415926535897931;
        }
        public static double Slope(double x1, double y1, double x2, double y2)
        {
            return Math.Atan2(y2 - y1, x2 - x1);
        }
        public static double Slope(Coordinate c1, Coordinate c2)
        {
            return CoordinateHelper.Slope(c1.X, c1.Y, c2.X, c2.Y);
        }
        public static double GetDistance(PointF p1, PointF p2)
        {
            return CoordinateHelper.GetDistance((double)p1.X, (double)p1.Y, (double)p2.X, (double)p2.Y);
        }
        public static double GetDistance(double x1, double y1, double x2, double y2)
        {
            return (double)Math.Sqrt((double)((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)));
        }
        public static Coordinate CircleCenter(Coordinate p1, Coordinate p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            Coordinate result = new Coordinate();
            Coordinate coordinate = new Coordinate();
            double r = CoordinateHelper.TranleDegreesToRadians(angle);
            double num = Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
            double num2 = 0.5 * num / Math.Sin(0.5 * r);
            double num3 = 0.0;
            double num4 = 0.0;
            num3 = (Math.Pow(p2.X, 2.0) - Math.Pow(p1.X, 2.0) + Math.Pow(p2.Y, 2.0) - Math.Pow(p1.Y, 2.0)) / (2.0 * (p2.X - p1.X));
            num4 = (p2.Y - p1.Y) / (p2.X - p1.X);
            if (p2.X - p1.X == 0.0)
            {
                double num5 = -1.0 / num4;
                double num6 = (p1.X + p2.X) / 2.0;
                double num7 = (p1.Y + p2.Y) / 2.0;
                double num8 = 1.0 + num5 * num5;
                double num9 = -2.0 * num6 - num5 * num5 * (p1.X + p2.X);
                double num10 = num6 * num6 + num5 * num5 * (p1.X + p2.X) * (p1.X + p2.X) / 4.0 - (num2 * num2 - ((num6 - p1.X) * (num6 - p1.X) + (num7 - p1.Y) * (num7 - p1.Y)));
                result.X = ((-1.0 * num9 - Math.Sqrt(num9 * num9 - 4.0 * num8 * num10)) / (2.0 * num8));
                coordinate.X = ((-1.0 * num9 + Math.Sqrt(num9 * num9 - 4.0 * num8 * num10)) / (2.0 * num8));
                result.Y = CoordinateHelper.Y_Coordinates(num6, num7, num5, result.X);
                coordinate.Y = CoordinateHelper.Y_Coordinates(num6, num7, num5, coordinate.X);
            }
            else if (num4 == 0.0)
            {
                result.X = ((p1.X + p2.X) / 2.0);
                coordinate.X = ((p1.X + p2.X) / 2.0);
                result.Y = (p1.Y + Math.Sqrt(num2 * num2 - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
                coordinate.Y = (p2.Y - Math.Sqrt(num2 * num2 - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
            }
            else
            {
                double a = 0.0;
                double b = 0.0;
                double c = 0.0;
                a = 1.0 + Math.Pow(num4, 2.0);
                b = 2.0 * (p1.X - num3) * num4 - 2.0 * p1.Y;
                c = Math.Pow(p1.X - num3, 2.0) + Math.Pow(p1.Y, 2.0) - Math.Pow(num2, 2.0);
                result.Y = (-b + Math.Sqrt(Math.Pow(b, 2.0) - 4.0 * a * c)) / (2.0 * a);
                result.X = num3 - num4 * result.Y;
                coordinate.Y = (-b - Math.Sqrt(Math.Pow(b, 2.0) - 4.0 * a * c)) / (2.0 * a);
                coordinate.X = num3 - num4 * coordinate.Y;
            }
            Coordinate result2;
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result2 = coordinate;
            }
            else
            {
                result2 = result;
            }
            return result2;
        }
        public static PointF Circle_Center(PointF p1, PointF p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5;
            double num6;
            double num7;
            PointF pointF = default(PointF);
            PointF result = default(PointF);
            double num8 = angle * 3.1415926535897931 / 180.0;
            double num9 = (double)Math.Sqrt(Math.Pow((double)(p1.X - p2.X), 2.0) + Math.Pow((double)(p1.Y - p2.Y), 2.0));
            double num10 = 0.5 * num9 / Math.Sin(0.5 * num8);
            num = (double)((p2.Y - p1.Y) / (p2.X - p1.X));
            if (num == 0.0)
            {
                pointF.X = (float)((p1.X + p2.X) / 2.0);
                result.X = (float)((p1.X + p2.X) / 2.0);
                pointF.Y = (float)((double)p1.Y + Math.Sqrt(num10 * num10 - (double)((p1.X - p2.X) * (p1.X - p2.X)) / 4.0));
                result.Y = (float)((double)p2.Y - Math.Sqrt(num10 * num10 - (double)((p1.X - p2.X) * (p1.X - p2.X)) / 4.0));
            }
            else
            {
                num2 = -1.0 / num;
                num3 = (p1.X + p2.X) / 2.0;
                num4 = (p1.Y + p2.Y) / 2.0;
                num5 = 1.0 + num2 * num2;
                num6 = -2.0 * num3 - num2 * num2 * (p1.X + p2.X);
                num7 = num3 * num3 + num2 * num2 * (double)(p1.X + p2.X) * (double)(p1.X + p2.X) / 4.0 - (num10 * num10 - ((num3 - (double)p1.X) * (num3 - (double)p1.X) + (num4 - (double)p1.Y) * (num4 - (double)p1.Y)));
                pointF.X = (float)((-1.0 * num6 - Math.Sqrt(num6 * num6 - 4.0 * num5 * num7)) / (2.0 * num5));
                result.X = (float)((-1.0 * num6 + Math.Sqrt(num6 * num6 - 4.0 * num5 * num7)) / (2.0 * num5));
                pointF.Y = (float)CoordinateHelper.Y_Coordinates(num3, num4, num2, (double)pointF.X);
                result.Y = (float)CoordinateHelper.Y_Coordinates(num3, num4, num2, (double)result.X);
            }
            PointF result2;
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result2 = result;
            }
            else
            {
                result2 = pointF;
            }
            return result2;
        }
        public static Coordinate Circle_Center(Coordinate p1, Coordinate p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 1.0;
            double num6 = 1.0;
            double num7 = 1.0;
            Coordinate coordinate = new Coordinate();
            Coordinate coordinate2 = new Coordinate();
            double num8 = angle * 3.1415926535897931 / 180.0;
            double num9 = (double)Math.Sqrt(Math.Pow((double)(p1.X - p2.X), 2.0) + Math.Pow((double)(p1.Y - p2.Y), 2.0));
            double num10 = 0.5 * num9 / Math.Sin(0.5 * num8);
            num = (double)(p2.Y - p1.Y) / (double)(p2.X - p1.X);
            if (num == 0.0)
            {
                coordinate.X = (float)(((double)p1.X + (double)p2.X) / 2.0);
                coordinate2.X = (float)(((double)p1.X + (double)p2.X) / 2.0);
                coordinate.Y = (float)((double)p1.Y + Math.Sqrt(num10 * num10 - (double)((p1.X - p2.X) * (p1.X - p2.X)) / 4.0));
                coordinate2.Y = (float)((double)p2.Y - Math.Sqrt(num10 * num10 - (double)((p1.X - p2.X) * (p1.X - p2.X)) / 4.0));
            }
            else
            {
                num2 = -1.0 / num;
                num3 = ((double)p1.X + (double)p2.X) / 2.0;
                num4 = ((double)p1.Y + (double)p2.Y) / 2.0;
                num5 = 1.0 + num2 * num2;
                num6 = -2.0 * num3 - num2 * num2 * ((double)p1.X + (double)p2.X);
                num7 = num3 * num3 + num2 * num2 * (double)(p1.X + p2.X) * (double)(p1.X + p2.X) / 4.0 - (num10 * num10 - ((num3 - (double)p1.X) * (num3 - (double)p1.X) + (num4 - (double)p1.Y) * (num4 - (double)p1.Y)));
                coordinate.X = (float)((-1.0 * num6 - Math.Sqrt(num6 * num6 - 4.0 * num5 * num7)) / (2.0 * num5));
                coordinate2.X = (float)((-1.0 * num6 + Math.Sqrt(num6 * num6 - 4.0 * num5 * num7)) / (2.0 * num5));
                coordinate.Y = (float)CoordinateHelper.Y_Coordinates(num3, num4, num2, (double)coordinate.X);
                coordinate2.Y = (float)CoordinateHelper.Y_Coordinates(num3, num4, num2, (double)coordinate2.X);
            }
            Coordinate result;
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result = coordinate2;
            }
            else
            {
                result = coordinate;
            }
            return result;
        }
        private static double Y_Coordinates(double x, double y, double k, double x0)
        {
            return k * x0 - k * x + y;
        }
        public static bool CalcArcPart(PointF center, PointF Begin, PointF End, double Radii, int ccw, int count, List<PointF> totalPoint)
        {
            double num = 0.0;
            double num2 = 0.0;
            bool result;
            if (count <= 1)
            {
                result = false;
            }
            else
            {
                double num3 = (double)(Begin.X - center.X);
                double num4 = (double)(Begin.Y - center.Y);
                double num5 = (double)(End.X - center.X);
                double num6 = (double)(End.Y - center.Y);
                double num7 = (double)Math.Sqrt(num3 * num3 + num4 * num4);
                double num8 = (double)Math.Sqrt(num5 * num5 + num6 * num6);
                num3 = num3 * Radii / num7;
                num4 = num4 * Radii / num7;
                num5 = num5 * Radii / num8;
                num6 = num6 * Radii / num8;
                double d = num3 * num6 - num4 * num5;
                double x = num3 * num5 + num4 * num6;
                double num9;
                if (d == 0.0 && x == 0.0)
                {
                    num9 = 0.0;
                }
                else
                {
                    num9 = Math.Atan2(d, x);
                    if (num9 < 0.0)
                    {
                        num9 += 6.2831853071795862;
                    }
                    if (-1 == ccw)
                    {
                        num9 = 6.2831853071795862 - num9;
                    }
                }
                double num10 = num9 / (double)(count - 1);
                totalPoint.Add(new PointF((float)Begin.X, (float)Begin.Y));
                for (int i = 1; i < count - 1; i++)
                {
                    num2 = num3 * Math.Cos((double)ccw * num10 * (double)i) - num4 * Math.Sin((double)ccw * num10 * (double)i);
                    num = num3 * Math.Sin((double)ccw * num10 * (double)i) + num4 * Math.Cos((double)ccw * num10 * (double)i);
                    num2 += (double)center.X;
                    num += (double)center.Y;
                    totalPoint.Add(new PointF((float)num2, (float)num));
                }
                totalPoint.Add(new PointF((float)End.X, (float)End.Y));
                result = true;
            }
            return result;
        }
        public static int GetFloor(double value)
        {
            return (int)Math.Floor((value * 10.0 + 0.5) / 10.0);
        }
        public static int GetRound(double value)
        {
            return (int)Math.Floor(value + 0.5);
        }
        public static float GetRoundTwoPoint(double value)
        {
            return (float)CoordinateHelper.GetRound(value * 100.0) / 100f;
        }
        public static double TransformAngelToMap(double angle)
        {
            double result;
            if (angle >= 90.0 && angle < 360.0)
            {
                result = 450.0 - angle;
            }
            else
            {
                result = (Math.Abs(-90.0 + angle) + 360.0) % 360.0;
            }
            return result;
        }
        public static double TransformAngelToNomal(double angle)
        {
            double result;
            if (angle >= 270.0 && angle < 360.0)
            {
                result = 450.0 - angle;
            }
            else
            {
                result = (90.0 - angle + 360.0) % 360.0;
            }
            return result;
        }
        public static double CalAngleTriSlope(Coordinate centerCd, Coordinate p1, Coordinate p2)
        {
            double num = CoordinateHelper.Slope(centerCd, p1);
            double num2 = CoordinateHelper.Slope(centerCd, p2);
            return Math.Sin(num + num2) / (1.0 + Math.Cos(num + num2));
        }
        public static double CalIntersectionAngle(Coordinate p0, Coordinate p1, Coordinate p2)
        {
            double num = (double)p1.X - (double)p0.X;
            double num2 = (double)p1.Y - (double)p0.Y;
            double num3 = (double)p2.X - (double)p0.X;
            double num4 = (double)p2.Y - (double)p0.Y;
            double d = num * num3 + num2 * num4;
            double num5 = Math.Sqrt(num * num + num2 * num2);
            double num6 = Math.Sqrt(num3 * num3 + num4 * num4);
            double num7 = Math.Acos(d / (num5 * num6)) * 180.0 / 3.1415926535897931;
            while (num7 < 0.0)
            {
                num7 += 360.0;
            }
            return num7 % 360.0;
        }
        public static double TranleKToDegrees(double k)
        {
            return 180.0 * Math.Atan(k) / 3.1415926535897931;
        }
        public static double TranleRadiansToDegrees(double r)
        {
            return r * 180.0 / 3.1415926535897931;
        }

        public static double TranleDegreesToRadians(double r)
        {
            return r / 180.0 * 3.1415926535897931;
        }
        public static void CalTriPoints(Coordinate centerCd, Coordinate p1, Coordinate p2, double r, out Coordinate newCd1, out Coordinate newCd2)
        {
            newCd1 = new Coordinate();
            newCd2 = new Coordinate();
        }

        public static PointF AccordingCircusOnePointGetAnotherP(PointF currentP, double radian, PointF centreP)
        {
            return new PointF
            {
                X = (float)((double)centreP.X + ((double)currentP.X - (double)centreP.X) * Math.Cos(radian) - ((double)currentP.Y - (double)centreP.Y) * Math.Sin(radian)),
                Y = (float)((double)centreP.Y + ((double)currentP.X - (double)centreP.X) * Math.Sin(radian) + ((double)currentP.Y - (double)centreP.Y) * Math.Cos(radian))
            };
        }
        public static Coordinate CalArcPoint(Coordinate centerCd, double radius, SyleNo.Common.Common.Enums.RotationType rotationType, Coordinate preCd, double length)
        {
            Coordinate result = new Coordinate();
            if (length == 0.0)
            {
                result.X = preCd.X;
                result.Y = preCd.Y;
            }
            else
            {
                double angle = CoordinateHelper.TranleDegreesToRadians(360.0 * length / (6.2831853071795862 * radius));
                result = CoordinateHelper.RotatePoint(centerCd, preCd, angle, rotationType);
            }
            return result;
        }
        public static Coordinate RotatePoint(Coordinate centerCd, Coordinate preCd, double radius, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            Coordinate p = new Coordinate(preCd.X - centerCd.X, preCd.Y - centerCd.Y);
            double num = CoordinateHelper.GetDistance(p.X, p.Y, 0.0, 0.0);
            double num2 = CoordinateHelper.RadPOX(p.X, p.Y) - (double)((rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise) ? 1 : -1) * radius;
            Coordinate coordinate = new Coordinate(num * Math.Cos(num2), num * Math.Sin(num2));
            return new Coordinate(coordinate.X + centerCd.X, coordinate.Y + centerCd.Y);
        }
        private static double RadPOX(double x, double y)
        {
            double result;
            if (x == 0.0 && y == 0.0)
            {
                result = 0.0;
            }
            else
            {
                if (y == 0.0 && x > 0.0)
                {
                    result = 0.0;
                }
                else
                {
                    if (y == 0.0 && x < 0.0)
                    {
                        result = 3.1415926535897931;
                    }
                    else
                    {
                        if (x == 0.0 && y > 0.0)
                        {
                            result = 1.5707963267948966;
                        }
                        else
                        {
                            if (x == 0.0 && y < 0.0)
                            {
                                result = 4.71238898038469;
                            }
                            else
                            {
                                if (x > 0.0 && y > 0.0)
                                {
                                    result = Math.Atan(y / x);
                                }
                                else
                                {
                                    if (x < 0.0 && y > 0.0)
                                    {
                                        result = 3.1415926535897931 - Math.Atan(y / -x);
                                    }
                                    else
                                    {
                                        if (x < 0.0 && y < 0.0)
                                        {
                                            result = 3.1415926535897931 + Math.Atan(-y / -x);
                                        }
                                        else
                                        {
                                            if (x > 0.0 && y < 0.0)
                                            {
                                                result = 6.2831853071795862 - Math.Atan(-y / x);
                                            }
                                            else
                                            {
                                                result = 0.0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        public static Coordinate GetTransePoint(Coordinate p0, Coordinate p1, double angle)
        {
            Coordinate result = new Coordinate();
            p1 = new Coordinate(p1.X - p0.X, p1.Y - p0.Y);
            double num = 0.0;
            double num2 = 0.0;
            double num3 = Math.Sqrt((double)p1.X * (double)p1.X + (double)p1.Y * (double)p1.Y);
            Coordinate result2;
            if (p1.X == 0.0 && p1.Y == 0.0)
            {
                result2 = new Coordinate(p0.X, p0.Y);
            }
            else
            {
                if (p1.X >= 0.0 && p1.Y >= 0.0)
                {
                    num = Math.Asin((double)p1.Y / num3);
                    num = 180.0 * num / 3.1415926535897931;
                }
                else
                {
                    if (p1.X < 0.0 && p1.Y >= 0.0)
                    {
                        num = Math.Asin(Math.Abs(p1.X) / num3);
                        num += 1.5707963267948966;
                        num = 180.0 * num / 3.1415926535897931;
                    }
                    else
                    {
                        if (p1.X < 0.0 && p1.Y < 0.0)
                        {
                            num = Math.Asin(Math.Abs(p1.Y) / num3);
                            num += 3.1415926535897931;
                            num = 180.0 * num / 3.1415926535897931;
                        }
                        else
                        {
                            if (p1.X >= 0.0 && p1.Y < 0.0)
                            {
                                num = Math.Asin((double)p1.X / num3);
                                num += 4.71238898038469;
                                num = 180.0 * num / 3.1415926535897931;
                            }
                        }
                    }
                }
                num2 = num + angle;
                num2 = 3.1415926535897931 * num2 / 180.0;
                result.X = Math.Round(num3 * Math.Cos(num2));
                result.Y = Math.Round(num3 * Math.Sin(num2));
                result.X += p0.X;
                result.Y += p0.Y;
                result2 = result;
            }
            return result2;
        }
    }
}
