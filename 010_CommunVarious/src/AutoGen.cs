/*
 * Provides the value types and helpers for 2D and 3D geometry, plus integer-backed identifiers.
 * Vect2D and Vect3D keep their coordinates in Vect2DData and Vect3DData. Those structs have fixed
 * explicit layouts, the size is asserted when each type is initialized, and the coordinates are
 * copied into native CVect2D and CVect3D structs through GmNative setters. Vect2DCollection,
 * Vect3DCollection and IdTypeCollection box their elements in an ArrayList and unbox a copy on
 * every read. Most of their members call GC.KeepAlive(this) after touching the list. Geom2D takes
 * polygons as Vect2DCollection, Utils forwards tolerance and rounding helpers to GmNative, and
 * IdTypeMap maps IdType keys to IdType values through a Hashtable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Serialization;
using Commun.Various;
using Commun.MyMath;
using Commun.GmTools;

namespace Commun.Various
{
    public unsafe class WindowsError
    {
        public WindowsError()
        {
        }
    }
}

namespace Commun.Various
{
    public unsafe class Native
    {
        private static Native.InvalidParameterDelegate M_InvalidParameterDelegate;

        /// <summary>
        /// Read-only view of the static delegate field; this class offers no setter, so the field
        /// can only be changed from inside Native.
        /// </summary>
        internal static Native.InvalidParameterDelegate InvalidParamDelegate
        {
            get { return Native.M_InvalidParameterDelegate; }
        }

        public Native()
        {
        }

        /// <summary>
        /// Callback signature: three strings and an unsigned line number, matching the parameter
        /// names given here.
        /// </summary>
        public delegate void InvalidParameterDelegate(string expression, string function, string file, uint line);
    }
}

namespace Commun.MyMath
{
    public unsafe class Constants
    {
        public Constants()
        {
        }
    }

    /// <summary>
    /// Explicit offsets fix X at byte 0 and Y at byte 8, with a total size of 16. The layout
    /// therefore does not depend on how the runtime would otherwise arrange the fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 8, Size = 16)]
    public struct Vect2DData
    {
        [FieldOffset(0)]
        internal double X;
        [FieldOffset(8)]
        internal double Y;

        /// <summary>
        /// Runs when the type is first initialized and checks that the actual size is still 16
        /// bytes. Debug.Assert only fires in DEBUG builds, so a release build skips the check
        /// silently.
        /// </summary>
        static unsafe Vect2DData()
        {
            byte b = sizeof(Vect2DData) != 16 ? (byte) 0 : (byte) 1;
            Debug.Assert(b != 0);
        }

        internal Vect2DData(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public partial struct Vect2D
    {
        /// <summary>
        /// Excluded from XML so that the coordinates are serialized once, through the X and Y
        /// properties, as the attributes "x" and "y".
        /// </summary>
        [XmlIgnore]
        public Vect2DData Data;

        [XmlAttribute("y")]
        public double Y
        {
            get { return Data.Y; }
            set { Data.Y = value; }
        }

        [XmlAttribute("x")]
        public double X
        {
            get { return Data.X; }
            set { Data.X = value; }
        }

        /// <summary>
        /// Index 0 is X and index 1 is Y. Any other index, negative ones included, throws
        /// ArgumentException rather than an index-out-of-range exception.
        /// </summary>
        [XmlIgnore]
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Data.X;
                    case 1:
                        return Data.Y;
                    default:
                        throw new ArgumentException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        Data.X = value;
                        return;
                    case 1:
                        Data.Y = value;
                        return;
                    default:
                        throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Passes this vector as the point and the two arguments as the line, in that order, to
        /// Geom2D.DistancePtDroite.
        /// </summary>
        public double DistanceDroite(Vect2D ptDeb, Vect2D ptFin)
        {
            return Geom2D.DistancePtDroite(this, ptDeb, ptFin);
        }

        /// <summary>
        /// Computes y·cos(dir) − x·sin(dir) + c, which is zero for points on the line with that
        /// direction and offset. Example: dir = 0, c = 0 gives y. For (2,3) with dir = π/2 and c =
        /// 1 the result is 0 − 2 + 1 = −1.
        /// </summary>
        public double Puissance(double dir, double c)
        {
            double cosDir = Math.Cos(dir);
            return this.Data.Y * cosDir - this.Data.X * Math.Sin(dir) + c;
        }

        /// <summary>
        /// This vector is passed as the third argument, after the two line points.
        /// </summary>
        public double Puissance(Vect2D ptDeb, Vect2D ptFin)
        {
            return Geom2D.Puissance(ptDeb, ptFin, this);
        }

        /// <summary>
        /// Produces "(x;y)" with each double formatted by the current culture. The semicolon
        /// separator cannot be confused with a comma decimal separator, e.g. "(1,5;2)".
        /// </summary>
        public override string ToString()
        {
            string text = string.Concat(new string[]
            {
                "(",
                this.Data.X.ToString(),
                ";",
                this.Data.Y.ToString(),
                ")"
            });
            return text;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators cannot disagree.
        /// </summary>
        public static bool operator !=(Vect2D left, Vect2D right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Implicit conversion, so a PointF can be passed wherever a Vect2D is expected. It and
        /// FromPointF both go through the Vect2D(PointF) constructor.
        /// </summary>
        public static implicit operator Vect2D(PointF point)
        {
            Vect2D vect2D = new Vect2D(point);
            return vect2D;
        }

        /// <summary>
        /// Explicit because each double is narrowed to float. Precision is lost (0.1 becomes the
        /// nearest float), and magnitudes beyond float range become infinity.
        /// </summary>
        public static explicit operator PointF(Vect2D vect)
        {
            PointF result = new PointF((float) vect.Data.X, (float) vect.Data.Y);
            return result;
        }

        /// <summary>
        /// default(Vect2D) has both coordinates at 0.0.
        /// </summary>
        [XmlIgnore]
        public static Vect2D Zero
        {
            get
            {
                Vect2D result = default(Vect2D);
                return result;
            }
        }

        /// <summary>
        /// Builds a new value on each call, (1,0) here and (0,1) for YAxis. Changing a returned
        /// copy never affects later calls.
        /// </summary>
        [XmlIgnore]
        public static Vect2D XAxis
        {
            get
            {
                Vect2D result = new Vect2D { X = 1.0 };
                return result;
            }
        }

        [XmlIgnore]
        public static Vect2D YAxis
        {
            get
            {
                Vect2D result = new Vect2D { Y = 1.0 };
                return result;
            }
        }

        public static Vect2D FromPointF(PointF pointf)
        {
            Vect2D vect2D = new Vect2D(pointf);
            return vect2D;
        }

        public static PointF ToPointF(Vect2D vect_2d)
        {
            return (PointF) vect_2d;
        }

        /// <summary>
        /// Writes X then Y into the native struct through GmNative. The caller must pass a pointer
        /// to a valid, writable CVect2D for the duration of the call.
        /// </summary>
        internal unsafe void ToCVect2D(CVect2D* vect_2d)
        {
            GmNative.SetX(vect_2d, this.Data.X);
            GmNative.SetY(vect_2d, this.Data.Y);
        }
    }

    /// <summary>
    /// Stores Vect2D values boxed in an ArrayList. The indexer getter unboxes a copy, so changing a
    /// returned Vect2D leaves the stored one untouched until it is written back through the setter.
    /// </summary>
    public class Vect2DCollection : IEnumerable, ICollection, ICloneable
    {
        /// <summary>
        /// Protected, so derived classes can reach the list directly. It must hold only Vect2D
        /// values, otherwise the indexer cast and ToArray throw InvalidCastException.
        /// </summary>
        protected ArrayList m_ElementList = new ArrayList();

        public Vect2DCollection()
        {
        }

        public Vect2D this[int index]
        {
            get
            {
                Vect2D result = (Vect2D) this.m_ElementList[index];
                // Keeps this instance reachable until after the list access has finished.
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                this.m_ElementList[index] = value;
                GC.KeepAlive(this);
            }
        }

        public int Add(Vect2D value)
        {
            // Returns the zero-based index at which the value was appended, which equals Count
            // before the call.
            int result = this.m_ElementList.Add(value);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The source is read through its ICollection members, and a null collection makes
        /// ArrayList throw ArgumentNullException.
        /// </summary>
        public void AddRange(Vect2DCollection collection)
        {
            this.m_ElementList.AddRange(collection);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Each PointF goes through the implicit conversion operator. A null array throws
        /// NullReferenceException when Length is read.
        /// </summary>
        public void AddRange(PointF[] points)
        {
            int count = points.Length;
            for (int i = 0; i < count; i++)
            {
                this.m_ElementList.Add((Vect2D) points[i]);
            }

            GC.KeepAlive(this);
        }

        public void AddRange(Vect2D[] vects)
        {
            int count = vects.Length;
            for (int i = 0; i < count; i++)
            {
                this.m_ElementList.Add(vects[i]);
            }

            GC.KeepAlive(this);
        }

        public void Clear()
        {
            this.m_ElementList.Clear();
            GC.KeepAlive(this);
        }

        public bool Contains(Vect2D value)
        {
            bool result = this.m_ElementList.Contains(value);
            GC.KeepAlive(this);
            return result;
        }

        public int IndexOf(Vect2D value)
        {
            int result = this.m_ElementList.IndexOf(value);
            GC.KeepAlive(this);
            return result;
        }

        public void Insert(int index, Vect2D value)
        {
            this.m_ElementList.Insert(index, value);
            GC.KeepAlive(this);
        }

        public void Remove(Vect2D value)
        {
            this.m_ElementList.Remove(value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// An index that is negative or not below Count is ignored without an exception. Insert and
        /// the indexer, by contrast, pass bad indexes straight to ArrayList, which throws.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0 && index < this.m_ElementList.Count)
            {
                this.m_ElementList.RemoveAt(index);
            }

            GC.KeepAlive(this);
        }

        public Vect2D[] ToArray()
        {
            // ArrayList.ToArray(Type) builds a Vect2D[] of length Count, so an empty collection
            // yields an empty array rather than null.
            Array result = this.m_ElementList.ToArray(typeof(Vect2D));
            GC.KeepAlive(this);
            return (Vect2D[]) result;
        }

        /// <summary>
        /// Converts each element with the explicit PointF operator, so every coordinate is narrowed
        /// to float.
        /// </summary>
        public PointF[] ToPointFArray()
        {
            int count = this.Count;
            PointF[] array = new PointF[count];
            for (int i = 0; i < count; i++)
            {
                PointF point = (PointF) this[i];
                array[i] = point;
            }

            GC.KeepAlive(this);
            return array;
        }

        /// <summary>
        /// Orders first by reference and null, then by count, then by the first differing element.
        /// Example: counts 2 and 3 give −1. Equal counts with equal elements give 0.
        /// </summary>
        public static int Compare(Vect2DCollection left, Vect2DCollection right)
        {
            // This is reference equality, so two distinct collections with identical contents
            // still go on to the count and element checks.
            if (left == right)
            {
                return 0;
            }

            if (left == null)
            {
                return -1;
            }

            if (right == null)
            {
                return 1;
            }

            int result = 0;
            int countLeft = left.Count;
            int countRight = right.Count;
            if (countLeft < countRight)
            {
                result = -1;
            }
            else if (countLeft > countRight)
            {
                result = 1;
            }
            else
            {
                for (int i = 0; i < countLeft; i++)
                {
                    Vect2D vect2D = right[i];
                    // Equal elements are skipped. Only the first pair that differs under !=
                    // decides the result.
                    if (left[i] != vect2D)
                    {
                        Vect2D leftElement = left[i];
                        Vect2D rightElement = right[i];
                        // The larger Length2 wins. When the lengths tie but the vectors differ,
                        // the result is 1 whichever collection is on the left.
                        if (leftElement.Length2 < rightElement.Length2)
                        {
                            result = -1;
                        }
                        else
                        {
                            result = 1;
                        }

                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the elements into a new collection. The elements are value types read by
        /// unboxing, so later writes through one collection's indexer do not show in the other.
        /// </summary>
        public virtual object Clone()
        {
            Vect2DCollection vect2DCollection = new Vect2DCollection();
            vect2DCollection.AddRange(this);
            return vect2DCollection;
        }

        /// <summary>
        /// Yields boxed Vect2D objects, so each item needs a cast. Changing the list while
        /// enumerating makes the ArrayList enumerator throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerator GetEnumerator()
        {
            IEnumerator enumerator = this.m_ElementList.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        /// <summary>
        /// Reports the inner list's flag, which is false for a plain ArrayList. Callers needing
        /// thread safety must lock on SyncRoot themselves.
        /// </summary>
        public virtual bool IsSynchronized
        {
            get
            {
                bool isSynchronized = this.m_ElementList.IsSynchronized;
                GC.KeepAlive(this);
                return isSynchronized;
            }
        }

        public virtual int Count
        {
            get
            {
                int count = this.m_ElementList.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>
        /// Copies the boxed elements into target starting at index. The target must have room and a
        /// compatible element type, or ArrayList throws.
        /// </summary>
        public virtual void CopyTo(Array target, int index)
        {
            this.m_ElementList.CopyTo(target, index);
            GC.KeepAlive(this);
        }

        public virtual object SyncRoot
        {
            get
            {
                object syncRoot = this.m_ElementList.SyncRoot;
                GC.KeepAlive(this);
                return syncRoot;
            }
        }
    }

    public partial class Geom2D
    {
        /// <summary>
        /// A point counts when its absolute distance to the infinite line is within dTolerence and
        /// its projection is anything but Location.Outside. A tolerance of 0 therefore demands
        /// exact collinearity.
        /// </summary>
        public static bool IsPointOnSegment(Vect2D point, Vect2D ptSegment1, Vect2D ptSegment2, double dTolerence)
        {
            bool result;
            if (Math.Abs(Geom2D.DistancePtDroite(point, ptSegment1, ptSegment2)) <= dTolerence &&
                Geom2D.ProjectionInsideSeg(ptSegment1, ptSegment2, point) != Location.Outside) result = true;
            else result = false;
            return result;
        }

        /// <summary>
        /// Builds a second line from C to C + (A − B).OrthoLeft() and intersects it with line AB.
        /// The crossing point goes into P, and LinesIntersection's status is returned. When
        /// OrthoLeft gives a perpendicular, P is the foot of the perpendicular from C.
        /// </summary>
        public static Intersec PointProjection(Vect2D A, Vect2D B, Vect2D C, ref Vect2D P)
        {
            Vect2D origin = C;
            Vect2D normal;
            normal = (A - B).OrthoLeft();
            Vect2D normalEnd = origin + normal;
            Intersec result = Geom2D.LinesIntersection(A, B, origin, normalEnd, ref P);
            return result;
        }

        /// <summary>
        /// Fewer than three points is never convex and exactly three always is. Otherwise the
        /// signed area fixes the orientation, and every vertex angle is then tested, stopping at
        /// the first one above π.
        /// </summary>
        public static bool IsPolygonConvex(Vect2DCollection points)
        {
            bool result;
            if (points.Count < 3) result = false;
            else if (points.Count <= 3) result = true;
            else
            {
                // signedArea sums half of prev.Y*cur.X - cur.Y*prev.X over consecutive pairs, with
                // the pair from last to first. Its sign fixes the argument order passed to Angle,
                // so that the angle measured is the inner one. Example: (0,0),(1,0),(1,1),(0,1)
                // (counterclockwise) gives 0 - 1 - 1 + 0 = -2, times 0.5 = -1, so the first branch is
                // taken. Zero takes the else branch.
                int index = 0;
                int i = 1;
                double signedArea = 0.0;
                double angle;
                Vect2D edgeNext;
                Vect2D edgePrevious;
                // The first loop only builds signedArea. edgeNext and edgePrevious are reused here
                // as scratch copies of the previous and current points before they get their edge
                // meaning below.
                while (i < points.Count)
                {
                    Vect2D current = points[i];
                    int previousIndex = i - 1;
                    Vect2D previous = points[previousIndex];
                    edgeNext = points[previousIndex];
                    edgePrevious = points[i];
                    signedArea = (previous.Data.Y * current.Data.X - edgePrevious.Data.Y * edgeNext.Data.X) * 0.5 + signedArea;
                    i++;
                }
                // Adds the closing term from the last point back to the first, so every edge of
                // the closed polygon is counted once.
                signedArea = (points[points.Count - 1].Data.Y * points[0].Data.X - points[0].Data.Y * points[points.Count - 1].Data.X) * 0.5 + signedArea;

                // Starts as convex and is cleared only when a vertex angle exceeds π. Neighbours
                // wrap around, so vertex 0 pairs with the last point and the last point with
                // vertex 0.
                result = true;
                while (index < points.Count)
                {
                    Vect2D vertex = points[index];
                    Vect2D next;
                    if (index == points.Count - 1)
                    {
                        next = points[0];
                    }
                    else
                    {
                        next = points[index + 1];
                    }

                    Vect2D previous;
                    if (index == 0)
                    {
                        previous = points[points.Count - 1];
                    }
                    else
                    {
                        previous = points[index - 1];
                    }

                    // Both edges start at the vertex: one points back to the previous vertex and
                    // one forward to the next.
                    edgePrevious = previous - vertex;
                    edgeNext = next - vertex;
                    if (signedArea < 0.0) angle = edgeNext.Angle(edgePrevious);
                    else angle = edgePrevious.Angle(edgeNext);
                    if (angle > Math.PI)
                    {
                        result = false;
                        break;
                    }

                    index++;
                }
            }

            return result;
        }

        /// <summary>
        /// The same formula as Vect2D.Puissance(dir, c) with the factors swapped, so it returns the
        /// same value for the same point.
        /// </summary>
        public static double Puissance(double dir, double c, Vect2D point)
        {
            return Math.Cos(dir) * point.Data.Y - Math.Sin(dir) * point.Data.X + c;
        }

        /// <summary>
        /// Expresses a point given in frame 1 (origin o1, axes x1, y1) in frame 2. Each frame-1
        /// axis and the origin offset is projected onto x2 and y2, dividing by their squared
        /// lengths. The result is exact when x2 and y2 are orthogonal, and a zero-length x2 or y2
        /// divides by zero.
        /// </summary>
        public static Vect2D ChangeReferential(Vect2D o1, Vect2D x1, Vect2D y1, Vect2D o2, Vect2D x2, Vect2D y2,
            Vect2D point)
        {
            double x2Length2 = x2.Dot(x2);
            double y2Length2 = y2.Dot(y2);
            double x1OnX2 = x1.Dot(x2) / x2Length2;
            double x1OnY2 = x1.Dot(y2) / y2Length2;
            double y1OnX2 = y1.Dot(x2) / x2Length2;
            double y1OnY2 = y1.Dot(y2) / y2Length2;
            Vect2D offset = o1 - o2;
            double offsetOnX2 = offset.Dot(x2) / x2Length2;
            offset = o1 - o2;
            double offsetOnY2 = offset.Dot(y2) / y2Length2;
            // Example: o1 = (1,0), x1 = (1,0), y1 = (0,1), o2 = (0,0), x2 = (2,0), y2 = (0,1),
            // point (3,4). This gives x1OnX2 = 0.5, y1OnY2 = 1 and offsetOnX2 = 0.5, so X = 1.5 +
            // 0.5 = 2 and Y = 4. The world point is (4,4), which is 2 units of x2 and 4 of y2.
            Vect2D result = default(Vect2D);
            double y = point.Data.Y;
            double x = point.Data.X;
            result.Data.X = x * x1OnX2 + y * y1OnX2 + offsetOnX2;
            result.Data.Y = x * x1OnY2 + y * y1OnY2 + offsetOnY2;
            return result;
        }

        /// <summary>
        /// Averages the vertices; it is not the area centroid. Null throws ArgumentException and an
        /// empty polygon returns Zero. Example: (0,0), (2,0), (2,2) give (4/3, 2/3).
        /// </summary>
        public static Vect2D GetPolygonCenter(Vect2DCollection polygon)
        {
            if (polygon == null) throw new ArgumentException();
            Vect2D sum = Vect2D.Zero;
            int nbPoints = 0;
            int count = polygon.Count;
            int i = 0;
            if (0 < count)
            {
                nbPoints = count;
                do
                {
                    Vect2D point = polygon[i];
                    sum += point;
                    i++;
                } while (i < count);
            }

            Vect2D result = sum;
            if (nbPoints > 0)
            {
                double divisor = nbPoints;
                result.Data.X = sum.Data.X / divisor;
                result.Data.Y = sum.Data.Y / divisor;
            }

            return result;
        }

        /// <summary>
        /// Returns the axis-aligned bounding rectangle in float. Null throws ArgumentException, an
        /// empty polygon gives RectangleF.Empty, and a single point gives a zero-size rectangle at
        /// that point.
        /// </summary>
        public static RectangleF GetPolygonBox(Vect2DCollection polygon)
        {
            if (polygon == null) throw new ArgumentException();
            RectangleF empty = RectangleF.Empty;
            int count = polygon.Count;
            if (count > 0)
            {
                Vect2D min = polygon[0];
                // min and max both start at the first point. A coordinate below the
                // minimum therefore cannot also be above the maximum, which is why the else branch
                // is enough.
                Vect2D max = min;
                int i = 1;
                if (i < count)
                {
                    do
                    {
                        Vect2D point = polygon[i];
                        double x = point.Data.X;
                        // data is a ref alias of min.Data, so assigning data.X updates min in
                        // place rather than a copy.
                        ref Vect2DData data = ref min.Data;
                        if (x < data.X)
                        {
                            data = ref min.Data;
                            data.X = x;
                        }
                        else
                        {
                            ref Vect2DData data2 = ref max.Data;
                            if (x > data2.X)
                            {
                                data2 = ref max.Data;
                                data2.X = x;
                            }
                        }

                        double y = point.Data.Y;
                        data = ref min.Data;
                        if (y < data.Y)
                        {
                            data = ref min.Data;
                            data.Y = y;
                        }
                        else
                        {
                            ref Vect2DData data2 = ref max.Data;
                            if (y > data2.Y)
                            {
                                data2 = ref max.Data;
                                data2.Y = y;
                            }
                        }

                        i++;
                    } while (i < count);
                }

                // Example: points (1,5) and (3,2) give min (1,2) and max (3,5), hence Left 1, Top
                // 2, Width 2, Height 3.
                empty = RectangleF.FromLTRB((float) min.Data.X, (float) min.Data.Y, (float) max.Data.X,
                    (float) max.Data.Y);
            }

            return empty;
        }

        public Geom2D()
        {
        }
    }

    /// <summary>
    /// Same scheme as Vect2DData with Z added at byte 16, for 24 bytes in total.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 8, Size = 24)]
    public struct Vect3DData
    {
        [FieldOffset(0)]
        internal double X;
        [FieldOffset(8)]
        internal double Y;
        [FieldOffset(16)]
        internal double Z;

        /// <summary>
        /// Checks in DEBUG builds that the actual size is still 24 bytes.
        /// </summary>
        static unsafe Vect3DData()
        {
            byte b = sizeof(Vect3DData) != 24 ? (byte) 0 : (byte) 1;
            Debug.Assert(b != 0);
        }

        internal Vect3DData(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public partial struct Vect3D
    {
        /// <summary>
        /// Excluded from XML so that the coordinates go out as the attributes "x", "y" and "z"
        /// through the properties.
        /// </summary>
        [XmlIgnore]
        public Vect3DData Data;

        [XmlAttribute("x")]
        public double X
        {
            get { return Data.X; }
            set { Data.X = value; }
        }

        [XmlAttribute("y")]
        public double Y
        {
            get { return Data.Y; }
            set { Data.Y = value; }
        }

        [XmlAttribute("z")]
        public double Z
        {
            get { return Data.Z; }
            set { Data.Z = value; }
        }

        /// <summary>
        /// Index 0, 1 and 2 map to X, Y and Z. Anything else throws ArgumentException.
        /// </summary>
        [XmlIgnore]
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return Data.X;
                    case 1:
                        return Data.Y;
                    case 2:
                        return Data.Z;
                    default:
                        throw new ArgumentException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0:
                        Data.X = value;
                        return;
                    case 1:
                        Data.Y = value;
                        return;
                    case 2:
                        Data.Z = value;
                        return;
                    default:
                        throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Produces "(x;y;z)" using current-culture number formatting.
        /// </summary>
        public override string ToString()
        {
            string text = string.Concat(new string[]
            {
                "(",
                this.Data.X.ToString(),
                ";",
                this.Data.Y.ToString(),
                ";",
                this.Data.Z.ToString(),
                ")"
            });
            return text;
        }

        public static bool operator !=(Vect3D left, Vect3D right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Copies X and Y and sets Z to 0, so (2,3) becomes (2,3,0).
        /// </summary>
        public static Vect3D FromVect2D(Vect2D vect_2d)
        {
            Vect3D result = default(Vect3D);
            result.Data.X = vect_2d.Data.X;
            result.Data.Y = vect_2d.Data.Y;
            result.Data.Z = 0.0;
            return result;
        }

        /// <summary>
        /// Each of these properties builds a new value per call, so changing the result never
        /// alters the next call.
        /// </summary>
        [XmlIgnore]
        public static Vect3D Zero => default(Vect3D);

        [XmlIgnore]
        public static Vect3D XAxis => new Vect3D { X = 1.0 };

        [XmlIgnore]
        public static Vect3D YAxis => new Vect3D { Y = 1.0 };

        [XmlIgnore]
        public static Vect3D ZAxis => new Vect3D { Z = 1.0 };

        /// <summary>
        /// Writes X, Y then Z through GmNative. The pointer must refer to a valid, writable
        /// CVect3D.
        /// </summary>
        internal unsafe void ToCVect3D(CVect3D* vect_3d)
        {
            GmNative.SetX(vect_3d, this.Data.X);
            GmNative.SetY(vect_3d, this.Data.Y);
            GmNative.SetZ(vect_3d, this.Data.Z);
        }
    }

    public class Geom3D
    {
        public Geom3D()
        {
        }
    }

    /// <summary>
    /// Each method forwards to the GmNative function of the same name, with no checks of its own.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// The default eps must be a compile-time constant, so GmNative.GM_EPSILON is a const.
        /// </summary>
        public static bool GmIsZero(double x, double eps = GmNative.GM_EPSILON)
        {
            return GmNative.GmIsZero(x, eps);
        }

        public static bool GmIsEqual(double f, double g, double eps = GmNative.GM_EPSILON)
        {
            return GmNative.GmIsEqual(f, g, eps);
        }

        /// <summary>
        /// The four ordering comparisons have no default, so callers must always supply eps.
        /// </summary>
        public static bool GmIsGeq(double f, double g, double eps)
        {
            return GmNative.GmIsGeq(f, g, eps);
        }

        public static bool GmIsLeq(double f, double g, double eps)
        {
            return GmNative.GmIsLeq(f, g, eps);
        }

        public static bool GmIsGreater(double f, double g, double eps)
        {
            return GmNative.GmIsGreater(f, g, eps);
        }

        public static bool GmIsLesser(double f, double g, double eps)
        {
            return GmNative.GmIsLesser(f, g, eps);
        }

        public static double GmCeil(double f)
        {
            return GmNative.GmCeil(f);
        }

        public static double GmFloor(double f)
        {
            return GmNative.GmFloor(f);
        }

        public static double GmRound(double f)
        {
            return GmNative.GmRound(f);
        }

        public static double GmTrunc(double f)
        {
            return GmNative.GmTrunc(f);
        }

        public static double GmSign(double f)
        {
            return GmNative.GmSign(f);
        }

        public static double GmClamp(double f, double min, double max)
        {
            return GmNative.GmClamp(f, min, max);
        }

        public static double GmMod(double x, double y)
        {
            return GmNative.GmMod(x, y);
        }

        /// <summary>
        /// Reduces x modulo 2π, written as its double literal.
        /// </summary>
        public static double GmMod2Pi(double x)
        {
            return GmNative.GmMod(x, 6.283185307179586);
        }

        public static double GmNonOriented(double x)
        {
            return GmNative.GmNonOriented(x);
        }

        public Utils()
        {
        }
    }

    /// <summary>
    /// Same boxing scheme and rules as Vect2DCollection, for Vect3D values.
    /// </summary>
    public class Vect3DCollection : IEnumerable, ICollection, ICloneable
    {
        protected ArrayList m_ElementList = new ArrayList();

        public Vect3DCollection()
        {
        }

        public Vect3D this[int index]
        {
            get
            {
                Vect3D result = (Vect3D) this.m_ElementList[index];
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                this.m_ElementList[index] = value;
                GC.KeepAlive(this);
            }
        }

        public int Add(Vect3D value)
        {
            int result = this.m_ElementList.Add(value);
            GC.KeepAlive(this);
            return result;
        }

        public void AddRange(Vect3DCollection collection)
        {
            this.m_ElementList.AddRange(collection);
            GC.KeepAlive(this);
        }

        public void AddRange(Vect3D[] vects)
        {
            int count = vects.Length;

            for (int i = 0; i < count; i++)
            {
                this.m_ElementList.Add(vects[i]);
            }

            GC.KeepAlive(this);
        }

        public void Clear()
        {
            this.m_ElementList.Clear();
            GC.KeepAlive(this);
        }

        public bool Contains(Vect3D value)
        {
            bool result = this.m_ElementList.Contains(value);
            GC.KeepAlive(this);
            return result;
        }

        public int IndexOf(Vect3D value)
        {
            int result = this.m_ElementList.IndexOf(value);
            GC.KeepAlive(this);
            return result;
        }

        public void Insert(int index, Vect3D value)
        {
            this.m_ElementList.Insert(index, value);
            GC.KeepAlive(this);
        }

        public void Remove(Vect3D value)
        {
            this.m_ElementList.Remove(value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Indexes outside 0..Count−1 are ignored silently.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= 0 && index < this.m_ElementList.Count)
            {
                this.m_ElementList.RemoveAt(index);
            }

            GC.KeepAlive(this);
        }

        public Vect3D[] ToArray()
        {
            Array result = this.m_ElementList.ToArray(typeof(Vect3D));
            GC.KeepAlive(this);
            return (Vect3D[]) result;
        }

        /// <summary>
        /// Same ordering as Vect2DCollection.Compare: reference and null first, then count, then
        /// Length2 of the first differing element, where a tie between differing elements yields 1.
        /// </summary>
        public static int Compare(Vect3DCollection left, Vect3DCollection right)
        {
            if (left == right)
            {
                return 0;
            }

            if (left == null)
            {
                return -1;
            }

            if (right == null)
            {
                return 1;
            }

            int result = 0;
            int countLeft = left.Count;
            int countRight = right.Count;
            if (countLeft < countRight)
            {
                result = -1;
            }
            else if (countLeft > countRight)
            {
                result = 1;
            }
            else
            {
                for (int i = 0; i < countLeft; i++)
                {
                    Vect3D vect3D = right[i];
                    if (left[i] != vect3D)
                    {
                        Vect3D leftElement = left[i];
                        Vect3D rightElement = right[i];
                        if (leftElement.Length2 < rightElement.Length2)
                        {
                            result = -1;
                        }
                        else
                        {
                            result = 1;
                        }

                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies into a new collection. Since elements are unboxed on read, the two collections do
        /// not share changes made through their indexers.
        /// </summary>
        public virtual object Clone()
        {
            Vect3DCollection vect3DCollection = new Vect3DCollection();
            vect3DCollection.AddRange(this);
            return vect3DCollection;
        }

        public virtual IEnumerator GetEnumerator()
        {
            IEnumerator enumerator = this.m_ElementList.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        public virtual bool IsSynchronized
        {
            get
            {
                bool isSynchronized = this.m_ElementList.IsSynchronized;
                GC.KeepAlive(this);
                return isSynchronized;
            }
        }

        public virtual int Count
        {
            get
            {
                int count = this.m_ElementList.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        public virtual void CopyTo(Array target, int index)
        {
            this.m_ElementList.CopyTo(target, index);
            GC.KeepAlive(this);
        }

        public virtual object SyncRoot
        {
            get
            {
                object syncRoot = this.m_ElementList.SyncRoot;
                GC.KeepAlive(this);
                return syncRoot;
            }
        }
    }
}

namespace Commun.Various
{
    /// <summary>
    /// Wraps a single int. Equals is not overridden, so the ValueType default compares the field,
    /// which makes equal ids equal in collections and as Hashtable keys.
    /// </summary>
    public struct IdType
    {
        private int m_Id;

        /// <summary>
        /// A public mutable static field with no initializer. IdTypeMap returns it for missing
        /// keys.
        /// </summary>
        public static IdType NullId;

        public IdType(int id)
        {
            this.m_Id = id;
        }

        [XmlAttribute("id")]
        public int Value
        {
            get { return this.m_Id; }
            set { this.m_Id = value; }
        }

        /// <summary>
        /// Both bounds are returned as int, not IdType. The implicit conversion bridges them when
        /// needed.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public static int MinValue => int.MinValue;

        [System.Xml.Serialization.XmlIgnore]
        public static int MaxValue => int.MaxValue;

        public override string ToString()
        {
            int id = this.m_Id;
            return id.ToString();
        }

        /// <summary>
        /// Returns the raw id, so equal ids hash alike, as Hashtable lookups in IdTypeMap require.
        /// </summary>
        public override int GetHashCode()
        {
            return this.m_Id;
        }

        /// <summary>
        /// Implicit both ways, so ints and IdType values mix freely in expressions, comparisons and
        /// indexers.
        /// </summary>
        public static implicit operator IdType(int id)
        {
            IdType idType;
            idType.m_Id = id;
            return idType;
        }

        public static implicit operator int(IdType id)
        {
            return id.m_Id;
        }

        /// <summary>
        /// Works on the parameter copy and returns it. In the default unchecked context,
        /// incrementing int.MaxValue wraps to int.MinValue.
        /// </summary>
        public static IdType operator ++(IdType id)
        {
            id.m_Id++;
            return id;
        }

        public static IdType operator --(IdType id)
        {
            id.m_Id--;
            return id;
        }
    }

    /// <summary>
    /// Stores IdType values boxed in an ArrayList. Contains, IndexOf and Remove match by id value
    /// through ValueType.Equals.
    /// </summary>
    public class IdTypeCollection : IEnumerable, ICollection, ICloneable
    {
        protected ArrayList m_ElementList = new ArrayList();

        public IdTypeCollection()
        {
        }

        public IdType this[int index]
        {
            get
            {
                IdType result = (IdType) this.m_ElementList[index];
                GC.KeepAlive(this);
                return result;
            }

            set
            {
                this.m_ElementList[index] = value;
                GC.KeepAlive(this);
            }
        }

        public int Add(IdType value)
        {
            int result = this.m_ElementList.Add(value);
            GC.KeepAlive(this);
            return result;
        }

        public void AddRange(IdTypeCollection collection)
        {
            this.m_ElementList.AddRange(collection);
            GC.KeepAlive(this);
        }

        public void AddRange(IdType[] values)
        {
            int count = values.Length;

            for (int i = 0; i < count; i++)
            {
                this.m_ElementList.Add(values[i]);
            }

            GC.KeepAlive(this);
        }

        public void Clear()
        {
            this.m_ElementList.Clear();
            GC.KeepAlive(this);
        }

        public int IndexOf(IdType value)
        {
            int result = this.m_ElementList.IndexOf(value);
            GC.KeepAlive(this);
            return result;
        }

        public void Insert(int index, IdType value)
        {
            this.m_ElementList.Insert(index, value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Removes only the first match and does nothing when the value is absent.
        /// </summary>
        public void Remove(IdType value)
        {
            this.m_ElementList.Remove(value);
            GC.KeepAlive(this);
        }

        public bool Contains(IdType value)
        {
            bool result = this.m_ElementList.Contains(value);
            GC.KeepAlive(this);
            return result;
        }

        public IdType[] ToArray()
        {
            Array result = this.m_ElementList.ToArray(typeof(IdType));
            GC.KeepAlive(this);
            return (IdType[]) result;
        }

        public virtual object Clone()
        {
            IdTypeCollection idTypeCollection = new IdTypeCollection();
            idTypeCollection.AddRange(this);
            return idTypeCollection;
        }

        public virtual IEnumerator GetEnumerator()
        {
            IEnumerator enumerator = this.m_ElementList.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        public virtual bool IsSynchronized
        {
            get
            {
                bool isSynchronized = this.m_ElementList.IsSynchronized;
                GC.KeepAlive(this);
                return isSynchronized;
            }
        }

        public virtual int Count
        {
            get
            {
                int count = this.m_ElementList.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        public virtual object SyncRoot
        {
            get
            {
                object syncRoot = this.m_ElementList.SyncRoot;
                GC.KeepAlive(this);
                return syncRoot;
            }
        }

        public virtual void CopyTo(Array array, int index)
        {
            this.m_ElementList.CopyTo(array, index);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Maps ids to ids through a Hashtable, with keys and values boxed.
    /// </summary>
    public class IdTypeMap
    {
        private Hashtable m_Hashtable = new Hashtable();

        public IdTypeMap()
        {
        }

        public int Count
        {
            get
            {
                int count = this.m_Hashtable.Count;
                GC.KeepAlive(this);
                return count;
            }
        }

        /// <summary>
        /// The getter returns NullId when the key is missing, so a stored NullId cannot be told
        /// apart from absence without ContainsKey. The setter adds or overwrites.
        /// </summary>
        public IdType this[IdType key]
        {
            get
            {
                IdType result = IdType.NullId;
                object obj = this.m_Hashtable[key];
                if (obj != null)
                {
                    result = (IdType) obj;
                }

                GC.KeepAlive(this);
                return result;
            }

            set
            {
                this.m_Hashtable[key] = value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the indexer setter, Add throws ArgumentException when the key is already present.
        /// </summary>
        public void Add(IdType key, IdType value)
        {
            this.m_Hashtable.Add(key, value);
            GC.KeepAlive(this);
        }

        public void Clear()
        {
            this.m_Hashtable.Clear();
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hashtable.Contains and ContainsKey behave the same, so both test keys only.
        /// </summary>
        public bool Contains(IdType key)
        {
            bool result = this.m_Hashtable.Contains(key);
            GC.KeepAlive(this);
            return result;
        }

        public bool ContainsKey(IdType key)
        {
            bool result = this.m_Hashtable.ContainsKey(key);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Scans every value, so its cost grows with Count, unlike the hashed key lookups.
        /// </summary>
        public bool ContainsValue(IdType value)
        {
            bool result = this.m_Hashtable.ContainsValue(value);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Removing a key that is not present does nothing.
        /// </summary>
        public void Remove(IdType key)
        {
            this.m_Hashtable.Remove(key);
            GC.KeepAlive(this);
        }
    }
}
