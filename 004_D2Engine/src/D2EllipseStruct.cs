/*
 * Holds an elliptic arc and converts it to and from the native ellipse record. The arc has a
 * center, a U axis, two radii, and a start angle and signed sweep in radians. The record stores
 * angles in degrees and keeps the end angle in its sweep field. FromD2DElement turns that end
 * angle back into a sweep.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Commun.MyMath;
using Commun.Various;
using GenericEngine;

namespace D2Engine
{
    public sealed class D2EllipseStruct : D2CurveStruct
    {
        public Vect2D Center;

        /// <summary>
        /// Direction of the U axis, stored in the record as dUNormal and dVNormal.
        /// </summary>
        public Vect2D UAxis;

        public double URadius;

        public double VRadius;

        public double StartAngle;

        /// <summary>
        /// Signed sweep in radians from StartAngle; the record keeps StartAngle + SweepAngle
        /// instead.
        /// </summary>
        public double SweepAngle;

        /// <summary>
        /// Defaults give a full ellipse with both radii 0.1, starting at angle 0 with the U axis
        /// along X.
        /// </summary>
        public D2EllipseStruct()
        {
            UAxis = Vect2D.XAxis;
            URadius = 0.1;
            VRadius = 0.1;
            StartAngle = 0.0;
            SweepAngle = 2 * Math.PI;
        }

        public override D2ElementType Type => D2ElementType.Ellipse;

        /// <summary>
        /// True unless |SweepAngle| equals 2π within the GmIsEqual tolerance. The
        /// defaults of 0 and 2π give false.
        /// </summary>
        public bool IsPartial
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var rval = !Utils.GmIsEqual(Math.Abs(SweepAngle), 2 * Math.PI);
                GC.KeepAlive(this);
                return rval;
            }
        }

        public sealed override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            if (element.Type != Type) throw new ArgumentException();
            // The native ellipse record is reached through the pointer in the sixth pointer-sized
            // slot of the element.
            var pStruct = *(tag_d2d_ellipse**) ((IntPtr) element.pElement + sizeof(void*) * 5);
            Center.X = pStruct->x;
            Center.Y = pStruct->y;
            UAxis.X = pStruct->dUNormal;
            UAxis.Y = pStruct->dVNormal;

            URadius = pStruct->dURadius;
            VRadius = pStruct->dVRadius;
            // Both record angles are in degrees; the second is the end angle, not the sweep.
            var dStartAngle = Misc.DegreeToRadian(pStruct->dStartAngle);
            var dSweepAngle = Misc.DegreeToRadian(pStruct->dSweepAngle);
            // Only the start angle is normalised with GmMod2Pi; the sweep comes from the raw
            // values, so start 90° and end 270° give StartAngle π/2 and SweepAngle π.
            StartAngle = Utils.GmMod2Pi(dStartAngle);
            var dDeltaAngle = dSweepAngle - dStartAngle;
            SweepAngle = dDeltaAngle;
            // A sweep beyond one full turn fails the assertion.
            Traceur.Assert(Math.Abs(dDeltaAngle) <= 2 * Math.PI);
            var color = element.Color;
            PenColor = color;
            PenWidth = element.LineWidth;
            PenStyle = element.LineStyle;
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            var rVal = ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2EllipseStruct rhs = obj as D2EllipseStruct;
                if (!ReferenceEquals(rhs, null))
                {
                    // Base curve comparison first; center and axis are compared exactly, radii and
                    // angles within the GmIsEqual tolerance.
                    if (base.Equals(obj))
                        if (Center == rhs.Center)
                            if (UAxis == rhs.UAxis)
                                if (Utils.GmIsEqual(URadius, rhs.URadius))
                                    if (Utils.GmIsEqual(VRadius, rhs.VRadius))
                                        if (Utils.GmIsEqual(StartAngle, rhs.StartAngle))
                                            if (Utils.GmIsEqual(SweepAngle, rhs.SweepAngle)) rVal = true;
                }
            }

            GC.KeepAlive(this);
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            var t = (D2EllipseStruct) target;
            base.CopyTo(t);
            t.Center = Center;
            t.UAxis = UAxis;
            t.URadius = URadius;
            t.VRadius = VRadius;
            t.StartAngle = StartAngle;
            t.SweepAngle = SweepAngle;
        }

        /// <summary>
        /// Builds the engine's element record of the structure.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(GenericEngine.DocAttributesFormat format)
        {
            var mem = new D2ElementWrapperMem(Type, format);
            var element = (D2ElementWrapper)mem;
            var pStruct = (tag_d2d_ellipse*)mem.pElement->Data;
            pStruct->x = Center.X;
            pStruct->y = Center.Y;
            pStruct->dUNormal = UAxis.X;
            pStruct->dVNormal = UAxis.Y;
            pStruct->dURadius = URadius;
            pStruct->dVRadius = VRadius;
            pStruct->dStartAngle = Misc.RadianToDegree(StartAngle);
            // The sweep field receives the end angle: StartAngle π/2 with SweepAngle π writes 90
            // and 270.
            pStruct->dSweepAngle = Misc.RadianToDegree(StartAngle + SweepAngle);
            element.Color = PenColor;
            // A width of 0 or less is written as the default line width.
            element.LineWidth = PenWidth > 0 ? PenWidth : GenericEngine.DefaultSettings.DefaultLineWidth;
            element.LineStyle = PenStyle;
            return mem;
        }
    }
}
