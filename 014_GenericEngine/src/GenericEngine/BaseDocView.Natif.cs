// Completes the first-commit BaseDoc, BaseView and PrintSession (BaseDocView.cs) with what the
// decompiler lost of them: the document's abstract open, new, save, close and pick, its path
// setter, modified flag and selection, drawing and printing through the zoom into a GDI+ Graphics
// (the project window and viewport handed to DrawProject and PlotProject), and the view's
// GLPick and GLRender.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Commun.MyDrawing;
using Commun.MyMath;

namespace GenericEngine
{
	public abstract partial class BaseDoc
	{
		// The client rectangle that the zoom's project window is mapped onto
		private static readonly RectangleF M_Viewport = new RectangleF(0, 0, 1000, 1000);

		protected abstract void NewDocument();

		// .dxf and .d2d are read; a .dwg is refused
		protected abstract bool OpenDocument();

		protected abstract void SaveDocument();

		protected abstract void CloseDocument();

		// Elements whose drawing meets the box (user coordinates), in label order
		protected internal abstract List<ElementRef> PickProject(Box2D pickBox);

		private unsafe void SetPathname(string pathname)
		{
			Prolog();
			Marshal.FreeHGlobal((IntPtr)pDocument->m_strPathName);
			pDocument->m_strPathName = (char*)Marshal.StringToHGlobalUni(pathname);
		}

		// Changed since it was opened or saved
		public unsafe bool IsModified
		{
			get { return pDocument->modified != 0; }
		}

		// Labels the engine holds selected
		protected internal readonly HashSet<int> m_Selection = new HashSet<int>();

		internal bool IsSelected(int label)
		{
			return m_Selection.Contains(label);
		}

		internal unsafe void UpdateLabel(int label)
		{
			pDocument->modified = 1;
		}

		// Prints through the zoom into the page of the print session
		internal void Print(PrintSession printSession, UserZoom zoom, Vect2DCollection clippingPolygon)
		{
			if (printSession == null || zoom == null)
				throw new ArgumentNullException();
			Draw(printSession.PrintPageEventArgs.Graphics, zoom, clippingPolygon, true);
		}

		// Draws the box of the document into the rectangle of a metafile
		internal void Print(Graphics graphics, UserRectF scaledRect, UserRectF boundingRect, Vect2DCollection clippingPolygon)
		{
			var target = new RectangleF(0, 0, Math.Abs(scaledRect.Width), Math.Abs(scaledRect.Height));
			Draw(graphics, new UserZoom(target, boundingRect, true), clippingPolygon, true);
		}

		// The project window seen through the zoom in M_Viewport is drawn (or plotted) into the
		// Graphics, clipped to the polygon
		internal void Draw(Graphics graphics, UserZoom zoom, Vect2DCollection clippingPolygon, bool plot)
		{
			Region oldClip = null;
			if (clippingPolygon != null && clippingPolygon.Count > 2)
			{
				oldClip = graphics.Clip;
				var points = new PointF[clippingPolygon.Count];
				for (int i = 0; i < points.Length; i++)
					points[i] = zoom.UserToClientF((float)clippingPolygon[i].X, (float)clippingPolygon[i].Y);
				using (var path = new GraphicsPath())
				{
					path.AddPolygon(points);
					graphics.SetClip(path, CombineMode.Intersect);
				}
			}
			var window = zoom.ClientToUser(M_Viewport);
			var projectWindow = new Box2D(Math.Min(window.Left, window.Right), Math.Min(window.Top, window.Bottom),
				Math.Max(window.Left, window.Right), Math.Max(window.Top, window.Bottom));
			var viewPort = new Box2D(M_Viewport.Left, M_Viewport.Top, M_Viewport.Right, M_Viewport.Bottom);
			var previous = GLContext.Current;
			GLContext.Current = graphics;
			try
			{
				if (plot)
					PlotProject(projectWindow, viewPort, viewPort, false);
				else
					DrawProject(projectWindow, viewPort);
			}
			finally
			{
				GLContext.Current = previous;
				if (oldClip != null)
					graphics.Clip = oldClip;
			}
		}
	}

	public sealed partial class BaseView
	{
		internal void AttachDocument(BaseDoc document)
		{
			Prolog();
			document.ActiveView = this;
		}

		// Elements drawn inside the pick rectangle (user coordinates)
		internal List<ElementRef> GLPick(BaseDoc document, UserRectF rect)
		{
			Prolog();
			var box = new Box2D(
				Math.Min(rect.Left, rect.Right), Math.Min(rect.Top, rect.Bottom),
				Math.Max(rect.Left, rect.Right), Math.Max(rect.Top, rect.Bottom));
			return document.PickProject(box);
		}

		internal unsafe void GLRender(BaseDoc document, Graphics graphics, UserZoom zoom, Vect2DCollection[] clippingPolygons)
		{
			Prolog();
			Activate();
			GLContext.Current = graphics;
			var host = Control.FromHandle(m_pView->hWnd);
			GLContext.ClientRectangle = host != null ? host.ClientRectangle : Rectangle.Round(graphics.VisibleClipBounds);
			if (m_pMIAOWinOpenGL->ClearPending != 0)
			{
				graphics.Clear(Color.FromArgb(m_pMIAOWinOpenGL->BackgroundColor));
				m_pMIAOWinOpenGL->ClearPending = 0;
			}
			if (clippingPolygons == null || clippingPolygons.Length == 0)
			{
				document.Draw(graphics, zoom, null, false);
			}
			else
			{
				foreach (var polygon in clippingPolygons)
					document.Draw(graphics, zoom, polygon, false);
			}
			GLContext.Current = graphics;
			if (m_pMIAOWinOpenGL->Rendering == 0)
				GLContext.Current = null;
		}
	}

	public partial class PrintSession
	{
		private void CloseMetafile()
		{
		}
	}
}
