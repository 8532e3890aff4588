using System;
using System.Drawing;

namespace Commun.MyMath
{
    /// <summary>
    /// What LinesIntersection (and PointProjection through it) finds for two lines.
    /// </summary>
    public enum Intersec
    {
        CONCOURRENT_LINES_INTERSECT,
        PARALLEL_LINES
    }

    /// <summary>
    /// Where the projection of a point falls against a segment (ProjectionInsideSeg). Both ends
    /// count as inside.
    /// </summary>
    public enum Location
    {
        Outside,
        INSIDE_SEGMENT
    }

    public partial struct Vect2D
    {
        public Vect2D(double x, double y)
        {
            Data = new Vect2DData(x, y);
        }

        public Vect2D(PointF point)
        {
            Data = new Vect2DData(point.X, point.Y);
        }

        public double Length
        {
            get { return Math.Sqrt(this.Data.X * this.Data.X + this.Data.Y * this.Data.Y); }
        }

        public double Length2
        {
            get { return this.Data.X * this.Data.X + this.Data.Y * this.Data.Y; }
        }

        public double Dot(Vect2D vect)
        {
            return this.Data.X * vect.Data.X + this.Data.Y * vect.Data.Y;
        }

        /// <summary>
        /// The Z of the 3D cross product: positive when vect turns left from this.
        /// </summary>
        public double Cross(Vect2D vect)
        {
            return this.Data.X * vect.Data.Y - this.Data.Y * vect.Data.X;
        }

        public double Distance(Vect2D point)
        {
            return (point - this).Length;
        }

        public double Distance2(Vect2D point)
        {
            return (point - this).Length2;
        }

        /// <summary>
        /// Scales this vector to length 1 in place. A zero vector is left as it is.
        /// </summary>
        public void Normalize()
        {
            double dLength = this.Length;
            if (dLength > 0.0)
            {
                this.Data.X /= dLength;
                this.Data.Y /= dLength;
            }
        }

        /// <summary>
        /// Turns this vector in place by angle (radians) about Z, counterclockwise.
        /// </summary>
        public void RotZ(double angle)
        {
            double dCos = Math.Cos(angle);
            double dSin = Math.Sin(angle);
            double x = this.Data.X;
            this.Data.X = x * dCos - this.Data.Y * dSin;
            this.Data.Y = x * dSin + this.Data.Y * dCos;
        }

        /// <summary>
        /// The counterclockwise angle from this vector to vect, in [0, 2pi): XAxis.Angle(YAxis) is
        /// pi/2 and YAxis.Angle(XAxis) is 3pi/2.
        /// </summary>
        public double Angle(Vect2D vect)
        {
            return Utils.GmMod2Pi(Math.Atan2(this.Cross(vect), this.Dot(vect)));
        }

        /// <summary>
        /// The direction of this vector: its counterclockwise angle from the X axis, in [0, 2pi).
        /// </summary>
        public double AngleXAxis()
        {
            return Vect2D.XAxis.Angle(this);
        }

        /// <summary>
        /// This vector turned a quarter turn counterclockwise.
        /// </summary>
        public Vect2D OrthoLeft()
        {
            return new Vect2D(-this.Data.Y, this.Data.X);
        }

        /// <summary>
        /// This vector turned a quarter turn clockwise.
        /// </summary>
        public Vect2D OrthoRight()
        {
            return new Vect2D(this.Data.Y, -this.Data.X);
        }

        /// <summary>
        /// Exact comparison of both coordinates; use Distance with a tolerance for near points.
        /// </summary>
        public static bool operator ==(Vect2D left, Vect2D right)
        {
            return left.Data.X == right.Data.X && left.Data.Y == right.Data.Y;
        }

        public static Vect2D operator +(Vect2D left, Vect2D right)
        {
            return new Vect2D(left.Data.X + right.Data.X, left.Data.Y + right.Data.Y);
        }

        public static Vect2D operator -(Vect2D left, Vect2D right)
        {
            return new Vect2D(left.Data.X - right.Data.X, left.Data.Y - right.Data.Y);
        }

        public static Vect2D operator *(double factor, Vect2D vect)
        {
            return new Vect2D(factor * vect.Data.X, factor * vect.Data.Y);
        }

        /// <summary>
        /// True when both coordinates are less or equal: the point lies below and left of right.
        /// </summary>
        public static bool operator <=(Vect2D left, Vect2D right)
        {
            return left.Data.X <= right.Data.X && left.Data.Y <= right.Data.Y;
        }

        public static bool operator >=(Vect2D left, Vect2D right)
        {
            return left.Data.X >= right.Data.X && left.Data.Y >= right.Data.Y;
        }
    }
}
