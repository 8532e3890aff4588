using System;

namespace Commun.MyMath
{
    public partial class Geom2D
    {
        /// <summary>
        /// Twice the signed area of the triangle ptDeb, ptFin, point: positive when point lies on
        /// the left of ptDeb->ptFin, zero on the line. Example: (0,0), (1,0) and (0,1) give 1.
        /// </summary>
        public static double Puissance(Vect2D ptDeb, Vect2D ptFin, Vect2D point)
        {
            return (ptFin - ptDeb).Cross(point - ptDeb);
        }

        /// <summary>
        /// Signed distance from point to the line ptDeb->ptFin, positive on the left. When both
        /// ends are the same point, the distance to that point.
        /// </summary>
        public static double DistancePtDroite(Vect2D point, Vect2D ptDeb, Vect2D ptFin)
        {
            double dLength = ptDeb.Distance(ptFin);
            if (dLength == 0.0)
                return point.Distance(ptDeb);
            return Geom2D.Puissance(ptDeb, ptFin, point) / dLength;
        }

        /// <summary>
        /// The angle of ptDeb->ptFin with the X axis, counterclockwise in [0, 2pi).
        /// </summary>
        public static double AngleXAxis(Vect2D ptDeb, Vect2D ptFin)
        {
            return (ptFin - ptDeb).AngleXAxis();
        }

        /// <summary>
        /// True when the three points lie on one line: the sine of the angle at A is within the
        /// Gm tolerance of zero. Two equal points are always colinear with a third.
        /// </summary>
        public static bool Colinear(Vect2D A, Vect2D B, Vect2D C)
        {
            Vect2D AB = B - A;
            Vect2D AC = C - A;
            return Utils.GmIsZero(AB.Cross(AC), GmTools.GmNative.GM_EPSILON * AB.Length * AC.Length);
        }

        /// <summary>
        /// Projects point on the line ptSeg1->ptSeg2: INSIDE_SEGMENT when the foot lies between the
        /// ends, ends included within the Gm tolerance, Outside otherwise.
        /// </summary>
        public static Location ProjectionInsideSeg(Vect2D ptSeg1, Vect2D ptSeg2, Vect2D point)
        {
            Vect2D dir = ptSeg2 - ptSeg1;
            double dLength = dir.Length;
            if (dLength == 0.0)
                return Utils.GmIsZero(point.Distance(ptSeg1)) ? Location.INSIDE_SEGMENT : Location.Outside;
            // Abscissa of the foot along the segment, in length units from ptSeg1.
            double dAbscisse = (point - ptSeg1).Dot(dir) / dLength;
            if (Utils.GmIsGeq(dAbscisse, 0.0, GmTools.GmNative.GM_EPSILON) &&
                Utils.GmIsLeq(dAbscisse, dLength, GmTools.GmNative.GM_EPSILON))
                return Location.INSIDE_SEGMENT;
            return Location.Outside;
        }

        /// <summary>
        /// Intersects the infinite lines A->B and C->D. P receives the crossing point when they
        /// meet once (CONCOURRENT_LINES_INTERSECT); parallel or coincident lines leave P unchanged
        /// and return PARALLEL_LINES, as does a line given by two equal points.
        /// </summary>
        public static Intersec LinesIntersection(Vect2D A, Vect2D B, Vect2D C, Vect2D D, ref Vect2D P)
        {
            Vect2D AB = B - A;
            Vect2D CD = D - C;
            double dDenom = AB.Cross(CD);
            if (Utils.GmIsZero(dDenom, GmTools.GmNative.GM_EPSILON * AB.Length * CD.Length))
                return Intersec.PARALLEL_LINES;
            double t = (C - A).Cross(CD) / dDenom;
            P = A + t * AB;
            return Intersec.CONCOURRENT_LINES_INTERSECT;
        }

        /// <summary>
        /// True when the segments A-B and C-D share a point, ends included within the Gm
        /// tolerance; P then receives it. Where they touch at an end, P is exactly that end.
        /// Parallel segments, overlapping or not, return false and leave P unchanged.
        /// </summary>
        public static bool SegmentsIntersection(Vect2D A, Vect2D B, Vect2D C, Vect2D D, ref Vect2D P)
        {
            Vect2D ptInter = P;
            if (Geom2D.LinesIntersection(A, B, C, D, ref ptInter) != Intersec.CONCOURRENT_LINES_INTERSECT)
                return false;
            if (Geom2D.ProjectionInsideSeg(A, B, ptInter) != Location.INSIDE_SEGMENT ||
                Geom2D.ProjectionInsideSeg(C, D, ptInter) != Location.INSIDE_SEGMENT)
                return false;
            double eps = GmTools.GmNative.GM_EPSILON;
            if (Utils.GmIsZero(ptInter.Distance(A), eps)) ptInter = A;
            else if (Utils.GmIsZero(ptInter.Distance(B), eps)) ptInter = B;
            else if (Utils.GmIsZero(ptInter.Distance(C), eps)) ptInter = C;
            else if (Utils.GmIsZero(ptInter.Distance(D), eps)) ptInter = D;
            P = ptInter;
            return true;
        }

        /// <summary>
        /// True when point lies inside the polygon or on one of its edges (within the Gm
        /// tolerance). The last vertex closes on the first. Inside is decided by counting the
        /// edges that a ray from point towards +X crosses: an odd count is inside.
        /// </summary>
        public static bool InsidePolygon(Vect2DCollection polygon, Vect2D point)
        {
            int count = polygon.Count;
            bool bInside = false;
            for (int i = 0, j = count - 1; i < count; j = i++)
            {
                Vect2D ptA = polygon[j];
                Vect2D ptB = polygon[i];
                if (Geom2D.IsPointOnSegment(point, ptA, ptB, GmTools.GmNative.GM_EPSILON))
                    return true;
                if ((ptA.Y > point.Y) != (ptB.Y > point.Y))
                {
                    double x = ptA.X + (point.Y - ptA.Y) * (ptB.X - ptA.X) / (ptB.Y - ptA.Y);
                    if (point.X < x)
                        bInside = !bInside;
                }
            }
            return bInside;
        }
    }
}
