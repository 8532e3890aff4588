// Stand-in for the native 2D drawing engine under GenericEngine (part 014): BaseDoc, BaseView and
// PrintSession, whose decompiled C++/CLI bodies (014 src/GenericEngine/BaseDocView.cs) hold native
// MFC documents, views and a wgl context. Here the document is the engine's record in unmanaged
// memory plus what the engine behind it (D2Doc) keeps; the view renders with GDI+ into the Graphics
// that Display.BeginRendering receives, and picks by geometry.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Commun.MyDrawing;
using Commun.MyMath;
using Commun.Various;

namespace GenericEngine
{
	public abstract class BaseDoc : IDisposable
	{
		private bool m_IsDisposed;
		private string m_Pathname;
		private BaseView m_ActiveView;

		protected BaseDoc(string pathname)
		{
			Initialize(pathname);
		}

		protected BaseDoc()
		{
			Initialize(null);
		}

		~BaseDoc()
		{
			Dispose(false);
		}

		// The engine behind the document

		public abstract IntPtr GetCBaseDoc();

		protected abstract void DeleteCBaseDoc();

		protected abstract void NewDocument();

		protected abstract bool OpenDocument();

		protected abstract void SaveDocument();

		protected abstract int CreateEltAsIs(BaseElementWrapper element, ref int label);

		protected abstract void ResetElementList();

		protected abstract void UpdateElementList(int label);

		// Elements whose drawing meets the box (user coordinates), in label order
		protected internal abstract List<ElementRef> PickProject(Box2D pickBox);

		// Draws the elements on visible and blended layers through the zoom
		protected internal abstract void DrawProject(Graphics graphics, UserZoom zoom);

		public bool IsDisposed { get { return m_IsDisposed; } }

		// Changed since it was opened or saved
		public bool IsModified { get; protected internal set; }

		// Labels the engine holds selected
		protected internal readonly HashSet<int> m_Selection = new HashSet<int>();

		internal bool IsSelected(int label)
		{
			return m_Selection.Contains(label);
		}

		public string Pathname
		{
			get
			{
				Prolog();
				return m_Pathname;
			}
			set
			{
				m_Pathname = value;
			}
		}

		internal unsafe CBaseDoc* pDocument
		{
			get { return (CBaseDoc*)GetCBaseDoc(); }
		}

		internal BaseView ActiveView
		{
			get { return m_ActiveView; }
			set { m_ActiveView = value; }
		}

		internal void Serialize()
		{
			Prolog();
			SaveDocument();
			IsModified = false;
		}

		internal int CreateElement(BaseElementWrapper element, ref int label)
		{
			return CreateEltAsIs(element, ref label);
		}

		internal void Clear()
		{
			ResetElementList();
		}

		internal void UpdateLabel(int label)
		{
			UpdateElementList(label);
			IsModified = true;
		}

		// Prints through the zoom into the page of the print session
		internal void Print(PrintSession printSession, UserZoom zoom, Vect2DCollection clippingPolygon)
		{
			if (printSession == null || zoom == null)
				throw new ArgumentNullException();
			DrawClipped(printSession.PrintPageEventArgs.Graphics, zoom, clippingPolygon);
		}

		// Draws the box of the document into the rectangle of a metafile
		internal void Print(Graphics graphics, UserRectF scaledRect, UserRectF boundingRect, Vect2DCollection clippingPolygon)
		{
			var target = new RectangleF(0, 0, Math.Abs(scaledRect.Width), Math.Abs(scaledRect.Height));
			DrawClipped(graphics, new UserZoom(target, boundingRect, true), clippingPolygon);
		}

		internal void DrawClipped(Graphics graphics, UserZoom zoom, Vect2DCollection clippingPolygon)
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
			try
			{
				DrawProject(graphics, zoom);
			}
			finally
			{
				if (oldClip != null)
					graphics.Clip = oldClip;
			}
		}

		protected virtual void InternalDispose(bool disposing)
		{
			if (!m_IsDisposed)
			{
				DeleteCBaseDoc();
				m_IsDisposed = true;
			}
		}

		protected void ThrowIfDisposed()
		{
			if (m_IsDisposed)
				throw new InvalidOperationException("L'instance de la classe BaseDoc a été 'disposed'.");
		}

		protected virtual void Prolog()
		{
			ThrowIfDisposed();
			if (GetCBaseDoc() == IntPtr.Zero)
				throw new InvalidOperationException();
		}

		// A missing file or a file the engine can't read disposes the document and throws
		// InvalidOperationException with the engine's reason, e.g. for a .dwg (ArgumentException
		// for a missing file).
		void Initialize(string pathname)
		{
			if (GetCBaseDoc() == IntPtr.Zero)
			{
				Traceur.Error("Impossible d'instancier un document");
				throw new InvalidOperationException();
			}
			if (pathname != null && !File.Exists(pathname))
			{
				Traceur.Error(String.Format("Fichier '{0}' introuvable", pathname));
				InternalDispose(true);
				throw new ArgumentException();
			}
			bool result = false;
			string cause = null;
			try
			{
				if (pathname == null)
				{
					NewDocument();
					result = true;
				}
				else
				{
					Pathname = pathname;
					result = OpenDocument();
				}
			}
			catch (Exception e)
			{
				cause = e.Message;
				Traceur.Warning(cause);
			}
			if (!result)
			{
				Traceur.Error(String.Format("Erreur au chargement du fichier {0}", pathname));
				InternalDispose(true);
				throw cause != null ? new InvalidOperationException(cause) : new InvalidOperationException();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				GC.SuppressFinalize(this);
			InternalDispose(disposing);
		}

		public void Dispose()
		{
			Dispose(true);
		}
	}

	public sealed class BaseView : IDisposable
	{
		private bool m_IsDisposed;
		private Control m_HostControl;
		private unsafe CMIAOView* m_pView;
		private Color m_BackgroundColor = Color.White;
		private bool m_ClearPending;
		private bool m_IsRendering;

		internal unsafe BaseView(Control hostControl)
		{
			var hWnd = hostControl.Handle;
			if (hWnd == IntPtr.Zero)
				throw new ArgumentNullException();
			m_HostControl = hostControl;
			m_pView = (CMIAOView*)NativeDocMemory.AllocateZero(sizeof(CMIAOView));
			m_pView->hWnd = hWnd;
			m_pView->BackgroundColor = m_BackgroundColor.ToArgb();
		}

		~BaseView()
		{
			Dispose(false);
		}

		public bool IsDisposed { get { return m_IsDisposed; } }

		public unsafe IntPtr GetCBaseView()
		{
			return new IntPtr(m_pView);
		}

		public unsafe void Activate()
		{
			Prolog();
			GLContext.CurrentView = new IntPtr(m_pView);
		}

		internal unsafe CMIAOView* GetView()
		{
			return m_pView;
		}

		internal unsafe void SetBackgroundColor(Color color)
		{
			Activate();
			m_BackgroundColor = color;
			m_pView->BackgroundColor = color.ToArgb();
		}

		// The surface is known at the first file rendered: the background is cleared then
		internal void GLBeginRendering(bool clear_background)
		{
			Activate();
			m_ClearPending = clear_background;
			m_IsRendering = true;
		}

		internal void GLEndRendering()
		{
			m_IsRendering = false;
			m_ClearPending = false;
			GLContext.Current = null;
			GLContext.CurrentView = IntPtr.Zero;
		}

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

		internal void GLRender(BaseDoc document, Graphics graphics, UserZoom zoom, Vect2DCollection[] clippingPolygons)
		{
			Prolog();
			Activate();
			GLContext.Current = graphics;
			GLContext.ClientRectangle = m_HostControl.ClientRectangle;
			if (m_ClearPending)
			{
				graphics.Clear(m_BackgroundColor);
				m_ClearPending = false;
			}
			if (clippingPolygons == null || clippingPolygons.Length == 0)
			{
				document.DrawProject(graphics, zoom);
			}
			else
			{
				foreach (var polygon in clippingPolygons)
					document.DrawClipped(graphics, zoom, polygon);
			}
			if (!m_IsRendering)
				GLContext.Current = null;
		}

		private void Prolog()
		{
			if (m_IsDisposed)
				throw new InvalidOperationException("L'instance de la classe BaseView a été 'disposed'.");
		}

		private unsafe void Dispose(bool disposing)
		{
			if (!m_IsDisposed)
			{
				if (GLContext.CurrentView == new IntPtr(m_pView))
					GLContext.CurrentView = IntPtr.Zero;
				System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(m_pView));
				m_pView = null;
				m_HostControl = null;
				m_IsDisposed = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class PrintSession : IDisposable
	{
		private PrintPageEventArgs m_PrintPageEventArgs;
		private SizeF m_VirtualPaperSize;

		public PrintSession(PrintPageEventArgs e, SizeF virtualPaperSize)
		{
			m_PrintPageEventArgs = e;
			m_VirtualPaperSize = virtualPaperSize;
			if (e == null)
				throw new ArgumentNullException();
			if (virtualPaperSize.Width <= 0 || virtualPaperSize.Height <= 0)
				throw new ArgumentException();
		}

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		public PrintPageEventArgs PrintPageEventArgs { get { return m_PrintPageEventArgs; } }

		public SizeF VirtualPaperSize { get { return m_VirtualPaperSize; } }

		// Printing goes straight to the page's Graphics
		public bool UseMetafile { get { return false; } }
	}
}
