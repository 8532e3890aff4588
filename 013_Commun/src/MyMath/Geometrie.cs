/*
 * Provides double-precision geometry primitives in world coordinates: axis-aligned 2D and 3D
 * boxes, a tagged 2D segment with a typed collection, a 2x2 linear-transform matrix, and extension
 * helpers that work through WPF's Matrix3D. Each box keeps its minimum corner at or below its
 * maximum corner on every axis. Initialize and the Min and Max setters check this, so any change
 * to the corners can throw ArgumentException. Matrix2x2 stores two column vectors, and its Rotate,
 * Scale and Shear methods compose in place by right-multiplication. The helpers hand a Matrix3x3
 * and an offset to Matrix3D for inversion, extract z-x-y rotation angles, and build OpenGL-style
 * view and orthographic projection matrices.
 */
using System;
using System.Drawing;

using static System.Math;
using WPF = System.Windows.Media.Media3D;


namespace Commun.MyMath
{
	#region WORLD COORDINATES

	#region Rectangle2D

	/// <summary>
	/// Rectangle double precision.
	/// </summary>
	/// <remarks>Implements rectangles drawing primitives with world coordinates.</remarks>
	public class Box2D: ICloneable
	{
        #region -- Attributes --

	    /// <summary>
	    /// Lower corner; once set through Initialize or a setter, each component is at or below the
	    /// matching component of m_Max.
	    /// </summary>
	    private Vect2D m_Min;

	    /// <summary>
	    /// Upper corner; the parameterless constructor leaves both corners at their field defaults
	    /// without running the check.
	    /// </summary>
	    private Vect2D m_Max;

        #endregion

	    #region -- Constructors --

        /// <summary>
		/// Initializes a new instance of the <see cref="Box2D"/> class.
		/// </summary>
		public Box2D()
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="Box2D"/> class.
		/// </summary>
		/// <param name="min">The minimal vertex.</param>
		/// <param name="max">The maximal vertex.</param>
		public Box2D(Vect2D min, Vect2D max)
		{
		    // Validation happens inside Initialize, so an inverted pair throws before either
		    // corner is stored.
		    this.Initialize(min, max);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="Box2D"/> class.
        /// </summary>
        /// <param name="position">The location of the minimal vertex.</param>
        /// <param name="width">The width of the box.</param>
        /// <param name="height">The height of the box.</param>
        public Box2D(Vect2D position, double width, double height)
        {
            // The size is added to the position, e.g. position (1,2) with width 3 and height 4
            // gives max (4,6); a negative width or height puts max below min and Initialize
            // throws.
            this.Initialize(position, position + new Vect2D(width, height));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Box2D"/> class.
        /// </summary>
        /// <param name="maxX">the X coordinate of the maximal point.</param>
        /// <param name="maxY">the Y coordinate of the maximal point.</param>
        public Box2D(double maxX, double maxY)
        {
            // The minimum corner is the origin, so a negative maxX or maxY is rejected.
            this.Initialize(Vect2D.Zero, new Vect2D(maxX, maxY));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Box2D"/> class.
        /// </summary>
        /// <param name="minX">the X coordinate of the minimal point.</param>
        /// <param name="minY">the Y coordinate of the minimal point.</param>
        /// <param name="maxX">the X coordinate of the maximal point.</param>
        /// <param name="maxY">the Y coordinate of the maximal point.</param>
		public Box2D(double minX, double minY, double maxX, double maxY)
		{
		    this.Initialize(new Vect2D(minX, minY), new Vect2D(maxX, maxY));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
		public Box2D(Box2D box)
		{
		    // Re-running Initialize on the source corners keeps the copy independent of later
		    // changes made to the source box through its setters.
		    this.Initialize(box.Min, box.Max);
        }

        #endregion

        #region -- Methods --

        #region -- Initialize --

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="min">The minimal vertex.</param>
        /// <param name="max">The maximal vertex.</param>
        public void Initialize(Vect2D min, Vect2D max)
        {
            // Checking before assignment means a failed call leaves the previous corners
            // untouched.
            CheckMinMax(min, max);

            m_Min = min;
            m_Max = max;
        }

        #endregion

        #endregion

        #region -- Properties --

        public Vect2D Min
        {
            get { return m_Min; }
            set
            {
                // Each setter checks against the other, current corner, so moving a box takes a
                // set order: to move (0,0)-(1,1) to (5,5)-(6,6), setting Min first throws because
                // 5 > 1, while setting Max first succeeds.
                CheckMinMax(value, m_Max);
                m_Min = value;
            }
        }

        public Vect2D Max
        {
            get { return m_Max; }
            set
            {
                CheckMinMax(m_Min, value);
                m_Max = value;
            }
        }

        /// <summary>
        /// Never negative while the min/max rule holds; Height and Size follow the same rule.
        /// </summary>
        public double Width { get { return m_Max.X - m_Min.X; } }

        public double Height { get { return m_Max.Y - m_Min.Y; } }

        public Size2D Size { get { return new Size2D(m_Max.X - m_Min.X, m_Max.Y - m_Min.Y); } }

        /// <summary>
        /// Only the box with both corners at the zero vector counts as empty; a zero-size box
        /// elsewhere, such as (2,2)-(2,2), is not empty.
        /// </summary>
        public bool IsEmpty { get { return m_Min == Vect2D.Zero && m_Max == Vect2D.Zero; } }

        /// <summary>
        /// Midpoint of the corners, e.g. (0,0)-(4,2) gives (2,1).
        /// </summary>
        public Vect2D Center { get { return 0.5 * (m_Min + m_Max); } }

        #endregion

        #region -- Methods --

        /// <summary>
        /// The result depends entirely on how Vect2D defines &gt;= and &lt;=.
        /// </summary>
        public bool Contains(Vect2D point) { return point >= m_Min && point <= m_Max; }

        public bool Contains(Box2D box)
        {
            if (box == null)
                throw new ArgumentNullException();

            // The inner box's lower corner must not be below ours and its upper corner must not be
            // above ours.
            return box.Min >= m_Min && box.Max <= m_Max;
        }

        public bool IntersectsWith(Box2D box)
        {
            if (box == null)
                throw new ArgumentNullException();

            // Overlap test: the other box's upper corner must reach our lower corner and its lower
            // corner must not pass our upper corner.
            return box.Max >= m_Min && box.Min <= m_Max;
        }

        #region -- ICloneable members --

        /// <summary>
        /// Goes through the copy constructor, so the clone is validated like any new box.
        /// </summary>
        public Box2D Clone() { return new Box2D(this); }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region -- Statics --

        /// <summary>
        /// Smallest box enclosing both, per component: (0,0)-(1,1) and (2,-1)-(3,0) give
        /// (0,-1)-(3,1).
        /// </summary>
        public static Box2D Union(Box2D boxA, Box2D boxB)
        {
            Vect2D min = new Vect2D(Math.Min(boxA.Min.X, boxB.Min.X), Math.Min(boxA.Min.Y, boxB.Min.Y));
            Vect2D max = new Vect2D(Math.Max(boxA.Max.X, boxB.Max.X), Math.Max(boxA.Max.Y, boxB.Max.Y));

            return new Box2D(min, max);
        }

        #endregion

        #region -- Private members --

        /// <summary>
        /// Equal components pass, so zero-width boxes are allowed; any comparison with NaN is
        /// false, so NaN coordinates also pass.
        /// </summary>
        private void CheckMinMax(Vect2D min, Vect2D max)
        {
            if (min.X > max.X)
                throw new ArgumentException();

            if (min.Y > max.Y)
                throw new ArgumentException();
        }

        #endregion

        #endregion
    }

    #endregion

    #region Rectangle3D

    /// <summary>
    /// Box double precision.
    /// </summary>
    /// <remarks>Implements boxes with world coordinates.</remarks>
    public class Box3D: ICloneable
    {
        #region -- Attributes --

        /// <summary>
        /// Same rule as Box2D, extended to Z: each component of m_Min is at or below m_Max.
        /// </summary>
        private Vect3D m_Min;
        
        private Vect3D m_Max;

        #endregion

        #region -- Constructors --

        /// <summary>
        /// Initializes a new instance of the <see cref="Box3D"/> class.
        /// </summary>
        public Box3D() { }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Box3D"/> class.
        /// </summary>
        /// <param name="min">The minimal vertex.</param>
        /// <param name="max">The maximal vertex.</param>
        public Box3D(Vect3D min, Vect3D max)
        {
            this.Initialize(min, max);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Box3D"/> class.
        /// </summary>
        /// <param name="position">The location of the minimal vertex.</param>
        /// <param name="width">The width of the box.</param>
        /// <param name="height">The height of the box.</param>
        /// <param name="depth">The depth of the box.</param>
        public Box3D(Vect3D position, double width, double height, double depth)
        {
            // As in Box2D, a negative width, height or depth makes Initialize throw.
            this.Initialize(position, position + new Vect3D(width, height, depth));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Box3D"/> class.
        /// </summary>
        /// <param name="maxX">the X coordinate of the maximal point.</param>
        /// <param name="maxY">the Y coordinate of the maximal point.</param>
        /// <param name="maxZ">the Z coordinate of the maximal point.</param>
        public Box3D(double maxX, double maxY, double maxZ)
        {
            this.Initialize(Vect3D.Zero, new Vect3D(maxX, maxY, maxZ));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Box3D"/> class.
        /// </summary>
        /// <param name="minX">the X coordinate of the minimal point.</param>
        /// <param name="minY">the Y coordinate of the minimal point.</param>
        /// <param name="minZ">the Z coordinate of the minimal point.</param>
        /// <param name="maxX">the X coordinate of the maximal point.</param>
        /// <param name="maxY">the Y coordinate of the maximal point.</param>
        /// <param name="maxZ">the Z coordinate of the maximal point.</param>
		public Box3D(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            this.Initialize(new Vect3D(minX, minY, minZ), new Vect3D(maxX, maxY, maxZ));
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public Box3D(Box3D box)
        {
            this.Initialize(box.Min, box.Max);
        }

        #endregion

        #region -- Methods --

        #region -- Initialize --

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="min">The minimal vertex.</param>
        /// <param name="max">The maximal vertex.</param>
        public void Initialize(Vect3D min, Vect3D max)
        {
            // Check runs before the assignment, so a rejected call changes nothing.
            CheckMinMax(min, max);

            m_Min = min;
            m_Max = max;
        }

        #endregion

        #endregion

        #region -- Properties --

        public Vect3D Min
        {
            get { return m_Min; }
            set
            {
                // The setters check against the other current corner, so translating a box may
                // require setting Max before Min.
                CheckMinMax(value, m_Max);
                m_Min = value;
            }
        }

        public Vect3D Max
        {
            get { return m_Max; }
            set
            {
                CheckMinMax(m_Min, value);
                m_Max = value;
            }
        }

        public double Width { get { return m_Max.X - m_Min.X; } }

        public double Height { get { return m_Max.Y - m_Min.Y; } }

        public double Depth { get { return m_Max.Z - m_Min.Z; } }

        public Size3D Size { get { return new Size3D(m_Max.X - m_Min.X, m_Max.Y - m_Min.Y, m_Max.Z - m_Min.Z); } }

        /// <summary>
        /// Empty means both corners at the zero vector, not merely zero volume.
        /// </summary>
        public bool IsEmpty { get { return m_Min == Vect3D.Zero && m_Max == Vect3D.Zero; } }

        public Vect3D Center { get { return 0.5 * (m_Min + m_Max); } }

        #endregion

        #region -- Methods --

        public bool Contains(Vect3D point) { return point >= m_Min && point <= m_Max; }

        public bool Contains(Box3D box)
        {
            if (box == null)
                throw new ArgumentNullException();

            return box.Min >= m_Min && box.Max <= m_Max;
        }

        public bool IntersectsWith(Box3D box)
        {
            if (box == null)
                throw new ArgumentNullException();

            // Same inclusive overlap test as Box2D, relying on Vect3D's >= and <= operators.
            return box.Max >= m_Min && box.Min <= m_Max;
        }

        #region -- ICloneable members --

        public Box3D Clone() { return new Box3D(this); }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region -- Statics --

        /// <summary>
        /// Takes the per-axis minimum of the lower corners and maximum of the upper corners.
        /// </summary>
        public static Box3D Union(Box3D boxA, Box3D boxB)
        {
            Vect3D min = new Vect3D(Math.Min(boxA.Min.X, boxB.Min.X), Math.Min(boxA.Min.Y, boxB.Min.Y), Math.Min(boxA.Min.Z, boxB.Min.Z));
            Vect3D max = new Vect3D(Math.Max(boxA.Max.X, boxB.Max.X), Math.Max(boxA.Max.Y, boxB.Max.Y), Math.Max(boxA.Max.Z, boxB.Max.Z));

            return new Box3D(min, max);
        }

        #endregion

        #region -- Private members --

        /// <summary>
        /// Z is checked last; a failure on any axis throws before anything is stored.
        /// </summary>
        private void CheckMinMax(Vect3D min, Vect3D max)
        {
            if (min.X > max.X)
                throw new ArgumentException();

            if (min.Y > max.Y)
                throw new ArgumentException();

            if (min.Z > max.Z)
                throw new ArgumentException();
        }

        #endregion

        #endregion
    }

    #endregion

    #region Line2D

    #region Class : Line2D - A line defined by 2 points, with a tag for the application

    /// <summary>
    /// Line2D which is a List of 2 PointF:
    /// <item>PointDeb -> First point			</item>
    /// <item>PointFin -> Last point				</item>
    /// </summary>
    public struct Line2D
    {
        /// <summary>
        /// Never assigned, so it holds the struct default: both points at (0,0) and a null tag.
        /// </summary>
        public static Line2D Empty;
        private PointF m_Deb;
        private PointF m_Fin;
        /// <summary>
        /// Arbitrary application data carried with the segment; == ignores it.
        /// </summary>
        private object m_tag;

        public Line2D(PointF ptDeb, PointF ptFin) {
            m_Deb = ptDeb;
            m_Fin = ptFin;
            m_tag = null;
        }

        public Line2D(PointF ptDeb, PointF ptFin, object obj) {
            m_Deb = ptDeb;
            m_Fin = ptFin;
            m_tag = obj;
        }
        public PointF PointDeb {
            get { return m_Deb; }
            set { m_Deb = value; }
        }

        public PointF PointFin {
            get { return m_Fin; }
            set { m_Fin = value; }
        }

        public object Tag {
            get { return m_tag; }
            set { m_tag = value; }
        }

        /// <summary>
        /// Index 0 is the start point and 1 the end point; any other index throws
        /// ArgumentException.
        /// </summary>
        public PointF this[int index] {
            get {
                switch (index) {
                    case 0:
                        return this.PointDeb;
                    case 1:
                        return this.PointFin;
                    default:
                        throw new ArgumentException();
                }
            }
            set {
                switch (index) {
                    case 0:
                        this.PointDeb = value;
                        break;
                    case 1:
                        this.PointFin = value;
                        break;
                    default:
                        throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Compares only the two points, so segments with different tags are ==.
        /// </summary>
        public static bool operator ==(Line2D left, Line2D right) {
            return left.m_Deb == right.m_Deb && left.m_Fin == right.m_Fin;
        }

        public static bool operator !=(Line2D left, Line2D right) { return !(left == right); }

        /// <summary>
        /// Defers to the ValueType field-by-field comparison, which also covers m_tag.
        /// </summary>
        public override bool Equals(object obj) { return base.Equals(obj); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Produces "(start;end)" using PointF's own text form.
        /// </summary>
        public override string ToString() { return "(" + m_Deb.ToString() + ";" + m_Fin.ToString() + ")"; }

        /// <summary>
        /// Compute the intersection of 2 lines
        /// </summary>
        /// <param name="line1">First line</param>
        /// <param name="line2">Second line</param>
        /// <returns>("PointF")</returns>
        public static PointF Intersec(Line2D line1, Line2D line2)
        {
            // X of the crossing of the two infinite lines, not just the segments. For (0,0)-(2,2)
            // and (0,2)-(2,0) the numerator is 8 and the denominator 8, giving 1. Parallel lines
            // make the denominator zero; the operands are float, so this gives infinity or NaN
            // rather than an exception.
            double dx = ((line2.m_Deb.X * line2.m_Fin.Y - line2.m_Fin.X * line2.m_Deb.Y) * (line1.m_Deb.X - line1.m_Fin.X) - (line1.m_Deb.X * line1.m_Fin.Y - line1.m_Fin.X * line1.m_Deb.Y) * (line2.m_Deb.X - line2.m_Fin.X)) / ((line1.m_Deb.Y - line1.m_Fin.Y) * (line2.m_Deb.X - line2.m_Fin.X) - (line2.m_Deb.Y - line2.m_Fin.Y) * (line1.m_Deb.X - line1.m_Fin.X));
            // Y comes from line1's slope-intercept form, slope (y1-y2)/(x1-x2) and intercept
            // (x1*y2-x2*y1)/(x1-x2). In the example the slope is 1 and the intercept 0, so dy is 1
            // and the result is (1,1). A vertical line1 divides by zero here.
            double dy = (dx * ((line1.m_Deb.Y - line1.m_Fin.Y) / (line1.m_Deb.X - line1.m_Fin.X)) + (line1.m_Deb.X * line1.m_Fin.Y - line1.m_Fin.X * line1.m_Deb.Y) / (line1.m_Deb.X - line1.m_Fin.X));
            // Both coordinates are narrowed to float to fit PointF.
            return new PointF((float)dx, (float)dy);
        }
    }

    #endregion

	#region Class: Line2DCollection - List of Line2D
	/// <summary>
	/// Line2DCollection
	/// </summary>
	public class Line2DCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Elements are stored boxed in the underlying list; each get unboxes and returns a copy,
		/// so changing the returned value does not change the stored one.
		/// </summary>
		public Line2D this[int index] 
		{ 
			get { return ((Line2D)(List[index])); } 
			set { List[index] = value; } 
		}

		/// <summary>
		/// Returns the index at which the segment was placed.
		/// </summary>
		public int Add(Line2D value) { return(List.Add(value)); }
		/// <summary>
		/// Matching goes through Line2D.Equals, so IndexOf, Remove and Contains take the Tag into
		/// account, unlike ==.
		/// </summary>
		public int IndexOf(Line2D value) { return(List.IndexOf(value)); }
		public void Insert(int index, Line2D value) { List.Insert(index, value); }
		public void Remove(Line2D value) { List.Remove(value); }
		public bool Contains(Line2D value) {  return(List.Contains(value)); }

        #region OnXXX functions (called when receiving the event XXX)
		/// <summary>
		/// The insert, remove and set hooks do nothing, so changes have no side effects beyond
		/// validation.
		/// </summary>
		protected override void OnInsert(int index, object value) {}
		protected override void OnRemove(int index, object value) {}
		protected override void OnSet(int index, object oldValue, object newValue) {}
		/// <summary>
		/// Accepts only values whose runtime type is exactly Line2D.
		/// </summary>
		protected override void OnValidate(object value)
		{
			if (value.GetType() != typeof(Line2D))
				throw new ArgumentException("value must be of type Line2D.", "value");
		}
        #endregion
	} 
	#endregion

	#endregion

    #region Matrix2x2

    /// <summary>
    /// Double precision 2x2 matrix.
    /// </summary>
	public class Matrix2x2 : ICloneable
	{
        #region -- Attributes --

        /// <summary>
        /// First column: the image of the X axis. The operator that multiplies by a vector scales
        /// V0 by the vector's X.
        /// </summary>
        public Vect2D V0;

        /// <summary>
        /// Second column: the image of the Y axis.
        /// </summary>
        public Vect2D V1;

        #endregion
        #region -- Constructors --

        /// <summary>
        /// Starts as the identity.
        /// </summary>
        public Matrix2x2() { Initialize(); }

        public Matrix2x2(Matrix2x2 matrix) { Initialize(matrix); }
		
		public Matrix2x2(Vect2D v0, Vect2D v1) {
			this.V0 = v0;
			this.V1 = v1;
		}

		/// <summary>
		/// Arguments are in column order, with the index naming row then column: m00 and m10 fill
		/// V0, and m01 and m11 fill V1.
		/// </summary>
		public Matrix2x2(double m00, double m10, double m01, double m11) {
			this.V0.X = m00; this.V0.Y = m10;
			this.V1.X = m01; this.V1.Y = m11;
		}

        #endregion

        #region -- Methods --

        public void Initialize()
		{
			this.V0 = Vect2D.XAxis;
			this.V1 = Vect2D.YAxis;
		}

		/// <summary>
		/// Makes a deep copy.
		/// </summary>
		/// <param name="matrix">The matrix to copy.</param>
		public void Initialize(Matrix2x2 matrix)
		{
			// Rejects null before copying both columns.
			if (matrix == null) throw new ArgumentNullException();

			this.V0 = matrix.V0;
			this.V1 = matrix.V1;
		}

        /// <summary>
        /// Computed from the two columns through Vect2D.Cross; Invert relies on it being non-zero.
        /// </summary>
        public double Determinant { get { return V0.Cross(V1); } }

        /// <summary>
        /// These methods right-multiply, so when the result is applied to a vector the new
        /// rotation, scale or shear acts first and the existing transform second.
        /// </summary>
        public void Rotate(double angle) { MultiplyWith(CreateRotation(angle)); }

        public void Scale(double scaleFactor) { MultiplyWith(CreateScaling(scaleFactor, scaleFactor)); }

        public void Scale(Vect2D scaleFactor) { MultiplyWith(CreateScaling(scaleFactor.X, scaleFactor.Y)); }

        public void Scale(double xScaleFactor, double yScaleFactor) { MultiplyWith(CreateScaling(xScaleFactor, yScaleFactor)); }

        public void ShearAlongX(double xShearFactor) { MultiplyWith(CreateShearAlongX(xShearFactor)); }

        public void ShearAlongY(double yShearFactor) { MultiplyWith(CreateShearAlongY(yShearFactor)); }

        /// <summary>
        /// Multiply this matrix with a matrix stored in matrix.
        /// </summary>
        /// <param name="matrix">The matrix you want to multiply with.</param>
        public void MultiplyWith(Matrix2x2 matrix)
        {
            // All four entries go into locals before any are written back, because each one reads
            // the old columns. This also keeps m.MultiplyWith(m) correct when both operands are
            // the same object.
            double vv00 = this.V0.X * matrix.V0.X + this.V1.X * matrix.V0.Y;
            double vv10 = this.V0.Y * matrix.V0.X + this.V1.Y * matrix.V0.Y;
            double vv01 = this.V0.X * matrix.V1.X + this.V1.X * matrix.V1.Y;
            double vv11 = this.V0.Y * matrix.V1.X + this.V1.Y * matrix.V1.Y;
            this.V0.X = vv00;
            this.V0.Y = vv10;
            this.V1.X = vv01;
            this.V1.Y = vv11;
        }

        /// <summary>
        /// In place, using the inverse [[d,-b],[-c,a]]/det. For scaling by (2,4), det is 8, V0
        /// becomes (0.5,0) and V1 becomes (0,0.25).
        /// </summary>
        public void Invert()
        {
            double det = this.Determinant;

            // Only an exactly zero determinant is refused; nearly singular matrices are still
            // inverted.
            if ( det == 0 )
                throw new InvalidOperationException();
            double invDet = 1 / det;
            Vect2D temp0 = invDet * this.V0;
            Vect2D temp1 = invDet * this.V1;
            this.V0.X = temp1.Y;
            this.V0.Y = -temp0.Y;
            this.V1.X = -temp1.X;
            this.V1.Y = temp0.X;
        }

        #region -- ICloneable members --

        /// <summary>
        /// Goes through the copy constructor, so the clone owns its own column values.
        /// </summary>
        public Matrix2x2 Clone() { return new Matrix2x2(this); }

        #endregion

        public override bool Equals(object obj)
        {
            bool bRes = false;

            // No == operator is defined for Matrix2x2, so this is a reference check before
            // comparing the columns exactly.
            if (this == obj)
            {
                bRes = true;
            }
            else
            {
                Matrix2x2 other = obj as Matrix2x2;
                if (other != null)
                {
                    bRes = (this.V0 == other.V0) && (this.V1 == other.V1);
                }
            }
            return bRes;
        }

        /// <summary>
        /// Mixes the four components with factor 31; unchecked lets the arithmetic wrap instead of
        /// throwing on overflow.
        /// </summary>
        public override int GetHashCode() { unchecked { return ((V0.X.GetHashCode() * 31 + V0.Y.GetHashCode()) * 31 + V1.X.GetHashCode()) * 31 + V1.Y.GetHashCode(); } }
        #endregion
        #region -- Operators --

        /// <summary>
        /// Works on a copy of left, so neither operand is modified.
        /// </summary>
        public static Matrix2x2 operator *(Matrix2x2 left, Matrix2x2 right) {
            Matrix2x2 result = new Matrix2x2(left);
            result.MultiplyWith(right);
            return result;
        }

        /// <summary>
        /// Returns V0*x + V1*y. A rotation by pi/2 has V0=(0,1) and V1=(-1,0), so it maps (1,0) to
        /// (0,1).
        /// </summary>
        public static Vect2D operator *(Matrix2x2 matrix, Vect2D vect) {
            double x =  matrix.V0.X * vect.X + matrix.V1.X * vect.Y;
            double y =  matrix.V0.Y * vect.X + matrix.V1.Y * vect.Y;

            return new Vect2D( x, y );
        }

        object ICloneable.Clone() { return Clone(); }
        #endregion

        #region -- Statics --

        /// <summary>
        /// Angle in radians; a positive angle turns X toward Y.
        /// </summary>
        public static Matrix2x2 CreateRotation(double angle)
        {
            double sin = Math.Sin(angle), cos = Math.Cos(angle);
            return new Matrix2x2(cos, sin,
                                 -sin, cos);
        }

        public static Matrix2x2 CreateScaling(double scaleFactor) { return CreateScaling(scaleFactor, scaleFactor); }

        public static Matrix2x2 CreateScaling(Vect2D scaleFactor) { return CreateScaling(scaleFactor.X, scaleFactor.Y); }

        /// <summary>
        /// Diagonal matrix: X is multiplied by xScaleFactor and Y by yScaleFactor.
        /// </summary>
        public static Matrix2x2 CreateScaling(double xScaleFactor, double yScaleFactor)
        {
            return new Matrix2x2(xScaleFactor, 0,
                                 0, yScaleFactor);
        }

        /// <summary>
        /// Columns (1,0) and (k,1): (x,y) maps to (x + k*y, y).
        /// </summary>
        public static Matrix2x2 CreateShearAlongX(double xShearFactor)
        {
            return new Matrix2x2(1,              0,
                                 xShearFactor,   1);
        }

        /// <summary>
        /// Columns (1,k) and (0,1): (x,y) maps to (x, y + k*x).
        /// </summary>
        public static Matrix2x2 CreateShearAlongY(double yShearFactor)
        {
            return new Matrix2x2(1, yShearFactor,
                                 0,             1);
        }

        #endregion
    }

	#endregion

    #region Helper

	public static class Helper {
        /// <summary>
        /// Copies the upper-left 3x3 block in WPF row order and splits the translation row into a
        /// separate offset.
        /// </summary>
        public static void ToOurs( this WPF.Matrix3D matrix, out Matrix3x3 ourMatrix, out Vect3D ourOffset ) {
            ourMatrix = new Matrix3x3(
                matrix.M11, matrix.M12, matrix.M13,
                matrix.M21, matrix.M22, matrix.M23,
                matrix.M31, matrix.M32, matrix.M33 );
            ourOffset = new Vect3D( matrix.OffsetX, matrix.OffsetY, matrix.OffsetZ );
        }

        /// <summary>
        /// Drops the translation and keeps only the 3x3 block.
        /// </summary>
        public static Matrix3x3 ToOurs( this WPF.Matrix3D matrix ) {
            return new Matrix3x3(
                matrix.M11, matrix.M12, matrix.M13,
                matrix.M21, matrix.M22, matrix.M23,
                matrix.M31, matrix.M32, matrix.M33 );
        }

        /// <summary>
        /// The reverse mapping: V0, V1 and V2 fill WPF rows 1 to 3, and the offset fills the
        /// translation row.
        /// </summary>
        public static WPF.Matrix3D ToTheirs( this Matrix3x3 ourMatrix, Vect3D ourOffset ) {
            return new WPF.Matrix3D {
                M11 = ourMatrix.V0.X, M12 = ourMatrix.V0.Y, M13 = ourMatrix.V0.Z,
                M21 = ourMatrix.V1.X, M22 = ourMatrix.V1.Y, M23 = ourMatrix.V1.Z,
                M31 = ourMatrix.V2.X, M32 = ourMatrix.V2.Y, M33 = ourMatrix.V2.Z,
                OffsetX = ourOffset.X, OffsetY = ourOffset.Y, OffsetZ = ourOffset.Z
            };
        }

        /// <summary>
        /// Uses a zero offset and discards the offset result, so only the 3x3 inverse is returned.
        /// </summary>
        public static Matrix3x3 Invert( this Matrix3x3 matrix ) {
            Matrix3x3 inverse;
            Vect3D offsetInverse;
            matrix.Invert( Vect3D.Zero, out inverse, out offsetInverse );
            return inverse;
        }

        /// <summary>
        /// Inverts through a round trip to WPF's Matrix3D, whose Invert throws when the matrix has
        /// no inverse; offsetInverse receives the translation part of the inverted transform.
        /// </summary>
        public static void Invert( this Matrix3x3 matrix, Vect3D offset, out Matrix3x3 matrixInverse, out Vect3D offsetInverse ) {
            var their = matrix.ToTheirs( offset );
            their.Invert();
            their.ToOurs( out matrixInverse, out offsetInverse );
        }

        /// <summary>
        /// Compute Tait-Bryan z-x'-y'' intrinsic angles (rad).
        /// </summary>
        public static bool ComputeTaitBryanZXYAnglesFromMatrix( this Matrix3x3 matrice, out double dRotationZ, out double dRotationX, out double dRotationY ) {
            // If any entry read here is NaN, all three angles are set to NaN and false is
            // returned. The same failure result is used on every rejection below.
            if ( double.IsNaN( matrice.V1.Z ) || double.IsNaN( matrice.V2.Z ) || double.IsNaN( matrice.V0.Z ) ||
                double.IsNaN( matrice.V1.X ) || double.IsNaN( matrice.V1.Y ) || double.IsNaN( matrice.V0.X ) || double.IsNaN( matrice.V0.Y ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            // u and v are the matrix applied to the X and Y axes. Both must have non-zero length
            // and be perpendicular within the 1e-7 tolerance passed to GmIsZero.
            Vect3D u = matrice * Vect3D.XAxis;
            if ( Utils.GmIsZero( u.Length ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            Vect3D v = matrice * Vect3D.YAxis;
            if ( Utils.GmIsZero( v.Length ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            if ( !Utils.GmIsZero( u.Dot( v ), 1e-7 ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            // Rebuilding from the normalized u, v and their cross product removes scale and
            // mirroring, so the angles are read from a pure rotation.
            u.Normalize(); v.Normalize();
            Vect3D w = u.Cross( v );
            matrice = new Matrix3x3( u, v, w );

            double dCos;
            // When |V1.Z| is close to 1, the X rotation is +/- pi/2 (gimbal lock). Setting cos to
            // 0 here avoids Asin of a value rounded just past 1.
            if ( Utils.GmIsEqual( Abs( matrice.V1.Z ), 1 ) ) {	// singularity
                dRotationX = Sign( matrice.V1.Z ) * Math.PI / 2;
                dCos = 0;
            }
            else {
                dRotationX = Asin( matrice.V1.Z );
                dCos = Cos( dRotationX );
            }
            // Asin returns NaN for inputs outside [-1,1] that the singularity test did not catch.
            if ( double.IsNaN( dRotationX ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            // Regular case. dRotationX comes from Asin and lies in [-pi/2, pi/2], so dCos is not
            // negative. Dividing by it keeps the signs that Atan2 needs, and each result falls in
            // (-pi, pi].
            if ( !Utils.GmIsZero( dCos ) && !Utils.GmIsEqual(Abs(dRotationX),Math.PI/2) ) {
                double dPsiCosTheta = matrice.V2.Z / dCos;
                double dPsiSinTheta = -matrice.V0.Z / dCos;
                dRotationY = Math.Atan2( dPsiSinTheta, dPsiCosTheta );

                double dPhiCosTheta = matrice.V1.Y / dCos;
                double dPhiSinTheta = -matrice.V1.X / dCos;
                dRotationZ = Math.Atan2( dPhiSinTheta, dPhiCosTheta );

                if ( double.IsNaN( dRotationY ) || double.IsNaN( dRotationZ ) ) {
                    dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                    return false;
                }
                return true;
            }

            // At the singularity the Y and Z rotations are not separable, so Y is set to 0. The
            // whole in-plane turn is assigned to Z, read from V0.X and V0.Y.
            dRotationY = 0;

            double dFullCos = matrice.V0.X;
            double dFullSin = matrice.V0.Y;

            dRotationZ = Math.Atan2( dFullSin, dFullCos );

            // dRotationY is 0 at this point, so only Z can be NaN.
            if ( double.IsNaN( dRotationY ) || double.IsNaN( dRotationZ ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            return true;
        }

        public static bool ComputeTaitBryanZXYAnglesFromUnitVectors( Vect3D u, Vect3D v, out double dRotationZ, out double dRotationX, out double dRotationY ) {
            // Uses GmIsZero's default tolerance. The matrix overload then checks again at 1e-7
            // after building w = u x v.
            if ( !Utils.GmIsZero( u.Dot( v ) ) ) {
                dRotationZ = double.NaN; dRotationX = double.NaN; dRotationY = double.NaN;
                return false;
            }
            Vect3D w = u.Cross( v );
            var matrice = new Matrix3x3( u, v, w );
            return matrice.ComputeTaitBryanZXYAnglesFromMatrix( out dRotationZ, out dRotationX, out dRotationY );
        }

        /// <summary>
        /// http://www.opengl.org/wiki/GluLookAt_code
        /// </summary>
        public static WPF.Matrix3D LookAt( Vect3D eye, Vect3D target, Vect3D up ) {
            // Create orthonormal basis
            Vect3D F = target - eye; F.Normalize();
            // Normalizing up lets a non-unit up vector be passed.
            Vect3D upUnit = up; upUnit.Normalize();
            // s is the camera's right axis, perpendicular to both the view direction and up.
            Vect3D s = F.Cross( upUnit ); s.Normalize();
            // s and F are unit length and perpendicular, so u is already a unit up vector
            // orthogonal to both.
            Vect3D u = s.Cross( F );
            
            // Create a 3x3 orientation matrix from the following 3 axes
            WPF.Matrix3D transposeCameraRotation = new WPF.Matrix3D( +s.X, +u.X, -F.X, 0,
                                                                      +s.Y, +u.Y, -F.Y, 0,
                                                                      +s.Z, +u.Z, -F.Z, 0,
                                                                      0, 0, 0, 1 );

            // WPF uses row vectors, so the translation goes in the fourth row. For eye (0,0,5)
            // looking at the origin with up Y, the origin ends at (0,0,-5), in front of a camera
            // facing -Z.
            WPF.Matrix3D translation = new WPF.Matrix3D( 1, 0, 0, 0, 
                                                          0, 1, 0, 0, 
                                                          0, 0, 1, 0, 
                                                         -eye.X, -eye.Y, -eye.Z, 
                                                          1 );

            // Translate to the eye, then apply the camera rotation
            return translation * transposeCameraRotation;
        }

        /// <summary>
        /// http://www.opengl.org/wiki/GluOrtho2D_code
        /// http://www.opengl.org/sdk/docs/man/xhtml/glOrtho.xml
        /// </summary>
        public static WPF.Matrix3D Ortho( double left, double right,
                                        double bottom, double top,
                                        double near, double far ) {
            // Maps [left,right] onto [-1,1]: with left 0 and right 10, fRL is 0.2 and fTX is -1,
            // so x=0 gives -1 and x=10 gives 1. Equal bounds divide by zero and give infinity.
            double fRL = 2 / ( right - left );
            double fTB = 2 / ( top - bottom );
            // Using near - far flips the sign, so z = -near maps to -1 and z = -far maps to 1.
            double fFN = 2 / ( near - far );
            double fTX = ( left + right ) / ( left - right );
            double fTY = ( bottom + top ) / ( bottom - top );
            double fTZ = ( near + far ) / ( near - far );
            // The translation terms sit in the fourth row, matching WPF's row-vector convention.
            return new WPF.Matrix3D(fRL, 0, 0, 0, 
                                     0, fTB, 0, 0, 
                                     0, 0, fFN, 0,
                                     fTX, fTY, fTZ, 1);
        }
    }
	#endregion
	#endregion
}
