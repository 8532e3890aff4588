/*
 * Keeps a pen colour for a dimension. It copies the dimension's points, text settings and tip
 * drawing modes into a new engine element record of its type, and puts the colour on the element
 * wrapper.
 */
using System;
using System.Drawing;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
    /// <summary>
    /// Cotation : couleur du trait et enregistrement du moteur
    /// </summary>
    public sealed partial class D2DimensStruct
    {
        /// <summary>
        /// Black until SetPenColor is called. The colour is read only when ToD2DElement builds a
        /// record, so a change affects only records built after it.
        /// </summary>
        private Color m_PenColor = Color.Black;

        public void SetPenColor(Color color)
        {
            m_PenColor = color;
        }

        /// <summary>
        /// Builds the engine's element record of the structure.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
        {
            // The returned object owns the new record, which is freed when it is disposed.
            var mem = new D2ElementWrapperMem(Type, format);
            // This is the wrapper the object holds, so setting Color on it changes the same
            // element.
            var element = (D2ElementWrapper)mem;
            var pStruct = (tag_d2d_dimens*)mem.pElement->Data;
            pStruct->type = (int)DimensType;
            pStruct->Orp0At = new tag_d2d_pt { x = Implementation0.X, y = Implementation0.Y };
            pStruct->Orp1At = new tag_d2d_pt { x = Implementation1.X, y = Implementation1.Y };
            pStruct->Ref0At = new tag_d2d_pt { x = Reference0.X, y = Reference0.Y };
            pStruct->Ref1At = new tag_d2d_pt { x = Reference1.X, y = Reference1.Y };
            pStruct->TextAt = new tag_d2d_pt { x = CustomTextPosition.X, y = CustomTextPosition.Y };
            pStruct->lfHeight = TextHeight;
            pStruct->HorizontalAlignment = (int)HAlignment;
            pStruct->VerticalAlignment = (int)VAlignment;
            // This gives 0 when the custom position is not used. Otherwise it gives 0x3e8 for
            // fixed text, or 1.
            pStruct->nTxtMode = !UseTextPosition ? 0 : (FixedText ? 0x3e8 : 1);
            pStruct->LExt = D2Native.AllocString(Prefix);
            pStruct->RExt = D2Native.AllocString(Suffix);
            pStruct->nOrig0Draw = (int)TipDrawing0;
            pStruct->nOrig1Draw = (int)TipDrawing1;
            pStruct->nOrig0Trait = (int)TipLineDrawing0;
            pStruct->nOrig1Trait = (int)TipLineDrawing1;
            pStruct->dim_line = LineVisible ? 1 : 0;
            element.Color = m_PenColor;
            return mem;
        }
    }
}
