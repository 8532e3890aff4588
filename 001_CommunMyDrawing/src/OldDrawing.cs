/*
 * Draws lines, arcs, rectangles, ellipses and text through GDI, on the device context behind a
 * System.Drawing Graphics, with a chosen raster operation (ROP2) mode. Each drawing method follows
 * one sequence: take the HDC, set the ROP2 mode, create and select a pen or font, draw, reselect
 * the previous object, delete the created one and release the HDC. The XOR overloads use
 * R2_NOTXORPEN, which is its own inverse. Drawing the same shape twice with the same pen returns
 * every pixel to its former value, so a shape can be shown and erased without repainting.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
namespace Commun.MyDrawing
{
    public class OldDrawing
    {

        /// <summary>
        /// Values match the Win32 PS_* pen style codes and are passed unchanged to CreatePen.
        /// </summary>
        public enum PenStyles
        {
            PS_SOLID = 0x00000000,        /* ____________ */
            PS_DASH = 0x00000001,        /* _ _ _ _ _ _  */
            PS_DOT = 0x00000002,        /* .......      */
            PS_DASHDOT = 0x00000003,        /* _._._._._    */
            PS_DASHDOTDOT = 0x00000004,        /* _.._.._.._   */
            PS_NULL = 0x00000005,
            PS_INSIDEFRAME = 0x00000006,
        }

        [DllImport("gdi32.dll", EntryPoint = "SetROP2")]
        public static extern int SetROP2(IntPtr hdc, DrawingMode enDrawMode);

        [DllImport("gdi32.dll", EntryPoint = "CreatePen")]
        public static extern IntPtr CreatePen(PenStyles penStyle, int nWidth, int crColor);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "Rectangle")]
        public static extern bool Rectangle(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

        [DllImport("gdi32.dll", EntryPoint = "Ellipse")]
        public static extern bool Ellipse(IntPtr hdc, int ulCornerX, int ulCornerY, int lrCornerX, int lrCornerY);

        [DllImport("gdi32.dll", EntryPoint = "LineTo")]
        public static extern bool LineTo(IntPtr hdc, int ulCornerX, int ulCornerY);

        [DllImport("gdi32.dll", EntryPoint = "MoveToEx")]
        public static extern bool MoveToEx(IntPtr hdc, int ulCornerX, int ulCornerY, IntPtr ptr);

        [DllImport("gdi32.dll", EntryPoint = "Arc")]
        public static extern bool Arc(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nXStartArc, int nYStartArc, int nXEndArc, int nYEndArc);

        /// <summary>
        /// CharSet.Unicode passes the string as UTF-16, so nCount can be the string's Length in
        /// chars.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DrawText", CharSet = CharSet.Unicode)]
        static extern int DrawText(IntPtr hDC, string lpString, int nCount, ref Rect lpRect, uint uFormat);

        [DllImport("gdi32.dll", EntryPoint = "SetBkMode")]
        private static extern int SetBkMode(IntPtr hdc, int iBkMode);

        /// <summary>
        /// Mirrors the Win32 RECT layout, with Left, Top, Right and Bottom in that order, because
        /// DrawText reads it and may write it back through ref.
        /// </summary>
        struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public Rect(Rectangle r)
            {
                this.Left = r.Left;
                this.Top = r.Top;
                this.Bottom = r.Bottom;
                this.Right = r.Right;
            }
        }

        /// <summary>
        /// Values are the Win32 ROP2 codes taken by SetROP2; R2_LAST repeats 16, the highest code,
        /// shared with R2_WHITE.
        /// </summary>
        public enum DrawingMode
        {
            R2_BLACK = 1,
            R2_NOTMERGEPEN = 2,
            R2_MASKNOTPEN = 3,
            R2_NOTCOPYPEN = 4,
            R2_MASKPENNOT = 5,
            R2_NOT = 6,
            R2_XORPEN = 7,
            R2_NOTMASKPEN = 8,
            R2_MASKPEN = 9,
            R2_NOTXORPEN = 10,
            R2_NOP = 11,
            R2_MERGENOTPEN = 12,
            R2_COPYPEN = 13,
            R2_MERGEPENNOT = 14,
            R2_MERGEPEN = 15,
            R2_WHITE = 16,
            R2_LAST = 16
        }

        /// <summary>
        /// DrawText flags: one line, centered horizontally and, since DT_SINGLELINE is set,
        /// vertically inside the rectangle.
        /// </summary>
        const int DT_CENTER = 0x00000001;
        const int DT_VCENTER = 0x00000004;
        const int DT_SINGLELINE = 0x00000020;

        static int RGB(Color color)
        {
            return RGB((int)color.R, (int)color.G, (int)color.B);
        }

        public static int RGB(int R, int G, int B)
        {
            // Packs a GDI COLORREF with red in the low byte, then green, then blue, and drops
            // alpha. Example: R=1, G=2, B=3 gives 0x030201. A component above 255 spills into the
            // next byte.
            return R | (G << 8) | (B << 16);
        }

        public static void DrawLineXOR(Graphics graphic, PenStyles penStyle, Color penColor, int iWidth, Point ptDeb, Point ptFin)
        {
            DrawLine(graphic, penStyle, penColor, iWidth, DrawingMode.R2_NOTXORPEN, ptDeb, ptFin);
        }

        /// <summary>
        /// Same as the previous overload with a pen width of 1.
        /// </summary>
        public static void DrawLineXOR(Graphics graphic, PenStyles penStyle, Color penColor, Point ptDeb, Point ptFin)
        {
            DrawLine(graphic, penStyle, penColor, 1, DrawingMode.R2_NOTXORPEN, ptDeb, ptFin);
        }

        public static void DrawLine(Graphics graphic, PenStyles penStyle, Color penColor, DrawingMode drawmode, Point ptDeb, Point ptFin)
        {
            DrawLine(graphic, penStyle, penColor, 1, drawmode, ptDeb, ptFin);
        }

        public static void DrawLine(Graphics graphic, PenStyles penStyle, Color penColor, int iWidth, DrawingMode drawmode, Point ptDeb, Point ptFin)
        {
            IntPtr hdc = graphic.GetHdc();

            // Set before any drawing, because the mode decides how each pen pixel combines with
            // the pixel already on screen.
            SetROP2(hdc, drawmode);

            // A pen is created on every call and deleted once the line is drawn.
            IntPtr hPen = CreatePen(penStyle, iWidth, RGB(penColor));
            IntPtr oldPen = SelectObject(hdc, hPen);
            // LineTo draws from the position set here up to, but not including, the end point;
            // IntPtr.Zero means the previous position is not returned.
            MoveToEx(hdc, ptDeb.X, ptDeb.Y, IntPtr.Zero);
            LineTo(hdc, ptFin.X, ptFin.Y);
            // The old pen is reselected before the new one is deleted, since a pen still selected
            // into a DC cannot be deleted.
            SelectObject(hdc, oldPen);
            DeleteObject(hPen);

            // Until the HDC is released the Graphics cannot be used for GDI+ calls.
            graphic.ReleaseHdc(hdc);
        }
        public static void DrawArcXOR(Graphics graphic, PenStyles penStyle, Color penColor, Rectangle rect, Point ptDeb, Point ptFin)
        {
            DrawArc(graphic, penStyle, penColor, DrawingMode.R2_NOTXORPEN, rect, ptDeb, ptFin);
        }
        public static void DrawArc(Graphics graphic, PenStyles penStyle, Color penColor, DrawingMode drawmode, Rectangle rect, Point ptDeb, Point ptFin)
        {
            IntPtr hdc = graphic.GetHdc();

            SetROP2(hdc, drawmode);

            IntPtr hPen = CreatePen(penStyle, 1, RGB(penColor));
            IntPtr oldPen = SelectObject(hdc, hPen);
            // Arc follows the ellipse bounded by rect, from the radial through ptDeb to the radial
            // through ptFin, counterclockwise unless the DC's arc direction was changed; the two
            // points need not lie on the ellipse.
            Arc(hdc, rect.Left, rect.Top, rect.Right, rect.Bottom, ptDeb.X, ptDeb.Y, ptFin.X, ptFin.Y);
            SelectObject(hdc, oldPen);
            DeleteObject(hPen);

            graphic.ReleaseHdc(hdc);
        }

        public static void DrawRectangleXOR(Graphics graphic, PenStyles penStyle, Color penColor, Rectangle rect)
        {
            DrawRectangle(graphic, penStyle, penColor, DrawingMode.R2_NOTXORPEN, rect);
        }


        public static void DrawRectangle(Graphics graphic, PenStyles penStyle, Color penColor, DrawingMode drawmode, Rectangle rect)
        {
            IntPtr hdc = graphic.GetHdc();

            SetROP2(hdc, drawmode);

            IntPtr hPen = CreatePen(penStyle, 1, RGB(penColor));
            IntPtr oldPen = SelectObject(hdc, hPen);
            // GDI Rectangle also fills the interior with the brush currently selected in the DC,
            // which this method leaves as it is; only the outline uses the new pen.
            Rectangle(hdc, rect.Left, rect.Top, rect.Right, rect.Bottom);
            SelectObject(hdc, oldPen);
            DeleteObject(hPen);

            graphic.ReleaseHdc(hdc);
        }

        public static void DrawEllipseXOR(Graphics graphic, PenStyles penStyle, Color penColor, Rectangle rect)
        {
            DrawEllipse(graphic, penStyle, penColor, DrawingMode.R2_NOTXORPEN, rect);
        }

        public static void DrawEllipse(Graphics graphic, PenStyles penStyle, Color penColor, DrawingMode drawmode, Rectangle rect)
        {
            IntPtr hdc = graphic.GetHdc();

            SetROP2(hdc, drawmode);
            IntPtr hPen = CreatePen(penStyle, 1, RGB(penColor));
            IntPtr oldPen = SelectObject(hdc, hPen);
            // As with DrawRectangle, the interior is filled with the DC's current brush.
            Ellipse(hdc, rect.Left, rect.Top, rect.Right, rect.Bottom);
            SelectObject(hdc, oldPen);
            DeleteObject(hPen);
            graphic.ReleaseHdc(hdc);
        }

        public static void TextXOR(Graphics graphic, Font font, string strText, Point position)
        {
            Text(graphic, font, strText, position, DrawingMode.R2_NOTXORPEN);
        }


        public static void Text(Graphics graphic, Font font, string strText, Point position, DrawingMode drawmode)
        {
            // Measured before GetHdc, because GDI+ calls on the Graphics are not allowed while its
            // HDC is out.
            SizeF size = graphic.MeasureString(strText, font);

            IntPtr hdc = graphic.GetHdc();
            SetROP2(hdc, drawmode);

            // Enable transparent drawing
            SetBkMode(hdc, 1);

            // ToHfont makes a GDI font handle that this method owns and deletes after drawing.
            IntPtr newFontHandle = font.ToHfont();
            IntPtr oldFontHandle = SelectObject(hdc, newFontHandle);

            // The box starts at position with the measured size, and DrawText centers the single
            // line inside it, so position acts as the top-left of the text block. Example: a
            // measured 40.6 by 13.2 becomes 40 by 13, since ToSize truncates.
            Rect rect = new Rect(new Rectangle(position, size.ToSize()));
            DrawText(hdc, strText, strText.Length, ref rect, DT_SINGLELINE | DT_CENTER | DT_VCENTER);

            SelectObject(hdc, oldFontHandle);
            DeleteObject(newFontHandle);
            graphic.ReleaseHdc(hdc);
        }
    }
}
