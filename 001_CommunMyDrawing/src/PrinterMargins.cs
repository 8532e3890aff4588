/*
 * Reads a printer's unprintable border from its device capabilities. It returns that border as
 * Margins in hundredths of an inch, rotated to match a landscape orientation.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing;

namespace Commun.MyDrawing
{
    public class PrinterMargins
    {
        const int HORZRES = 8;
        const int VERTRES = 10;
        const int LOGPIXELSX = 88;
        const int LOGPIXELSY = 90;
        const int PHYSICALWIDTH = 110;
        const int PHYSICALHEIGHT = 111;
        const int PHYSICALOFFSETX = 112;
        const int PHYSICALOFFSETY = 113;

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(
               IntPtr hdc, // handle to DC
            int capindex      // index of capability
            );

        public static Margins GetHardMargins(PrinterSettings ps, bool isLandscape)
        {
            Margins margins;
            // A measurement Graphics gives an HDC for the printer without starting a print job; it
            // is released and disposed before the arithmetic.
            Graphics g = ps.CreateMeasurementGraphics();
            float dpiX = g.DpiX;
            float dpiY = g.DpiY;
            int leftMargin, topMargin, hardMarginX, hardMarginY, pageWidth, pageHeight;

            IntPtr hdc = g.GetHdc();
            leftMargin = GetDeviceCaps(hdc, PHYSICALOFFSETX);
            topMargin = GetDeviceCaps(hdc, PHYSICALOFFSETY);
            // HORZRES and VERTRES are the printable width and height in device pixels. The right
            // and bottom margins are what the physical page leaves after the offset and the
            // printable size.
            hardMarginX = GetDeviceCaps(hdc, HORZRES);
            hardMarginY = GetDeviceCaps(hdc, VERTRES);
            pageWidth = GetDeviceCaps(hdc, PHYSICALWIDTH);
            pageHeight = GetDeviceCaps(hdc, PHYSICALHEIGHT);
            g.ReleaseHdc(hdc);
            g.Dispose();

            // Pixels become hundredths of an inch by times 100 over dpi, rounded up. Example: an
            // offset of 50 pixels at 600 dpi gives 8.33, so 9.
            int left = (int)Math.Ceiling(leftMargin * 100f / dpiX);
            int top = (int)Math.Ceiling(topMargin * 100f / dpiY);
            int right = (int)Math.Ceiling((pageWidth - hardMarginX - leftMargin) * 100f / dpiX);
            int bottom = (int)Math.Ceiling((pageHeight - hardMarginY - topMargin) * 100f / dpiY);
            // LOGPIXELSY holds 90, so this branch runs for a 90-degree landscape angle; Margins
            // takes left, right, top, bottom, so the portrait bottom becomes the left margin and
            // the portrait left becomes the top.
            if (isLandscape && ps.LandscapeAngle == LOGPIXELSY)
            {
                margins = new Margins(bottom, top, left, right);
            }
            else if (isLandscape && ps.LandscapeAngle == 270)
            {
                // For 270 degrees the turn goes the other way: portrait top becomes left and
                // portrait right becomes top.
                margins = new Margins(top, bottom, right, left);
            }
            else
            {
                margins = new Margins(left, right, top, bottom);
            }
            return margins;
        }
    }
}
