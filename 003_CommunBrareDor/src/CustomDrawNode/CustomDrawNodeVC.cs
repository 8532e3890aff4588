/*
 * Draws each tree node's text on a gradient box with a gray outline. The measured size is enlarged
 * to leave room for the box, and the text is inset so it is drawn inside it. Color1 and Color2 can
 * be changed at any time and apply on the next paint; the gradient mode is set only by the third
 * constructor.
 */
using System.Drawing;
using System.Drawing.Design;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

namespace Commun.BrareDor.CustomDrawNode
{
	public class CustomDrawNodeVC : DefaultNodeVC
	{
		protected Color m_color1;
		protected Color m_color2;
		protected System.Drawing.Drawing2D.LinearGradientMode m_gradientMode;

		public Color Color1{ get{return m_color1;} set{m_color1 = value;}}
		public Color Color2{ get{return m_color2;} set{m_color2 = value;}}

		public CustomDrawNodeVC(Color color)
		{
			m_color1 = color;
			m_color2 = color;
		}

		public CustomDrawNodeVC(Color color1, Color color2)
		{
			m_color1 = color1;
			m_color2 = color2;
		}

		public CustomDrawNodeVC(Color color1, Color color2, System.Drawing.Drawing2D.LinearGradientMode gradiantMode)
		{
			m_color1 = color1;
			m_color2 = color2;
			m_gradientMode = gradiantMode;
		}

		public override Size MeasureSize(TreeControl tc, Node n, Graphics g)
		{
			// Read before the base call; the 6 by 2 padding is added only when the flag was set on
			// entry, otherwise the base size passes through unchanged.
			bool fDirty = n.IsSizeDirty;

			Size size = base.MeasureSize(tc, n, g);
			if (fDirty)
			{
				size.Width += 6;
				size.Height += 2;
			}

			return size;
		}

		public override void DrawText(TreeControl tc, Node n, Graphics g, Rectangle rect, int hotLeft)
		{
			// A rect of (0,0,100,20) gives a box at (1,1) of 97 by 17, and the text is then drawn
			// in (3,3) of 94 by 14.
			Rectangle rectInner = new Rectangle(rect.X+1,rect.Y+1,rect.Width-3,rect.Height-3);
			using(Brush fillBrush = (Brush) new System.Drawing.Drawing2D.LinearGradientBrush(rectInner, m_color1, m_color2, m_gradientMode))
				g.FillRectangle(fillBrush, rectInner);
			g.DrawRectangle(Pens.Gray, rectInner);

			rect.Width -= 6;
			rect.Height -= 6;
			rect.X += 3;
			rect.Y += 3;
			base.DrawText (tc,n,g,rect,hotLeft);
		}
	}
}
