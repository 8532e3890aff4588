/*
 * Holds a dimension annotation and fills it from the native engine's dimension record. It keeps a
 * linear or angular kind, two reference and two implementation points, text height, alignments, an
 * optional custom text position, prefix and suffix, tip styles and line visibility. Equals and
 * CopyTo work field by field, and Break reports an error and returns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Commun.MyMath;
using Commun.Various;
using GenericEngine;

namespace D2Engine
{
    public sealed partial class D2DimensStruct : D2ElementStruct, ISetPenColor
    {
        /// <summary>
        /// Linear or Angular; read from the record's type code, 0 or 1.
        /// </summary>
        public D2DimensType DimensType;

        /// <summary>
        /// Read from the record's Ref0At point; Reference1 comes from Ref1At.
        /// </summary>
        public Vect2D Reference0;

        public Vect2D Reference1;

        /// <summary>
        /// Read from the record's Orp0At point; Implementation1 comes from Orp1At.
        /// </summary>
        public Vect2D Implementation0;

        public Vect2D Implementation1;

        public double TextHeight;

        public D2DimensHAlignment HAlignment;

        public D2DimensVAlignment VAlignment;

        /// <summary>
        /// True when the record's text mode is nonzero; CustomTextPosition is then read from the
        /// record, otherwise it is reset to (0, 0).
        /// </summary>
        public bool UseTextPosition;

        public Vect2D CustomTextPosition;

        public string Label;

        /// <summary>
        /// Null when the record's left extension string is empty, so an empty prefix comes back as
        /// null; Suffix works the same way with the right extension.
        /// </summary>
        public string Prefix;

        public string Suffix;

        /// <summary>
        /// True when the record's text mode is 0x3e8 or more.
        /// </summary>
        public bool FixedText;

        public D2DimensTipDrawing TipDrawing0;

        public D2DimensTipDrawing TipDrawing1;

        public D2DimensTipLineDrawing TipLineDrawing0;

        public D2DimensTipLineDrawing TipLineDrawing1;

        /// <summary>
        /// True only when the record's dim_line value is exactly 1.
        /// </summary>
        public bool LineVisible;

        /// <summary>
        /// Defaults: linear, text height 1, centred and above, no custom position or texts, line
        /// tips with partial tip lines, and a visible line.
        /// </summary>
        public D2DimensStruct()
        {
            DimensType = D2DimensType.Linear;
            TextHeight = 1;
            HAlignment = D2DimensHAlignment.Centre;
            VAlignment = D2DimensVAlignment.Above;
            UseTextPosition = false;
            Label = null;
            Prefix = null;
            Suffix = null;
            FixedText = false;
            TipDrawing0 = D2DimensTipDrawing.Line;
            TipDrawing1 = D2DimensTipDrawing.Line;
            TipLineDrawing0 = D2DimensTipLineDrawing.Partial;
            TipLineDrawing1 = D2DimensTipLineDrawing.Partial;
            LineVisible = true;
        }

        public override D2ElementType Type => D2ElementType.Dimension;

        public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            if (element.Type != Type) throw new ArgumentException();
            // The dimension record is reached through the pointer in the sixth pointer-sized slot
            // of the element.
            var pStruct = *(tag_d2d_dimens**) ((IntPtr) element.pElement + sizeof(void*) * 5);
            var type = pStruct->type;
            switch (type)
            {
                case 0: DimensType = D2DimensType.Linear; break;
                case 1: DimensType = D2DimensType.Angular; break;
                // An unknown type code is reported through Traceur.Fail and then read as linear,
                // so reading goes on.
                default: Traceur.Fail("Type de cote inconnu"); DimensType = D2DimensType.Linear; break;
            }
            Implementation0.X = pStruct->Orp0At.x;
            Implementation0.Y = pStruct->Orp0At.y;
            Implementation1.X = pStruct->Orp1At.x;
            Implementation1.Y = pStruct->Orp1At.y;
            Reference0.X = pStruct->Ref0At.x;
            Reference0.Y = pStruct->Ref0At.y;
            Reference1.X = pStruct->Ref1At.x;
            Reference1.Y = pStruct->Ref1At.y;
            TextHeight = pStruct->lfHeight;
            HAlignment = (D2DimensHAlignment) (pStruct->HorizontalAlignment);
            VAlignment = (D2DimensVAlignment) (pStruct->VerticalAlignment);
            // Text mode drives two flags: 0 gives neither, 1 gives a custom position only, and
            // 1000 (0x3e8) or more gives both a custom position and fixed text.
            if (pStruct->nTxtMode == 0)
                UseTextPosition = false;
            else
                UseTextPosition = true;
            if (pStruct->nTxtMode < 0x3e8)
                FixedText = false;
            else
                FixedText = true;
            if (UseTextPosition)
            {
                CustomTextPosition.X = pStruct->TextAt.x;
                CustomTextPosition.Y = pStruct->TextAt.y;
            }
            else
            {
                CustomTextPosition.X = 0;
                CustomTextPosition.Y = 0;
            }
            var label2 = pStruct->LExt;
            // Module1.Cstrlength measures the native C string; only a non-empty one is converted.
            if (Module1.Cstrlength(label2) == 0)
                Prefix = null;
            else
                Prefix = new String(label2);
            var label3 = pStruct->RExt;
            if (Module1.Cstrlength(label3) == 0)
                Suffix = null;
            else
                Suffix = new String(label3);
            TipDrawing0 = (D2DimensTipDrawing) (pStruct->nOrig0Draw);
            TipDrawing1 = (D2DimensTipDrawing) (pStruct->nOrig1Draw);
            TipLineDrawing0 = (D2DimensTipLineDrawing) (pStruct->nOrig0Trait);
            TipLineDrawing1 = (D2DimensTipLineDrawing) (pStruct->nOrig1Trait);
            var isLineVisible = pStruct->dim_line == 1;
            LineVisible = isLineVisible;
        }

        public sealed override List<D2ElementStruct> Break()
        {
            // Reports through Traceur.Error and returns null, so callers get no list.
            Traceur.Error("D2DimensStruct::Break() pas implémenté");
            GC.KeepAlive(this);
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            var rVal = ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2DimensStruct rhs = obj as D2DimensStruct;
                if (!ReferenceEquals(rhs, null))
                    if (DimensType == rhs.DimensType)
                        if (Reference0 == rhs.Reference0)
                            if (Reference1 == rhs.Reference1)
                                if (Implementation0 == rhs.Implementation0)
                                    if (Implementation1 == rhs.Implementation1)
                                        if (Utils.GmIsEqual(TextHeight, rhs.TextHeight))
                                            if (HAlignment == rhs.HAlignment)
                                                if (VAlignment == rhs.VAlignment)
                                                    if (UseTextPosition == rhs.UseTextPosition)
                                                        if (CustomTextPosition == rhs.CustomTextPosition)
                                                            if (Prefix == rhs.Prefix)
                                                                if (Suffix == rhs.Suffix)
                                                                    if (FixedText == rhs.FixedText)
                                                                        if (TipDrawing0 == rhs.TipDrawing0)
                                                                            if (TipDrawing1 == rhs.TipDrawing1)
                                                                                if (TipLineDrawing0 ==
                                                                                    rhs.TipLineDrawing0)
                                                                                    if (TipLineDrawing1 ==
                                                                                        rhs.TipLineDrawing1)
                                                                                        if (LineVisible ==
                                                                                            rhs.LineVisible)
                                                                                            rVal = true;
            }
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            var t = (D2DimensStruct) target;
            base.CopyTo(t);
            t.DimensType = DimensType;
            t.Reference0 = Reference0;
            t.Reference1 = Reference1;
            t.Implementation0 = Implementation0;
            t.Implementation1 = Implementation1;
            t.TextHeight = TextHeight;
            t.HAlignment = HAlignment;
            t.VAlignment = VAlignment;
            t.UseTextPosition = UseTextPosition;
            t.CustomTextPosition = CustomTextPosition;
            // Strings are immutable, so sharing the references is enough.
            t.Prefix = Prefix;
            t.Suffix = Suffix;
            t.FixedText = FixedText;
            t.TipDrawing0 = TipDrawing0;
            t.TipDrawing1 = TipDrawing1;
            t.TipLineDrawing0 = TipLineDrawing0;
            t.TipLineDrawing1 = TipLineDrawing1;
            t.LineVisible = LineVisible;
        }
    }
}
