/*
 * Defines a drawing surface modeled on System.Drawing. Callers either select a pen or brush, draw
 * or fill, then deselect it, or call overloads that take the pen or brush for that single call. In
 * OpenGLGraphics, the overloads that take a UserZoom convert their client coordinates through it
 * and then delegate to the plain overloads.
 */
using System.Drawing;
using Commun.MyDrawing;

namespace Commun.GLDrawing
{
	public interface IGraphics
	{
		void SelectPen(Pen pen);

		void DeselectPen();

		void SelectBrush(Brush brush);

		void DeselectBrush();

		/// <summary>
		/// In OpenGLGraphics, the pen overloads call SelectPen, then the plain overload, then
		/// DeselectPen, so the pen's stipple does not stay active after the call.
		/// </summary>
		void DrawLine(Pen pen, PointF pt1, PointF pt2, UserZoom zoom);

		void DrawLine(PointF pt1, PointF pt2, UserZoom zoom);

		void DrawLine(Pen pen, PointF pointDeb, PointF pointFin);

		void DrawLine(PointF pointDeb, PointF pointFin);

		void DrawLines(PointF[] pt, UserZoom zoom);

		void DrawLines(Pen pen, PointF[] points);

		void DrawLines(PointF[] points);

		void DrawPolygon(Pen pen, PointF[] points);

		void DrawPolygon(PointF[] points);

		void DrawRectangle(Pen pen, RectangleF rectangle);

		void DrawRectangle(RectangleF rectangle);

		void DrawCircle(Pen pen, PointF ptCenter, double dRadius);

		void DrawCircle(PointF ptCenter, double dRadius);

		/// <summary>
		/// OpenGLGraphics passes these angles straight to Math.Cos and Math.Sin, so they are in
		/// radians.
		/// </summary>
		void DrawArc(RectangleF rect, float fAngleDeb, float fAngleFin);

		void DrawArc(Pen pen, RectangleF rect, float fAngleDeb, float fAngleFin);

		/// <summary>
		/// OpenGLGraphics reads dRotation as radians and adds a 90 degree offset before rotating.
		/// </summary>
		void DrawEllipse(PointF ptCenter, float xradius, float yradius, double dRotation);

		void DrawEllipse(Pen pen, PointF ptCenter, float xradius, float yradius, double dRotation);

		void DrawEllipse(PointF ptCenter, float xradius, float yradius);

		void DrawEllipse(Pen pen, PointF ptCenter, float xradius, float yradius);

		void DrawText(Font font, PointF point, string strText, float fRotation, float fFactor);

		void DrawText(Font font, PointF point, string strText, float fRotation);

		/// <summary>
		/// The brush overloads bracket the fill with SelectBrush and DeselectBrush in the same way
		/// the pen overloads bracket lines.
		/// </summary>
		void FillRectangle(Brush brush, RectangleF rectangle, UserZoom zoom);

		void FillRectangle(Brush brush, RectangleF rectangle);

		void FillRectangle(RectangleF rectangle);

		void FillPolygon(Brush brush, PointF[] points);

		void FillPolygon(PointF[] points);

		void FillComplexPolygon(Brush brush, PointF[] points, PointF[] hole);

		void FillComplexPolygon(PointF[] points, PointF[] hole);
	}
}
