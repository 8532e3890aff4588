/*
 * Holds a straight segment between Begin and End, together with the pen inherited from
 * D2CurveStruct. It converts to and from a native record whose data is a tag_s2 pair of points.
 * Colour, width and style travel in the element's attributes rather than in that data.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace D2Engine
{
	public sealed class D2LineStruct : D2CurveStruct
	{
		#region Champs

		public Commun.MyMath.Vect2D Begin;
		public Commun.MyMath.Vect2D End;
		#endregion //Champs

		#region Constructeurs

		public D2LineStruct(System.Drawing.Pen pen, Commun.MyMath.Vect2D p0, Commun.MyMath.Vect2D p1): base(pen)
		{
			Begin = p0;
			End = p1;
		}
		public D2LineStruct(): base()
		{
		}
		#endregion //Constructeurs

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Line;
			}
		}

		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();

			tag_s2 *s2 = (tag_s2*) element.pElement->Data;
			this.Begin.X = s2->p0.X;
			this.Begin.Y = s2->p0.Y;
			this.End.X = s2->p1.X;
			this.End.Y = s2->p1.Y;

			// Attributs
			this.PenColor = element.Color;
			this.PenWidth = element.LineWidth;
			this.PenStyle = element.LineStyle;
		}

		public override bool Equals(object obj)
		{
			bool result = this == obj;
			if (!result)
			{
				D2LineStruct s = obj as D2LineStruct;
				// Combines the inherited comparison with exact equality of both endpoints.
				result = s != null
						 && base.Equals(obj)
						 && this.Begin == s.Begin
						 && this.End == s.End;
			}
			return result;
		}

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2LineStruct line = (D2LineStruct) target;
			base.CopyTo(line);
			line.Begin = this.Begin;
			line.End = this.End;
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var s2 = (tag_s2*)mem.pElement->Data;
			s2->p0.X = Begin.X;
			s2->p0.Y = Begin.Y;
			s2->p1.X = End.X;
			s2->p1.Y = End.Y;
			element.Color = PenColor;
			// A width of zero or less is written as the default line width, e.g. 0 becomes
			// DefaultLineWidth while 0.5 passes unchanged.
			element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
			element.LineStyle = PenStyle;
			return mem;
		}
	}
}
