/*
 * Checks the geometry helpers against small cases whose answers are known by hand: 2D segment and
 * line crossings, projections, point-to-line distance, point-in-polygon, convexity, a turned
 * rectangle, vector and matrix operations, and fitting a transformation to three point pairs. Each
 * test builds its own values and shares no state, and the Polygone helper turns a flat coordinate
 * list into the polygons that several tests use.
 */
using System;
using System.Drawing;
using Commun.MyDrawing;
using Commun.MyMath;
using Xunit;
using MyMath = Commun.Various.MyMath.MyMath;

namespace Geometry.Tests
{
    public class Geom2DTests
    {
        /// <summary>
        /// Reads the list as (x, y) pairs in order, so Polygone(0, 0, 4, 0) gives (0,0) then (4,0);
        /// the count must be even because coords[i + 1] is read.
        /// </summary>
        private static Vect2DCollection Polygone(params double[] coords)
        {
            Vect2DCollection polygone = new Vect2DCollection();
            for (int i = 0; i < coords.Length; i += 2)
                polygone.Add(new Vect2D(coords[i], coords[i + 1]));
            return polygone;
        }

        [Fact]
        public void SegmentsThatCross_GiveTheirCrossing_LinesMeetingOffTheSegmentsDoNot()
        {
            Vect2D inter = Vect2D.Zero;
            // The two diagonals of the square 0..4 cross at its centre, which lies on both
            // segments.
            Assert.True(Geom2D.SegmentsIntersection(new Vect2D(0, 0), new Vect2D(4, 4), new Vect2D(0, 4), new Vect2D(4, 0), ref inter));
            Assert.Equal(new Vect2D(2, 2), inter);

            inter = Vect2D.Zero;
            // The lines still meet at (2,2), but that is past the end (1,1) of the first segment;
            // a false result must leave inter as it was.
            Assert.False(Geom2D.SegmentsIntersection(new Vect2D(0, 0), new Vect2D(1, 1), new Vect2D(0, 4), new Vect2D(4, 0), ref inter));
            Assert.Equal(Vect2D.Zero, inter);
        }

        [Fact]
        public void ParallelSegmentsAndLines_DoNotIntersect()
        {
            // Seeded away from zero so the test can see that neither call writes to inter when
            // nothing crosses.
            Vect2D inter = new Vect2D(9, 9);
            // These segments overlap along the x axis, yet collinear overlap counts as no
            // intersection.
            Assert.False(Geom2D.SegmentsIntersection(new Vect2D(0, 0), new Vect2D(4, 0), new Vect2D(1, 0), new Vect2D(6, 0), ref inter));
            // The directions (4,1) and (8,2) are multiples of each other, so the lines are
            // parallel.
            Assert.Equal(Intersec.PARALLEL_LINES, Geom2D.LinesIntersection(new Vect2D(0, 0), new Vect2D(4, 1), new Vect2D(0, 2), new Vect2D(8, 4), ref inter));
            Assert.Equal(new Vect2D(9, 9), inter);
        }

        [Fact]
        public void SegmentTouchingAnotherAtItsEnd_GivesExactlyThatEnd()
        {
            // CoupeLeContour (012) compares the crossing with the contour point using ==.
            Vect2D A = new Vect2D(0.1, 0.2), B = new Vect2D(0.7, 0.5);
            // D lies on AB: from A, x grows by 0.3 and y by 0.15, which is half of AB's (0.6,
            // 0.3), so CD ends exactly on AB.
            Vect2D D = new Vect2D(0.4, 0.35), C = new Vect2D(0.5, 0.15);
            Vect2D inter = Vect2D.Zero;
            Assert.True(Geom2D.SegmentsIntersection(A, B, C, D, ref inter));
            Assert.True(inter == D);
        }

        [Fact]
        public void LinesIntersection_AndPointProjection_GiveTheMeetingPointOfTheLines()
        {
            Vect2D inter = Vect2D.Zero;
            Assert.Equal(Intersec.CONCOURRENT_LINES_INTERSECT,
                Geom2D.LinesIntersection(new Vect2D(0, 0), new Vect2D(1, 0), new Vect2D(5, 1), new Vect2D(5, 2), ref inter));
            Assert.Equal(new Vect2D(5, 0), inter);

            Vect2D foot = Vect2D.Zero;
            Assert.Equal(Intersec.CONCOURRENT_LINES_INTERSECT,
                Geom2D.PointProjection(new Vect2D(0, 0), new Vect2D(2, 2), new Vect2D(0, 2), ref foot));
            Assert.Equal(1.0, foot.X, 12);
            Assert.Equal(1.0, foot.Y, 12);
        }

        [Fact]
        public void ProjectionInsideSeg_EndsCountInside()
        {
            Vect2D A = new Vect2D(0, 0), B = new Vect2D(4, 0);
            // Only the position along AB matters: x = 1 and the end x = 4 are inside whatever the
            // distance from the line, while 4.01 and -0.01 fall just outside.
            Assert.Equal(Location.INSIDE_SEGMENT, Geom2D.ProjectionInsideSeg(A, B, new Vect2D(1, 5)));
            Assert.Equal(Location.INSIDE_SEGMENT, Geom2D.ProjectionInsideSeg(A, B, new Vect2D(4, -3)));
            Assert.Equal(Location.Outside, Geom2D.ProjectionInsideSeg(A, B, new Vect2D(4.01, 1)));
            Assert.Equal(Location.Outside, Geom2D.ProjectionInsideSeg(A, B, new Vect2D(-0.01, 0)));
        }

        [Fact]
        public void IsPointOnSegment_NeedsTheLineAndTheSpan_DistanceIsSignedLeftPositive()
        {
            Vect2D A = new Vect2D(0, 0), B = new Vect2D(4, 0);
            // With a tolerance of 0.1, a point 0.05 off the line counts and one 0.5 off does not;
            // (5,0) is on the line but past B.
            Assert.True(Geom2D.IsPointOnSegment(new Vect2D(2, 0.05), A, B, 0.1));
            Assert.False(Geom2D.IsPointOnSegment(new Vect2D(2, 0.5), A, B, 0.1));
            Assert.False(Geom2D.IsPointOnSegment(new Vect2D(5, 0), A, B, 0.1));
            // The sign follows A→B: a point left of the direction of travel (here above the x
            // axis) is positive, one on the right is negative.
            Assert.Equal(3.0, new Vect2D(1, 3).DistanceDroite(A, B), 12);
            Assert.Equal(-3.0, Geom2D.DistancePtDroite(new Vect2D(1, -3), A, B), 12);
        }

        [Fact]
        public void InsidePolygon_ConcaveRoom_InsideOutsideAndOnEdge()
        {
            // An L-shaped room; (3,3) lies in its notch.
            Vect2DCollection piece = Polygone(0, 0, 4, 0, 4, 2, 2, 2, 2, 4, 0, 4);
            // (1,3) lies in the upper arm and (-1,2) lies left of the room; a point on an edge
            // (3,2) and a corner (0,4) both count as inside.
            Assert.True(Geom2D.InsidePolygon(piece, new Vect2D(1, 3)));
            Assert.False(Geom2D.InsidePolygon(piece, new Vect2D(3, 3)));
            Assert.False(Geom2D.InsidePolygon(piece, new Vect2D(-1, 2)));
            Assert.True(Geom2D.InsidePolygon(piece, new Vect2D(3, 2)));
            Assert.True(Geom2D.InsidePolygon(piece, new Vect2D(0, 4)));
        }

        [Fact]
        public void RotatedUserRectF_Contains_FollowsTheTurnAboutTheCentre()
        {
            // 4 wide, 2 high, centre (2,1), turned a quarter turn: it spans x 1..3, y -1..3.
            RotatedUserRectF rect = new RotatedUserRectF(new UserRectF(0f, 2f, 4f, 2f), Math.PI / 2);
            // (3.5, 1) was inside before the turn but lies past x = 3 after it; TopLeft is the
            // corner with the smallest x and y, compared to 4 decimals because it is a float.
            Assert.True(rect.Contains(new PointF(2f, 2.5f)));
            Assert.False(rect.Contains(new PointF(3.5f, 1f)));
            Assert.Equal(1f, rect.TopLeft.X, 4);
            Assert.Equal(-1f, rect.TopLeft.Y, 4);
        }

        [Fact]
        public void IsPolygonConvex_MeasuresTheInnerAngle_WhicheverTheWinding()
        {
            // The same square wound counterclockwise and then clockwise; the third polygon has its
            // vertex (1,1) pushed inward, which makes it concave.
            Assert.True(Geom2D.IsPolygonConvex(Polygone(0, 0, 1, 0, 1, 1, 0, 1)));
            Assert.True(Geom2D.IsPolygonConvex(Polygone(0, 0, 0, 1, 1, 1, 1, 0)));
            Assert.False(Geom2D.IsPolygonConvex(Polygone(0, 0, 2, 0, 1, 1, 2, 2, 0, 2)));
            // Away from the origin, starting at the far corner: the last-to-first pair decides the winding.
            Assert.True(Geom2D.IsPolygonConvex(Polygone(11, 11, 10, 11, 10, 10, 11, 10)));
        }
    }

    public class VectTests
    {
        [Fact]
        public void Vect2D_Operations()
        {
            Vect2D v = new Vect2D(3, 4);
            // A 3-4-5 triangle: the dot product is 3·1 + 4·2 = 11 and the cross product is 3·2 −
            // 4·1 = 2.
            Assert.Equal(5.0, v.Length);
            Assert.Equal(25.0, v.Length2);
            Assert.Equal(11.0, v.Dot(new Vect2D(1, 2)));
            Assert.Equal(2.0, v.Cross(new Vect2D(1, 2)));
            Assert.Equal(new Vect2D(4, 6), v + new Vect2D(1, 2));
            Assert.Equal(new Vect2D(2, 2), v - new Vect2D(1, 2));
            Assert.Equal(new Vect2D(1.5, 2), 0.5 * v);
            // OrthoLeft turns a quarter turn counterclockwise and OrthoRight turns clockwise.
            Assert.Equal(new Vect2D(-4, 3), v.OrthoLeft());
            Assert.Equal(new Vect2D(4, -3), v.OrthoRight());
            Assert.Equal(5.0, v.Distance(Vect2D.Zero));
            // <= and >= compare each coordinate, so (1,5) against (3,4), with x smaller and y
            // larger, satisfies neither.
            Assert.True(new Vect2D(1, 2) <= v && v >= new Vect2D(3, 1));
            Assert.False(new Vect2D(1, 5) <= v || new Vect2D(1, 5) >= v);
            // Equality is exact; a difference of 1e-6 already makes the vectors unequal.
            Assert.True(new Vect2D(1, 2) != new Vect2D(1, 2.000001));

            v.Normalize();
            // (3,4) divided by its length 5.
            Assert.Equal(new Vect2D(0.6, 0.8), v);
            Vect2D axe = Vect2D.XAxis;
            axe.RotZ(Math.PI / 2);
            Assert.Equal(0.0, axe.X, 12);
            Assert.Equal(1.0, axe.Y, 12);
        }

        [Fact]
        public void Vect2D_Angles_AreCounterclockwiseIn0To2Pi()
        {
            // Angles are measured counterclockwise, so Y to X is 3π/2 and not −π/2.
            Assert.Equal(Math.PI / 2, Vect2D.XAxis.Angle(Vect2D.YAxis), 12);
            Assert.Equal(3 * Math.PI / 2, Vect2D.YAxis.Angle(Vect2D.XAxis), 12);
            Assert.Equal(Math.PI, new Vect2D(-2, 0).AngleXAxis(), 12);
            // The direction from (1,1) to (2,0) is (1,−1), which is 7π/4.
            Assert.Equal(7 * Math.PI / 4, Geom2D.AngleXAxis(new Vect2D(1, 1), new Vect2D(2, 0)), 12);
            Assert.True(Geom2D.Colinear(new Vect2D(0, 0), new Vect2D(1, 1), new Vect2D(3, 3)));
            Assert.False(Geom2D.Colinear(new Vect2D(0, 0), new Vect2D(1, 1), new Vect2D(3, 3.1)));
        }

        [Fact]
        public void Vect3D_AndMatrix3x3_Operations()
        {
            Assert.True(Vect3D.XAxis.Cross(Vect3D.YAxis) == Vect3D.ZAxis);
            Vect3D v = new Vect3D(2, 3, 6);
            // 2² + 3² + 6² = 49, so the length is 7.
            Assert.Equal(7.0, v.Length);
            Assert.Equal(2 + 6 + 18.0, v.Dot(new Vect3D(1, 2, 3)));
            v.Normalize();
            Assert.Equal(1.0, v.Length, 12);
            // The point has y = 2 and z = 0, so points on the box's faces count as contained.
            Assert.True(new Box3D(0, 0, 0, 2, 2, 2).Contains(new Vect3D(1, 2, 0)));

            // Columns V0, V1, V2: a turn of 30 degrees about Z.
            double a = Math.PI / 6;
            Matrix3x3 rotation = new Matrix3x3(Math.Cos(a), Math.Sin(a), 0, -Math.Sin(a), Math.Cos(a), 0, 0, 0, 1);
            Vect3D image = rotation * new Vect3D(1, 2, 3);
            // Column 0 times 1 plus column 1 times 2 gives (cos a − 2 sin a, sin a + 2 cos a), and
            // column 2 carries the z of 3 unchanged.
            Assert.Equal(Math.Cos(a) - 2 * Math.Sin(a), image.X, 12);
            Assert.Equal(Math.Sin(a) + 2 * Math.Cos(a), image.Y, 12);
            Assert.Equal(3.0, image.Z, 12);
            // A pure turn about Z gives back the angle a about Z and zero for the other two.
            Assert.True(rotation.ComputeTaitBryanZXYAnglesFromMatrix(out double z, out double x, out double y));
            Assert.Equal(a, z, 12);
            Assert.Equal(0.0, x, 12);
            Assert.Equal(0.0, y, 12);
        }

        [Fact]
        public void ComputeTranformation_FitsThreePointsAndRefusesColinearOnes()
        {
            // A turn of 30 degrees, a scale of 2 and a shift of (1,1).
            double c = 2 * Math.Cos(Math.PI / 6), s = 2 * Math.Sin(Math.PI / 6);
            // With the scale folded in, c = √3 and s = 1.
            Func<Vect2D, Vect2D> f = p => new Vect2D(c * p.X - s * p.Y + 1, s * p.X + c * p.Y + 1);
            Vect2D A0 = new Vect2D(1, 2), B0 = new Vect2D(4, 3), C0 = new Vect2D(2, 5);
            Vect2D A1 = f(A0), B1 = f(B0), C1 = f(C0);
            MyMath.ComputeTranformation(A0, A1, B0, B1, C0, C1, out Matrix2x2 matrice, out Vect2D translation);
            // (−3,7) is not one of the three fitted points, so this checks the fitted map away
            // from the points it was solved from.
            Vect2D image = matrice * new Vect2D(-3, 7) + translation;
            Assert.Equal(f(new Vect2D(-3, 7)).X, image.X, 9);
            Assert.Equal(f(new Vect2D(-3, 7)).Y, image.Y, 9);
            // (1,2), (4,3) and (7,4) lie on one line, each step being (3,1), so no unique
            // transformation exists and an ArgumentException is expected.
            Assert.Throws<ArgumentException>(() => MyMath.ComputeTranformation(A0, A1, B0, B1, new Vect2D(7, 4), C1, out matrice, out translation));
        }
    }
}
