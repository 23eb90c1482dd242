/*
 * Static geometry helpers for planar and spatial points held in Coordinate or PointF. They cover
 * tolerance-based equality and ordering, distances, direction angles, stepping a given distance
 * along an angle, circle centres from a chord and its angle, sampling points along an arc,
 * rotation about a centre, rounding, and conversion between a compass-style angle (0 on +Y,
 * growing clockwise) and the mathematical one (0 on +X, growing counterclockwise). No state is
 * kept between calls; the only shared value is ZeroD, the default tolerance. Several members build
 * on one another: coordinate comparisons go through CompareDouble, GetAngle through Slope,
 * CalArcPoint through RotatePoint and RadPOX, and CalNextCoordinateByAngle converts its angle with
 * TransformAngelToNomal before moving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// Holds only static members and constants, so callers use it without creating an instance.
    /// </summary>
    public class CoordinateHelper
    {
        /// <summary>
        /// Default tolerance of 1e-8 that every comparison method uses when no `zero` argument is
        /// given; differences smaller than this count as equal.
        /// </summary>
        public const double ZeroD = 0.00000001d;

        /// <summary>
        /// Uses a strict less-than, so a difference exactly equal to the tolerance counts as
        /// different; 1.0 and 1.000000001 differ by 1e-9 and are equal. A NaN on either side gives
        /// false, because any comparison with NaN is false.
        /// </summary>
        public static bool IsSameDouble(double d1, double d2, double zero = CoordinateHelper.ZeroD)
        {
            return Math.Abs(d1 - d2) < zero;
        }
        /// <summary>
        /// Compares only X and Y, ignoring Z, and fails a component only when its difference is
        /// greater than the tolerance, so a difference exactly equal to `zero` still counts as the
        /// same.
        /// </summary>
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
        /// <summary>
        /// Same test as IsSame2DCoordinate with Z added; all three components must lie within the
        /// tolerance.
        /// </summary>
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
        /// <summary>
        /// Returns 0 when the values lie within the tolerance, otherwise the sign of v1 - v2; for
        /// example, 2.0 against 1.0 gives 1, and 1.0 against 1.000000001 gives 0.
        /// </summary>
        public static int CompareDouble(double v1, double v2, double zero = CoordinateHelper.ZeroD)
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
        /// <summary>
        /// Orders by X first and looks at Y only when X ties within the tolerance, so (1,5) against
        /// (2,0) gives -1 because X decides; Z is ignored.
        /// </summary>
        public static int Compare2DCoordinate(Coordinate c1, Coordinate c2, double zero = CoordinateHelper.ZeroD)
        {
            int compareX = CoordinateHelper.CompareDouble(c1.X, c2.X, zero);
            int compareY = CoordinateHelper.CompareDouble(c1.Y, c2.Y, zero);
            int result;
            if (compareX == 0 && compareY == 0)
            {
                result = 0;
            }
            else
            {
                if (compareX == 0)
                {
                    if (compareY > 0)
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
                    if (compareX > 0)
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
        /// <summary>
        /// Orders lexicographically by X, then Y, then Z, each step using CompareDouble with the
        /// same tolerance, so it agrees with Compare2DCoordinate on points whose Z values tie.
        /// </summary>
        public static int Compare3DCoordinate(Coordinate c1, Coordinate c2, double zero = CoordinateHelper.ZeroD)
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
        /// <summary>
        /// Euclidean distance in the XY plane only; Z is not used.
        /// </summary>
        public static double Distance2D(Coordinate c1, Coordinate c2)
        {
            return Math.Sqrt((c1.X - c2.X) * (c1.X - c2.X) + (c1.Y - c2.Y) * (c1.Y - c2.Y));
        }
        /// <summary>
        /// Full three-dimensional Euclidean distance, the square root of the summed squared
        /// differences of X, Y and Z.
        /// </summary>
        public static double Distance3D(Coordinate c1, Coordinate c2)
        {
            return Math.Sqrt((c1.X - c2.X) * (c1.X - c2.X) + (c1.Y - c2.Y) * (c1.Y - c2.Y) + (c1.Z - c2.Z) * (c1.Z - c2.Z));
        }
        /// <summary>
        /// Moves from `coordinate` by `distance` along a compass-style angle in degrees (0 points
        /// to +Y, 90 to +X). For example, (0,0) with angle 90 and distance 5 gives (5,0), and angle
        /// -45 becomes 315 and then the mathematical angle 135, giving about (-3.5355, 3.5355).
        /// </summary>
        public static Coordinate CalNextCoordinateByAngle(Coordinate coordinate, double angle, double distance)
        {
            // Works on the object returned by CloneObject, so the changes below are made to that
            // result and not through the `coordinate` reference itself.
            Coordinate result = coordinate.CloneObject() as Coordinate;
            // Brings negative angles into [0,360) before the modulo, because % on a negative
            // double keeps the sign; -45 becomes 315.
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            angle %= 360.0;
            // From here on the angle is in the mathematical convention, so 0 moves along +X and 90
            // along +Y.
            angle = CoordinateHelper.TransformAngelToNomal(angle);
            // On exact multiples of 90 only one component is changed, by exactly `distance`. Going
            // through cos and sin instead would leave small rounding residues such as 6e-17 in the
            // other component.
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
                // For any other angle, convert to radians and add the polar offset (distance·cos,
                // distance·sin) to X and Y.
                double radian = angle * Math.PI / 180.0;
                result.X += distance * Math.Cos(radian);
                result.Y += distance * Math.Sin(radian);
            }
            return result;
        }
        /// <summary>
        /// Same stepping as CalNextCoordinateByAngle, but the angle is already in the mathematical
        /// convention and is not converted; for example, angle 90 with distance 2 adds 2 to Y.
        /// </summary>
        public static Coordinate CalNextCoordinateByAngleInNormal(Coordinate coordinate, double angle, double distance)
        {
            Coordinate result = coordinate.CloneObject() as Coordinate;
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
                double radian = angle * Math.PI / 180.0;
                result.X += distance * Math.Cos(radian);
                result.Y += distance * Math.Sin(radian);
            }
            return result;
        }
        /// <summary>
        /// Radius of a circle from a chord and the central angle in degrees that the chord spans: r
        /// = (chord/2) / sin(angle/2). A chord of 2 with an angle of 90 gives 1/sin 45° ≈ 1.4142.
        /// At an angle of 0 the division by sin 0 gives infinity for a non-zero chord, or NaN when
        /// the points coincide.
        /// </summary>
        public static double CalRadius(Coordinate cd1, Coordinate cd2, double angle)
        {
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            angle %= 360.0;
            double radian = angle * Math.PI / 180.0;
            double chordLength = Math.Sqrt(Math.Pow(cd1.X - cd2.X, 2.0) + Math.Pow(cd1.Y - cd2.Y, 2.0));
            return 0.5 * chordLength / Math.Sin(0.5 * radian);
        }
        /// <summary>
        /// Direction from (x1,y1) to (x2,y2) in degrees, mathematical convention, within (-180,180]
        /// as Atan2 gives; (0,0) to (0,1) gives 90.
        /// </summary>
        public static double GetAngle(double x1, double y1, double x2, double y2)
        {
            return CoordinateHelper.Slope(x1, y1, x2, y2) * 180.0 / Math.PI;
        }
        public static double GetAngle(Coordinate c1, Coordinate c2)
        {
            return CoordinateHelper.Slope(c1, c2) * 180.0 / Math.PI;
        }
        /// <summary>
        /// Despite the name, returns the direction angle in radians from Atan2 rather than a
        /// rise-over-run ratio, so vertical directions give ±π/2 instead of dividing by zero.
        /// </summary>
        public static double Slope(double x1, double y1, double x2, double y2)
        {
            return Math.Atan2(y2 - y1, x2 - x1);
        }
        public static double Slope(Coordinate c1, Coordinate c2)
        {
            return CoordinateHelper.Slope(c1.X, c1.Y, c2.X, c2.Y);
        }
        /// <summary>
        /// The float components of the PointF values are widened to double and passed to the double
        /// overload.
        /// </summary>
        public static double GetDistance(PointF p1, PointF p2)
        {
            return CoordinateHelper.GetDistance(p1.X, p1.Y, p2.X, p2.Y);
        }
        public static double GetDistance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }
        /// <summary>
        /// Finds the centre of a circle through p1 and p2 whose chord spans `angle` degrees. The
        /// radius comes from the same formula as CalRadius, there are two candidate centres on
        /// either side of the chord, and ClockWise returns center2 while any other rotation type
        /// returns center1.
        /// </summary>
        public static Coordinate CircleCenter(Coordinate p1, Coordinate p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            Coordinate center1 = new Coordinate();
            Coordinate center2 = new Coordinate();
            double radian = CoordinateHelper.TranleDegreesToRadians(angle);
            double chordLength = Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
            double radius = 0.5 * chordLength / Math.Sin(0.5 * radian);
            // The perpendicular bisector of p1p2 is 2(x2-x1)x + 2(y2-y1)y = x2²-x1²+y2²-y1²;
            // solved for x, it reads x = bisectorX - slope·y, with bisectorX and slope as computed
            // here.
            double bisectorX = (Math.Pow(p2.X, 2.0) - Math.Pow(p1.X, 2.0) + Math.Pow(p2.Y, 2.0) - Math.Pow(p1.Y, 2.0)) / (2.0 * (p2.X - p1.X));
            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            if (p2.X - p1.X == 0.0)
            {
                double perpendicularSlope = -1.0 / slope;
                double midX = (p1.X + p2.X) / 2.0;
                double midY = (p1.Y + p2.Y) / 2.0;
                double a = 1.0 + perpendicularSlope * perpendicularSlope;
                double b = -2.0 * midX - perpendicularSlope * perpendicularSlope * (p1.X + p2.X);
                double c = midX * midX + perpendicularSlope * perpendicularSlope * (p1.X + p2.X) * (p1.X + p2.X) / 4.0 - (radius * radius - ((midX - p1.X) * (midX - p1.X) + (midY - p1.Y) * (midY - p1.Y)));
                center1.X = (-1.0 * b - Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a);
                center2.X = (-1.0 * b + Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a);
                center1.Y = CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center1.X);
                center2.Y = CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center2.X);
            }
            else if (slope == 0.0)
            {
                // A horizontal chord places both centres on the vertical line through its
                // midpoint, at p1.Y ± sqrt(r² - (chord/2)²). For p1 (0,0), p2 (2,0) and angle 90,
                // r = √2, so center1 is (1,1) and center2 is (1,-1).
                center1.X = (p1.X + p2.X) / 2.0;
                center2.X = (p1.X + p2.X) / 2.0;
                center1.Y = p1.Y + Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0);
                center2.Y = p2.Y - Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0);
            }
            else
            {
                // Substituting x = bisectorX - slope·y into (x-x1)² + (y-y1)² = r² gives a·y² +
                // b·y + c = 0 with the coefficients below; center1 takes the + root and center2
                // the - root, and each X is then read back from the bisector line.
                double a = 1.0 + Math.Pow(slope, 2.0);
                double b = 2.0 * (p1.X - bisectorX) * slope - 2.0 * p1.Y;
                double c = Math.Pow(p1.X - bisectorX, 2.0) + Math.Pow(p1.Y, 2.0) - Math.Pow(radius, 2.0);
                center1.Y = (-b + Math.Sqrt(Math.Pow(b, 2.0) - 4.0 * a * c)) / (2.0 * a);
                center1.X = bisectorX - slope * center1.Y;
                center2.Y = (-b - Math.Sqrt(Math.Pow(b, 2.0) - 4.0 * a * c)) / (2.0 * a);
                center2.X = bisectorX - slope * center2.Y;
            }
            Coordinate result;
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result = center2;
            }
            else
            {
                result = center1;
            }
            return result;
        }
        /// <summary>
        /// PointF version of the centre search. For a chord that is not horizontal, it intersects
        /// the perpendicular bisector through the midpoint with the circle: the quadratic below
        /// reduces to (1+k²)(x-midX)² = r² - (chord/2)², so the centres lie at midX ∓ h/sqrt(1+k²),
        /// where h is the distance from the midpoint to a centre. center1 takes the smaller X.
        /// </summary>
        public static PointF Circle_Center(PointF p1, PointF p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            PointF center1 = default(PointF);
            PointF center2 = default(PointF);
            double radian = angle * Math.PI / 180.0;
            double chordLength = Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
            double radius = 0.5 * chordLength / Math.Sin(0.5 * radian);
            // For a vertical chord, such as (0,0) to (0,2), this division gives infinity, so
            // perpendicularSlope becomes -0. The quadratic then yields x = midX ± h with y = midY;
            // at an angle of 90 that gives (-1,1) and (1,1), and ClockWise returns (1,1).
            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            if (slope == 0.0)
            {
                center1.X = (float)((p1.X + p2.X) / 2.0);
                center2.X = (float)((p1.X + p2.X) / 2.0);
                center1.Y = (float)(p1.Y + Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
                center2.Y = (float)(p2.Y - Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
            }
            else
            {
                double perpendicularSlope = -1.0 / slope;
                double midX = (p1.X + p2.X) / 2.0;
                double midY = (p1.Y + p2.Y) / 2.0;
                double a = 1.0 + perpendicularSlope * perpendicularSlope;
                double b = -2.0 * midX - perpendicularSlope * perpendicularSlope * (p1.X + p2.X);
                double c = midX * midX + perpendicularSlope * perpendicularSlope * (p1.X + p2.X) * (p1.X + p2.X) / 4.0 - (radius * radius - ((midX - p1.X) * (midX - p1.X) + (midY - p1.Y) * (midY - p1.Y)));
                center1.X = (float)((-1.0 * b - Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a));
                center2.X = (float)((-1.0 * b + Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a));
                center1.Y = (float)CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center1.X);
                center2.Y = (float)CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center2.X);
            }
            PointF result;
            // As in CircleCenter, ClockWise selects center2 and every other rotation type selects
            // center1.
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result = center2;
            }
            else
            {
                result = center1;
            }
            return result;
        }
        /// <summary>
        /// Same computation as the PointF overload, but each result is cast to float before it is
        /// stored in the Coordinate, so the centres carry only single precision (about seven
        /// significant digits).
        /// </summary>
        public static Coordinate Circle_Center(Coordinate p1, Coordinate p2, double angle, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            Coordinate center1 = new Coordinate();
            Coordinate center2 = new Coordinate();
            double radian = angle * Math.PI / 180.0;
            double chordLength = Math.Sqrt(Math.Pow(p1.X - p2.X, 2.0) + Math.Pow(p1.Y - p2.Y, 2.0));
            double radius = 0.5 * chordLength / Math.Sin(0.5 * radian);
            double slope = (p2.Y - p1.Y) / (p2.X - p1.X);
            if (slope == 0.0)
            {
                center1.X = (float)((p1.X + p2.X) / 2.0);
                center2.X = (float)((p1.X + p2.X) / 2.0);
                center1.Y = (float)(p1.Y + Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
                center2.Y = (float)(p2.Y - Math.Sqrt(radius * radius - (p1.X - p2.X) * (p1.X - p2.X) / 4.0));
            }
            else
            {
                double perpendicularSlope = -1.0 / slope;
                double midX = (p1.X + p2.X) / 2.0;
                double midY = (p1.Y + p2.Y) / 2.0;
                double a = 1.0 + perpendicularSlope * perpendicularSlope;
                double b = -2.0 * midX - perpendicularSlope * perpendicularSlope * (p1.X + p2.X);
                double c = midX * midX + perpendicularSlope * perpendicularSlope * (p1.X + p2.X) * (p1.X + p2.X) / 4.0 - (radius * radius - ((midX - p1.X) * (midX - p1.X) + (midY - p1.Y) * (midY - p1.Y)));
                center1.X = (float)((-1.0 * b - Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a));
                center2.X = (float)((-1.0 * b + Math.Sqrt(b * b - 4.0 * a * c)) / (2.0 * a));
                center1.Y = (float)CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center1.X);
                center2.Y = (float)CoordinateHelper.Y_Coordinates(midX, midY, perpendicularSlope, center2.X);
            }
            Coordinate result;
            if (rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise)
            {
                result = center2;
            }
            else
            {
                result = center1;
            }
            return result;
        }
        /// <summary>
        /// Evaluates, at x0, the line through (x,y) with gradient k, as y + k·(x0 - x); the centre
        /// searches use it to place a centre's Y on the perpendicular bisector.
        /// </summary>
        private static double Y_Coordinates(double x, double y, double k, double x0)
        {
            return k * x0 - k * x + y;
        }
        /// <summary>
        /// Appends `count` points from Begin to End along the arc of radius Radii around `center`
        /// to totalPoint and returns true. If count is 1 or less, it returns false and leaves the
        /// list unchanged. `ccw` is used as 1 for counterclockwise and -1 for clockwise.
        /// </summary>
        public static bool CalcArcPart(PointF center, PointF Begin, PointF End, double Radii, int ccw, int count, List<PointF> totalPoint)
        {
            bool result;
            if (count <= 1)
            {
                result = false;
            }
            else
            {
                double beginX = Begin.X - center.X;
                double beginY = Begin.Y - center.Y;
                double endX = End.X - center.X;
                double endY = End.Y - center.Y;
                // Both offset vectors are rescaled to length Radii, so the intermediate points lie
                // on that radius even when Begin or End lie slightly off it; a point equal to the
                // centre gives a zero length here.
                double beginLength = Math.Sqrt(beginX * beginX + beginY * beginY);
                double endLength = Math.Sqrt(endX * endX + endY * endY);
                beginX = beginX * Radii / beginLength;
                beginY = beginY * Radii / beginLength;
                endX = endX * Radii / endLength;
                endY = endY * Radii / endLength;
                // The cross product (d) and dot product (x) of the two offsets feed Atan2, which
                // gives the signed angle from Begin to End in (-π,π].
                double d = beginX * endY - beginY * endX;
                double x = beginX * endX + beginY * endY;
                double sweepAngle;
                if (d == 0.0 && x == 0.0)
                {
                    sweepAngle = 0.0;
                }
                else
                {
                    sweepAngle = Math.Atan2(d, x);
                    // The angle is moved into [0,2π) as a counterclockwise sweep; for a clockwise
                    // walk the complement is used. For example, Begin (1,0) and End (0,1) give π/2
                    // counterclockwise but 3π/2 clockwise, and matching directions give 0
                    // counterclockwise but a full 2π clockwise.
                    if (sweepAngle < 0.0)
                    {
                        sweepAngle += 6.2831853071795862;
                    }
                    if (-1 == ccw)
                    {
                        sweepAngle = 6.2831853071795862 - sweepAngle;
                    }
                }
                // The first and last of the `count` points are the endpoints themselves, so the
                // sweep is split into count - 1 equal steps; with count 2 the loop below adds
                // nothing.
                double stepAngle = sweepAngle / (count - 1);
                totalPoint.Add(new PointF(Begin.X, Begin.Y));
                for (int i = 1; i < count - 1; i++)
                {
                    // Rotates the scaled Begin vector by ccw·step·i with the standard rotation
                    // matrix. With centre (0,0), Begin (1,0), End (0,1), Radii 1 and count 3, the
                    // middle point is (0.7071, 0.7071) for ccw 1 and (-0.7071, -0.7071) for ccw
                    // -1.
                    double pointX = beginX * Math.Cos(ccw * stepAngle * i) - beginY * Math.Sin(ccw * stepAngle * i);
                    double pointY = beginX * Math.Sin(ccw * stepAngle * i) + beginY * Math.Cos(ccw * stepAngle * i);
                    pointX += center.X;
                    pointY += center.Y;
                    totalPoint.Add(new PointF((float)pointX, (float)pointY));
                }
                // End is appended exactly as given rather than computed, so the last point matches
                // the caller's endpoint without rounding.
                totalPoint.Add(new PointF(End.X, End.Y));
                result = true;
            }
            return result;
        }
        /// <summary>
        /// (value·10 + 0.5)/10 equals value + 0.05, so this floors value + 0.05: 2.96 gives 3 and
        /// 2.94 gives 2.
        /// </summary>
        public static int GetFloor(double value)
        {
            return (int)Math.Floor((value * 10.0 + 0.5) / 10.0);
        }
        /// <summary>
        /// Rounds half up toward positive infinity: 2.5 gives 3, -2.5 gives -2, and -2.6 gives -3.
        /// </summary>
        public static int GetRound(double value)
        {
            return (int)Math.Floor(value + 0.5);
        }
        /// <summary>
        /// Rounds to two decimals through GetRound on the value times 100, then divides by 100f to
        /// return a float; 1.2351 gives 124/100 = 1.24.
        /// </summary>
        public static float GetRoundTwoPoint(double value)
        {
            return CoordinateHelper.GetRound(value * 100.0) / 100f;
        }
        /// <summary>
        /// Converts a mathematical angle in degrees to the compass-style one. Values from 90 up to
        /// 360 map to 450 - angle (180 gives 270, 90 gives 360), and values below 90 map to |angle
        /// - 90| (45 gives 45, -10 gives 100).
        /// </summary>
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
        /// <summary>
        /// Converts a compass-style angle in [0,360) to the mathematical one. Values from 270
        /// upward map to 450 - angle (270 gives 180, 300 gives 150), and lower values map to (90 -
        /// angle) mod 360 (0 gives 90, 90 gives 0).
        /// </summary>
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
        /// <summary>
        /// sin(s)/(1+cos(s)) equals tan(s/2), so this returns the gradient of the mean of the two
        /// direction angles from centerCd. With p1 at angle 0 and p2 at angle π/2 around the
        /// origin, it returns tan 45° = 1.
        /// </summary>
        public static double CalAngleTriSlope(Coordinate centerCd, Coordinate p1, Coordinate p2)
        {
            double slope1 = CoordinateHelper.Slope(centerCd, p1);
            double slope2 = CoordinateHelper.Slope(centerCd, p2);
            return Math.Sin(slope1 + slope2) / (1.0 + Math.Cos(slope1 + slope2));
        }
        /// <summary>
        /// Angle at p0 between the rays to p1 and p2, in degrees, from the arccosine of the
        /// normalised dot product, so it lies in [0,180]. For p0 (0,0), p1 (1,0) and p2 (0,2) the
        /// dot product is 0, giving 90. If either point equals p0, a zero length makes the quotient
        /// NaN.
        /// </summary>
        public static double CalIntersectionAngle(Coordinate p0, Coordinate p1, Coordinate p2)
        {
            double x1 = p1.X - p0.X;
            double y1 = p1.Y - p0.Y;
            double x2 = p2.X - p0.X;
            double y2 = p2.Y - p0.Y;
            double d = x1 * x2 + y1 * y2;
            double length1 = Math.Sqrt(x1 * x1 + y1 * y1);
            double length2 = Math.Sqrt(x2 * x2 + y2 * y2);
            double angle = Math.Acos(d / (length1 * length2)) * 180.0 / Math.PI;
            while (angle < 0.0)
            {
                angle += 360.0;
            }
            return angle % 360.0;
        }
        /// <summary>
        /// Turns a gradient into its angle in degrees within (-90,90); k = 1 gives 45.
        /// </summary>
        public static double TranleKToDegrees(double k)
        {
            return 180.0 * Math.Atan(k) / Math.PI;
        }
        /// <summary>
        /// Radians to degrees; π gives 180.
        /// </summary>
        public static double TranleRadiansToDegrees(double r)
        {
            return r * 180.0 / Math.PI;
        }

        /// <summary>
        /// The parameter holds degrees; 180 gives π.
        /// </summary>
        public static double TranleDegreesToRadians(double r)
        {
            return r / 180.0 * Math.PI;
        }
        public static void CalTriPoints(Coordinate centerCd, Coordinate p1, Coordinate p2, double r, out Coordinate newCd1, out Coordinate newCd2)
        {
            newCd1 = new Coordinate();
            newCd2 = new Coordinate();
        }

        /// <summary>
        /// Rotates currentP counterclockwise by `radian` about centreP with the standard rotation
        /// matrix, computing in double and casting the result back to float. (2,0) rotated by π/2
        /// about (1,0) gives (1,1).
        /// </summary>
        public static PointF AccordingCircusOnePointGetAnotherP(PointF currentP, double radian, PointF centreP)
        {
            return new PointF
            {
                X = (float)((double)centreP.X + ((double)currentP.X - (double)centreP.X) * Math.Cos(radian) - ((double)currentP.Y - (double)centreP.Y) * Math.Sin(radian)),
                Y = (float)((double)centreP.Y + ((double)currentP.X - (double)centreP.X) * Math.Sin(radian) + ((double)currentP.Y - (double)centreP.Y) * Math.Cos(radian))
            };
        }
        /// <summary>
        /// Finds the point reached by walking `length` along the arc of the given radius from
        /// preCd. The arc length becomes a central angle of 360·length/(2πr) degrees, which equals
        /// length/radius radians: radius 2 and length π give π/2. A length of 0 returns a new
        /// Coordinate with preCd's X and Y.
        /// </summary>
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
        /// <summary>
        /// Rotates preCd about centerCd by `radian`. It takes the offset's polar angle from RadPOX,
        /// subtracts `radian` for ClockWise and adds it for any other type, then rebuilds the point
        /// at the same distance. (1,0) about the origin, turned clockwise by π/2, gives about
        /// (0,-1), with a tiny residue in X from cos.
        /// </summary>
        public static Coordinate RotatePoint(Coordinate centerCd, Coordinate preCd, double radian, SyleNo.Common.Common.Enums.RotationType rotationType)
        {
            Coordinate p = new Coordinate(preCd.X - centerCd.X, preCd.Y - centerCd.Y);
            double distance = CoordinateHelper.GetDistance(p.X, p.Y, 0.0, 0.0);
            double rotatedRadian = CoordinateHelper.RadPOX(p.X, p.Y) - ((rotationType == SyleNo.Common.Common.Enums.RotationType.ClockWise) ? 1 : -1) * radian;
            Coordinate rotated = new Coordinate(distance * Math.Cos(rotatedRadian), distance * Math.Sin(rotatedRadian));
            return new Coordinate(rotated.X + centerCd.X, rotated.Y + centerCd.Y);
        }
        /// <summary>
        /// Polar angle of (x,y) in [0,2π), handling axes and quadrants case by case: (-1,-1) gives
        /// π + π/4, and (1,-1) gives 2π - π/4. The origin gives 0, and inputs matching no case,
        /// such as NaN, fall through to 0.
        /// </summary>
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
                        result = Math.PI;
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
                                        result = Math.PI - Math.Atan(y / -x);
                                    }
                                    else
                                    {
                                        if (x < 0.0 && y < 0.0)
                                        {
                                            result = Math.PI + Math.Atan(-y / -x);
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
        /// <summary>
        /// Rotates p1 counterclockwise about p0 by `angle` degrees and rounds the rotated offset to
        /// whole numbers with Math.Round before adding p0 back. For example, p0 (0,0), p1 (10,0)
        /// and angle 90 give (0,10), while an offset of (0.3,0) collapses to p0 itself.
        /// </summary>
        public static Coordinate GetTransePoint(Coordinate p0, Coordinate p1, double angle)
        {
            Coordinate result = new Coordinate();
            // Reassigns only the local parameter to a new offset object, so the caller's p1
            // reference is not changed.
            p1 = new Coordinate(p1.X - p0.X, p1.Y - p0.Y);
            double pointAngle = 0.0;
            double length = Math.Sqrt(p1.X * p1.X + p1.Y * p1.Y);
            Coordinate result2;
            if (p1.X == 0.0 && p1.Y == 0.0)
            {
                result2 = new Coordinate(p0.X, p0.Y);
            }
            else
            {
                // Builds the offset's direction in degrees in [0,360) quadrant by quadrant, each
                // quadrant starting from its base angle (0, 90, 180 or 270). For example, (-1,0)
                // gives 90 + 90 = 180, and (1,-1) gives 270 + 45 = 315.
                if (p1.X >= 0.0 && p1.Y >= 0.0)
                {
                    pointAngle = Math.Asin(p1.Y / length);
                    pointAngle = 180.0 * pointAngle / Math.PI;
                }
                else
                {
                    if (p1.X < 0.0 && p1.Y >= 0.0)
                    {
                        pointAngle = Math.Asin(Math.Abs(p1.X) / length);
                        pointAngle += 1.5707963267948966;
                        pointAngle = 180.0 * pointAngle / Math.PI;
                    }
                    else
                    {
                        if (p1.X < 0.0 && p1.Y < 0.0)
                        {
                            pointAngle = Math.Asin(Math.Abs(p1.Y) / length);
                            pointAngle += Math.PI;
                            pointAngle = 180.0 * pointAngle / Math.PI;
                        }
                        else
                        {
                            if (p1.X >= 0.0 && p1.Y < 0.0)
                            {
                                pointAngle = Math.Asin(p1.X / length);
                                pointAngle += 4.71238898038469;
                                pointAngle = 180.0 * pointAngle / Math.PI;
                            }
                        }
                    }
                }
                double newAngle = pointAngle + angle;
                newAngle = Math.PI * newAngle / 180.0;
                // Math.Round with no mode rounds midpoints to even, so an offset of 2.5 becomes 2
                // and 3.5 becomes 4; the rounding also removes cos/sin residues such as 6e-16.
                result.X = Math.Round(length * Math.Cos(newAngle));
                result.Y = Math.Round(length * Math.Sin(newAngle));
                result.X += p0.X;
                result.Y += p0.Y;
                result2 = result;
            }
            return result2;
        }
    }
}
