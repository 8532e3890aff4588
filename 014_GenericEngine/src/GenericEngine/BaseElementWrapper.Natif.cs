// Completes the first-commit BaseElementWrapper (BaseElementWrapper.cs) with what the decompiler
// lost of it: the encodings of the colour and width attributes.
using System;
using System.Drawing;

namespace GenericEngine
{
	// The engine's encodings of the colour and width attributes
	public abstract partial class BaseElementWrapper
	{
		// Palette of the palette colour format (index = attribute value)
		private static readonly Color[] M_Palette =
		{
			Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White,
			Color.Gray, Color.Silver
		};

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
