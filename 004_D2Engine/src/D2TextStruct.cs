/*
 * Holds a text element: the string, an anchor position with horizontal and vertical anchoring, a
 * font index, a height, an orientation angle, an italic flag and a pen. Width changes made through
 * PenWidth go to SetPenWidth, which turns -1 into the native default and checks the result, while
 * the Set, Increase and Decrease width helpers write the pen directly. ToD2DElement encodes the
 * orientation as a direction vector and an estimated box size in a tag_d2d_text record, and
 * FromD2DElement decodes them back. InvariantRotate only translates the text so that its anchor
 * lands on the rotated position.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace D2Engine
{
	public sealed class D2TextStruct : D2ElementStruct, GenericEngine.ISetPenColor
	{
		#region Champs

		public string Text;
		public Commun.MyMath.Vect2D Position;
		public int TopFontIndex;
		public D2TextHAlignment AnchorHPosition;
		public D2TextVAlignment AnchorVPosition;
		public double Height;
		public double Orientation;
		public bool Italic;
		/// <summary>
		/// Public and static, so changing it affects every text built afterwards by the
		/// parameterless constructor.
		/// </summary>
		public static double DefaultHeight = 0.01;
		private readonly GenericEngine.PenAttributes m_Pen;
		#endregion //Champs

		#region Constructeurs

		public D2TextStruct(string text, int topFontIndex, double height)
		{
			this.Text = text;
			this.TopFontIndex = topFontIndex;
			// The height is kept at 0.0001 or more, e.g. 0 or -2 become 0.0001.
			this.Height = Math.Max(height, 0.0001);
			this.Orientation = 0.0;
			this.Italic = false;
			this.AnchorHPosition = D2TextHAlignment.Left;
			this.AnchorVPosition = D2TextVAlignment.Bottom;

			m_Pen = new GenericEngine.PenAttributes();
		}

		public D2TextStruct(): base()
		{
			this.Text = string.Empty;
			this.TopFontIndex = 0;
			this.Height = DefaultHeight;
			Orientation = 0.0;
			this.Italic = false;
			this.AnchorHPosition = D2TextHAlignment.Left;
			this.AnchorVPosition = D2TextVAlignment.Bottom;

			m_Pen = new GenericEngine.PenAttributes();
		}
		#endregion //Constructeurs

		#region Propriétés

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Text;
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
				SetPenColor(value);
			}
		}
		public double PenWidth
		{
			get
			{
				return m_Pen.PenWidth;
			}
			set
			{
				SetPenWidth(value);
			}
		}
		public void SetMinimumWidth()
		{
			m_Pen.PenWidth = D2ElementStruct.GetMinimumWidth();
		}
		public void SetMaximumWidth()
		{
			m_Pen.PenWidth = D2ElementStruct.GetMaximumWidth();
		}
		public void IncreaseWidth()
		{
			m_Pen.PenWidth = D2ElementStruct.IncreaseWidth(m_Pen.PenWidth);
		}
		public void DecreaseWidth()
		{
			m_Pen.PenWidth = D2ElementStruct.DecreaseWidth(m_Pen.PenWidth);
		}
		private void SetPenWidth(double width)
		{
			// -1.0 asks for the engine default, which is read in millimetres and divided by 1000;
			// a default of 0.25 mm becomes 0.00025.
			if (width == -1.0)
				width = Module1.GR2getDefaultAttLineWidth(LineWidthFormat.GR2_LINE_WIDTH_FORMAT_MM) / 1000.0;
			// Every width is validated, the converted default included.
			GenericEngine.Constraint.CheckLineWidth(width);

			m_Pen.PenWidth = width;
		}
		public System.Drawing.Drawing2D.DashStyle PenStyle
		{
			get
			{
				return m_Pen.PenStyle;
			}
			set
			{
				SetPenStyle(value);
			}
		}
		#endregion //Propriétés

		#region Méthodes publiques

		public void GetPen(System.Drawing.Pen pen)
		{
			// A null pen is reported through the assertion and otherwise ignored.
			Commun.Various.Traceur.Assert(pen != null);
			if (pen != null)
			{
				pen.Color = this.PenColor;
				pen.Width = (float) this.PenWidth;
				pen.DashStyle = this.PenStyle;
			}
		}

		public void ApplyPen(System.Drawing.Pen pen)
		{
			if (pen == null)
				throw new ArgumentNullException();

			this.PenColor = pen.Color;
			// Goes through the PenWidth setter, so a pen width of -1 selects the default and every
			// width is checked.
			this.PenWidth = pen.Width;
			this.PenStyle = pen.DashStyle;
		}

		public void SetPenColor(System.Drawing.Color color)
		{
			m_Pen.PenColor = color;
		}
		public override System.Collections.Generic.List<D2ElementStruct> Break()
		{
			Commun.Various.Traceur.Error("D2TextStruct::Break() pas implémenté");
			return null;
		}

		public override D2ElementStruct InvariantRotate(Commun.MyMath.Vect2D center, double angle)
		{
			// Rotates the anchor's offset from center and translates by the difference; with a
			// half turn, offset (1, 0) becomes (-1, 0) and the shift is (-2, 0). Orientation is
			// left unchanged.
			Commun.MyMath.Vect2D vtemp = this.Position - center;
			vtemp.RotZ(angle);
			Commun.MyMath.Vect2D shift = center + vtemp - this.Position;
			
			return Translate(shift);
		}

		public override unsafe void FromD2DElement(D2ElementWrapper element)
		{
			if (element.Type != this.Type)
				throw new ArgumentException();

			tag_d2d_text *text = (tag_d2d_text*) element.pElement->Data;
			this.Position.X = text->pointOrigin.X;
			this.Position.Y = text->pointOrigin.Y;
			this.Text = new string(text->pText);
			this.TopFontIndex = text->topFontIndex;
			this.AnchorHPosition = (D2TextHAlignment) text->anchorHPos;
			this.AnchorVPosition = (D2TextVAlignment) text->anchorVPos;
			// The height comes from the Y size of the box; its X size, written as an estimate, is
			// not read back.
			this.Height = text->minimumBoxSize.Y;

			Commun.MyMath.Vect2D vtemp = new Commun.MyMath.Vect2D(text->vAngle.X, text->vAngle.Y);
			// Orientation is the angle from the Y axis to the stored direction, so a stored (0, 1)
			// gives 0.
			this.Orientation = Commun.MyMath.Vect2D.YAxis.Angle(vtemp);
			// Any non-zero slant counts as italic; ToD2DElement writes 15 for italic text.
			this.Italic = text->italicAngle != 0.0;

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
				D2TextStruct s = obj as D2TextStruct;
				result = s != null
						 && this.Position == s.Position
						 && this.Text == s.Text
						 && this.TopFontIndex == s.TopFontIndex
						 && this.AnchorHPosition == s.AnchorHPosition
						 && this.AnchorVPosition == s.AnchorVPosition
						 && this.Height == s.Height
						 && this.Orientation == s.Orientation
						 && this.Italic == s.Italic
						 && m_Pen.Equals(s.m_Pen);
			}
			return result;
		}
		#endregion //Méthodes publiques

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2TextStruct text = (D2TextStruct) target;
			base.CopyTo(text);
			text.Position = this.Position;
			text.Text = this.Text;
			text.TopFontIndex = this.TopFontIndex;
			text.AnchorHPosition = this.AnchorHPosition;
			text.AnchorVPosition = this.AnchorVPosition;
			text.Height = this.Height;
			text.Orientation = this.Orientation;
			text.Italic = this.Italic;
			m_Pen.CopyTo(text.m_Pen);
		}
		private void SetPenStyle(System.Drawing.Drawing2D.DashStyle dashStyle)
		{
			m_Pen.PenStyle = dashStyle;
		}
		#endregion //Méthodes internes

		/// <summary>
		/// Builds the engine's element record of the structure.
		/// </summary>
		public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
		{
			var mem = new D2ElementWrapperMem(Type, format);
			var element = (D2ElementWrapper)mem;
			var text = (tag_d2d_text*)mem.pElement->Data;
			text->pointOrigin.X = Position.X;
			text->pointOrigin.Y = Position.Y;
			text->pText = D2Native.AllocString(Text);
			text->topFontIndex = TopFontIndex;
			text->anchorHPos = (int)AnchorHPosition;
			text->anchorVPos = (int)AnchorVPosition;
			// Estimated box width of 0.6 of the height per character, e.g. a height of 0.01 with
			// four characters gives 0.024; a null text counts as empty.
			text->minimumBoxSize.X = Height * 0.6 * (Text ?? string.Empty).Length;
			text->minimumBoxSize.Y = Height;
			// Direction of the Y axis turned by Orientation, so 0 writes (0, 1), matching how
			// FromD2DElement reads the angle back.
			text->vAngle.X = -Math.Sin(Orientation);
			text->vAngle.Y = Math.Cos(Orientation);
			text->italicAngle = Italic ? 15.0 : 0.0;
			element.Color = PenColor;
			// A width of zero or less is written as the default line width.
			element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
			element.LineStyle = PenStyle;
			return mem;
		}
	}
}
