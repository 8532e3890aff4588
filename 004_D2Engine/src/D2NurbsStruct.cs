/*
 * Holds a NURBS curve as a collection of points, a mode and a degree, plus the inherited pen. The
 * mode tells whether the points are interpolated or used as control points. New curves default to
 * interpolation at the third degree, and InitWithControlPoints switches an existing curve to
 * control mode. Conversion to and from the native engine goes through a tag_d2d_polygon record,
 * with the points handled by D2Native and the mode and degree stored as the integer values of
 * their enums.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace D2Engine
{
	public sealed class D2NurbsStruct : D2CurveStruct
	{
		#region Champs

		public Commun.MyMath.Vect2DCollection Points;
		public NurbsMode Mode;
		public NurbsDegree Degree;
		public static readonly int MinimumPointsCount = 4;
		private static readonly int NurbsTypeCtl = 0;
		private static readonly int NurbsTypeItp = 1;
		private static readonly int NurbsIter = 5;
		#endregion //Champs

		#region Constructeurs

		public D2NurbsStruct(Pen pen, Commun.MyMath.Vect2DCollection points): base(pen)
		{
			// Points is assigned before the null check, but a null collection still makes the
			// constructor throw.
			this.Points = points;
			Mode = NurbsMode.Interpolation;
			Degree = NurbsDegree.Third;

			if (points == null)
				throw new ArgumentNullException();
		}
		public D2NurbsStruct(): base()
		{
			Points = new Commun.MyMath.Vect2DCollection();
			Mode = NurbsMode.Interpolation;
			Degree = NurbsDegree.Third;
		}
		#endregion //Constructeurs

		#region Méthodes publiques

		/// <summary>
		/// Replaces pen and points and sets Mode to Control, while Degree keeps its current value.
		/// Both arguments are checked before anything changes, so a null leaves the curve as it
		/// was.
		/// </summary>
		public void InitWithControlPoints(Pen pen, Commun.MyMath.Vect2DCollection points)
		{
			if (pen == null || points == null)
				throw new ArgumentNullException();

			this.ApplyPen(pen);
			this.Points = points;
			Mode = NurbsMode.Control;
		}
		#endregion //Méthodes publiques

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Nurbs;
			}
		}

		public override bool Equals(object obj)
		{
			bool result = this == obj;
			if (!result)
			{
				D2NurbsStruct s = obj as D2NurbsStruct;
				result = s != null
						 && base.Equals(obj)
						 && Commun.MyMath.Vect2DCollection.Compare(this.Points, s.Points) == 0
						 && this.Mode == s.Mode
						 && this.Degree == s.Degree;
			}
			return result;
		}

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2NurbsStruct nurbs = (D2NurbsStruct) target;
			base.CopyTo(nurbs);
			// Clones the collection so the copy and the source never share one point list; a null
			// list stays null.
			if (this.Points != null)
				nurbs.Points = (Commun.MyMath.Vect2DCollection) this.Points.Clone();
			else
				nurbs.Points = null;

			nurbs.Degree = this.Degree;
			nurbs.Mode = this.Mode;
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var poly = (tag_d2d_polygon*)mem.pElement->Data;
			D2Native.SetPoints(poly, Points);
			// Enums are stored by their ordinal, e.g. Control writes 1 and Third writes 1;
			// FromD2DElement casts these integers straight back.
			poly->mode = (int)Mode;
			poly->degree = (int)Degree;
			element.Color = PenColor;
			element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
			element.LineStyle = PenStyle;
			return mem;
		}

		/// <summary>
		/// Reads the points, mode and degree of the native record.
		/// </summary>
		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();
			var poly = (tag_d2d_polygon*)element.pElement->Data;
			Points = D2Native.GetPoints(poly);
			Mode = (NurbsMode)poly->mode;
			Degree = (NurbsDegree)poly->degree;
			PenColor = element.Color;
			PenWidth = element.LineWidth;
			PenStyle = element.LineStyle;
		}
	}
}
