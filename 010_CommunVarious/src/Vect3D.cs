/*
 * Arithmetic on 3D vectors held in Data: lengths, dot and cross products, normalization in place
 * and operators applied coordinate by coordinate. Comparisons are exact and per coordinate, so
 * neither of two vectors may be <= or >= the other.
 */
using System;

namespace Commun.MyMath
{
    public partial struct Vect3D
    {
        public Vect3D(double x, double y, double z)
        {
            Data = new Vect3DData(x, y, z);
        }

        public double Length
        {
            // Goes through Length2, so the square root is taken only here.
            get { return Math.Sqrt(this.Length2); }
        }

        public double Length2
        {
            // No square root, so compare it with a squared threshold when ranking distances.
            get { return this.Data.X * this.Data.X + this.Data.Y * this.Data.Y + this.Data.Z * this.Data.Z; }
        }

        public double Dot(Vect3D vect)
        {
            return this.Data.X * vect.Data.X + this.Data.Y * vect.Data.Y + this.Data.Z * vect.Data.Z;
        }

        /// <summary>
        /// Right-handed: XAxis.Cross(YAxis) is ZAxis.
        /// </summary>
        public Vect3D Cross(Vect3D vect)
        {
            // The result is perpendicular to both vectors, and its length is the product of their
            // lengths times the sine of the angle between them; parallel vectors give zero.
            return new Vect3D(this.Data.Y * vect.Data.Z - this.Data.Z * vect.Data.Y,
                this.Data.Z * vect.Data.X - this.Data.X * vect.Data.Z,
                this.Data.X * vect.Data.Y - this.Data.Y * vect.Data.X);
        }

        /// <summary>
        /// Scales this vector to length 1 in place. A zero vector is left as it is.
        /// </summary>
        public void Normalize()
        {
            // Taken once before any division, so each coordinate is divided by the same length:
            // (3,0,4) has length 5 and becomes (0.6,0,0.8).
            double dLength = this.Length;
            // Only an exact zero is skipped; a tiny nonzero vector is still divided.
            if (dLength > 0.0)
            {
                this.Data.X /= dLength;
                this.Data.Y /= dLength;
                this.Data.Z /= dLength;
            }
        }

        /// <summary>
        /// Exact comparison of the three coordinates.
        /// </summary>
        public static bool operator ==(Vect3D left, Vect3D right)
        {
            return left.Data.X == right.Data.X && left.Data.Y == right.Data.Y && left.Data.Z == right.Data.Z;
        }

        public static Vect3D operator +(Vect3D left, Vect3D right)
        {
            return new Vect3D(left.Data.X + right.Data.X, left.Data.Y + right.Data.Y, left.Data.Z + right.Data.Z);
        }

        public static Vect3D operator -(Vect3D left, Vect3D right)
        {
            return new Vect3D(left.Data.X - right.Data.X, left.Data.Y - right.Data.Y, left.Data.Z - right.Data.Z);
        }

        public static Vect3D operator *(double factor, Vect3D vect)
        {
            return new Vect3D(factor * vect.Data.X, factor * vect.Data.Y, factor * vect.Data.Z);
        }

        /// <summary>
        /// True when all three coordinates are less or equal.
        /// </summary>
        public static bool operator <=(Vect3D left, Vect3D right)
        {
            // (1,2,3) <= (2,2,4) is true, but (1,5,0) and (2,1,0) are neither <= nor >= each
            // other.
            return left.Data.X <= right.Data.X && left.Data.Y <= right.Data.Y && left.Data.Z <= right.Data.Z;
        }

        public static bool operator >=(Vect3D left, Vect3D right)
        {
            return left.Data.X >= right.Data.X && left.Data.Y >= right.Data.Y && left.Data.Z >= right.Data.Z;
        }
    }
}
