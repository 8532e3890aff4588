using System;

namespace Commun.GmTools
{
    /// <summary>
    /// The native 2D vector of the Gm library, as the managed Vect2D writes it (ToCVect2D).
    /// </summary>
    public struct CVect2D
    {
        internal double m_dX;
        internal double m_dY;
    }

    /// <summary>
    /// The native 3D vector of the Gm library, as the managed Vect3D writes it (ToCVect3D).
    /// </summary>
    public struct CVect3D
    {
        internal double m_dX;
        internal double m_dY;
        internal double m_dZ;
    }

    /// <summary>
    /// The Gm tolerance and rounding routines that Utils and the vectors call, written in managed
    /// code. A value within eps of another counts as equal to it.
    /// </summary>
    public static class GmNative
    {
        /// <summary>
        /// Tolerance used where the caller gives none.
        /// </summary>
        public const double GM_EPSILON = 1e-6;

        public static unsafe void SetX(CVect2D* vect, double x) { vect->m_dX = x; }

        public static unsafe void SetY(CVect2D* vect, double y) { vect->m_dY = y; }

        public static unsafe void SetX(CVect3D* vect, double x) { vect->m_dX = x; }

        public static unsafe void SetY(CVect3D* vect, double y) { vect->m_dY = y; }

        public static unsafe void SetZ(CVect3D* vect, double z) { vect->m_dZ = z; }

        public static bool GmIsZero(double x, double eps) { return Math.Abs(x) <= eps; }

        public static bool GmIsEqual(double f, double g, double eps) { return Math.Abs(f - g) <= eps; }

        public static bool GmIsGeq(double f, double g, double eps) { return f >= g - eps; }

        public static bool GmIsLeq(double f, double g, double eps) { return f <= g + eps; }

        public static bool GmIsGreater(double f, double g, double eps) { return f > g + eps; }

        public static bool GmIsLesser(double f, double g, double eps) { return f < g - eps; }

        public static double GmCeil(double f) { return Math.Ceiling(f); }

        public static double GmFloor(double f) { return Math.Floor(f); }

        /// <summary>
        /// Halves go away from zero, as the C round does.
        /// </summary>
        public static double GmRound(double f) { return Math.Round(f, MidpointRounding.AwayFromZero); }

        public static double GmTrunc(double f) { return Math.Truncate(f); }

        public static double GmSign(double f) { return Math.Sign(f); }

        public static double GmClamp(double f, double min, double max) { return f < min ? min : (f > max ? max : f); }

        /// <summary>
        /// Remainder in [0, y) for a positive y, whatever the sign of x: GmMod(-1, 2pi) = 2pi - 1.
        /// </summary>
        public static double GmMod(double x, double y)
        {
            double dResult = x - y * Math.Floor(x / y);
            return dResult >= y ? 0.0 : dResult;
        }

        /// <summary>
        /// The direction of a line without its sense: the angle reduced to [0, pi).
        /// </summary>
        public static double GmNonOriented(double x) { return GmMod(x, Math.PI); }
    }
}
