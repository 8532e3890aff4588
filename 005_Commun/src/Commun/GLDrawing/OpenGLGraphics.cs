/*
 * Implements IGraphics with immediate-mode OpenGL calls, made through Module1 against the GL
 * context that is current. Each constructor first sets up the projection, either from a UserZoom,
 * as a pixel-for-pixel mapping, or not at all, and then calls InitState. Dispose runs RestoreState
 * once. The pen overloads wrap a core drawing method between SelectPen and DeselectPen. The brush
 * overloads wrap fills between SelectBrush and DeselectBrush, and a non-temporary brush is
 * remembered so RestoreBrush can apply it again. The UserZoom overloads convert client points to
 * user coordinates and then delegate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Commun.MyDrawing;
using Commun.MyMath;
using Commun.Various;
using vc.cppcli.modopts;

namespace Commun.GLDrawing
{
	public partial class OpenGLGraphics : IGraphics, IDisposable
	{
		/// <summary>
		/// Static, so one map serves every OpenGLGraphics instance. It is keyed by an IntPtr.
		/// </summary>
		private static Dictionary<IntPtr, OpenGlFontsLoaded> contextFontsMap;

		/// <summary>
		/// True only for the client_rect-only constructor, which installs the Y-downward pixel
		/// mapping from Set1x1Zoom.
		/// </summary>
		private bool mb_invertedAxisHack;

		private int FONTLIST = 256;

		private bool m_bIsDisposed = false;

		private uint m_programID = 0u;

		/// <summary>
		/// Set by SelectBrush unless bTempo is true, and cleared by ReleaseState. RestoreBrush
		/// reads it.
		/// </summary>
		public Brush m_brush = null;

		private void InitState()
		{
			InitState(enableDepth: false);
		}

		/// <summary>
		/// A null zoom throws before any GL call is made. SetZoom then throws
		/// InvalidOperationException if no GL device context is current.
		/// </summary>
		public OpenGLGraphics(UserZoom zoom, Rectangle client_rect)
		{
			mb_invertedAxisHack = false;
			if (zoom == null)
			{
				throw new ArgumentNullException();
			}
			ToolBox.SetZoom(zoom, client_rect);
			InitState(enableDepth: false);
		}

		public OpenGLGraphics(Rectangle client_rect)
		{
			mb_invertedAxisHack = true;
			ToolBox.Set1x1Zoom(client_rect);
			InitState(enableDepth: false);
		}

		/// <summary>
		/// Sets no projection. glDepthMask(0) turns off writes to the depth buffer after InitState,
		/// whatever enableDepth was.
		/// </summary>
		public OpenGLGraphics([MarshalAs(UnmanagedType.U1)] bool enableDepth)
		{
			mb_invertedAxisHack = false;
			InitState(enableDepth);
			Module1.glDepthMask(0);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The flag ensures RestoreState runs only once, even if Dispose is called several times.
		/// </summary>
		private void ReleaseState()
		{
			if (!m_bIsDisposed)
			{
				RestoreState();
				m_brush = null;
				m_bIsDisposed = true;
			}
		}

		/// <summary>
		/// Each DashStyle maps to a 16-bit stipple pattern with a repeat factor of 1. Solid, Custom
		/// and any other unlisted style fall to the default, where all 16 bits are set and the line
		/// is continuous.
		/// </summary>
		public virtual void SelectPen(Pen pen)
		{
			if (pen == null)
			{
				throw new ArgumentNullException();
			}
			switch (pen.DashStyle)
			{
			default:
				Module1.glLineStipple(1, 65535);
				break;
			case DashStyle.Dash:
				Module1.glLineStipple(1, 65408);
				break;
			case DashStyle.Dot:
				Module1.glLineStipple(1, 34952);
				break;
			case DashStyle.DashDot:
				Module1.glLineStipple(1, 65304);
				break;
			case DashStyle.DashDotDot:
				Module1.glLineStipple(1, 64716);
				break;
			}
			// Line stippling stays enabled until DeselectPen disables it, so lines drawn in
			// between all use this pattern.
			Module1.glEnable(2852u);
			// The width is clamped to at least 1; for example, a pen of width 0.5 draws at 1.
			Module1.glLineWidth(Math.Max(1f, pen.Width));
			// Only RGB is sent, so the pen's alpha is ignored.
			Module1.glColor3ub(pen.Color.R, pen.Color.G, pen.Color.B);
			GC.KeepAlive(this);
		}

		public virtual void DeselectPen()
		{
			Module1.glDisable(2852u);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Any brush that is not a SolidBrush, including null, throws ArgumentException. With
		/// bTempo true, the color is applied without replacing the remembered m_brush.
		/// </summary>
		public void SelectBrush(Brush brush, [MarshalAs(UnmanagedType.U1)] bool bTempo)
		{
			SolidBrush solidBrush = brush as SolidBrush;
			if (solidBrush == null)
			{
				throw new ArgumentException();
			}
			if (!bTempo)
			{
				m_brush = solidBrush;
			}
			// Uses standard source-alpha blending, so the brush's alpha controls transparency.
			// DeselectBrush turns blending off again.
			Module1.glBlendFunc(770u, 771u);
			Module1.glEnable(3042u);
			Module1.glColor4ub(solidBrush.Color.R, solidBrush.Color.G, solidBrush.Color.B, solidBrush.Color.A);
			GC.KeepAlive(this);
		}

		public virtual void SelectBrush(Brush brush)
		{
			SelectBrush(brush, bTempo: false);
		}

		public virtual void DeselectBrush()
		{
			Module1.glDisable(3042u);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Does nothing when no non-temporary brush has been selected since construction. Otherwise
		/// it reapplies that brush and records it again.
		/// </summary>
		public void RestoreBrush()
		{
			Brush brush = m_brush;
			if (brush != null)
			{
				SelectBrush(brush);
			}
		}

		public virtual void DrawLine(Pen pen, PointF pt1, PointF pt2, UserZoom zoom)
		{
			SelectPen(pen);
			DrawLine(pt1, pt2, zoom);
			DeselectPen();
		}

		public virtual void DrawLine(PointF pt1, PointF pt2, UserZoom zoom)
		{
			PointF ptUser2 = zoom.ClientToUser(pt2);
			PointF ptUser1 = zoom.ClientToUser(pt1);
			DrawLine(ptUser1, ptUser2);
			GC.KeepAlive(this);
		}

		public void DrawLine(Pen pen, Vect3D pointDeb, Vect3D pointFin)
		{
			SelectPen(pen);
			DrawLine(pointDeb, pointFin);
			DeselectPen();
		}

		public virtual void DrawLine(Pen pen, PointF pointDeb, PointF pointFin)
		{
			SelectPen(pen);
			DrawLine(pointDeb, pointFin);
			DeselectPen();
		}

		public void DrawLine(Vect3D pointDeb, Vect3D pointFin)
		{
			DrawLines(new Vect3D[2]
			{
				pointDeb,
				pointFin
			});
		}

		public virtual void DrawLine(PointF pointDeb, PointF pointFin)
		{
			DrawLines(new PointF[2] { pointDeb, pointFin });
		}

		/// <summary>
		/// GL_LINE_STRIP joins consecutive points into one polyline. With fewer than two points,
		/// nothing is emitted.
		/// </summary>
		public void DrawLines(IList<Vect3D> points)
		{
			if (points.Count >= 2)
			{
				Module1.glBegin(3u);
				for (int i = 0; i < points.Count; i++)
				{
					Vect3D vect3D = points[i];
					Module1.glVertex3d(vect3D.X, vect3D.Y, vect3D.Z);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		public void DrawLines(Vect3DCollection points)
		{
			if (points.Count >= 2)
			{
				Module1.glBegin(3u);
				for (int i = 0; i < points.Count; i++)
				{
					Vect3D vect3D = points[i];
					Module1.glVertex3d(vect3D.X, vect3D.Y, vect3D.Z);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Overwrites the caller's array in place with user coordinates before drawing, so the
		/// caller's array holds converted points afterwards.
		/// </summary>
		public virtual void DrawLines(PointF[] pt, UserZoom zoom)
		{
			for (int i = 0; i < pt.Length; i++)
			{
				pt[i] = zoom.ClientToUser(pt[i]);
			}
			DrawLines(pt);
		}

		public void DrawLines(Pen pen, Vect3D[] points)
		{
			SelectPen(pen);
			DrawLines(points);
			DeselectPen();
		}

		public virtual void DrawLines(Pen pen, PointF[] points)
		{
			SelectPen(pen);
			DrawLines(points);
			DeselectPen();
		}

		/// <summary>
		/// Copies the points into a Vect3DCollection and draws them as a connected strip.
		/// </summary>
		public void DrawLines(Vect3D[] points)
		{
			Vect3DCollection val = new Vect3DCollection();
			val.AddRange(points);
			GC.KeepAlive(this);
			DrawLines(val);
		}

		/// <summary>
		/// Uses GL_LINES, which pairs the points into separate segments (0-1, 2-3, and so on). With
		/// three points, only segment 0-1 is drawn; an odd last point is not drawn.
		/// </summary>
		public virtual void DrawLines(PointF[] points)
		{
			if (points.Length >= 2)
			{
				Module1.glBegin(1u);
				for (int i = 0; i < points.Length; i++)
				{
					Module1.glVertex2d(points[i].X, points[i].Y);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		public virtual void DrawPolygon(Pen pen, PointF[] points)
		{
			SelectPen(pen);
			DrawPolygon(points);
			DeselectPen();
		}

		/// <summary>
		/// GL_LINE_LOOP closes the outline from the last point back to the first. With two points,
		/// a single segment is drawn.
		/// </summary>
		public virtual void DrawPolygon(PointF[] points)
		{
			if (points.Length >= 2)
			{
				Module1.glBegin(2u);
				for (int i = 0; i < points.Length; i++)
				{
					Module1.glVertex2d(points[i].X, points[i].Y);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		public void DrawPolygon3D(Vect3D[] points)
		{
			if (points.Length >= 2)
			{
				Module1.glBegin(2u);
				for (int i = 0; i < points.Length; i++)
				{
					Module1.glVertex3d(points[i].X, points[i].Y, points[i].Z);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		public virtual void DrawRectangle(Pen pen, RectangleF rectangle)
		{
			SelectPen(pen);
			DrawRectangle(rectangle);
			DeselectPen();
		}

		/// <summary>
		/// The corners are listed in order around the rectangle, so the loop in DrawPolygon closes
		/// the fourth side.
		/// </summary>
		public virtual void DrawRectangle(RectangleF rectangle)
		{
			DrawPolygon(new PointF[4]
			{
				new PointF(rectangle.Left, rectangle.Top),
				new PointF(rectangle.Right, rectangle.Top),
				new PointF(rectangle.Right, rectangle.Bottom),
				new PointF(rectangle.Left, rectangle.Bottom)
			});
		}

		public void DrawCircle(ValueType ptCenter, double dRayon)
		{
			DrawCircle(ptCenter, dRayon, 36);
		}

		public virtual void DrawCircle(Pen pen, PointF ptCenter, double dRadius)
		{
			SelectPen(pen);
			DrawCircle(ptCenter, dRadius);
			DeselectPen();
		}

		/// <summary>
		/// Emits 36 vertices at 10 degree steps in a closed loop. For example, i = 9 gives an angle
		/// of π/2, which places the vertex at (cx, cy + r).
		/// </summary>
		public virtual void DrawCircle(PointF ptCenter, double dRadius)
		{
			Module1.glBegin(2u);
			for (int i = 0; i < 36; i++)
			{
				double dAngle = (double)i * 2.0 * Math.PI / 36.0;
				double dDx = Math.Cos(dAngle) * dRadius;
				double dX = ptCenter.X + dDx;
				double dDy = Math.Sin(dAngle) * dRadius;
				double dY = ptCenter.Y + dDy;
				Module1.glVertex2d(dX, dY);
			}
			Module1.glEnd();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Angles are in radians. The segment count is ceil(iNbPointsCercle × sweep / 2π); for 36
		/// points and a sweep of π/2, that gives 9 segments. The inclusive loop then emits 10
		/// vertices, including both end angles. Every vertex lies at centre.Z.
		/// </summary>
		public void DrawArc(Vect3D centre, double dRayon, double fAngleDeb, double fAngleFin, int iNbPointsCercle)
		{
			double dBalayage = fAngleFin - fAngleDeb;
			int iNbSegments = (int)Math.Ceiling((double)iNbPointsCercle * dBalayage / (2.0 * Math.PI));
			Module1.glBegin(3u);
			for (int i = 0; i <= iNbSegments; i++)
			{
				double dAngle = (double)i * dBalayage / (double)iNbSegments + fAngleDeb;
				double dDx = Math.Cos(dAngle) * dRayon;
				double dX = centre.X + dDx;
				double dDy = Math.Sin(dAngle) * dRayon;
				double dY = centre.Y + dDy;
				Module1.glVertex3d(dX, dY, centre.Z);
			}
			Module1.glEnd();
			GC.KeepAlive(this);
		}

		public void DrawArc(Vect3D centre, double dRayon, double fAngleDeb, double fAngleFin)
		{
			DrawArc(centre, dRayon, fAngleDeb, fAngleFin, 36);
		}

		/// <summary>
		/// The radius comes from the width only, and the height only places the centre's Y, so the
		/// arc is circular. For example, rect (0, 0, 10, 4) gives centre (5, 2) and radius 5. The
		/// segment count uses a fixed 36 points per full circle.
		/// </summary>
		public virtual void DrawArc(RectangleF rect, float fAngleDeb, float fAngleFin)
		{
			double dRayon = (double)rect.Width * 0.5;
			double dDemiHauteur = (double)rect.Height * 0.5;
			float fCentreY = (float)((double)rect.Top + dDemiHauteur);
			double dDemiLargeur = (double)rect.Width * 0.5;
			PointF ptCentre = new PointF((float)((double)rect.Left + dDemiLargeur), fCentreY);
			double dBalayage = (double)fAngleFin - (double)fAngleDeb;
			int iNbSegments = (int)Math.Ceiling(dBalayage * 36.0 / (2.0 * Math.PI));
			Module1.glBegin(3u);
			for (int i = 0; i <= iNbSegments; i++)
			{
				double dAngle = (float)i * dBalayage / (float)iNbSegments + (double)fAngleDeb;
				double dDx = Math.Cos(dAngle) * dRayon;
				double dX = (double)ptCentre.X + dDx;
				double dDy = Math.Sin(dAngle) * dRayon;
				double dY = (double)ptCentre.Y + dDy;
				Module1.glVertex2d(dX, dY);
			}
			Module1.glEnd();
			GC.KeepAlive(this);
		}

		public virtual void DrawArc(Pen pen, RectangleF rect, float fAngleDeb, float fAngleFin)
		{
			SelectPen(pen);
			DrawArc(rect, fAngleDeb, fAngleFin);
			DeselectPen();
		}

		/// <summary>
		/// The translate, rotate and translate-back sequence rotates about ptCenter. Push and pop
		/// then leave the current matrix as it was. Because of the +90 degree offset, a dRotation
		/// of 0 lays xradius along the vertical axis.
		/// </summary>
		public virtual void DrawEllipse(PointF ptCenter, float xradius, float yradius, double dRotation)
		{
			Module1.glPushMatrix();
			Module1.glTranslated(ptCenter.X, ptCenter.Y, 0.0);
			Module1.glRotated(Misc.RadianToDegree(dRotation) + 90.0, 0.0, 0.0, 1.0);
			Module1.glTranslated(0.0 - (double)ptCenter.X, 0.0 - (double)ptCenter.Y, 0.0);
			Module1.glBegin(2u);
			for (int i = 0; i < 36; i++)
			{
				double dAngle = (double)i * 2.0 * Math.PI / 36.0;
				double dDx = Math.Cos(dAngle) * (double)xradius;
				double dX = (double)ptCenter.X + dDx;
				double dDy = Math.Sin(dAngle) * (double)yradius;
				double dY = (double)ptCenter.Y + dDy;
				Module1.glVertex2d(dX, dY);
			}
			Module1.glEnd();
			Module1.glPopMatrix();
			GC.KeepAlive(this);
		}

		public virtual void DrawEllipse(Pen pen, PointF ptCenter, float xradius, float yradius, double dRotation)
		{
			SelectPen(pen);
			DrawEllipse(ptCenter, xradius, yradius, dRotation);
			DeselectPen();
		}

		public virtual void DrawEllipse(PointF ptCenter, float xradius, float yradius)
		{
			DrawEllipse(ptCenter, xradius, yradius, 0.0);
		}

		public virtual void DrawEllipse(Pen pen, PointF ptCenter, float xradius, float yradius)
		{
			SelectPen(pen);
			DrawEllipse(ptCenter, xradius, yradius);
			DeselectPen();
		}

		public virtual void DrawText(Font font, PointF point, string strText, float fRotationDegres)
		{
			DrawText(font, point, strText, fRotationDegres, 1f);
		}

		public void DrawText(Font font, PointF point, string strText)
		{
			DrawText(font, point, strText, 0f);
		}

		public virtual void FillRectangle(Brush brush, RectangleF rectangle, UserZoom zoom)
		{
			// The cast is needed because ClientToUser returns a user-rectangle type here, not a
			// RectangleF.
			RectangleF rectUser = (RectangleF)zoom.ClientToUser(rectangle);
			FillRectangle(brush, rectUser);
			GC.KeepAlive(this);
		}

		public virtual void FillRectangle(Brush brush, RectangleF rectangle)
		{
			SelectBrush(brush);
			FillRectangle(rectangle);
			DeselectBrush();
		}

		public virtual void FillRectangle(RectangleF rectangle)
		{
			// glRectd fills an axis-aligned rectangle between two opposite corners in the current
			// color.
			Module1.glRectd(rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom);
			GC.KeepAlive(this);
		}

		public virtual void FillPolygon(Brush brush, PointF[] points)
		{
			SelectBrush(brush);
			FillPolygon(points);
			DeselectBrush();
		}

		/// <summary>
		/// Asserts that more than three points were given. Only exactly four points are drawn, as a
		/// single GL_QUADS quad; any other count draws nothing.
		/// </summary>
		public void FillPolygon3D(Vect3D[] points)
		{
			Traceur.Assert(points.Length > 3);
			if (points.Length == 4)
			{
				Module1.glBegin(7u);
				for (int i = 0; i < points.Length; i++)
				{
					Module1.glVertex3d(points[i].X, points[i].Y, points[i].Z);
				}
				Module1.glEnd();
			}
			GC.KeepAlive(this);
		}

		public virtual void FillComplexPolygon(Brush brush, PointF[] points, PointF[] hole)
		{
			SelectBrush(brush);
			FillComplexPolygon(points, hole);
			DeselectBrush();
		}

		/// <summary>
		/// GL state is restored only on the disposing path, through the guarded ReleaseState.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseState();
			}
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
