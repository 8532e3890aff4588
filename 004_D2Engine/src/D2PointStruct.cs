/*
 * Holds a single point element: a position and a pen, of which only the colour reaches the native
 * engine. FromD2DElement reads the position from a tag_xy record and the colour from the element
 * attributes, and ToD2DElement writes the same two things back. The point owns its pen attributes
 * object, and CopyTo copies into the target's pen rather than sharing it.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace D2Engine
{
	public sealed class D2PointStruct : D2ElementStruct, GenericEngine.ISetPenColor
	{
		#region Champs

		public Commun.MyMath.Vect2D Position;
		/// <summary>
		/// Created here for the parameterless constructor; the pen constructor replaces it with one
		/// built from the given pen.
		/// </summary>
		private readonly GenericEngine.PenAttributes m_Pen = new GenericEngine.PenAttributes();
		#endregion //Champs

		#region Constructeurs

		public D2PointStruct(Pen pen, Commun.MyMath.Vect2D position)
		{
			this.Position = position;
			m_Pen = new GenericEngine.PenAttributes(pen);
		}
		public D2PointStruct(): base()
		{
		}
		#endregion //Constructeurs

		#region Propriétés

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Point;
			}
		}
		public System.Drawing.Color PenColor
		{
			get
			{
				return m_Pen.PenColor;
			}
			set
			{
				m_Pen.PenColor = value;
			}
		}
		#endregion //Propriétés

		#region Méthodes publiques

		public void SetPenColor(Color color)
		{
			m_Pen.PenColor = color;
		}
		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();

			tag_xy *xy = (tag_xy*) element.pElement->Data;
			this.Position.X = xy->C.X;
			this.Position.Y = xy->C.Y;

			// Attributs
			m_Pen.PenColor = element.Color;
		}

		public override bool Equals(object obj)
		{
			bool result = this == obj;
			if (!result)
			{
				D2PointStruct s = obj as D2PointStruct;
				// The whole pen takes part in the comparison, not only the colour kept by the
				// native record.
				result = s != null
						 && m_Pen.Equals(s.m_Pen)
						 && this.Position == s.Position;
			}
			return result;
		}
		#endregion //Méthodes publiques

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2PointStruct point = (D2PointStruct) target;
			base.CopyTo(point);
			point.Position = this.Position;
			// Writes into the target's own pen object, after the inherited part has been copied.
			m_Pen.CopyTo(point.m_Pen);
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var xy = (tag_xy*)mem.pElement->Data;
			xy->C.X = Position.X;
			xy->C.Y = Position.Y;
			element.Color = m_Pen.PenColor;
			return mem;
		}
	}
}
