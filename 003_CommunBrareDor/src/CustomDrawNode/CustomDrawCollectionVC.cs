/*
 * Draws a shaded frame around every node collection of a DotNetMagic tree except the tree's own
 * top-level Nodes. MeasureEdges reserves a margin, AdjustBeforeDrawing moves the nodes inside it,
 * and Draw fills the frame in the pre-draw pass before the base class draws the nodes on top. All
 * three use the same test, so measuring, layout and painting agree.
 */
using System.Drawing;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

namespace Commun.BrareDor.CustomDrawNode
{
	public class CustomDrawCollectionVC : DefaultCollectionVC
	{
		protected Color m_color1;
		protected Color m_color2;
		protected System.Drawing.Drawing2D.LinearGradientMode m_gradientMode;

		/// <summary>
		/// With one color both gradient ends match, giving a flat fill; the first two constructors
		/// leave the mode at its default, Horizontal.
		/// </summary>
		public CustomDrawCollectionVC(Color color)
		{
			m_color1 = color;
			m_color2 = color;
		}

		public CustomDrawCollectionVC(Color color1, Color color2)
		{
			m_color1 = color1;
			m_color2 = color2;
		}

		public CustomDrawCollectionVC(Color color1, Color color2, System.Drawing.Drawing2D.LinearGradientMode gradiantMode)
		{
			m_color1 = color1;
			m_color2 = color2;
			m_gradientMode = gradiantMode;
		}

		/// <summary>
		/// Subclasses return false to leave a collection unframed; it is asked during measuring,
		/// layout and drawing, so it has to give the same answer each time for a given collection.
		/// </summary>
		protected virtual bool DessineCadreNoeuds(TreeControl tc, NodeCollection nc)
		{
			return true;
		}

		public override Edges MeasureEdges(TreeControl tc, NodeCollection nc, Graphics g)
		{
			Edges edges = base.MeasureEdges(tc, nc, g);

			if ( nc != tc.Nodes && DessineCadreNoeuds(tc, nc))
			{
				// 10 pixels on each side and 5 above and below; AdjustBeforeDrawing and Draw
				// depend on these amounts.
				edges.Left  += 10;
				edges.Right += 10;
				edges.Top += 5;
				edges.Bottom += 5;
			}
			
			return edges;
		}

		public override void AdjustBeforeDrawing(TreeControl tc, NodeCollection nc, ref Rectangle ncBounds)
		{
			if (nc != tc.Nodes && DessineCadreNoeuds(tc, nc))
			{
				ncBounds.X     += 10;
				ncBounds.Width -= 20;
			}
			else
				base.AdjustBeforeDrawing (tc,nc,ref ncBounds);
		}

		public override void Draw(TreeControl tc, NodeCollection nc, Graphics g, Rectangle clipRectangle, bool preDraw)
		{
			if (preDraw && nc != tc.Nodes && DessineCadreNoeuds(tc, nc))
			{
				Rectangle rect = nc.Bounds;
				// Bounds of (0,0,200,100) give a frame at (10,2) of 180 by 95, inside the reserved
				// margin.
				Rectangle fillRect = new Rectangle(rect.Left+10, rect.Top+2, rect.Width-20, rect.Height-5);
				using(Brush fillBrush = (Brush) new System.Drawing.Drawing2D.LinearGradientBrush(fillRect, m_color1, m_color2, m_gradientMode))
				{
					g.FillRectangle(fillBrush, fillRect);
					g.DrawRectangle(Pens.Gray, fillRect);
				}
			}
			base.Draw (tc,nc,g,clipRectangle,preDraw);
		}
	}
}
