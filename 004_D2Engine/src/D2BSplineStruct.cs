/*
 * Holds a B-spline as a collection of control points plus the pen attributes of the curve base,
 * and converts it to and from the native engine's record, which is written and read as a polygon
 * point list.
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
    public sealed class D2BSplineStruct : D2CurveStruct
    {
        public D2BSplineStruct(Pen pen, Vect2DCollection points) : base(pen)
        {
            Points = points;
        }

        /// <summary>
        /// The field initializer runs first; the pen constructor then replaces the empty collection
        /// with the given one, which is kept by reference.
        /// </summary>
        public Vect2DCollection Points = new Vect2DCollection();
        
        public D2BSplineStruct()
        {
        }

        public override D2ElementType Type => D2ElementType.BSpline;

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            var rVal = ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2BSplineStruct rhs = obj as D2BSplineStruct;
                if (!ReferenceEquals(rhs, null))
                    if (base.Equals(obj))
                        if (0 == Vect2DCollection.Compare(Points, rhs.Points))
                            rVal = true;
            }
            GC.KeepAlive(this);
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            var t = (D2BSplineStruct) target;
            base.CopyTo(t);
            var points = Points;
            // Points are cloned; a null collection is copied as null.
            if (points != null)
                t.Points = (Vect2DCollection) points.Clone();
            else
                t.Points = null;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the engine's element record of the structure.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
        {
            var mem = new D2ElementWrapperMem(Type, format);
            var element = (D2ElementWrapper)mem;
            D2Native.SetPoints((tag_d2d_polygon*)mem.pElement->Data, Points);
            element.Color = PenColor;
            // A width of 0 or less is written as the default line width, so a width of 0 is stored
            // as DefaultLineWidth.
            element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
            element.LineStyle = PenStyle;
            return mem;
        }

        /// <summary>
        /// Reads the points of the native record.
        /// </summary>
        public override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            if (element.Type != Type) throw new ArgumentException();
            // Points is replaced by a new collection read from the record.
            Points = D2Native.GetPoints((tag_d2d_polygon*)element.pElement->Data);
            PenColor = element.Color;
            PenWidth = element.LineWidth;
            PenStyle = element.LineStyle;
        }
    }
}
