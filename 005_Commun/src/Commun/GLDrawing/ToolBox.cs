/*
 * Sets up the GL projection and modelview matrices for a client rectangle, and builds
 * OpenGLGraphics instances whose constructors call these setters. SetZoom maps the zoom's user
 * rectangle onto the viewport with an orthographic camera. Set1x1Zoom maps one unit to one pixel,
 * with Y pointing downward. Both throw InvalidOperationException when no GL device context is
 * current.
 */
using System;
using System.Drawing;
using Commun.MyDrawing;
using Commun.MyMath;
using vc.cppcli.modopts;

namespace Commun.GLDrawing
{
	public sealed class ToolBox
	{
		public static IGraphics CreateGraphics(UserZoom zoom, Rectangle client_rect)
		{
			return new OpenGLGraphics(zoom, client_rect);
		}

		public static IGraphics CreateGraphics(Rectangle client_rect)
		{
			return new OpenGLGraphics(client_rect);
		}

		public unsafe static void SetZoom(UserZoom zoom, Rectangle client_rect)
		{
			if (Module1.wglGetCurrentDC() == null)
			{
				throw new InvalidOperationException();
			}
			UserRectF rect_user = zoom.ClientToUser(client_rect);
			// The eye sits at the user rectangle's centre at z = 1 and looks at the same point at
			// z = 0, with +Y up.
			Vect3D val = Vect3D.FromVect2D((Vect2D)rect_user.Center);
			Vect3D vect3D = val;
			vect3D.Z = 1.0;
			Vect3D vect3D2 = new Vect3D(0.0, 1.0, 0.0);
			Module1.glViewport(client_rect.Left, client_rect.Top, client_rect.Width, client_rect.Height);
			Module1.glMatrixMode(5889u);
			Module1.glLoadIdentity();
			// The ortho box spans half the user width and height on each side of the centre. For
			// example, a user width of 200 gives -100 to 100. With near 0.1 and far 2 from an eye
			// at z = 1, geometry with z from 0.9 down to -1 stays visible.
			Module1.glOrtho((double)(-rect_user.Width) * 0.5, (double)rect_user.Width * 0.5, (double)(-rect_user.Height) * 0.5, (double)rect_user.Height * 0.5, 0.1, 2.0);
			Module1.glMatrixMode(5888u);
			Module1.glLoadIdentity();
			Module1.gluLookAt(vect3D.X, vect3D.Y, vect3D.Z, val.X, val.Y, val.Z, vect3D2.X, vect3D2.Y, vect3D2.Z);
		}

		public unsafe static void Set1x1Zoom(Rectangle client_rect)
		{
			if (Module1.wglGetCurrentDC() == null)
			{
				throw new InvalidOperationException();
			}
			Module1.glMatrixMode(5889u);
			Module1.glLoadIdentity();
			Module1.gluOrtho2D(client_rect.Left, client_rect.Right, client_rect.Top, client_rect.Bottom);
			// After the translate and the Y scale of -1, a point y maps to height - 0.5 - y. With
			// Top = 0, y = 0 therefore lands in the middle of the top pixel row, and y grows
			// downward.
			Module1.glTranslated(0.5, (double)client_rect.Height - 0.5, 0.0);
			Module1.glScaled(1.0, -1.0, 1.0);
			Module1.glMatrixMode(5888u);
			Module1.glLoadIdentity();
		}
	}
}
