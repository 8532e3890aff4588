// Stand-in for the OpenGL 1.x calls of Commun.GLDrawing (part 005), made by the native 2D drawing
// engine's wgl context: there is no OpenGL here, so the calls keep GL's state (matrices, colour,
// width, stipple, blending) and draw their primitives with GDI+ into the engine's current surface
// (the Graphics that Display.BeginRendering received, see GenericEngine.GLContext). Also the
// OpenGLGraphics members that set up and restore that state and fill polygons and draw text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

internal static unsafe partial class Module1
{
	private const uint GL_MODELVIEW = 5888u, GL_PROJECTION = 5889u, GL_LINE_STIPPLE = 2852u, GL_BLEND = 3042u;

	// 2D affine matrices [a b c; d e f] (x' = a x + b y + c)
	private static double[] M_ModelView = Identity();
	private static double[] M_Projection = Identity();
	private static readonly Stack<double[]> M_ModelViewStack = new Stack<double[]>();
	private static readonly Stack<double[]> M_ProjectionStack = new Stack<double[]>();
	private static uint M_MatrixMode = GL_MODELVIEW;
	private static Rectangle M_Viewport;
	private static Color M_Color = Color.Black;
	private static float M_LineWidth = 1f;
	private static ushort M_Stipple = 0xFFFF;
	private static bool M_StippleEnabled, M_BlendEnabled;
	private static uint M_Primitive;
	private static readonly List<PointF> M_Vertices = new List<PointF>();

	private static double[] Identity()
	{
		return new double[] { 1, 0, 0, 0, 1, 0 };
	}

	private static double[] Multiply(double[] l, double[] r)
	{
		return new double[]
		{
			l[0] * r[0] + l[1] * r[3], l[0] * r[1] + l[1] * r[4], l[0] * r[2] + l[1] * r[5] + l[2],
			l[3] * r[0] + l[4] * r[3], l[3] * r[1] + l[4] * r[4], l[3] * r[2] + l[4] * r[5] + l[5]
		};
	}

	private static double[] Current
	{
		get { return M_MatrixMode == GL_PROJECTION ? M_Projection : M_ModelView; }
		set
		{
			if (M_MatrixMode == GL_PROJECTION)
				M_Projection = value;
			else
				M_ModelView = value;
		}
	}

	private static Graphics Surface { get { return GenericEngine.GLContext.Current; } }

	// The device context is current while the engine renders
	internal static void* wglGetCurrentDC()
	{
		return Surface != null ? (void*)GenericEngine.GLContext.CurrentView : null;
	}

	internal static void glViewport(int x, int y, int width, int height) { M_Viewport = new Rectangle(x, y, width, height); }
	internal static void glMatrixMode(uint mode) { M_MatrixMode = mode; }
	internal static void glLoadIdentity() { Current = Identity(); }

	internal static void glPushMatrix()
	{
		(M_MatrixMode == GL_PROJECTION ? M_ProjectionStack : M_ModelViewStack).Push((double[])Current.Clone());
	}

	internal static void glPopMatrix()
	{
		var stack = M_MatrixMode == GL_PROJECTION ? M_ProjectionStack : M_ModelViewStack;
		// On an empty stack OpenGL flags a stack underflow; this stub does nothing.
		if (stack.Count > 0)
			Current = stack.Pop();
	}

	// Maps [left, right] x [bottom, top] to [-1, 1]
	internal static void glOrtho(double left, double right, double bottom, double top, double zNear, double zFar)
	{
		// Unlike glOrtho, zNear and zFar are ignored: only the x and y rows of the orthographic
		// matrix are kept.
		Current = Multiply(Current, new double[] { 2 / (right - left), 0, -(right + left) / (right - left), 0, 2 / (top - bottom), -(top + bottom) / (top - bottom) });
	}

	internal static void gluOrtho2D(double left, double right, double bottom, double top)
	{
		glOrtho(left, right, bottom, top, -1, 1);
	}

	// Looking down Z at the centre: a translation
	internal static void gluLookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ)
	{
		// Unlike gluLookAt, which builds a view rotation from the eye, centre and up vector, this
		// only translates by minus the eye's x and y.
		Current = Multiply(Current, new double[] { 1, 0, -eyeX, 0, 1, -eyeY });
	}

	internal static void glTranslated(double x, double y, double z) { Current = Multiply(Current, new double[] { 1, 0, x, 0, 1, y }); }
	internal static void glScaled(double x, double y, double z) { Current = Multiply(Current, new double[] { x, 0, 0, 0, y, 0 }); }

	internal static void glRotated(double angle, double x, double y, double z)
	{
		// OpenGL rotates about the axis (x, y, z); here the rotation is always in the XY plane,
		// with only the sign of z choosing its direction.
		double a = angle * Math.PI / 180.0 * Math.Sign(z == 0 ? 1 : z), c = Math.Cos(a), s = Math.Sin(a);
		Current = Multiply(Current, new double[] { c, -s, 0, s, c, 0 });
	}

	internal static void glColor3ub(byte r, byte g, byte b) { M_Color = Color.FromArgb(r, g, b); }
	internal static void glColor4ub(byte r, byte g, byte b, byte a) { M_Color = Color.FromArgb(a, r, g, b); }
	internal static void glLineWidth(float width) { M_LineWidth = width; }
	/// <summary>
	/// The factor is ignored, and any pattern other than 0xFFFF is drawn as a GDI+ dash, not as
	/// OpenGL's bit pattern.
	/// </summary>
	internal static void glLineStipple(int factor, ushort pattern) { M_Stipple = pattern; }
	/// <summary>
	/// glBlendFunc and glDepthMask are empty here, unlike OpenGL: neither the blend factors nor the
	/// depth write mask are kept.
	/// </summary>
	internal static void glBlendFunc(uint source, uint destination) { }
	internal static void glDepthMask(byte flag) { }

	internal static void glEnable(uint capability)
	{
		if (capability == GL_LINE_STIPPLE) M_StippleEnabled = true;
		if (capability == GL_BLEND) M_BlendEnabled = true;
	}

	internal static void glDisable(uint capability)
	{
		if (capability == GL_LINE_STIPPLE) M_StippleEnabled = false;
		if (capability == GL_BLEND) M_BlendEnabled = false;
	}

	// Model coordinates to the pixels of the surface (GL's window y grows upward)
	private static PointF ToSurface(double x, double y)
	{
		var m = Multiply(M_Projection, M_ModelView);
		double nx = m[0] * x + m[1] * y + m[2], ny = m[3] * x + m[4] * y + m[5];
		var viewport = M_Viewport.IsEmpty ? GenericEngine.GLContext.ClientRectangle : M_Viewport;
		double wx = viewport.X + (nx + 1) * 0.5 * viewport.Width;
		double wy = viewport.Y + (ny + 1) * 0.5 * viewport.Height;
		return new PointF((float)wx, (float)(GenericEngine.GLContext.ClientRectangle.Height - wy));
	}

	internal static void glBegin(uint mode)
	{
		M_Primitive = mode;
		M_Vertices.Clear();
	}

	internal static void glVertex2d(double x, double y) { M_Vertices.Add(ToSurface(x, y)); }
	internal static void glVertex3d(double x, double y, double z) { M_Vertices.Add(ToSurface(x, y)); }

	private static Color DrawColor { get { return M_BlendEnabled ? M_Color : Color.FromArgb(255, M_Color); } }

	private static Pen CreatePen()
	{
		var pen = new Pen(DrawColor, Math.Max(1f, M_LineWidth));
		if (M_StippleEnabled && M_Stipple != 0xFFFF)
			pen.DashStyle = DashStyle.Dash;
		return pen;
	}

	// Lines (1), loop (2), strip (3), triangles (4), quads (7), polygon (9)
	internal static void glEnd()
	{
		var surface = Surface;
		var points = M_Vertices.ToArray();
		M_Vertices.Clear();
		if (surface == null || points.Length == 0)
			return;
		switch (M_Primitive)
		{
			case 1:
				using (var pen = CreatePen())
					for (int i = 0; i + 1 < points.Length; i += 2)
						surface.DrawLine(pen, points[i], points[i + 1]);
				break;
			case 2:
				if (points.Length > 1)
					using (var pen = CreatePen())
						surface.DrawPolygon(pen, points);
				break;
			case 3:
				if (points.Length > 1)
					using (var pen = CreatePen())
						surface.DrawLines(pen, points);
				break;
			// Every other mode, points and triangle strips included, fills one polygon of all the
			// vertices, where OpenGL draws separate points, triangles or quads.
			default:
				if (points.Length > 2)
					using (var brush = new SolidBrush(DrawColor))
						surface.FillPolygon(brush, points);
				break;
		}
	}

	internal static void glRectd(double x1, double y1, double x2, double y2)
	{
		glBegin(9u);
		glVertex2d(x1, y1);
		glVertex2d(x2, y1);
		glVertex2d(x2, y2);
		glVertex2d(x1, y2);
		glEnd();
	}

	// The current surface (null outside rendering)
	internal static Graphics CurrentSurface { get { return Surface; } }

	internal static PointF ModelToSurface(double x, double y) { return ToSurface(x, y); }

	internal static Color CurrentColor { get { return DrawColor; } }
}

namespace Commun.GLDrawing
{
	public partial class OpenGLGraphics
	{
		// Saves the matrices the constructors change; RestoreState puts them back
		private void InitState(bool enableDepth)
		{
			Module1.glMatrixMode(5889u);
			Module1.glPushMatrix();
			Module1.glMatrixMode(5888u);
			Module1.glPushMatrix();
		}

		private void RestoreState()
		{
			Module1.glMatrixMode(5889u);
			Module1.glPopMatrix();
			Module1.glMatrixMode(5888u);
			Module1.glPopMatrix();
		}

		// Text at the point (model coordinates), rotated by fRotation degrees, font scaled by fFactor
		public virtual void DrawText(Font font, PointF point, string strText, float fRotation, float fFactor)
		{
			var surface = Module1.CurrentSurface;
			if (surface == null || font == null || strText == null)
				return;
			var at = Module1.ModelToSurface(point.X, point.Y);
			var state = surface.Save();
			try
			{
				surface.TranslateTransform(at.X, at.Y);
				surface.RotateTransform(-fRotation);
				using (var scaled = new Font(font.FontFamily, Math.Max(1f, font.Size * fFactor), font.Style, font.Unit))
				using (var brush = new SolidBrush(Module1.CurrentColor))
					surface.DrawString(strText, scaled, brush, 0, 0);
			}
			finally
			{
				surface.Restore(state);
			}
		}

		// Circle of iNbPointsCercle points around the centre (a Vect3D, Vect2D or PointF)
		public void DrawCircle(ValueType ptCenter, double dRayon, int iNbPointsCercle)
		{
			double x = 0, y = 0;
			if (ptCenter is Commun.MyMath.Vect3D)
			{
				x = ((Commun.MyMath.Vect3D)ptCenter).X;
				y = ((Commun.MyMath.Vect3D)ptCenter).Y;
			}
			else if (ptCenter is Commun.MyMath.Vect2D)
			{
				x = ((Commun.MyMath.Vect2D)ptCenter).X;
				y = ((Commun.MyMath.Vect2D)ptCenter).Y;
			}
			else if (ptCenter is PointF)
			{
				x = ((PointF)ptCenter).X;
				y = ((PointF)ptCenter).Y;
			}
			int n = Math.Max(3, iNbPointsCercle);
			Module1.glBegin(2u);
			for (int i = 0; i < n; i++)
			{
				double a = 2 * Math.PI * i / n;
				Module1.glVertex2d(x + dRayon * Math.Cos(a), y + dRayon * Math.Sin(a));
			}
			Module1.glEnd();
		}

		public virtual void FillPolygon(PointF[] points)
		{
			if (points != null && points.Length > 2)
			{
				Module1.glBegin(9u);
				for (int i = 0; i < points.Length; i++)
					Module1.glVertex2d(points[i].X, points[i].Y);
				Module1.glEnd();
			}
		}

		// The outline filled, the hole left out
		public virtual void FillComplexPolygon(PointF[] points, PointF[] hole)
		{
			var surface = Module1.CurrentSurface;
			if (surface == null || points == null || points.Length < 3)
				return;
			using (var path = new GraphicsPath(FillMode.Alternate))
			using (var brush = new SolidBrush(Module1.CurrentColor))
			{
				path.AddPolygon(Array.ConvertAll(points, p => Module1.ModelToSurface(p.X, p.Y)));
				if (hole != null && hole.Length > 2)
					path.AddPolygon(Array.ConvertAll(hole, p => Module1.ModelToSurface(p.X, p.Y)));
				surface.FillPath(brush, path);
			}
		}
	}
}
