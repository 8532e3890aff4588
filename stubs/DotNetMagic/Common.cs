// Stand-in for Crownwood.DotNetMagic.Common (Crownwood DotNetMagic): the enums, the resource and
// colour helpers and the gradient drawing that parts 003, 008 and 012 call.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Common
{
	/// <summary>Look of the controls.</summary>
	public enum VisualStyle
	{
		IDE,
		Plain,
		IDE2003,
		IDE2005,
		Office2003
	}

	/// <summary>How a ButtonWithStyle draws and behaves.</summary>
	public enum ButtonStyle
	{
		Normal,
		Flat,
		Standalone,
		Toolbar,
		Heading,
		Generic,
		Office2003,
		ToggleButton,
		Toggle,
		CheckOnClick
	}

	/// <summary>Edge of a button the text is drawn against.</summary>
	public enum TextEdge
	{
		Left,
		Top,
		Right,
		Bottom
	}

	/// <summary>Feedback shown while a docked window is dragged.</summary>
	public enum DragFeedbackStyle
	{
		Outline,
		Transparent,
		SemiTransparent,
		TransparentSolid,
		LiveDrag
	}

	/// <summary>
	/// Loads images stored as manifest resources of an assembly.
	/// </summary>
	public static class ResourceHelper
	{
		private static Stream OuvreRessource(Type type, string strNom)
		{
			Stream stream = type.Assembly.GetManifestResourceStream(strNom);
			if (stream == null)
				throw new ArgumentException("Resource not found: " + strNom, "strNom");
			return stream;
		}

		/// <summary>Loads a bitmap (bmp, png, jpg...) from a manifest resource.</summary>
		public static Bitmap LoadBitmap(Type type, string strNom)
		{
			using (Stream stream = OuvreRessource(type, strNom))
			using (Bitmap bmp = new Bitmap(stream))
				return new Bitmap(bmp);
		}

		/// <summary>Loads a bitmap with one colour made transparent.</summary>
		public static Bitmap LoadBitmap(Type type, string strNom, Point ptTransparent)
		{
			Bitmap bmp = LoadBitmap(type, strNom);
			bmp.MakeTransparent(bmp.GetPixel(ptTransparent.X, ptTransparent.Y));
			return bmp;
		}

		/// <summary>Cuts a horizontal strip of images of one size into an ImageList.</summary>
		public static ImageList LoadBitmapStrip(Type type, string strNom, Size sizeImage)
		{
			return CreeImageList(LoadBitmap(type, strNom), sizeImage, Point.Empty, false);
		}

		/// <summary>Same, the colour of the pixel at ptTransparent being transparent.</summary>
		public static ImageList LoadBitmapStrip(Type type, string strNom, Size sizeImage, Point ptTransparent)
		{
			return CreeImageList(LoadBitmap(type, strNom), sizeImage, ptTransparent, true);
		}

		private static ImageList CreeImageList(Bitmap bmp, Size sizeImage, Point ptTransparent, bool bTransparent)
		{
			ImageList images = new ImageList();
			images.ImageSize = sizeImage;
			images.ColorDepth = ColorDepth.Depth32Bit;
			if (bTransparent && ptTransparent.X < bmp.Width && ptTransparent.Y < bmp.Height)
				bmp.MakeTransparent(bmp.GetPixel(ptTransparent.X, ptTransparent.Y));
			int iNombre = Math.Max(1, bmp.Width / Math.Max(1, sizeImage.Width));
			for (int i = 0; i < iNombre; i++)
			{
				Bitmap image = new Bitmap(sizeImage.Width, sizeImage.Height);
				using (Graphics g = Graphics.FromImage(image))
				{
					Rectangle rectSource = new Rectangle(i * sizeImage.Width, 0, sizeImage.Width, Math.Min(sizeImage.Height, bmp.Height));
					g.DrawImage(bmp, new Rectangle(0, 0, rectSource.Width, rectSource.Height), rectSource, GraphicsUnit.Pixel);
				}
				images.Images.Add(image);
			}
			bmp.Dispose();
			return images;
		}
	}

	/// <summary>
	/// Background colours of each visual style.
	/// </summary>
	public class ThemeColorHelper
	{
		public Color BaseColor(VisualStyle style)
		{
			switch (style)
			{
				case VisualStyle.IDE2003:
				case VisualStyle.Office2003:
					return Color.FromArgb(196, 218, 250);
				case VisualStyle.IDE2005:
					return Color.FromArgb(229, 229, 215);
				default:
					return SystemColors.Control;
			}
		}

		public Color BaseColor1(VisualStyle style)
		{
			switch (style)
			{
				case VisualStyle.IDE2003:
				case VisualStyle.Office2003:
					return Color.FromArgb(221, 236, 254);
				case VisualStyle.IDE2005:
					return Color.FromArgb(243, 242, 231);
				default:
					return SystemColors.Control;
			}
		}

		public Color BaseColor2(VisualStyle style)
		{
			switch (style)
			{
				case VisualStyle.IDE2003:
				case VisualStyle.Office2003:
					return Color.FromArgb(129, 169, 226);
				case VisualStyle.IDE2005:
					return Color.FromArgb(214, 211, 195);
				default:
					return SystemColors.ControlDark;
			}
		}
	}

	/// <summary>
	/// Drawing helpers shared by the controls.
	/// </summary>
	public static class CommandDraw
	{
		/// <summary>
		/// Fills the clip rectangle of a control with a gradient from color1 to color2 across the
		/// whole control, vertical or horizontal; baseColor is used where the control has no size.
		/// </summary>
		public static void DrawGradientBackground(Graphics g, Control control, Color baseColor, Color color1, Color color2, bool bVertical, Rectangle rectClip)
		{
			Rectangle rect = control.ClientRectangle;
			if (rect.Width <= 0 || rect.Height <= 0)
			{
				using (SolidBrush brush = new SolidBrush(baseColor))
					g.FillRectangle(brush, rectClip);
				return;
			}
			using (LinearGradientBrush brush = new LinearGradientBrush(rect, color1, color2,
				bVertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
				g.FillRectangle(brush, rectClip);
		}
	}
}
