/*
 * Holds a TrueType text element and converts it to and from the native TrueType record. The
 * element has an anchor position, a string, color, font, height, orientation, style and
 * alignments. Static defaults for height and font are set once by the static constructor and used
 * by the parameterless constructor. MeasureText asks the default file to measure a text struct,
 * and the text color also serves as the pen color through SetPenColor. The arrow element embeds
 * one of these structs as its label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using Commun.MyMath;
using Commun.Various;
using GenericEngine;

namespace D2Engine
{
    public sealed class D2TrueTypeStruct : D2ElementStruct, ISetPenColor
    {
        public Vect2D Position;

        public string Text;

        /// <summary>
        /// Text color; SetPenColor and the element's common color attribute both map to it.
        /// </summary>
        public Color Color;

        public string FontName;

        public double Height;

        /// <summary>
        /// In radians here, in degrees in the native record.
        /// </summary>
        public double Orientation;

        /// <summary>
        /// Bold, Italic, Underline and Strikeout map to the record's four flags.
        /// </summary>
        public FontStyle Style;

        public D2TextHAlignment HAlignment;

        /// <summary>
        /// Written to the record as HJust; AnchorVPosition is written as VJust.
        /// </summary>
        public D2TextHAlignment AnchorHPosition;

        public D2TextVAlignment AnchorVPosition;

        public static double DefaultHeight;
        public static string DefaultFont;

        public D2TrueTypeStruct(string text, string fontName, double height)
        {
            Text = text;
            var Color1 = System.Drawing.Color.Black;
            Color = Color1;
            FontName = fontName;
            // Height is clamped to at least 0.0001, so 0 and -5 both become 0.0001.
            Height = Math.Max(height, 0.0001);
            Orientation = 0;
            Style = FontStyle.Regular;
            HAlignment = D2TextHAlignment.Left;
            AnchorHPosition = D2TextHAlignment.Left;
            AnchorVPosition = D2TextVAlignment.Bottom;
            GC.KeepAlive(this);
            // A null text or font name throws ArgumentNullException.
            if (text == null || fontName == null) throw new ArgumentNullException();
        }

        static D2TrueTypeStruct()
        {
            DefaultHeight = 0.01;
            // The default font is the name of the generic sans-serif family on this system.
            DefaultFont = System.Drawing.FontFamily.GenericSansSerif.Name;
        }

        public D2TrueTypeStruct()
        {
            this.Text = String.Empty;
            var color1 = System.Drawing.Color.Black;
            this.Color = color1;
            this.FontName = DefaultFont;
            this.Height = DefaultHeight;
            this.Orientation = 0;
            this.Style = FontStyle.Regular;
            this.HAlignment = D2TextHAlignment.Left;
            this.AnchorHPosition = D2TextHAlignment.Left;
            this.AnchorVPosition = D2TextVAlignment.Bottom;
        }

        public override D2ElementType Type => D2ElementType.TrueType;

        public static Box2D MeasureText(D2TrueTypeStruct trueTypeParams)
        {
            return MyAssembly.DefaultFile.MeasureElement(trueTypeParams);
        }

        public static Box2D MeasureText(string text, string fontName, double height)
        {
            // Builds a temporary struct, so a null text or font throws and the height is clamped
            // as in that constructor.
            var trueTypeParams = new D2TrueTypeStruct(text, fontName, height);
            return D2TrueTypeStruct.MeasureText(trueTypeParams);
        }

        public void SetPenColor(Color color)
        {
            // The text has no separate pen, so the pen color is its text color.
            this.Color = color;
        }

        public sealed override List<D2ElementStruct> Break()
        {
            Traceur.Error("D2TrueTypeStruct::Break() pas implémenté");
            GC.KeepAlive(this);
            return null;
        }

        public sealed override D2ElementStruct InvariantRotate(Vect2D center, double angle)
        {
            // Only the anchor position is rotated: it is turned about center, and the struct is
            // translated by the displacement. Position (2, 0), center (0, 0) and angle π/2 give
            // (0, 2) and a translation of (-2, 2).
            var TmpVect2D = Position - center;
            TmpVect2D.RotZ(angle);
            var vector = center + TmpVect2D - Position;
            D2ElementStruct rVal = Translate(vector);
            GC.KeepAlive(this);
            return rVal;
        }

        public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            if (element.Type != Type) throw new ArgumentException();
            // The TrueType record is reached through the pointer in the sixth pointer-sized slot
            // of the element.
            var pStruct = *(tag_d2d_truetype**) ((IntPtr) element.pElement + sizeof(void*) * 5);
            this.Position.X = pStruct->lfPosX;
            this.Position.Y = pStruct->lfPosY;
            // Native wide strings are read up to their terminating null.
            this.Text = new String(pStruct->swText);
            var color1 = element.Color;
            this.Color = color1;
            var fontName1 = new String(pStruct->swFontName);
            this.FontName = fontName1;
            // The font name read back must pass Constraint.VerifyString, checked by assertion.
            Traceur.Assert(Constraint.VerifyString(fontName1));
            this.AnchorHPosition = (D2TextHAlignment) pStruct->HJust;
            this.AnchorVPosition = (D2TextVAlignment) pStruct->VJust;
            this.HAlignment = (D2TextHAlignment) pStruct->HAlignment;
            var height1 = pStruct->lfHeight;
            this.Height = height1;
            // The record's orientation is in degrees.
            Orientation = Misc.DegreeToRadian(pStruct->lfOrientation);
            // Each nonzero native flag adds its FontStyle flag.
            if (pStruct->bBold != 0)
                Style |= FontStyle.Bold;
            if (pStruct->bItalic != 0)
                Style |= FontStyle.Italic;
            if (pStruct->bUnderlined != 0)
                Style |= FontStyle.Underline;
            if (pStruct->bStrikethru != 0)
                Style |= FontStyle.Strikeout;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            var rVal = ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2TrueTypeStruct rhs = obj as D2TrueTypeStruct;
                if (!ReferenceEquals(rhs, null))
                    if (Position == rhs.Position)
                        if (Text == rhs.Text)
                            if (Color == rhs.Color)
                                if (FontName == rhs.FontName)
                                    if (HAlignment == rhs.HAlignment)
                                        if (AnchorHPosition == rhs.AnchorHPosition)
                                            if (AnchorVPosition == rhs.AnchorVPosition)
                                                if (Utils.GmIsEqual(Height, rhs.Height))
                                                    if (Utils.GmIsEqual(Orientation, rhs.Orientation, 0.001))
                                                        if (Style == rhs.Style) rVal = true;
            }
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            var t = (D2TrueTypeStruct) target;
            base.CopyTo(t);
            t.Position = Position;
            // Strings are immutable, so the copy can share them.
            t.Text = Text;
            t.Color = Color;
            t.FontName = FontName;
            t.HAlignment = HAlignment;
            t.AnchorHPosition = AnchorHPosition;
            t.AnchorVPosition = AnchorVPosition;
            t.Height = Height;
            t.Orientation = Orientation;
            t.Style = Style;
        }

        /// <summary>
        /// Builds the engine's element record of the structure.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
        {
            var mem = new D2ElementWrapperMem(Type, format);
            var element = (D2ElementWrapper)mem;
            var pStruct = (tag_d2d_truetype*)mem.pElement->Data;
            pStruct->lfPosX = Position.X;
            pStruct->lfPosY = Position.Y;
            // Text and font name are allocated through D2Native.AllocWString and stored as
            // pointers in the record.
            pStruct->swText = D2Native.AllocWString(Text);
            pStruct->swFontName = D2Native.AllocWString(FontName);
            pStruct->HJust = (int)AnchorHPosition;
            pStruct->VJust = (int)AnchorVPosition;
            pStruct->HAlignment = (int)HAlignment;
            pStruct->lfHeight = Height;
            // Radians are turned back into degrees for the record.
            pStruct->lfOrientation = Misc.RadianToDegree(Orientation);
            // Each style flag is written as 1 or 0.
            pStruct->bBold = (Style & FontStyle.Bold) != 0 ? 1 : 0;
            pStruct->bItalic = (Style & FontStyle.Italic) != 0 ? 1 : 0;
            pStruct->bUnderlined = (Style & FontStyle.Underline) != 0 ? 1 : 0;
            pStruct->bStrikethru = (Style & FontStyle.Strikeout) != 0 ? 1 : 0;
            // Only the color is set among the common attributes; width and line style are left as
            // created.
            element.Color = Color;
            return mem;
        }
    }
}
