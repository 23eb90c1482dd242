/*
 * Checks the geographic and planar geometry helpers with values that can be worked out by hand. It
 * covers UTM and Gauss projections that must round-trip to six decimals, a point-to-point
 * distance, 2D and 3D coordinate comparison, angle conventions, arcs and rotation, and unit
 * conversion driven by a property attribute. The nested Runway class supplies a property with a
 * ratio, one with a zero ratio and one with no attribute, so all three cases are reached.
 */
using System;
using System.Linq;
using ProjNet.CoordinateSystems;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Model;
using Xunit;

namespace SyleNo.Common.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Length converts by 0.3048, Width has a zero ratio, and Slope has no Unit attribute.
        /// </summary>
        public class Runway
        {
            [Unit(DefaultConvertRatio = 0.3048)]
            public double Length { get; set; }

            [Unit(DefaultConvertRatio = 0)]
            public double Width { get; set; }

            public double Slope { get; set; }
        }

        [Fact]
        public void UtmProjectionRoundTrips()
        {
            double[] point = GadlHelper.GetPoint(111.0, 30.0);
            // Longitude 111 is the central meridian of UTM zone 49, where the easting equals the
            // 500000 m false easting.
            Assert.Equal(500000, point[0], 3);
            double[] lonLat = GadlHelper.GetLanAndLon(point[0], point[1]);
            Assert.Equal(111.0, lonLat[0], 6);
            Assert.Equal(30.0, lonLat[1], 6);

            // For 116.4 the zone is floor((116.4 + 180) / 6) + 1 = 50. The next two points fall in
            // the standard Norway and Svalbard exceptions, where the plain formula would give 31
            // and 34.
            Assert.Equal(50, GadlHelper.GetUtmZoom(116.4, 39.9));
            Assert.Equal(32, GadlHelper.GetUtmZoom(5, 60));
            Assert.Equal(33, GadlHelper.GetUtmZoom(20, 78));
            // Latitude zero counts as northern.
            Assert.False(GadlHelper.GetUtmZoomIsNorth(-1));
            Assert.True(GadlHelper.GetUtmZoomIsNorth(0));
            Assert.Equal("WGS 84 / UTM zone 50N", GadlHelper.GetUtm(116.4, 39.9).Name);
            Assert.Equal("WGS 84 / UTM zone 33S", GadlHelper.GetUtm(15, -10).Name);
        }

        [Theory]
        [InlineData(84, 6, 20)]
        [InlineData(54, 3, 39)]
        [InlineData(80, 6, 20)]
        public void GaussProjectionRoundTripsAndCarriesTheZone(int datum, int zonewide, int zone)
        {
            double[] point = GadlHelper.GetPointFromLonLat(116.4, 39.9, datum, zonewide);
            // The zone number is carried in the millions of the easting. At 116.4 the 6-degree
            // zone is floor(116.4 / 6) + 1 = 20 and the 3-degree zone is round(116.4 / 3) = 39,
            // for each datum code.
            Assert.Equal(zone, (int)(point[0] / 1000000));

            double[] lonLat = GadlHelper.GetLonLatFromPoint(point[0], point[1], datum, zonewide);
            Assert.Equal(116.4, lonLat[0], 6);
            Assert.Equal(39.9, lonLat[1], 6);
        }

        [Fact]
        public void OneDegreeOfLatitudeIsAbout111Kilometres()
        {
            // The expected value equals 6378137 × π / 180, one degree of arc on a sphere with the
            // WGS 84 equatorial radius. Identical points give exactly zero.
            Assert.Equal(111319.49, GadlHelper.CalDistanceByLongAndLat(116, 39, 116, 40), 2);
            Assert.Equal(0, GadlHelper.CalDistanceByLongAndLat(116, 39, 116, 39));
        }

        [Fact]
        public void PointsAnglesAndArcsCompute()
        {
            Coordinate a = new Coordinate(0, 0, 0);
            Coordinate b = new Coordinate(3, 4, 12);
            // (3, 4) forms a 3-4-5 triangle, and adding Z = 12 gives 13. Equals compares X and Y
            // only, while Equals3D also compares Z.
            Assert.Equal(5, a.Distance(b));
            Assert.Equal(13, a.Distance3D(b));
            Assert.True(a.Equals(new Coordinate(0, 0, 5)));
            Assert.False(a.Equals3D(new Coordinate(0, 0, 5)));
            // Compare2DTo returns 1 when the other point is larger, ordering by X and then Y. A
            // difference of 1e-9 counts as equal.
            Assert.Equal(1, a.Compare2DTo(b));
            Assert.Equal(-1, b.Compare2DTo(a));
            Assert.Equal(1, a.Compare2DTo(new Coordinate(0, 1)));
            Assert.Equal(0, a.Compare2DTo(new Coordinate(0, 0.000000001)));

            // CalNextCoordinateByAngle measures from north, so 0 degrees points along +Y. The
            // InNormal variant measures from +X, so 45 degrees at distance √2 reaches (1, 1).
            Coordinate north = CoordinateHelper.CalNextCoordinateByAngle(a, 0, 10);
            Assert.Equal(0, north.X, 9);
            Assert.Equal(10, north.Y, 9);
            Coordinate east = CoordinateHelper.CalNextCoordinateByAngleInNormal(a, 0, 10);
            Assert.Equal(10, east.X, 9);
            Coordinate diagonal = CoordinateHelper.CalNextCoordinateByAngleInNormal(a, 45, Math.Sqrt(2));
            Assert.Equal(1, diagonal.X, 9);
            Assert.Equal(1, diagonal.Y, 9);

            // GetAngle measures from +X, so straight up is 90. Map 90 and normal 0 name the same
            // direction, converted each way. The angle at the origin between (1, 0) and (0, 1) is
            // 90.
            Assert.Equal(90, CoordinateHelper.GetAngle(a, new Coordinate(0, 5)), 9);
            Assert.Equal(0, CoordinateHelper.TransformAngelToNomal(90));
            Assert.Equal(90, CoordinateHelper.TransformAngelToMap(0));
            Assert.Equal(90, CoordinateHelper.CalIntersectionAngle(a, new Coordinate(1, 0), new Coordinate(0, 1)), 9);
            // For a 180-degree arc, the chord from (1, 0) to (0, 1), of length √2, is a diameter,
            // so the radius is √2 / 2.
            Assert.Equal(Math.Sqrt(2) / 2, CoordinateHelper.CalRadius(new Coordinate(1, 0), new Coordinate(0, 1), 180), 9);

            // A sweep of π/2 anticlockwise about the origin moves (1, 0) to (0, 1), so the sweep
            // is given in radians.
            Coordinate quarter = CoordinateHelper.CalArcPoint(a, 1, RotationType.AntiClockWise, new Coordinate(1, 0), Math.PI / 2);
            Assert.Equal(0, quarter.X, 9);
            Assert.Equal(1, quarter.Y, 9);

            Coordinate p1 = new Coordinate(110, 100);
            // Rotating (110, 100) by 90 degrees about (100, 100) gives (100, 110). The assert also
            // checks that the input point keeps its values, and a point at the centre stays where
            // it is.
            Coordinate turned = CoordinateHelper.GetTransePoint(new Coordinate(100, 100), p1, 90);
            Assert.Equal(new[] { 100.0, 110.0, 110.0, 100.0 }, new[] { turned.X, turned.Y, p1.X, p1.Y });
            Coordinate same = CoordinateHelper.GetTransePoint(p1, new Coordinate(110, 100), 90);
            Assert.Equal(new[] { 110.0, 100.0 }, new[] { same.X, same.Y });

            var arc = new System.Collections.Generic.List<System.Drawing.PointF>();
            // With three points the middle one lies at 45 degrees on the unit arc. All-default
            // points make the helper return false.
            Assert.True(CoordinateHelper.CalcArcPart(new System.Drawing.PointF(0, 0), new System.Drawing.PointF(1, 0), new System.Drawing.PointF(0, 1), 1, 1, 3, arc));
            Assert.Equal(Math.Sqrt(2) / 2, arc[1].X, 5);
            Assert.Equal(Math.Sqrt(2) / 2, arc[1].Y, 5);
            Assert.False(CoordinateHelper.CalcArcPart(default, default, default, 1, 1, 1, arc));
        }

        [Fact]
        public void Compare3DToOrdersByXThenYThenZ()
        {
            Coordinate a = new Coordinate(1, 2, 3);

            // Compare3DTo uses the same sign rule and tolerance as Compare2DTo. It looks at Y only
            // when X is equal, and at Z only when both are equal.
            Assert.Equal(0, a.Compare3DTo(new Coordinate(1, 2, 3.000000001)));
            Assert.Equal(a.Compare2DTo(new Coordinate(2, 0, 0)), a.Compare3DTo(new Coordinate(2, 0, 0)));
            Assert.Equal(1, a.Compare3DTo(new Coordinate(2, 0, 0)));
            Assert.Equal(-1, a.Compare3DTo(new Coordinate(1, 1, 9)));
            Assert.Equal(1, a.Compare3DTo(new Coordinate(1, 2, 4)));
            Assert.Equal(-1, a.Compare3DTo(new Coordinate(1, 2, 2)));
        }

        [Fact]
        public void UnitRatiosConvert()
        {
            // Kilometres multiply by 1000; the Kt ratio used here is 1853.
            Assert.Equal(2500f, UnitConvertHelper.UnitConventToM(UnitDistanceType.Km, 2.5f));
            Assert.Equal(2.5f, UnitConvertHelper.UnitConventToOther(UnitDistanceType.Km, 2500f));
            Assert.Equal(1853f, UnitConvertHelper.UnitConventToM(UnitDistanceType.Kt, 1f));

            // With ratio 0.3048, ConvertUnitValue multiplies (100 → 30.48) and
            // ConvertStandardValue divides (30.48 → 100). A zero ratio yields 0, a property with
            // no attribute is returned unchanged, and a null first argument gives 0.
            Assert.Equal(30.48, UnitAttribute.ConvertUnitValue(100, typeof(Runway), "Length"), 9);
            Assert.Equal(100, UnitAttribute.ConvertStandardValue(30.48, typeof(Runway), "Length"), 9);
            Assert.Equal(0, UnitAttribute.ConvertStandardValue(5, typeof(Runway), "Width"));
            Assert.Equal(5, UnitAttribute.ConvertUnitValue(5, typeof(Runway), "Slope"));
            Assert.Equal(0, UnitAttribute.ConvertUnitValue(null, 2));
            Assert.Equal(0.3048, UnitAttribute.GetUnitAtt(typeof(Runway), "Length").DefaultConvertRatio);
            Assert.Equal(0, UnitAttribute.GetUnitAtt(typeof(Runway), "Width").DefaultConvertRatio);
            Assert.Null(UnitAttribute.GetUnitAtt(typeof(Runway), "Slope"));
        }
    }
}
