/*
 * Wraps GDI font calls for System.Drawing code. GetFont picks a 10-point Font from a family in the
 * first style the family supports. IsTrueType turns a Font into a GDI handle, selects it into the
 * device context behind a Graphics and reads the TEXTMETRIC pitch-and-family bits. The LOGFONT and
 * TEXTMETRIC layouts follow the Win32 structures field for field, so their order and types must
 * not change.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Commun.MyDrawing
{
    public class FontTools
    {
        [StructLayout(LayoutKind.Sequential)]
        public class LOGFONT
        {
            public const int LF_FACESIZE = 32;
            public int lfHeight = 0;
            public int lfWidth = 0;
            public int lfEscapement = 0;
            public int lfOrientation = 0;
            public int lfWeight = 0;
            public byte lfItalic = 0;
            public byte lfUnderline = 0;
            public byte lfStrikeOut = 0;
            public byte lfCharSet = 0;
            public byte lfOutPrecision = 0;
            public byte lfClipPrecision = 0;
            public byte lfQuality = 0;
            public byte lfPitchAndFamily = 0;
            /// <summary>
            /// The face name is copied inline into a fixed 32-character buffer, matching
            /// LF_FACESIZE, rather than passed as a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public String lfFaceName = null;
        }

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "CreateFontIndirect", CharSet = CharSet.Auto)]
        public static extern IntPtr CreateFontIndirect([In, MarshalAs(UnmanagedType.LPStruct)] LOGFONT lplf);

        [DllImport("gdi32.dll", EntryPoint = "GetTextMetrics", CharSet = CharSet.Unicode)]
        public static extern bool GetTextMetrics(IntPtr hdc, out TEXTMETRIC lpMetrics);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Filled by GetTextMetrics, which is declared with CharSet.Unicode, so the Char fields
        /// take the wide-character form of the structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct TEXTMETRIC
        {
            public int tmHeight;
            public int tmAscent;
            public int tmDescent;
            public int tmInternalLeading;
            public int tmExternalLeading;
            public int tmAveCharWidth;
            public int tmMaxCharWidth;
            public int tmWeight;
            public int tmOverhang;
            public int tmDigitizedAspectX;
            public int tmDigitizedAspectY;
            public Char tmFirstChar;
            public Char tmLastChar;
            public Char tmDefaultChar;
            public Char tmBreakChar;
            public byte tmItalic;
            public byte tmUnderlined;
            public byte tmStruckOut;
            public byte tmPitchAndFamily;
            public byte tmCharSet;
        }

        /// <summary>
        /// Bit that GDI sets in tmPitchAndFamily for TrueType fonts; IsTrueType masks with it.
        /// </summary>
        public static int TMPF_TRUETYPE = 0x4;

        private FontTools()
        {
        }

        /// <summary>
        /// Retourne une police de taille 10 dans le premier style disponible de la famille, ou null.
        /// </summary>
        public static Font GetFont(FontFamily family)
        {
            // Styles are tried in the order Regular, Bold, Italic, Strikeout, Underline, and the
            // first one supported wins; the size 10 is in points, the Font default unit.
            try
            {
                if (family.IsStyleAvailable(FontStyle.Regular))
                {
                    return new Font(family.Name, 10);
                }
                else if (family.IsStyleAvailable(FontStyle.Bold))
                {
                    return new Font(family.Name, 10, FontStyle.Bold);
                }
                else if (family.IsStyleAvailable(FontStyle.Italic))
                {
                    return new Font(family.Name, 10, FontStyle.Italic);
                }
                else if (family.IsStyleAvailable(FontStyle.Strikeout))
                {
                    return new Font(family.Name, 10, FontStyle.Strikeout);
                }
                else if (family.IsStyleAvailable(FontStyle.Underline))
                {
                    return new Font(family.Name, 10, FontStyle.Underline);
                }
            }
            catch (Exception ex )
            {
                // Any exception, including the NullReferenceException from a null family, is
                // logged as a warning and the method falls through to return null.
                Commun.Various.Traceur.Warning("GetFont", ex);
            }
            return null;
        }
        /// <summary>
        /// Retourne true si la police est TrueType.
        /// </summary>
        public static bool IsTrueType(Graphics graphic, Font font)
        {
            bool ret = false;
            TEXTMETRIC tm = new TEXTMETRIC();
            // ToHfont creates a new GDI font handle that this method owns and frees with
            // DeleteObject.
            IntPtr newFontHandle = font.ToHfont();

            if (newFontHandle != IntPtr.Zero)
            {
                IntPtr hDC = graphic.GetHdc();
                if (hDC != IntPtr.Zero)
	            {
                    // GetTextMetrics reports on the font selected into the DC, so the new font is
                    // selected first and the previous one kept to put back.
                    IntPtr oldFontHandle = SelectObject(hDC, newFontHandle);

                    // The Display Metric (such as text height or character width) may not be exactly the same as those in the font description:
                    if (GetTextMetrics(hDC, out tm))
                    {
                        // Example: tmPitchAndFamily 0x26 has bit 0x4 set and counts as TrueType,
                        // while 0x22 does not.
                        ret = (tm.tmPitchAndFamily & TMPF_TRUETYPE) > 0;
                    }
                    if (oldFontHandle != IntPtr.Zero)
                    {
                        // The old font goes back into the DC before the new handle is deleted,
                        // since a GDI object still selected into a DC cannot be deleted.
                        SelectObject(hDC, oldFontHandle);
                    }
                    graphic.ReleaseHdc(hDC);
	            }
                DeleteObject(newFontHandle);
            }
            // Stays false when no font handle or DC was obtained or GetTextMetrics failed.
            return ret;
        }
    }
}
