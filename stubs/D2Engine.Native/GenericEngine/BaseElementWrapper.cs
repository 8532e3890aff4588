// Stand-in for the native 2D drawing engine under GenericEngine (part 014): BaseElementWrapper,
// the managed handle on an element of the native document, whose decompiled body
// (014 src/GenericEngine/BaseElementWrapper.cs, with tag_d2d_prop records and its getters split
// off) can't compile. The attributes (colour, alpha, width, dash style, fill pattern, layer) and
// the integer properties are kept by the engine behind the derived wrapper (D2ElementWrapper).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Commun.Various;

namespace GenericEngine
{
	public static class DocAttributesModel
	{
		// Attribute indices of an element (0 to 7)
		public enum AttributeId
		{
			Color = 0,
			LineWidth = 1,
			LineStyle = 2,
			FillPattern = 3,
			Layer = 4,
			Alpha = 5
		}
	}

	public abstract class BaseElementWrapper
	{
		private const string FillMIAOColorIndexProperty = "MIAOColorIndex";
		private const string FillMIAOColorSaturationProperty = "MIAOColorSaturation";

		// Palette of the palette colour format (index = attribute value)
		private static readonly Color[] M_Palette =
		{
			Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White,
			Color.Gray, Color.Silver
		};

		private DocAttributesFormat m_AttributesFormat;

		protected BaseElementWrapper(DocAttributesFormat format)
		{
			m_AttributesFormat = format;
		}

		public abstract bool IsValid { get; }

		public abstract bool HasElement { get; }

		public DocAttributesFormat AttributesFormat { get { return m_AttributesFormat; } }

		public bool HasColor { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.Color); } }

		// Black when the element has no colour
		public Color Color
		{
			get
			{
				CheckIsValid();
				int value;
				if (!GetAttribute((int)DocAttributesModel.AttributeId.Color, out value))
					return Color.Black;
				var color = ColorFromAttribute(value, m_AttributesFormat.Color);
				int alpha;
				if (GetAttribute((int)DocAttributesModel.AttributeId.Alpha, out alpha))
					color = Color.FromArgb(alpha, color);
				return color;
			}
			set
			{
				CheckIsValid();
				SetAttribute((int)DocAttributesModel.AttributeId.Color, ColorToAttribute(value, m_AttributesFormat.Color));
				if (value.A == 255)
					RemoveAttribute((int)DocAttributesModel.AttributeId.Alpha);
				else
					SetAttribute((int)DocAttributesModel.AttributeId.Alpha, value.A);
			}
		}

		public void RemoveColor()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.Color);
			RemoveAttribute((int)DocAttributesModel.AttributeId.Alpha);
		}

		public bool HasAlpha { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.Alpha); } }

		public double Alpha
		{
			get
			{
				CheckIsValid();
				int value;
				return GetAttribute((int)DocAttributesModel.AttributeId.Alpha, out value) ? value / 255.0 : 1.0;
			}
			set
			{
				CheckIsValid();
				SetAttribute((int)DocAttributesModel.AttributeId.Alpha, (int)(value * 255));
			}
		}

		public void RemoveAlpha()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.Alpha);
		}

		public bool HasLineWidth { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.LineWidth); } }

		// 0 when the element has no width
		public double LineWidth
		{
			get
			{
				CheckIsValid();
				int value;
				return GetAttribute((int)DocAttributesModel.AttributeId.LineWidth, out value)
					? LineWidthFromAttribute(value, m_AttributesFormat.LineWidth) : 0.0;
			}
			set
			{
				CheckIsValid();
				SetAttribute((int)DocAttributesModel.AttributeId.LineWidth, LineWidthToAttribute(value, m_AttributesFormat.LineWidth));
			}
		}

		public void RemoveLineWidth()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.LineWidth);
		}

		public bool HasLineStyle { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.LineStyle); } }

		// Stored codes: Solid 0, Dash 1, Dot 2, DashDot 3, DashDotDot 4
		public DashStyle LineStyle
		{
			get
			{
				CheckIsValid();
				int value;
				if (!GetAttribute((int)DocAttributesModel.AttributeId.LineStyle, out value))
					return DashStyle.Solid;
				switch (value)
				{
					case 1: return DashStyle.Dash;
					case 2: return DashStyle.Dot;
					case 3: return DashStyle.DashDot;
					case 4: return DashStyle.DashDotDot;
					default: return DashStyle.Solid;
				}
			}
			set
			{
				CheckIsValid();
				int dashValue = 0;
				switch (value)
				{
					case DashStyle.Dash: dashValue = 1; break;
					case DashStyle.Dot: dashValue = 2; break;
					case DashStyle.DashDot: dashValue = 3; break;
					case DashStyle.DashDotDot: dashValue = 4; break;
				}
				SetAttribute((int)DocAttributesModel.AttributeId.LineStyle, dashValue);
			}
		}

		public void RemoveLineStyle()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.LineStyle);
		}

		public bool HasFillPatternIndex { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.FillPattern); } }

		public int FillPatternIndex
		{
			get
			{
				CheckIsValid();
				int value;
				return GetAttribute((int)DocAttributesModel.AttributeId.FillPattern, out value) ? value : 0;
			}
			set
			{
				CheckIsValid();
				SetAttribute((int)DocAttributesModel.AttributeId.FillPattern, value);
			}
		}

		public void RemoveFillPatternIndex()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.FillPattern);
		}

		public bool HasLayer { get { CheckIsValid(); return HasAttribute((int)DocAttributesModel.AttributeId.Layer); } }

		// -1 when the element has no layer; setting -1 removes it
		public int Layer
		{
			get
			{
				CheckIsValid();
				int value;
				return GetAttribute((int)DocAttributesModel.AttributeId.Layer, out value) ? value : -1;
			}
			set
			{
				CheckIsValid();
				if (value >= 0)
					SetAttribute((int)DocAttributesModel.AttributeId.Layer, value);
				else
				{
					Traceur.Assert(value == -1);
					RemoveAttribute((int)DocAttributesModel.AttributeId.Layer);
				}
			}
		}

		public void RemoveLayer()
		{
			CheckIsValid();
			RemoveAttribute((int)DocAttributesModel.AttributeId.Layer);
		}

		public bool HasProperty(string propertyName)
		{
			CheckIsValid();
			int value;
			return GetProperty(propertyName, out value);
		}

		public int GetPropertyValue(string propertyName)
		{
			CheckIsValid();
			int value;
			if (!GetProperty(propertyName, out value))
				throw new InvalidOperationException();
			return value;
		}

		public void SetPropertyValue(string propertyName, int value)
		{
			CheckIsValid();
			SetProperty(propertyName, value);
		}

		// -1 when absent
		public int FillMIAOColorIndex
		{
			get
			{
				CheckIsValid();
				int value;
				return GetProperty(FillMIAOColorIndexProperty, out value) ? value : -1;
			}
			set
			{
				CheckIsValid();
				SetProperty(FillMIAOColorIndexProperty, value);
			}
		}

		// -1 when absent (kept in ten-thousandths)
		public double FillMIAOColorSaturation
		{
			get
			{
				CheckIsValid();
				int value;
				return GetProperty(FillMIAOColorSaturationProperty, out value) ? value / 10000.0 : -1.0;
			}
			set
			{
				CheckIsValid();
				SetProperty(FillMIAOColorSaturationProperty, (int)Math.Round(value * 10000.0));
			}
		}

		public void RemoveFillMIAOColorProperty()
		{
			RemoveProperty(FillMIAOColorIndexProperty);
			RemoveProperty(FillMIAOColorSaturationProperty);
		}

		public void ModifyFormat(DocAttributesFormat newFormat)
		{
			ApplyFormat(newFormat);
			m_AttributesFormat = newFormat;
		}

		public abstract BaseElementWrapperMem AllocateCopy();
		public abstract void RemoveProperty(string propertyName);
		public abstract int GetNodeCount();
		public abstract BaseElementWrapper FindNode(int nodeId);
		public abstract int FindParentId(int nodeId);

		protected void CheckIsValid()
		{
			if (!IsValid)
				throw new InvalidOperationException();
		}

		protected void ForceFormat(DocAttributesFormat newFormat)
		{
			m_AttributesFormat = newFormat;
		}

		// Converts the colour and width attributes of every node to the new format
		protected abstract void ApplyFormat(DocAttributesFormat newFormat);

		protected abstract bool GetAttribute(int attribute, out int attributeValue);

		protected bool HasAttribute(int attribute)
		{
			int value;
			return GetAttribute(attribute, out value);
		}

		protected abstract bool SetAttribute(int attribute, int attributeValue);

		protected abstract void RemoveAttribute(int attribute);

		protected abstract bool GetProperty(string propertyName, out int value);

		protected abstract void SetProperty(string propertyName, int value);

		// Colour attribute: 0xRRGGBB in True24, the nearest palette index in Palette
		public static int ColorToAttribute(Color color, DocColorFormat format)
		{
			if (format == DocColorFormat.True24)
				return color.ToArgb() & 0xFFFFFF;
			int best = 0;
			int bestDistance = int.MaxValue;
			for (int i = 0; i < M_Palette.Length; i++)
			{
				int dr = M_Palette[i].R - color.R, dg = M_Palette[i].G - color.G, db = M_Palette[i].B - color.B;
				int distance = dr * dr + dg * dg + db * db;
				if (distance < bestDistance)
				{
					bestDistance = distance;
					best = i;
				}
			}
			return best;
		}

		public static Color ColorFromAttribute(int attribute, DocColorFormat format)
		{
			if (format == DocColorFormat.True24)
				return Color.FromArgb(255, Color.FromArgb(attribute & 0xFFFFFF));
			return (attribute >= 0 && attribute < M_Palette.Length) ? M_Palette[attribute] : Color.Black;
		}

		// Width attribute: thousandths of millimetre in FixedPrecision1000, hundredths in Predefined
		public static int LineWidthToAttribute(double width, DocLineWidthFormat format)
		{
			return (int)Math.Round(width * (format == DocLineWidthFormat.FixedPrecision1000 ? 1000.0 : 100.0));
		}

		public static double LineWidthFromAttribute(int attribute, DocLineWidthFormat format)
		{
			return attribute / (format == DocLineWidthFormat.FixedPrecision1000 ? 1000.0 : 100.0);
		}
	}
}
