namespace Commun.Various.MyMath
{
	using System;
    using System.Drawing;
    using System.Linq;
    using Commun.MyMath;

    using static System.Math;
	/// <summary>
	/// Description résumée de MyMath.
	/// </summary>
	public class MyMath
	{

        #region Public Constants
        /// <summary>
        /// Valeur de la précision absolue
        /// </summary>
        public static double EPSILON_ABS { get { return .001; } }
        /// <summary>
        /// Valeur de la précision angulaire
        /// </summary>
        public static double EPSILON_ANG { get { return .0001; } }
        #endregion

        #region "Geometric methods"


        /// <summary>
        /// Compute the distance between 2 points
        /// </summary>
        /// <param name="pt1">First point</param>
        /// <param name="pt2">Second point</param>
        /// <returns>(float)</returns>
        public static float Distance(PointF pt1, PointF pt2)
        {
            return (float)Sqrt((pt1.X - pt2.X) * (pt1.X - pt2.X) + (pt1.Y - pt2.Y) * (pt1.Y - pt2.Y));
        }

        /// <summary>
        /// Compute the distance between 2 points
        /// </summary>
        /// <param name="pt1">First point</param>
        /// <param name="pt2">Second point</param>
        /// <returns>(float)</returns>
        public static float Distance( Vect2D pt1, Vect2D pt2 )
        {
            return (float)Sqrt( ( pt1.X - pt2.X ) * ( pt1.X - pt2.X ) + ( pt1.Y - pt2.Y ) * ( pt1.Y - pt2.Y ) );
        }

        /// <summary>
        /// Compute the angle of the segment between 2 points
        /// </summary>
        /// <param name="pt1">First point</param>
        /// <param name="pt2">Second point</param>
        /// <returns>The angle in "trigo"(radians)</returns>
        public static float AngleSegment(PointF pt1, PointF pt2)
        {
            // Returns the direction from pt1 to pt2 in [0, 2π). Points whose X differ by less than
            // EPSILON_ABS / 100 count as vertical, so Atan never divides by a tiny dx.
            float ptAngle;
            if (Abs(pt1.X - pt2.X) < EPSILON_ABS / 100)
            {
                ptAngle = (float)(PI / 2);
                // Vertical and going down gives 3π/2, which is -π/2 shifted into range.
                if (pt1.Y > pt2.Y)
                    ptAngle = (float)(-Acos(0) + 2 * PI);
            }
            else
            {
                ptAngle = (float)Atan((pt1.Y - pt2.Y) / (pt1.X - pt2.X));
                // Atan only covers (-π/2, π/2), so a step to the left adds π. Example: pt1 (0,0)
                // and pt2 (-1,1) give Atan(-1) = -π/4, then 3π/4.
                if (pt1.X > pt2.X)
                {
                    ptAngle = ptAngle + (float)Acos(-1);
                }
                // Moves the fourth quadrant from negative values into [3π/2, 2π).
                if (ptAngle < 0)
                    ptAngle = ptAngle + 2 * (float)Acos(-1);
            }
            return ptAngle;
        }

        /// <summary>
        /// Compute the distance from "pt" to the line "pt1,pt2": Distance =Puissance(pt,pt1,pt2)/Distance (dist(pt1,pt2))
        /// </summary>
        /// <param name="pt">Point to compute</param>
        /// <param name="pt1">First point of the line</param>
        /// <param name="pt2">Second point of the line</param>
        /// <returns>(float)</returns>
        public static float DistanceDroite(PointF pt, PointF pt1, PointF pt2)
        {
            // Signed distance with the same sign as Puissance: positive on the left of pt1→pt2.
            // Equal pt1 and pt2 give a zero divisor, so the float result is infinite or NaN.
            return -((pt1.X - pt2.X) * pt.Y + (pt2.Y - pt1.Y) * pt.X + (pt2.X * pt1.Y - pt1.X * pt2.Y)) / Distance(pt1, pt2);
        }

        /// <summary>
        /// Compute a non-negative modulo for double types
        /// </summary>
        /// <param name="x">First value</param>
        /// <param name="y">Second value</param>
        /// <returns>(double)</returns>
		public static double FMOD(double x, double y)
        {
            // C# % keeps the sign of x, so a negative remainder is shifted up by y. The result
            // lies in [0, y - EPSILON_ANG). Example: FMOD(-1, 2π) = 2π - 1.
            double dResult = x % y;
            if (dResult < 0)
                dResult += y;
            // Results within EPSILON_ANG below y snap to 0, so an angle just short of a full turn
            // reads as zero.
            if (dResult >= y - EPSILON_ANG)
                dResult = 0;
            return dResult;
        }

        /// <summary>
        /// Winding test that sums the signed angle each edge subtends at pt. The sum is ±2π inside
        /// and 0 outside, so the π threshold separates them for either vertex order. The last
        /// vertex wraps to the first, and an empty array returns false.
        /// </summary>
        public static bool InsidePolygon(Vect2D[] polygon, Vect2D pt)
        {
            double dAngle = 0.0F;
            for (int i = 0; i < polygon.Length; i++)
            {
                double dx1 = polygon[i].X - pt.X;
                double dy1 = polygon[i].Y - pt.Y;
                double dx2 = polygon[(i + 1) % polygon.Length].X - pt.X;
                double dy2 = polygon[(i + 1) % polygon.Length].Y - pt.Y;

                dAngle += Angle2D(dx1, dy1, dx2, dy2);
            }

            if (Abs(dAngle) < PI)
                return false;

            return true;
        }

        /// <summary>
        /// Compute the angle between the x axis and the tour of the 2 points
        /// </summary>
        /// <param name="pt1">First point</param>
        /// <param name="pt2">Second point</param>
        /// <returns>(double)</returns>
        private static double Angle2D(Vect2D pt1, Vect2D pt2)
        {
            return Angle2D(pt1.X, pt1.Y, pt2.X, pt2.Y);
        }

        /// <summary>
        /// Compute the angle between 2 points
        /// </summary>
        /// <param name="x1">X value of the point</param>
        /// <param name="y1">Y value of the point</param>
        /// <param name="x2">X value of the second point</param>
        /// <param name="y2">Y value of the second point</param>
        /// <returns>(double)</returns>
        private static double Angle2D(double x1, double y1, double x2, double y2)
        {
            double dtheta, dtheta1, dtheta2;
            dtheta1 = Atan2(y1, x1);
            dtheta2 = Atan2(y2, x2);
            dtheta = dtheta2 - dtheta1;
            // Each Atan2 lies in [-π, π], so the difference lies in [-2π, 2π]. One wrap brings it
            // into [-π, π], the shortest signed turn from the first vector to the second.
            while (dtheta > PI)
                dtheta -= (2 * PI);
            while (dtheta < -PI)
                dtheta += (2 * PI);
            return (dtheta);
        }


        /// <summary>
        /// Compute the "Puissance" of the point "point" on the arc "pt1,pt2"
        /// </summary>
        /// <param name="pt1">First point of the line</param>
        /// <param name="pt2">Second point of the line</param>
        /// <param name="point">Point to compute</param>
        /// <returns>(float) positive if the point is on the left</returns>
        public static float Puissance(PointF pt1, PointF pt2, PointF point)
        {
            // Twice the signed area of triangle pt1, pt2, point. Example: pt1 (0,0), pt2 (1,0) and
            // point (0,1) give 1.
            return -((pt1.X - pt2.X) * point.Y + (pt2.Y - pt1.Y) * point.X + (pt2.X * pt1.Y - pt1.X * pt2.Y));
        }
        #endregion
        /// <summary>
        /// Fits a linear part and a translation that send A0, B0, C0 to A1, B1, C1. A colinear
        /// source or target triangle throws ArgumentException.
        /// </summary>
        public static void ComputeTranformation( Vect2D A0, Vect2D A1, Vect2D B0, Vect2D B1, Vect2D C0, Vect2D C1, out Matrix2x2 transformation, out Vect2D translation ) {

            if ( Geom2D.Colinear( A0, B0, C0 ) || Geom2D.Colinear( A1, B1, C1 ) )
                throw new ArgumentException();

            Matrix2x2 matrix = null;
            Vect2D Y, X1, Y1;
            double kX = 0, kY = 0;

            // Movements
            Vect2D AB0 = B0 - A0, AB1 = B1 - A1;
            Vect2D AC0 = C0 - A0, AC1 = C1 - A1;
            Vect2D BC0 = C0 - B0, BC1 = C1 - B1;

            // Projection axis X and its scale kX
            ComputeXAxisAndScale( AB0, AB1, AC0, AC1, BC0, BC1, out X1, out kX );
            // A vertical X1 is first sheared along X so that its X component is not zero
            Matrix2x2 pre = Matrix2x2.CreateShearAlongX( Utils.GmIsZero( X1.X ) ? 1 : 0 );
            X1 = pre * X1;
            // Scale is 1 : X is orthogonal
            matrix = Matrix2x2.CreateShearAlongY( -X1.Y / X1.X ) * pre;

            // Projection on Y' i.e Y-X component only
            ComputeYAxisAndScale( matrix * AB0, AB1, matrix * AC0, AC1, matrix * BC0, BC1, out Y, out kY );
            // Product shear X after Shear Y, thus to guarantee Shear Y on the base
            matrix = Matrix2x2.CreateShearAlongX( -Y.X / Y.Y ) * matrix;
            // The first shear sends X1 to (X1.X, 0), and the second sends Y to (0, Y.Y) while
            // leaving that axis in place. The source edges are replaced by their sheared images so
            // the last pass compares them with the target edges.
            AB0 = matrix * AB0;
            AC0 = matrix * AC0;
            BC0 = matrix * BC0;
            // Final scale
            ComputeXAxisAndScale( AB0, AB1, AC0, AC1, BC0, BC1, out X1, out kX );
            ComputeYAxisAndScale( AB0, AB1, AC0, AC1, BC0, BC1, out Y1, out kY );
            // Scaling comes after both shears. The translation then averages the three residuals
            // P1 - matrix * P0, which spreads any fitting error over the three points.
            matrix = Matrix2x2.CreateScaling( kX, kY ) * matrix;

            // Translation
            translation = 1.0 / 3.0 * ( A1 - matrix * A0 + ( B1 - matrix * B0 ) + ( C1 - matrix * C0 ) );

            transformation = matrix;
        }
        /// <summary>
        /// Builds a source vector whose target image lies on the X axis, because the Y parts of AB1
        /// / AB1.Y and AC1 / AC1.Y are both 1 and cancel. An edge with zero target Y is swapped for
        /// BC. AB1.Y and AC1.Y cannot both be zero, since that target would be colinear and the
        /// caller rejects it.
        /// </summary>
        private static void ComputeXAxisAndScale( Vect2D AB0, Vect2D AB1, Vect2D AC0, Vect2D AC1, Vect2D BC0, Vect2D BC1, out Vect2D X1, out double kX ) {

            // Solve tA(1/AB0.Y,-1/AC0.Y)=tB(1/AB1.Y,-1/AC1.Y)=(1,0)
            Vect2D parral0 = AB0;
            Vect2D parral1 = AB1;
            Vect2D madist0 = AC0;
            Vect2D madist1 = AC1;
            if ( Utils.GmIsZero( parral1.Y ) ) {
                parral0 = BC0;
                parral1 = BC1;
            }
            else if ( Utils.GmIsZero( madist1.Y ) ) {
                madist0 = BC0;
                madist1 = BC1;
            }

            X1 = ( 1.0 / parral1.Y * parral0 - 1.0 / madist1.Y * madist0 );

            // kX is the X length of that image. The sign flip keeps that length positive with X1
            // pointing the same way, and dividing by X1.X gives the signed scale along X once X1
            // lies on that axis.
            kX = parral1.X / parral1.Y - madist1.X / madist1.Y;
            X1 = Sign( kX ) * X1;
            kX = Abs( kX ) / X1.X;

            X1.Normalize();
        }
        /// <summary>
        /// Same as ComputeXAxisAndScale with X and Y swapped, so the image lies on the Y axis.
        /// </summary>
        private static void ComputeYAxisAndScale( Vect2D AB0, Vect2D AB1, Vect2D AC0, Vect2D AC1, Vect2D BC0, Vect2D BC1, out Vect2D Y1, out double kY ) {

            // Solve tA(1/AB0.X,-1/AC0.X)=tB(1/AB1.X,-1/AC1.X)=(1,0)
            Vect2D parral0 = AB0;
            Vect2D parral1 = AB1;
            Vect2D madist0 = AC0;
            Vect2D madist1 = AC1;
            if ( Utils.GmIsZero( parral1.X ) ) {
                parral0 = BC0;
                parral1 = BC1;
            }
            else if ( Utils.GmIsZero( madist1.X ) ) {
                madist0 = BC0;
                madist1 = BC1;
            }

            Y1 = ( 1.0 / parral1.X * parral0 - 1.0 / madist1.X * madist0 );

            kY = parral1.Y / parral1.X - madist1.Y / madist1.X;
            Y1 = Sign( kY ) * Y1;
            kY = Abs( kY ) / Y1.Y;

            Y1.Normalize();
        }
    }
}
