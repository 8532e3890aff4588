/*
 * Provides the abstract curve base: the pen attributes plus geometric queries that build a
 * temporary engine element record, delegate to the engine's curve object and dispose the record
 * when the query ends. Static helpers apply pen changes to whole curve lists and convert curve
 * lists to and from the engine's element lists, which is how D2AreaStruct stores its boundary.
 * D2PolygonStruct and D2CircleStruct supply the record conversion, equality, copying and breaking
 * for their own geometry. Pen changes made through the properties go through virtual setters, so
 * subclass overrides see every change made that way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using GenericEngine;
using Commun.Various;
using Commun.MyMath;
using Commun.MyDrawing;

namespace D2Engine
{
	//*********************************************************************
	/// <summary>
	/// Represents a curve structure.
	/// </summary>
	public abstract class D2CurveStruct : D2ElementStruct, ISetPenColor
	{
		/// <summary>
		/// Replaces the default pen attributes from the field initializer with ones taken from the
		/// given pen.
		/// </summary>
		protected D2CurveStruct(Pen pen)
			: base()
		{
			m_Pen = new PenAttributes(pen);
		}

		//*****************************************************************
		private readonly PenAttributes m_Pen = new PenAttributes();

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		protected D2CurveStruct()
			: base()
		{
		}

		//*****************************************************************
		/// <summary>
		/// Gets or sets the color of the curve.
		/// </summary>
		public Color PenColor
		{
			get
			{
				var result = m_Pen.PenColor;

				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Routed through the virtual SetPenColor so an override sees colour changes made
				// through the property too.
				SetPenColor(value);
			}
		}

		/// <summary>
		/// Gets or sets the width of the curve.
		/// </summary>
		public double PenWidth
		{
			get
			{
				var result = m_Pen.PenWidth;

				GC.KeepAlive(this);
				return result;
			}
			set
			{
				// Goes through SetPenWidth, which substitutes the default for a width of zero or
				// less and then checks it.
				SetPenWidth(value);
			}
		}

		/// <summary>
		/// Changes the width of the curve to the minimum width.
		/// </summary>
		public void SetMinimumWidth()
		{
			// These width helpers write the pen attributes directly rather than through
			// SetPenWidth, so neither the default substitution nor CheckLineWidth runs.
			m_Pen.PenWidth = GetMinimumWidth();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Changes the width of the curve to the maximum width.
		/// </summary>
		public void SetMaximumWidth()
		{
			m_Pen.PenWidth = GetMaximumWidth();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Increases the width of the curve.
		/// </summary>
		public void IncreaseWidth()
		{
			m_Pen.PenWidth = IncreaseWidth(m_Pen.PenWidth);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Decreases the width of the curve.
		/// </summary>
		public void DecreaseWidth()
		{
			m_Pen.PenWidth = DecreaseWidth(m_Pen.PenWidth);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets or sets the dash style of the curve.
		/// </summary>
		public DashStyle PenStyle
		{
			get
			{
				var result = m_Pen.PenStyle;

				GC.KeepAlive(this);
				return result;
			}
			set
			{
				SetPenStyle(value);
			}
		}

		public void GetPen(Pen pen)
		{
			// A null pen is reported by the assert and otherwise ignored. ApplyPen, by contrast,
			// throws.
			Traceur.Assert(pen != null);
			if( pen != null )
			{
				pen.Color = PenColor;
				pen.Width = (float)PenWidth;
				pen.DashStyle = PenStyle;
			}
			GC.KeepAlive(this);
		}

		public void ApplyPen(Pen pen)
		{
			if( pen == null )
				throw new ArgumentNullException();
			// Uses the property setters, so each value passes through the virtual Set methods and
			// their width rules.
			PenColor = pen.Color;
			PenWidth = pen.Width;
			PenStyle = pen.DashStyle;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the parameter from a point.
		/// </summary>
		public double ParameterPoint(Vect2D vect)
		{
			// Each parameter query builds a fresh record in the default document format and
			// disposes it when the using block ends. The engine result is copied out before that
			// happens.
			using( var d2dWrapper = ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat) )
			{
				Traceur.Assert(d2dWrapper != null);
				if( d2dWrapper == null )
					throw new InvalidOperationException();
				double result = d2dWrapper.D2DCurve.ParameterPoint(vect);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Gets the point from a parameter.
		/// </summary>
		public Vect2D ParameterPoint(double dParameter)
		{
			using( var d2dWrapper = ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat) )
			{
				Traceur.Assert(d2dWrapper != null);
				if( d2dWrapper == null )
					throw new InvalidOperationException();
				var result = d2dWrapper.D2DCurve.ParameterPoint(dParameter);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Creates a copy of this instance
		/// </summary>
		new public D2CurveStruct Clone()
		{
			return base.Clone() as D2CurveStruct;
		}

		/// <summary>
		/// Checks whether the point lies on this instance.
		/// </summary>
		public bool IsOn(Vect2D pt)
		{
			// The overload below takes a squared distance, so the picking distance is squared
			// first. For example, 0.5 becomes 0.25.
			var offPicking = GenericEngine.DefaultSettings.MinimumDistance;
			var minDist = offPicking * offPicking;
			return IsOn(pt, minDist);
		}

		/// <summary>
		/// Checks whether the point lies on this instance within the squared distance.
		/// </summary>
		public bool IsOn(Vect2D pt, double distance2)
		{
			using( var d2dWrapper = ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat) )
			{
				bool result = d2dWrapper.D2DCurve.IsOn(pt, distance2);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Gets the part of the curve between two parameters (dMin before dMax), with its pen.
		/// </summary>
		public D2CurveStruct Slice(double dMin, double dMax)
		{
			var format = GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat;
			// Both records are disposed in reverse order when the block ends. The slice is
			// converted back first, and this curve's pen is copied onto it explicitly.
			using( var d2dWrapper = ToD2DElement(format) )
			using( var slice = d2dWrapper.D2DCurve.Slice(dMin, dMax, format) )
			{
				var result = (D2CurveStruct)CreateFrom((D2ElementWrapper)slice);
				result.PenColor = PenColor;
				result.PenWidth = PenWidth;
				result.PenStyle = PenStyle;
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Gets the intersections of two curves: the parameter on each and the point. Returns
		/// true when there is at least one.
		/// </summary>
		public static bool Intersections(D2CurveStruct curve1, D2CurveStruct curve2,
			List<double> parameters1, List<double> parameters2, List<Vect2D> points)
		{
			return Intersections(curve1, curve2, parameters1, parameters2, points, false);
		}

		/// <summary>
		/// Same as Intersections, the curves being extended at their ends (lines without end,
		/// arcs as whole circles); parameters beyond 0..1 are on the extensions.
		/// </summary>
		public static bool ExpandedIntersections(D2CurveStruct curve1, D2CurveStruct curve2,
			List<double> parameters1, List<double> parameters2, List<Vect2D> points)
		{
			return Intersections(curve1, curve2, parameters1, parameters2, points, true);
		}

		private static bool Intersections(D2CurveStruct curve1, D2CurveStruct curve2,
			List<double> parameters1, List<double> parameters2, List<Vect2D> points, bool expanded)
		{
			// The three lists are outputs. The engine call fills them for each intersection, as
			// matching entries of both parameters and the point.
			if( curve1 == null || curve2 == null || parameters1 == null || parameters2 == null || points == null )
				throw new ArgumentNullException();
			var format = GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat;
			using( var d2dWrapper1 = curve1.ToD2DElement(format) )
			using( var d2dWrapper2 = curve2.ToD2DElement(format) )
			{
				return d2dWrapper1.D2DCurve.Intersections(d2dWrapper2.D2DCurve, expanded, parameters1, parameters2, points);
			}
		}

		public static int Compare(
			List<D2CurveStruct> left,
			List<D2CurveStruct> right)
		{
			// Returns 0 only for the same list, or lists of equal count whose items are pairwise
			// the same object or equal by Equals. A null list is less than a non-null one and a
			// shorter list is less than a longer one. Any item mismatch gives -1 whatever the
			// order.
			if( left == right )
				return 0;
			if( left == null )
				return -1;
			if( right == null )
				return 1;
			int result = 0;
			int count = left.Count;
			int rightCount = right.Count;
			if( count < rightCount )
				result = -1;
			else if( count > rightCount )
				result = 1;
			else
			{
				for( int index = 0; index < count; ++index )
				{
					var curve = left[index];
					var p2DCurve = right[index];
					if( curve != p2DCurve )
					{
						if( curve == null ||
							 p2DCurve == null ||
							 !curve.Equals(p2DCurve) )
						{
							result = -1;
							break;
						}
					}
				}
			}
			return result;
		}

		public virtual void SetPenColor(Color color)
		{
			m_Pen.PenColor = color;
			GC.KeepAlive(this);
		}

		//*****************************************************************
		public override bool Equals(object obj)
		{
			bool result = ( (object)this == obj );

			if( !result )
			{
				var curve = obj as D2CurveStruct;
				if( curve != null )
				{
					// The base comparison covers only the pen. Subclasses call it first and then
					// compare their geometry.
					result |= m_Pen.Equals(curve.m_Pen);
				}
			}

			GC.KeepAlive(this);
			return result;
		}

		//**************************************************************

		internal static unsafe tag_d2d_lelement ToD2DLElement(List<D2CurveStruct> curves,
			DocAttributesFormat format)
		{
			int count = curves.Count;
			// The list is copied into a List of D2ElementStruct because List<T> is invariant and
			// the shared converter takes the base element type.
			var curves2 = new List<D2ElementStruct>(count);
			for( int index = 0; index < count; ++index )
			{
				curves2.Add(curves[index]);
			}
			return D2ElementStruct.ToD2DLElement(curves2, format);
		}

		internal static unsafe List<D2CurveStruct> FromD2DLElement(
			tag_d2d_lelement* d2dLelement, DocAttributesFormat format)
		{
			var curves = D2ElementStruct.FromD2DLElement(d2dLelement, format);
			int count = curves.Count;
			var curves2 = new List<D2CurveStruct>(count);
			for( int index = 0; index < count; ++index )
			{
				// The cast throws InvalidCastException if the record holds an element that is not
				// a curve.
				curves2.Add((D2CurveStruct)curves[index]);
			}
			return curves2;
		}

		internal static void SetCurvesPenColor(List<D2CurveStruct> curves, Color color)
		{
			// These list helpers skip a null list, and they skip null entries after asserting on
			// them.
			if( curves != null )
			{
				int nCurves = curves.Count;
				for( int index = 0; index < nCurves; ++index )
				{
					var curve = curves[index];
					Traceur.Assert(curve != null);
					if( curve != null )
						curve.SetPenColor(color);
				}
			}
		}

		internal static void SetCurvesPenWidth(List<D2CurveStruct> curves, double width)
		{
			if( curves != null )
			{
				int nCurves = curves.Count;
				for( int index = 0; index < nCurves; ++index )
				{
					var curve = curves[index];
					Traceur.Assert(curve != null);
					if( curve != null )
						curve.SetPenWidth(width);
				}
			}
		}

		internal static void SetCurvesPenDashStyle(List<D2CurveStruct> curves,
			DashStyle dashStyle)
		{
			if( curves != null )
			{
				int nCurves = curves.Count;
				for( int index = 0; index < nCurves; ++index )
				{
					var curve = curves[index];
					Traceur.Assert(curve != null);
					if( curve != null )
						curve.SetPenStyle(dashStyle);
				}
			}
		}

		internal static void ApplyCurvesPen(List<D2CurveStruct> curves, Pen linePen)
		{
			if( curves != null )
			{
				int nCurves = curves.Count;
				for( int index = 0; index < nCurves; ++index )
				{
					var curve = curves[index];
					Traceur.Assert(curve != null);
					if( curve != null )
						curve.ApplyPen(linePen);
				}
			}
		}

		//**************************************************************
		protected virtual void SetPenWidth(double width)
		{
			// A width of zero or less becomes the module's default width, read in the millimetre
			// format and divided by 1000, before CheckLineWidth sees it.
			if( width <= 0 )
				width = Module1.GR2getDefaultAttLineWidth(LineWidthFormat.GR2_LINE_WIDTH_FORMAT_MM) / 1000.0;
			Constraint.CheckLineWidth(width);
			m_Pen.PenWidth = width;
			GC.KeepAlive(this);
		}

		protected virtual void SetPenStyle(DashStyle dashStyle)
		{
			m_Pen.PenStyle = dashStyle;
			GC.KeepAlive(this);
		}

		protected override void CopyTo(D2ElementStruct target)
		{
			var to = (D2CurveStruct)target;

			base.CopyTo(to);

			m_Pen.CopyTo(to.m_Pen);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The base version returns the parameter unchanged; D2CircleStruct overrides it.
		/// </summary>
		protected virtual double FixParameter(double dParam)
		{
			return dParam;
		}
	}

	//************************************************************************

	/// <summary>
	/// Represents an polygon structure.
	/// </summary>
	public sealed class D2PolygonStruct : D2CurveStruct
	{
		/// <summary>
		/// Initializes a new instance by using a pen and a list of points.
		/// </summary>
		public D2PolygonStruct(Pen pen, Vect2DCollection points)
			: base(pen)
		{
			Points = points;
		}

		/// <summary>
		/// Initializes a new instance by using a pen and a rectangle.
		/// </summary>
		public D2PolygonStruct(Pen pen, UserRectF rect)
			: base(pen)
		{
			Vect2D vect;

			Points = new Vect2DCollection();
			vect = rect.TopLeft;
			Points.Add(vect);
			vect = rect.TopRight;
			Points.Add(vect);
			vect = rect.BottomRight;
			Points.Add(vect);
			vect = rect.BottomLeft;
			Points.Add(vect);
			// Repeating TopLeft closes the five-point outline.
			vect = rect.TopLeft;
			Points.Add(vect);
			GC.KeepAlive(this);
		}

		public Vect2DCollection Points = new Vect2DCollection();

		//**************************************************************

		public D2PolygonStruct()
			: base()
		{
		}

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Polygon;
			}
		}

		public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if( element.Type != this.Type )
			{
				throw new ArgumentException();
			}
			Points = D2Native.GetPoints((tag_d2d_polygon*)element.pElement->Data);
			PenColor = element.Color;
			PenWidth = element.LineWidth;
			PenStyle = element.LineStyle;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public sealed override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			D2Native.SetPoints((tag_d2d_polygon*)mem.pElement->Data, Points);
			element.Color = PenColor;
			// A width of zero or less is written as the default line width, so the record never
			// carries it.
			element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
			element.LineStyle = PenStyle;
			return mem;
		}

		public bool IsClosed
		{
			get
			{
				bool result = false;
			   Vect2DCollection points;
            points = Points;
				if( points != null )
				{
					int nPoints = points.Count;
					// Closed means at least three points and the last equal to the first. A
					// five-point rectangle is closed, while two equal points are not.
					if( nPoints >= 3 )
					{
						var vect2 = Points[nPoints - 1];
						result = Points[0] == vect2;
					}
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		public sealed override List<D2ElementStruct> Break()
		{
			List<D2ElementStruct> parts = new List<D2ElementStruct>();

			Vect2DCollection points = Points;
			if( points != null )
			{
				int numberOfPoints = points.Count;
				// Math.Max keeps the capacity at 0 for an empty collection, because n - 1 would be
				// -1 and a negative capacity throws.
				parts.Capacity = Math.Max(numberOfPoints - 1, 0);
				for( int index = 1; index < numberOfPoints; ++index )
				{
					var v0 = Points[index - 1];
					var v1 = Points[index];

					// Each consecutive pair becomes a line with this polygon's pen, unless
					// VerifyDistance rejects the pair. For example, the five points of a rectangle
					// give four lines.
					if( Constraint.VerifyDistance(v0, v1) )
					{
						using( Pen pen = new Pen(Color.Black) )
						{
							GetPen(pen);
							var line = new D2LineStruct(pen, v0, v1);
							parts.Add(line);
						}
					}
				}
			}

			GC.KeepAlive(this);
			return parts;
		}

		public sealed override bool Equals(object obj)
		{
			bool result = ( (object)this == obj );

			if( !result )
			{
				var poly = obj as D2PolygonStruct;
				if( poly != null && base.Equals(obj) )
				{
					if( Vect2DCollection.Compare(Points, poly.Points) == 0 )
					{
						result = true;
					}
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override void CopyTo(D2ElementStruct target)
		{
			var to = (D2PolygonStruct)target;

			base.CopyTo(to);
			var from = Points;
			if( from != null )
				to.Points = (Vect2DCollection)from.Clone();
			else
				to.Points = null;
			GC.KeepAlive(this);
		}
	}

	//************************************************************************

	/// <summary>
	/// Represents a circle structure.
	/// </summary>
	public sealed class D2CircleStruct : D2CurveStruct
	{
		public Vect2D Center;
		public double Radius;
		public double StartAngle;  // In radians.
		public double SweepAngle;  // In radians.

		/// <summary>
		/// Initializes a new instance by using a pen, a center and a radius.
		/// </summary>
		public D2CircleStruct(Pen pen, Vect2D center, double radius)
			: base(pen)
		{
			Center = center;
			Radius = radius;
			StartAngle = 0.0;
			SweepAngle = 2.0 * Math.PI;
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public D2CircleStruct()
			: base()
		{
			// A parameterless circle is a full circle of radius 0.1.
			Radius = 0.1;
			StartAngle = 0.0;
			SweepAngle = 2.0 * Math.PI;
		}

		//******************************************************
		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Circle;
			}
		}

		public bool IsPartial
		{
			get
			{
				// Start 0 and sweep 2π give a full circle. Start π/2 and sweep 2π also give a full
				// circle, since only the sweep matters.
				bool result = !Utils.GmIsEqual(Math.Abs(SweepAngle), 2.0 * Math.PI);
				GC.KeepAlive(this);
				return result;
			}
		}

		//********************************************************************

		public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if( element.Type != this.Type )
			{
				throw new ArgumentException();
			}

			// Reads the circle data through a pointer five pointer-sized slots into the record, as
			// D2AreaStruct does for its area data.
			tag_d2d_circle* pCircle = *(tag_d2d_circle**)( (IntPtr)(element.pElement) + sizeof(void*) * 5 );

			Center.X = pCircle->dCenterX;
			Center.Y = pCircle->dCenterY;
			Radius = pCircle->dRadius;

			Vect2D vect1 = new Vect2D(pCircle->dStartX, pCircle->dStartY),
						  vect2 = Vect2D.XAxis;
			// The record stores the start as a direction, so StartAngle is the angle from the X
			// axis to that vector. The sweep is stored in degrees.
			StartAngle = vect2.Angle(vect1);
			SweepAngle = Misc.DegreeToRadian(pCircle->dSweep);

			PenColor = element.Color;
			PenWidth = element.LineWidth;
			PenStyle = element.LineStyle;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds the engine's element record: the start as a direction, the sweep in degrees.
		/// </summary>
		public sealed override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var pCircle = (tag_d2d_circle*)mem.pElement->Data;
			pCircle->dCenterX = Center.X;
			pCircle->dCenterY = Center.Y;
			pCircle->dRadius = Radius;
			// The start is written as a unit direction. For example, StartAngle π/2 gives (0, 1),
			// and a sweep of 2π is written as 360.
			pCircle->dStartX = Math.Cos(StartAngle);
			pCircle->dStartY = Math.Sin(StartAngle);
			pCircle->dSweep = Misc.RadianToDegree(SweepAngle);
			element.Color = PenColor;
			element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
			element.LineStyle = PenStyle;
			return mem;
		}
		//********************************************************************
		public sealed override bool Equals(object obj)
		{
			bool result = ( (object)this == obj );

			if( !result )
			{
				var circle = obj as D2CircleStruct;
				// The centre must match exactly, while the radius and both angles are compared
				// with the GmIsEqual tolerance.
				if( circle != null && base.Equals(obj) &&
					Center == circle.Center &&
					Utils.GmIsEqual(Radius, circle.Radius) &&
					Utils.GmIsEqual(StartAngle, circle.StartAngle) &&
					Utils.GmIsEqual(SweepAngle, circle.SweepAngle) )
				{
					result = true;
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		protected sealed override void CopyTo(D2ElementStruct target)
		{
			var to = (D2CircleStruct)target;

			base.CopyTo(to);
			to.Center = Center;
			to.Radius = Radius;
			to.StartAngle = StartAngle;
			to.SweepAngle = SweepAngle;
		}

		protected sealed override double FixParameter(double dParam)
		{
			// Parameters past 1 are pulled back into range. The whole circumference over the swept
			// length gives the ratio: 1 for a full circle, or 2 for radius 1 and sweep π, since
			// 2π/π = 2. A parameter above the midpoint between 1 and that ratio has the ratio
			// subtracted, so 1.8 becomes -0.2 on the half circle and 1.3 becomes 0.3 on a full
			// circle.
			if( dParam > 1.0 )
			{
				double dIncompleteRatio;
				if( IsPartial )
				{
					double length = Math.PI * 2.0 * Radius,
							 sweepLength;
					sweepLength = Math.Abs(Misc.RadianToDegree(SweepAngle) * (Radius / 180.0) *
						Math.PI);
					dIncompleteRatio = length / sweepLength;
				}
				else
					dIncompleteRatio = 1.0;

				if( dParam > ( ( dIncompleteRatio + 1.0 ) * 0.5 ) )
				{
					dParam -= dIncompleteRatio;
				}
			}
			GC.KeepAlive(this);
			return dParam;
		}
	}
}
