/*
 * Holds a composite curve as an ordered list of child curves and converts it to and from one
 * native record that carries a list of child element records. Pen changes on the composite are
 * pushed down to every child through the overridden setters. IsClosed builds a temporary native
 * record on each call and lets the engine decide. Break hands back the children themselves, while
 * CopyTo clones them one by one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Commun.Various;
using GenericEngine;

namespace D2Engine
{
    public sealed class D2CompCurveStruct : D2CurveStruct
    {
        /// <summary>
        /// Uses the parameterless base constructor; the list is kept by reference.
        /// </summary>
        public D2CompCurveStruct(List<D2CurveStruct> curves)
        {
            Curves = curves;
        }

        public List<D2CurveStruct> Curves = new List<D2CurveStruct>();

        public D2CompCurveStruct()
        {
        }

        public override D2ElementType Type => D2ElementType.CompCurve;

        public unsafe bool IsClosed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool rVal;
                // Each call builds and disposes a full native record in the default document's
                // attributes format, so it costs a conversion of every child.
                using (var element = ToD2DElement(GenericEngine.DefaultSettings.DefaultDocSettings.AttributesFormat))
                {
                    var coord = element.pElement;
                    // Closed only when the engine returns exactly 1.
                    rVal = Module1.D2Disccurveelt(coord) == 1;
                    GC.KeepAlive(this);
                }
                return rVal;
            }
        }

        public sealed override void SetPenColor(Color color)
        {
            // The base keeps the composite's own color; each child curve then gets the same color.
            base.SetPenColor(color);
            SetCurvesPenColor(Curves, color);
            GC.KeepAlive(this);
        }

        protected sealed override void SetPenWidth(double width)
        {
            // Same order for width: the composite first, then every child.
            base.SetPenWidth(width);
            SetCurvesPenWidth(Curves, width);
            GC.KeepAlive(this);
        }

        protected sealed override void SetPenStyle(DashStyle dashStyle)
        {
            base.SetPenStyle(dashStyle);
            SetCurvesPenDashStyle(Curves, dashStyle);
            GC.KeepAlive(this);
        }

        public sealed override List<D2ElementStruct> Break()
        {
            List<D2ElementStruct> rVal = new List<D2ElementStruct>();
            // Returns the child curves themselves, not clones. A null list gives an empty list,
            // and null entries fail the assertion and are skipped.
            if (Curves != null)
            {
                int count = Curves.Count;
                rVal.Capacity = count;
                for (int index = 0; index < count; index++)
                {
                    D2CurveStruct curve = Curves[index];
                    byte isValid = ((byte) (curve == null ? 0 : 1));
                    Traceur.Assert(isValid != 0);
                    if (curve != null) rVal.Add(curve);
                }
            }
            GC.KeepAlive(this);
            return rVal;
        }

        public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            if (element.Type != Type) throw new ArgumentException();
            // The compound record is read through the pointer in the sixth pointer-sized slot of
            // the element, and its child list starts four bytes into that record.
            var pStruct = *(tag_d2d_compcurv**) ((IntPtr) element.pElement + sizeof(void*) * 5);
            var coord = ((IntPtr) pStruct + 4);
            var format = element.AttributesFormat;
            // Curves is replaced by a new list built from the child records.
            Curves = D2CurveStruct.FromD2DLElement((tag_d2d_lelement*) coord, format);
            var color = element.Color;
            PenColor = color;
            PenWidth = element.LineWidth;
            PenStyle = element.LineStyle;
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            var rVal = object.ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2CompCurveStruct rhs = obj as D2CompCurveStruct;
                if (rhs != null)
                    if (0 == Compare(Curves, rhs.Curves))
                        rVal = true;
            }
            GC.KeepAlive(this);
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            var t = (D2CompCurveStruct) target;
            base.CopyTo(t);
            var curves = Curves;
            if (curves != null)
            {
                var length = curves.Count;
                // The target list is emptied and refilled with clones, so source and copy share no
                // curve objects.
                t.Curves.Clear();
                t.Curves.Capacity = length;
                for (var index = 0; index < length; index += 1)
                {
                    var curve = Curves[index];
                    {
                        byte isValid = ((byte) (curve == null ? 0 : 1));
                        Traceur.Assert(isValid != 0);
                    }
                    if (curve != null) t.Curves.Add(curve.Clone());
                }
            }
            else
            {
                t.Curves = null;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the engine's element record, with a record for each curve.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
        {
            var mem = new D2ElementWrapperMem(Type, format);
            var element = (D2ElementWrapper)mem;
            var pStruct = (tag_d2d_compcurv*)mem.pElement->Data;
            // A null Curves list is written as an empty child list.
            pStruct->lElement = D2CurveStruct.ToD2DLElement(Curves ?? new List<D2CurveStruct>(), format);
            element.Color = PenColor;
            element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
            element.LineStyle = PenStyle;
            return mem;
        }
    }
}
