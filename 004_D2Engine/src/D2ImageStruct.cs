/*
 * Holds an image element of the 2D engine: a path, an anchor position, a 2x2 transformation whose
 * two vectors span the image, a frame flag and an opacity. FromD2DElement fills the fields from a
 * native tag_d2d_image record, and ToD2DElement writes them into a newly allocated one. CopyTo and
 * Equals work field by field. The transformation matrix is one instance that the object owns for
 * its whole life; setters and copies write into it rather than replace it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace D2Engine
{
	public sealed class D2ImageStruct : D2ElementStruct, GenericEngine.ISetPenColor
	{
		#region Champs

		public string Pathname;
		public Commun.MyMath.Vect2D Position;
		public bool ShowFrame;
		public double Alpha;
		/// <summary>
		/// Readonly, so the instance is never swapped; changes go through Scale, Initialize or its
		/// vector fields.
		/// </summary>
		private readonly Commun.MyMath.Matrix2x2 m_Transformation;
		#endregion //Champs

		#region Constructeurs

		public D2ImageStruct(string pathname, Commun.MyMath.Box2D box)
		{
			this.Pathname = pathname;
			ShowFrame = false;
			Alpha = 1.0;
			m_Transformation = new Commun.MyMath.Matrix2x2();
			// The fields above are set before this check, but a null box still makes the
			// constructor throw.
			if (box == null)
				throw new ArgumentNullException();

			// The position takes the box's Min corner, and the box size goes into the matrix by
			// scaling.
			this.Position = box.Min;
			m_Transformation.Scale(box.Width, box.Height);
		}
		public D2ImageStruct(): base()
		{
			this.Pathname = null;
			ShowFrame = false;
			Alpha = 1.0;
			m_Transformation = new Commun.MyMath.Matrix2x2();
		}
		#endregion //Constructeurs

		#region Propriétés
		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Image;
			}
		}
		public double Width
		{
			get
			{
				// Length of the first vector, so it stays non-negative even when the
				// transformation rotates or mirrors the image.
				return m_Transformation.V0.Length;
			}
		}
		public double Height
		{
			get
			{
				return m_Transformation.V1.Length;
			}
		}
		public Commun.MyMath.Matrix2x2 Transformation
		{
			set
			{
				// Copies the given values into the owned matrix; the getter hands out that same
				// instance, so edits made through it change this image.
				m_Transformation.Initialize(value);
			}
			get
			{
				return m_Transformation;
			}
		}
		#endregion //Propriétés

		#region Méthodes publiques

		public void SetPenColor(Color color)
		{
		}

		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();
			
			tag_d2d_image *pImage = (tag_d2d_image*) element.pElement->Data;
			// The path read from the record is expanded with ExpandPath before it is stored, while
			// ToD2DElement writes Pathname as it is.
			Pathname = GenericEngine.Tools.ExpandPath(new string(pImage->pPath));
			Position.X = pImage->pt0.X;
			Position.Y = pImage->pt0.Y;
			m_Transformation.V0.X = pImage->vect0.X;
			m_Transformation.V0.Y = pImage->vect0.Y;
			m_Transformation.V1.X = pImage->vect1.X;
			m_Transformation.V1.Y = pImage->vect1.Y;
			// Only the value 1 counts as shown; any other integer reads as false.
			ShowFrame = (pImage->showFrame == 1);
			// Clamped into [0, 1] on reading, e.g. 1.4 becomes 1.0 and -0.2 becomes 0.0;
			// ToD2DElement writes Alpha without clamping.
			Alpha = Commun.MyMath.Utils.GmClamp(pImage->alpha, 0.0, 1.0);
		}

		public override bool Equals(object obj)
		{
			// Reference equality short-cuts the field comparison; Alpha is compared exactly, with
			// no tolerance.
			bool result = this == obj;
			if (!result)
			{
				D2ImageStruct s = obj as D2ImageStruct;
				result = s != null
						 && this.Pathname == s.Pathname
						 && this.Position == s.Position
						 && m_Transformation.Equals(s.m_Transformation)
						 && this.ShowFrame == s.ShowFrame
						 && this.Alpha == s.Alpha;
			}
			return result;
		}
		#endregion //Méthodes publiques

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2ImageStruct image = (D2ImageStruct) target;
			base.CopyTo(image);
			image.Pathname = this.Pathname;
			image.Position = this.Position;
			// Copies values into the target's own matrix, so the two images never share a
			// transformation.
			image.m_Transformation.Initialize(this.m_Transformation);
			image.ShowFrame = this.ShowFrame;
			image.Alpha = this.Alpha;
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var pImage = (tag_d2d_image*)mem.pElement->Data;
			pImage->pPath = D2Native.AllocString(Pathname);
			pImage->pt0.X = Position.X;
			pImage->pt0.Y = Position.Y;
			pImage->vect0.X = m_Transformation.V0.X;
			pImage->vect0.Y = m_Transformation.V0.Y;
			pImage->vect1.X = m_Transformation.V1.X;
			pImage->vect1.Y = m_Transformation.V1.Y;
			pImage->showFrame = ShowFrame ? 1 : 0;
			pImage->alpha = Alpha;
			return mem;
		}
	}
}
