/*
 * Models a filled closed area as a list of boundary curves plus fill attributes: colour, pattern
 * index, and two optional fill values that use -1 to mean unset. The constructors and the Init
 * methods each replace the boundary with one shape: a polygon, circle or ellipse. The area
 * converts to and from the engine's element record through unsafe pointers, and its boundary
 * curves are delegated to the static list helpers of D2CurveStruct. Equals, CopyTo and Break all
 * work curve by curve over the same list.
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
	/// Represents a closed area structure.
	/// </summary>
	public sealed class D2AreaStruct : D2ElementStruct, ISetPenColor, ISetFillColor
	{
		/// <summary>
		/// Boundary of the area. The Init methods clear it and put in exactly one curve. CopyTo and
		/// Break tolerate it being null.
		/// </summary>
		public List<D2CurveStruct> Curves = new List<D2CurveStruct>();
		public bool ShowCurves;
		public Color FillColor;
		public int FillPatternIndex;
		public int FillMIAOColorIndex;
		public double FillMIAOColorSaturation;

		//*****************************************************************

		/// <summary>
		/// Initializes a new instance by using a fill color, a pattern and several characteristics.
		/// </summary>
		public D2AreaStruct(
			Color fillColor,
			int topPatternIndex,
			Pen linePen,
			Vect2DCollection points)
			:
			base()
		{
			ShowCurves = true;
			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
			// -1 marks both fill values as unset. ToD2DElement writes them to the record only when
			// they differ from -1, so the record keeps its own defaults otherwise.
			FillMIAOColorIndex = -1;
			FillMIAOColorSaturation = -1.0;

			// The outline polygon takes its colour, width and dash style from linePen, while the
			// fill keeps fillColor.
			var poly = new D2PolygonStruct();
			poly.Points = points;
			poly.PenColor = linePen.Color;
			poly.PenWidth = linePen.Width;
			poly.PenStyle = linePen.DashStyle;
			Curves.Add(poly);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Initializes a new instance by using a fill color, a pattern and several characteristics.
		/// </summary>
		public D2AreaStruct(
			Color fillColor,
			int topPatternIndex,
			Vect2DCollection points)
			:
			base()
		{
			// Unlike the first constructor, ShowCurves is left false here, and the outline is
			// drawn in the fill colour.
			Curves.Capacity = 1;
			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
			FillMIAOColorIndex = -1;
			FillMIAOColorSaturation = -1.0;

			var poly = new D2PolygonStruct();
			poly.Points = points;
			poly.PenColor = fillColor;
			Curves.Add(poly);
			GC.KeepAlive(this);
		}

		public D2AreaStruct()
		{
			// The parameterless instance starts with an empty curve list, a black fill, pattern 0
			// and both optional fill values unset.
			FillColor = Color.Black;
			FillPatternIndex = 0;
			FillMIAOColorIndex = -1;
			FillMIAOColorSaturation = -1.0;
		}

		//*****************************************************************

		/// <summary>
		/// Initializes the area as a rectangle.
		/// </summary>
		public void InitRectangle(
			Color fillColor,
			int topPatternIndex,
			UserRectF rect)
		{
			var polygon = new D2PolygonStruct();
			Vect2D vect;

			vect = rect.TopLeft;
			polygon.Points.Add(vect);
			vect = rect.TopRight;
			polygon.Points.Add(vect);
			vect = rect.BottomRight;
			polygon.Points.Add(vect);
			vect = rect.BottomLeft;
			polygon.Points.Add(vect);
			// Repeating TopLeft closes the outline: five points where the first equals the last,
			// which is what D2PolygonStruct.IsClosed checks for.
			vect = rect.TopLeft;
			polygon.Points.Add(vect);
			polygon.PenColor = fillColor;

			// Each Init method leaves ShowCurves and the two optional fill values untouched. It
			// changes only the boundary, the fill colour and the pattern.
			if( Curves != null )
				Curves.Clear();
			else
				Curves = new List<D2CurveStruct>(1);
			Curves.Add(polygon);

			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
		}

		/// <summary>
		/// Initializes the area as a polygon.
		/// </summary>
		public void InitPolygon(
			Color fillColor,
			int topPatternIndex,
			Vect2DCollection points)
		{
			var polygon = new D2PolygonStruct();
			// Unlike InitRectangle, the polygon keeps its default pen colour here rather than
			// taking the fill colour.
			polygon.Points = points;

			if( Curves != null )
				Curves.Clear();
			else
				Curves = new List<D2CurveStruct>(1);
			Curves.Add(polygon);

			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
		}

		/// <summary>
		/// Initializes the area as a circle.
		/// </summary>
		public void InitCircle(
			Color fillColor,
			int topPatternIndex,
			Vect2D center,
			double radius)
		{
			var circle = new D2CircleStruct();
			circle.Center = center;
			circle.Radius = radius;
			circle.PenColor = fillColor;

			if( Curves != null )
				Curves.Clear();
			else
				Curves = new List<D2CurveStruct>(1);
			Curves.Add(circle);

			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
		}

		/// <summary>
		/// Initializes the area as an ellipse.
		/// </summary>
		public void InitEllipse(
			Color fillColor,
			int topPatternIndex,
			UserRectF rect)
		{
			var ellipse = new D2EllipseStruct();

			ellipse.Center = rect.Center;
			// Half the rectangle's sides give the radii. For example, a 4 by 2 rectangle gives
			// URadius 2 and VRadius 1, centred on the rectangle's centre.
			ellipse.URadius = rect.Width * 0.5;
			ellipse.VRadius = rect.Height * 0.5;
			ellipse.PenColor = fillColor;

			if( Curves != null )
				Curves.Clear();
			else
				Curves = new List<D2CurveStruct>(1);
			Curves.Add(ellipse);

			FillColor = fillColor;
			FillPatternIndex = topPatternIndex;
		}

		/// <summary>
		/// Sets the curves pen.
		/// </summary>
		public void SetCurvesPen(Pen linePen)
		{
			// Setting a pen also makes the outline visible. The pen then goes through each curve's
			// ApplyPen, so a width of zero or less becomes the default width.
			ShowCurves = true;			
			D2CurveStruct.ApplyCurvesPen(Curves, linePen);
			GC.KeepAlive(this);
		}

		//*****************************************************************
      public override D2ElementType Type
      {
         get
         {
            return D2ElementType.Area;
         }
      }

		public void SetPenColor(Color color)
		{
			D2CurveStruct.SetCurvesPenColor(Curves, color);
			GC.KeepAlive(this);
		}

		public void SetFillColor(Color color)
		{
			FillColor = color;
		}

		public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if( element.Type != this.Type )
			{
				throw new ArgumentException();
			}

			// Reads the area data through a pointer stored five pointer-sized slots after the
			// start of the element record, then rebuilds the curve list from its embedded element
			// list.
			tag_d2d_area* pArea = *(tag_d2d_area**)( (IntPtr)(element.pElement) + sizeof(void*) * 5 );

			Curves = D2CurveStruct.FromD2DLElement( &pArea->lElement, element.AttributesFormat );
			ShowCurves = (pArea->bCurvesVisible == 1);
            FillColor = element.Color;
            FillPatternIndex = element.FillPatternIndex;
			FillMIAOColorIndex = element.FillMIAOColorIndex;
			FillMIAOColorSaturation = element.FillMIAOColorSaturation;
			GC.KeepAlive(this);
		}

		public sealed override List<D2ElementStruct> Break()
		{
			// The parts are the area's own curve objects, not clones, so changing a part changes
			// this area. Null entries are skipped.
			List<D2ElementStruct> parts = new List<D2ElementStruct>();

			if( Curves != null )
			{
				int numberOfCurves = Curves.Count;
				parts.Capacity = numberOfCurves;
				for( int index = 0; index < numberOfCurves; ++index )
				{
					var curve = Curves[index];
					Traceur.Assert(curve != null);
				   if( curve != null )
						parts.Add(curve);
				}
			}

			GC.KeepAlive(this);
			return parts;
		}

		public sealed override bool Equals(object obj)
		{
			bool result = ((object)this == obj);

			if( !result )
			{
				D2AreaStruct area = obj as D2AreaStruct;
				if( area != null )
				{
					// The curve lists match only when they have the same count and each pair is
					// the same object or equal by Equals. The fill values are compared exactly,
					// with no tolerance.
					if( D2CurveStruct.Compare(Curves, area.Curves) == 0 &&
						ShowCurves == area.ShowCurves &&
						FillColor == area.FillColor &&
						FillPatternIndex == area.FillPatternIndex &&
						FillMIAOColorIndex == area.FillMIAOColorIndex &&
						FillMIAOColorSaturation == area.FillMIAOColorSaturation )
					{
						result = true;
					}
				}
			}
			
			return result;
		}

		protected sealed override void CopyTo(D2ElementStruct target)
		{
			var to = (D2AreaStruct)target;

			base.CopyTo(to);

			// The target list is cleared and refilled with clones, so the copy never shares curve
			// objects with this area. A null source list makes the target's list null.
			if( Curves != null )
			{
				int numberOfCurves = Curves.Count;
				to.Curves.Clear();
				to.Curves.Capacity = numberOfCurves;
				for( int index = 0; index < numberOfCurves; ++index )
				{
					var curve = Curves[index];
					Traceur.Assert(curve != null);
					if( curve != null )
						to.Curves.Add(curve.Clone());
				}
			}
			else
				to.Curves = null;

			to.ShowCurves = this.ShowCurves;
			to.FillColor = this.FillColor;
			to.FillPatternIndex = this.FillPatternIndex;
			to.FillMIAOColorIndex = this.FillMIAOColorIndex;
			to.FillMIAOColorSaturation = this.FillMIAOColorSaturation;
		}

		/// <summary>
		/// Builds the engine's element record, with a record for each curve.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var pArea = (tag_d2d_area*)mem.pElement->Data;
			// A null curve list is written as an empty element list, so the record is always
			// built.
			pArea->lElement = D2CurveStruct.ToD2DLElement(Curves ?? new List<D2CurveStruct>(), format);
			pArea->bCurvesVisible = ShowCurves ? 1 : 0;
			element.Color = FillColor;
			element.FillPatternIndex = FillPatternIndex;
			if (FillMIAOColorIndex != -1)
				element.FillMIAOColorIndex = FillMIAOColorIndex;
			if (FillMIAOColorSaturation != -1.0)
				element.FillMIAOColorSaturation = FillMIAOColorSaturation;
			return mem;
		}
	}
}
