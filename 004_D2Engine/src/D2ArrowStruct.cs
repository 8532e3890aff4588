/*
 * Holds a drawing arrow and converts it to and from the native engine's arrow record. The arrow
 * has head, intermediate and end points, an arrow kind, a head kind and size, an optional text
 * label and pen attributes. Pen properties read from and write to a private PenAttributes
 * instance; width and style setters go through private helpers, and the width helper substitutes a
 * default. ToD2DElement fills a new record, including a copied record for the label, and
 * FromD2DElement reads one back after checking its element type. Equals compares every stored
 * value, and CopyTo deep-copies the label and copies the pen attributes into the target's own pen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using Commun.MyMath;
using Commun.Various;
using GenericEngine;

namespace D2Engine
{
    public sealed class D2ArrowStruct : D2ElementStruct, ISetPenColor
    {
        public Vect2D Head;

        public Vect2D Intermediate;

        public Vect2D End;

        public D2TrueTypeStruct Text;

        /// <summary>
        /// Head kind, stored in the native record as its integer value; Triangle unless set
        /// otherwise.
        /// </summary>
        public D2ArrowHeadType m_ArrowHeadType;

        /// <summary>
        /// Copied unchanged to and from the record's headSize and compared exactly in Equals.
        /// </summary>
        public double m_HeadSize;

        /// <summary>
        /// Written to the record as 1 or 0; reading treats any nonzero value as true.
        /// </summary>
        public bool m_HasText;

        public bool m_HasTextBorder;

        /// <summary>
        /// The kind that IsSimpleArrow, IsDoubleArrow and IsBendArrow test.
        /// </summary>
        private D2ArrowType m_ArrowType;
        /// <summary>
        /// Readonly, so copies and setters change its contents rather than replace it.
        /// </summary>
        private readonly PenAttributes m_Pen;

        /// <summary>
        /// The pen's attributes are taken into a new PenAttributes; the text object is kept by
        /// reference, not cloned.
        /// </summary>
        public D2ArrowStruct(Pen pen, Vect2D head, Vect2D intermediate, Vect2D end, D2TrueTypeStruct text,
            D2ArrowType type, D2ArrowHeadType headtype,
            [MarshalAs(UnmanagedType.U1)] bool isText, [MarshalAs(UnmanagedType.U1)] bool textBorder, double headSize)
        {
            this.Head = head;
            this.Intermediate = intermediate;
            this.End = end;
            this.Text = text;
            this.m_ArrowHeadType = headtype;
            this.m_HeadSize = headSize;
            this.m_HasText = isText;
            this.m_HasTextBorder = textBorder;
            this.m_ArrowType = type;
            this.m_Pen = new PenAttributes(pen);
        }

        /// <summary>
        /// Points keep their default Vect2D values and the head size stays 0; the arrow gets a
        /// triangle head, the simple kind, no text flags and a default TrueType text.
        /// </summary>
        public D2ArrowStruct()
        {
            m_ArrowHeadType = D2ArrowHeadType.Triangle;
            m_HasText = false;
            m_HasTextBorder = false;
            this.m_ArrowType = D2ArrowType.Simple;
            this.m_Pen = new PenAttributes();
            this.Text = new D2TrueTypeStruct();
        }

        public override D2ElementType Type => D2ElementType.Arrow;

        public bool IsSimpleArrow
        {
            // One-byte boolean for interop; true only when the kind is Simple.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((byte) (m_ArrowType == D2ArrowType.Simple ? 1 : 0)) != 0; }
        }

        public bool IsDoubleArrow
        {
            // True only when the kind is Double.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((byte) (m_ArrowType == D2ArrowType.Double ? 1 : 0)) != 0; }
        }

        public bool IsBendArrow
        {
            // True only when the kind is Bend.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return ((byte) (m_ArrowType == D2ArrowType.Bend ? 1 : 0)) != 0; }
        }

        public bool IsTextArrow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_HasText; }
        }

        public bool HasTextBorder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_HasTextBorder; }
        }

        public Color PenColor
        {
            get
            {
                var rVal = m_Pen.PenColor;
                // Keeps this object reachable until the pen value has been read.
                GC.KeepAlive(this);
                return rVal;
            }
            set { SetPenColor(value); }
        }

        public double PenWidth
        {
            get
            {
                var rVal = m_Pen.PenWidth;
                GC.KeepAlive(this);
                return rVal;
            }
            // Goes through SetPenWidth, so -1 is replaced by the engine default and the result is
            // checked before it is stored.
            set { SetPenWidth(value); }
        }

        public void SetMinimumWidth()
        {
            // The width from GetMinimumWidth is written straight into the pen, without the -1
            // substitution done by SetPenWidth.
            m_Pen.PenWidth = GetMinimumWidth();
            GC.KeepAlive(this);
        }

        public void SetMaximumWidth()
        {
            m_Pen.PenWidth = GetMaximumWidth();
            GC.KeepAlive(this);
        }

        public void IncreaseWidth()
        {
            // IncreaseWidth(double) derives the next width from the current one, and the result is
            // written straight into the pen.
            m_Pen.PenWidth = IncreaseWidth(m_Pen.PenWidth);
            GC.KeepAlive(this);
        }

        public void DecreaseWidth()
        {
            m_Pen.PenWidth = DecreaseWidth(m_Pen.PenWidth);
            GC.KeepAlive(this);
        }

        public DashStyle PenStyle
        {
            get
            {
                var rVal = m_Pen.PenStyle;
                GC.KeepAlive(this);
                return rVal;
            }
            set { SetPenStyle(value); }
        }

        /// <summary>
        /// Copies this arrow's color, width and dash style onto an existing Pen.
        /// </summary>
        public void GetPen(Pen pen)
        {
            {
                // A null pen fails the Traceur assertion; if execution continues, nothing is
                // written.
                byte isValid = ((byte) (pen == null ? 0 : 1));
                Traceur.Assert(isValid != 0);
            }
            if (pen != null)
            {
                Color color = PenColor;
                pen.Color = color;
                // PenWidth is a double and Pen.Width a float, so precision beyond float is lost.
                pen.Width = (float) PenWidth;
                pen.DashStyle = PenStyle;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Loads color, width and dash style from the Pen through the property setters, so a width
        /// of -1 picks the default and every width is checked. Throws ArgumentNullException on
        /// null.
        /// </summary>
        public void ApplyPen(Pen pen)
        {
            if (pen == null) throw new ArgumentNullException();
            Color color = pen.Color;
            PenColor = color;
            PenWidth = pen.Width;
            PenStyle = pen.DashStyle;
            GC.KeepAlive(this);
        }

        public D2ArrowType ArrowType
        {
            get { return m_ArrowType; }
            set { m_ArrowType = value; }
        }

        public D2ArrowHeadType ArrowHeadType
        {
            get { return m_ArrowHeadType; }
            set { m_ArrowHeadType = value; }
        }

        public void SetPenColor(Color color)
        {
            m_Pen.PenColor = color;
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public sealed override bool Equals(object obj)
        {
            // The same reference is equal; otherwise another arrow must match the kind, the three
            // points, head kind, both text flags, exact head size and pen attributes before the
            // texts are compared.
            var rVal = ReferenceEquals(this, obj);
            if (!rVal)
            {
                D2ArrowStruct rhs = obj as D2ArrowStruct;
                if (!ReferenceEquals(rhs, null))
                    if (m_ArrowType == rhs.m_ArrowType)
                        if (Head == rhs.Head)
                            if (Intermediate == rhs.Intermediate)
                                if (End == rhs.End)
                                    if (m_ArrowHeadType == rhs.m_ArrowHeadType)
                                        if (m_HasText == rhs.m_HasText)
                                            if (m_HasTextBorder == rhs.m_HasTextBorder)
                                                if (m_HeadSize == rhs.m_HeadSize)
                                                    if (m_Pen.Equals(rhs.m_Pen))
                                                    {
                                                        // The same reference, both null included, is equal;
                                                        // a null Text here against a non-null one stays
                                                        // unequal; otherwise the TrueType Equals decides.
                                                        D2TrueTypeStruct lhsText = Text;
                                                        D2TrueTypeStruct rhsText = rhs.Text;
                                                        if (ReferenceEquals(lhsText, rhsText))
                                                            rVal = true;
                                                        else if (!ReferenceEquals(lhsText, null))
                                                            rVal = lhsText.Equals(rhsText);
                                                    }
            }
            GC.KeepAlive(this);
            return rVal;
        }

        protected sealed override void CopyTo(D2ElementStruct target)
        {
            // The target must be an arrow, or the cast throws InvalidCastException.
            var t = (D2ArrowStruct) target;
            base.CopyTo(t);
            t.m_ArrowType = m_ArrowType;
            t.Head = Head;
            t.Intermediate = Intermediate;
            t.End = End;
            // The label is cloned, so the copy does not share its text object.
            if (Text != null)
                t.Text = Text.Clone() as D2TrueTypeStruct;
            else
                t.Text = null;
            t.m_ArrowHeadType = m_ArrowHeadType;
            t.m_HeadSize = m_HeadSize;
            t.m_HasText = m_HasText;
            t.m_HasTextBorder = m_HasTextBorder;
            // m_Pen is readonly, so the values are copied into the target's existing pen instead
            // of replacing it.
            m_Pen.CopyTo(t.m_Pen);
            GC.KeepAlive(this);
        }

        private void MakeStraight()
        {
            // Sets the intermediate point equal to the end point.
            Intermediate = End;
        }

        private void SetPenWidth(double width)
        {
            {
                // -1 asks for the engine's default line width: the millimetre-format default is
                // divided by 1000, so a returned 350 becomes 0.35.
                if (width == -1)
                    width = Module1.GR2getDefaultAttLineWidth(LineWidthFormat.GR2_LINE_WIDTH_FORMAT_MM)/1000.0;
                // Runs after the substitution, so -1 itself never reaches the check.
                Constraint.CheckLineWidth(width);
                m_Pen.PenWidth = width;
                GC.KeepAlive(this);
            }
        }

        private void SetPenStyle(DashStyle dashStyle)
        {
            m_Pen.PenStyle = dashStyle;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Builds the engine's element record, with the text's record.
        /// </summary>
        public override unsafe D2ElementWrapperMem ToD2DElement(DocAttributesFormat format)
        {
            // The returned wrapper is disposable, as the text's wrapper below shows, so the caller
            // must dispose it.
            var mem = new D2ElementWrapperMem(Type, format);
            var element = (D2ElementWrapper)mem;
            var pStruct = (tag_d2d_arrow*)mem.pElement->Data;
            pStruct->head = new tag_p2 { X = Head.X, Y = Head.Y };
            pStruct->intermediate = new tag_p2 { X = Intermediate.X, Y = Intermediate.Y };
            pStruct->end = new tag_p2 { X = End.X, Y = End.Y };
            pStruct->headType = (int)m_ArrowHeadType;
            pStruct->arrowType = (int)m_ArrowType;
            pStruct->headSize = m_HeadSize;
            // Booleans become 1 or 0 in the record.
            pStruct->hasText = m_HasText ? 1 : 0;
            pStruct->hasTextBorder = m_HasTextBorder ? 1 : 0;
            if (Text != null)
            {
                // The label is built as its own temporary record and copied into the arrow's text
                // slot with D2Native.CopyElement. The temporary is disposed at the end of the
                // using block, so the arrow record keeps only the copy.
                using (var text = Text.ToD2DElement(format))
                    pStruct->text = D2Native.CopyElement(text.pElement);
            }
            // Pen values go to the element's common attributes, not to the arrow fields.
            element.Color = m_Pen.PenColor;
            element.LineWidth = m_Pen.PenWidth;
            element.LineStyle = m_Pen.PenStyle;
            return mem;
        }

        /// <summary>
        /// Reads the points, head, kind and text of the native record.
        /// </summary>
        public override unsafe void FromD2DElement(D2ElementWrapper element)
        {
            // A record of any other element type is rejected with ArgumentException.
            if (element.Type != Type) throw new ArgumentException();
            var pStruct = (tag_d2d_arrow*)element.pElement->Data;
            Head = new Vect2D(pStruct->head.X, pStruct->head.Y);
            Intermediate = new Vect2D(pStruct->intermediate.X, pStruct->intermediate.Y);
            End = new Vect2D(pStruct->end.X, pStruct->end.Y);
            m_ArrowHeadType = (D2ArrowHeadType)pStruct->headType;
            m_ArrowType = (D2ArrowType)pStruct->arrowType;
            m_HeadSize = pStruct->headSize;
            m_HasText = pStruct->hasText != 0;
            m_HasTextBorder = pStruct->hasTextBorder != 0;
            // Text is replaced only when the record has a label; with a null pointer the current
            // Text is left as it is.
            if (pStruct->text != null)
            {
                // The label pointer is attached to a new wrapper in the same attributes format,
                // and CreateFrom builds the struct, which must be a D2TrueTypeStruct for the cast.
                var text = new D2ElementWrapper(element.AttributesFormat);
                text.Attach(pStruct->text);
                Text = (D2TrueTypeStruct)CreateFrom(text);
            }
            // Writes straight into the pen, so the -1 substitution and width check of the setters
            // are not applied.
            m_Pen.PenColor = element.Color;
            m_Pen.PenWidth = element.LineWidth;
            m_Pen.PenStyle = element.LineStyle;
        }
    }
}
