/*
 * Gives a rectangle in y-up coordinates, anchored at its top-left corner, built on a single
 * RectangleF field. That field keeps X as the left edge, Y as the top edge and the height negated,
 * so its Bottom, Y plus the negative height, is the lower edge in y-up terms. Containment,
 * emptiness, intersection and union go through the private RectF property. RectF converts to and
 * from a positive-height RectangleF whose Y is the bottom edge, and the implicit conversions use
 * the same form. RotatedUserRectF adds an angle, computes four corners with Geom2D and tests
 * points against that four-corner polygon.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using Commun.MyMath;

namespace Commun.MyDrawing
{
    /// <summary> 
    /// With default drawing properties, a Picturebox has its referential on top left with the y-axis downward.
    /// And a rectangle is just a simple "width" and "height." 
    /// In many situations, we would like to have the referential on the lower left with the y-axis upward. 
    /// Moreover, we would like to cope with the top left corner and other features of a rectangle. 
    /// This user rectangle does just that.
    /// </summary> 
    public struct UserRectF
    {
        /// <summary> 
        /// This rectangle is the one used for undelying "drawing picture box" style top down.
        /// </summary>
        System.Drawing.RectangleF m_RectangleTopDown;

        static readonly UserRectF m_Empty = new UserRectF();

        public UserRectF(float left, float top, float width, float height)
        {
            // Example: UserRectF(0, 10, 4, 3) stores (0, 10, 4, -3), so Top is 10, Bottom is 7,
            // Right is 4 and Height reads back as 3.
            m_RectangleTopDown = new RectangleF(left, top, width, -height);
        }

        public UserRectF(double left, double top, double width, double height)
        {
            m_RectangleTopDown = new RectangleF((float)left, (float)top, (float)width, (float)-height);
        }

        public UserRectF(PointF top_left_point, SizeF size)
            : this(top_left_point.X, top_left_point.Y, size.Width, size.Height)
        {
        }

        /// <summary>
        /// Top is set to the height, so the bottom edge lies on y = 0 and the bottom-left corner is
        /// the origin.
        /// </summary>
        public UserRectF(SizeF size)
            : this(0, size.Height, size.Width, size.Height)
        {
        }

        public float X
        {
            get
            {
                return m_RectangleTopDown.X;
            }

            set
            {
                m_RectangleTopDown.X = value;
            }
        }

        /// <summary>
        /// Raw stored Y, which is the top edge; Location likewise returns the top-left corner.
        /// </summary>
        public float Y
        {
            get
            {
                return m_RectangleTopDown.Y;
            }

            set
            {
                m_RectangleTopDown.Y = value;
            }
        }

        public float Width
        {
            get
            {
                return m_RectangleTopDown.Width;
            }

            set
            {
                m_RectangleTopDown.Width = value;
            }
        }

        public float Height
        {
            get
            {
                // A positive user height is stored negative, so both accessors flip the sign.
                return -m_RectangleTopDown.Height;
            }

            set
            {
                m_RectangleTopDown.Height = -value;
            }
        }

        public PointF Location
        {
            get
            {
                return m_RectangleTopDown.Location;
            }

            set
            {
                m_RectangleTopDown.Location = value;
            }
        }

        public SizeF Size
        {
            get
            {
                // Width passes through unchanged; only the height is negated, as in Height.
                return new SizeF(m_RectangleTopDown.Size.Width, -m_RectangleTopDown.Size.Height);
            }

            set
            {
                m_RectangleTopDown.Size = new SizeF(value.Width, -value.Height);
            }
        }

        /// <summary>
        /// The left edge of the rectangle.
        /// </summary>
        public float Left
        {
            get
            {
                return m_RectangleTopDown.Left;
            }
        }

        /// <summary>
        /// The right edge of the rectangle.
        /// </summary>
        public float Right
        {
            get
            {
                return m_RectangleTopDown.Right;
            }
        }

        /// <summary>
        /// The top edge of the rectangle.
        /// </summary>
        public float Top
        {
            get
            {
                return m_RectangleTopDown.Top;
            }
        }

        /// <summary>
        /// The bottom edge of the rectangle.
        /// </summary>
        public float Bottom
        {
            get
            {
                // Y plus the stored negative height, so for a positive Height Bottom is below Top.
                return m_RectangleTopDown.Bottom;
            }
        }

        /// <summary>
        /// Determines if this rectangle is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Tested on RectF because the stored rectangle has a negative height for any
                // positive user height, which RectangleF would treat as empty.
                return RectF.IsEmpty;
            }
        }

        static public UserRectF Empty
        {
            get
            {
                return m_Empty;
            }
        }

        public PointF TopLeft
        {
            get
            {
                return new PointF(Left, Top);
            }
        }

        public PointF TopRight
        {
            get
            {
                return new PointF(Right, Top);
            }
        }

        public PointF BottomLeft
        {
            get
            {
                return new PointF(Left, Bottom);
            }
        }

        public PointF BottomRight
        {
            get
            {
                return new PointF(Right, Bottom);
            }
        }

        public PointF Center
        {
            get
            {
                // Example: for (0, 10, 4, 3) the center is (2, 8.5).
                return new PointF((Left + Right) / 2, (Top + Bottom) / 2);
            }
        }

        public PointF LeftCenter
        {
            get
            {
                return new PointF(Left, (Top + Bottom) / 2);
            }
        }

        public PointF RightCenter
        {
            get
            {
                return new PointF(Right, (Top + Bottom) / 2);
            }
        }

        public PointF TopCenter
        {
            get
            {
                return new PointF((Left + Right) / 2, Top);
            }
        }

        public PointF BottomCenter
        {
            get
            {
                return new PointF((Left + Right) / 2, Bottom);
            }
        }

        public bool Contains(PointF point)
        {
            // RectangleF.Contains on the positive-height form includes the left and bottom edges
            // and excludes the right and top ones. Example: for (0, 10, 4, 3), (0, 7) is inside
            // and (0, 10) is not.
            return RectF.Contains(point);
        }

        public bool Contains(UserRectF rectangle)
        {
            return RectF.Contains(rectangle.RectF);
        }

        public bool Contains(float x, float y)
        {
            return RectF.Contains(x, y);
        }

        public override bool Equals(Object obj)
        {
            bool ret = false;

            // Only a boxed UserRectF can match, and it compares the stored rectangle, as == and
            // GetHashCode do.
            if (obj != null && GetType() == obj.GetType())
            {
                UserRectF right = (UserRectF)obj;
                ret = m_RectangleTopDown.Equals(right.m_RectangleTopDown);
            }

            return ret;
        }

        public static UserRectF FromLTRB(float left, float top, float right, float bottom)
        {
            // Height is top minus bottom since y grows upward. Example: FromLTRB(0, 10, 4, 7)
            // gives (0, 10, 4, 3).
            return new UserRectF(left, top, right - left, top - bottom);
        }

        public static UserRectF FromBox2D(Box2D box)
        {
            // A null box throws ArgumentNullException; otherwise the box's Min.X becomes the left
            // edge and its Max.Y the top.
            if (box == null)
            {
                throw new ArgumentNullException();
            }
            return new UserRectF(box.Min.X, box.Max.Y, box.Width, box.Height);
        }

        public static UserRectF FromCenter(float center_x, float center_y, float width, float height)
        {
            // The top lies above the center in y-up terms, hence plus half the height. Example:
            // center (2, 8.5) with size 4 by 3 gives left 0, top 10.
            return new UserRectF(center_x - width / 2, center_y + height / 2, width, height);
        }

        public static UserRectF FromCenter(PointF center_point, SizeF size)
        {
            PointF point = center_point;
            point.X -= size.Width / 2;
            point.Y += size.Height / 2;
            return new UserRectF(point, size);
        }

        public override int GetHashCode()
        {
            return m_RectangleTopDown.GetHashCode();
        }

        public void Inflate(SizeF size)
        {
            // The height change is negated to act on the stored negative height, and the rectangle
            // still grows by size.Height at both top and bottom. Example: (0, 10, 4, 3) inflated
            // by (1, 1) becomes left -1, top 11, width 6, height 5.
            m_RectangleTopDown.Inflate(size.Width, -size.Height);
        }

        public void Inflate(float x, float y)
        {
            m_RectangleTopDown.Inflate(x, -y);
        }

        public static UserRectF Inflate(UserRectF rectangle, float x, float y)
        {
            // Works on a new value, so the caller's rectangle is left unchanged.
            UserRectF rect = new UserRectF(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
            rect.Inflate(x, y);
            return rect;
        }

        public void Intersect(UserRectF rectangle)
        {
            // Both rectangles are intersected in positive-height form and the result is written
            // back through RectF. Without overlap RectangleF.Intersect gives RectangleF.Empty, and
            // this rectangle then equals UserRectF.Empty.
            RectangleF new_rect = this.RectF;
            new_rect.Intersect(rectangle.RectF);
            this.RectF = new_rect;
        }

        public static UserRectF Intersect(UserRectF rectangle0, UserRectF rectangle1)
        {
            UserRectF rect = rectangle0;
            rect.Intersect(rectangle1);
            return rect;
        }

        public bool IntersectsWith(UserRectF rectangle)
        {
            return RectF.IntersectsWith(rectangle.RectF);
        }

        public void Offset(PointF offset)
        {
            // The offset moves the stored top-left, so a positive y moves the rectangle up in y-up
            // terms.
            m_RectangleTopDown.Offset(offset);
        }

        public void Offset(float x, float y)
        {
            m_RectangleTopDown.Offset(x, y);
        }

        public override String ToString()
        {
            // Prints the stored form, with Y as the top edge and a negative Height, e.g.
            // {X=0,Y=10,Width=4,Height=-3}.
            return m_RectangleTopDown.ToString();
        }

        /// <summary>
        /// Smallest rectangle that contains both rectangles.
        /// </summary>
        public static UserRectF Union(UserRectF rectangle0, UserRectF rectangle1)
        {
            // The RectangleF result comes back through the implicit operator, which reads it as
            // positive-height form with Y as the bottom.
            return RectangleF.Union(rectangle0.RectF, rectangle1.RectF);
        }

        public static bool operator ==(UserRectF left, UserRectF right)
        {
            return left.m_RectangleTopDown == right.m_RectangleTopDown;
        }

        /// <summary>
        /// Warning: implicit operator conversion between UserRectF and RectangleF is not the same!
        /// </summary>
        public static implicit operator UserRectF(RectangleF rectangle)
        {
            // The RectangleF is read with Y as the bottom edge and a positive height. Example:
            // RectangleF(0, 7, 4, 3) becomes a UserRectF with top 10 and bottom 7.
            return new UserRectF { RectF = rectangle };
        }

        public RectangleF ToRectangleF()
        {
            return RectF;
        }

        public Box2D ToBox2D()
        {
            // Passes left, the lower y, right and the upper y, in that order, as doubles.
            return new Box2D((double)m_RectangleTopDown.Left, (double)m_RectangleTopDown.Bottom, (double)m_RectangleTopDown.Right, (double)m_RectangleTopDown.Top);
        }

        public void Scale(float scale_factor)
        {
            // Scales about the origin, so the position moves as well as the size, and the stored
            // height keeps its sign for a positive factor. Example: (0, 10, 4, 3) scaled by 2
            // becomes (0, 20, 8, 6).
            m_RectangleTopDown.X *= scale_factor;
            m_RectangleTopDown.Y *= scale_factor;
            m_RectangleTopDown.Width *= scale_factor;
            m_RectangleTopDown.Height *= scale_factor;
        }


        /// <summary>
        /// Warning: implicit operator conversion between UserRectF and RectangleF is not the same!
        /// </summary>
        public static implicit operator RectangleF(UserRectF rect)
        {
            // Returns the positive-height form with Y as the bottom, not the stored top-down
            // rectangle. Example: a UserRectF with top 10 and height 3 gives Y 7 and Height 3.
            return rect.ToRectangleF();
        }

        public static bool operator !=(UserRectF left, UserRectF right)
        {
            return left.m_RectangleTopDown != right.m_RectangleTopDown;
        }

        /// <summary>
        /// RectF make the rectangle updward (y increase upward).
        /// </summary>
        private RectangleF RectF
        {
            get
            {
                // The stored Bottom becomes Y and the height is flipped back to positive. Example:
                // stored (0, 10, 4, -3) gives (0, 7, 4, 3).
                return new RectangleF(m_RectangleTopDown.Left, m_RectangleTopDown.Bottom, m_RectangleTopDown.Width, -m_RectangleTopDown.Height);
            }

            set
            {
                // Inverse of the getter. The height is negated first, then Y subtracts that
                // already-negated height to move from the bottom edge to the top; the order of
                // these two steps matters. Example: (0, 7, 4, 3) becomes (0, 10, 4, -3).
                m_RectangleTopDown = value;
                m_RectangleTopDown.Height = -m_RectangleTopDown.Height;
                m_RectangleTopDown.Y = m_RectangleTopDown.Y - m_RectangleTopDown.Height;
            }
        }

        [Conditional("DEBUG")]
        private void Invariant()
        {
        }
    }

    /// <summary>
    /// Rectangle défini par son coin haut gauche, l'angle d'inclinaison en radian.
    /// </summary>
    public struct RotatedUserRectF
    {
        /// <summary>
        /// The unrotated rectangle; the corner properties derive from it and Angle on every read,
        /// so changing either changes them.
        /// </summary>
        public UserRectF OriginalRectangle;
        /// <summary>
        /// In radians, per the summary; passed to Vect2D.RotZ for both axes.
        /// </summary>
        public double Angle;

        public RotatedUserRectF(UserRectF original_rectangle)
        {
            OriginalRectangle = original_rectangle;
            Angle = 0;
        }

        public RotatedUserRectF(UserRectF original_rectangle, double angle)
        {
            OriginalRectangle = original_rectangle;
            Angle = angle;
        }

        /// <summary>
        /// Top left point after rotation.
        /// </summary>
        public PointF TopLeft
        {
            get
            {
                return (PointF) Vect2DTopLeft;
            }
        }

        /// <summary>
        /// Top right point after rotation.
        /// </summary>
        public PointF TopRight
        {
            get
            {
                return (PointF) Vect2DTopRight;
            }
        }

        /// <summary>
        /// Bottom left point after rotation.
        /// </summary>
        public PointF BottomLeft
        {
            get
            {
                return (PointF) Vect2DBottomLeft;
            }
        }

        /// <summary>
        /// Bottom right point after rotation.
        /// </summary>
        public PointF BottomRight
        {
            get
            {
                return (PointF) Vect2DBottomRight;
            }
        }

        public PointF Center
        {
            get
            {
                // Taken from the unrotated rectangle without passing through Geom2D.
                return OriginalRectangle.Center;
            }
        }

        public Vect2DCollection Shape
        {
            get
            {
                // Corners in perimeter order top-left, top-right, bottom-right, bottom-left, so
                // consecutive points form the polygon's edges; a new collection is built on every
                // read.
                Vect2DCollection shape = new Vect2DCollection();
                shape.Add(Vect2DTopLeft);
                shape.Add(Vect2DTopRight);
                shape.Add(Vect2DBottomRight);
                shape.Add(Vect2DBottomLeft);
                return shape;
            }
        }

        /// <summary>
        /// Top left rotated point in Vector2D.
        /// </summary>
        public Vect2D Vect2DTopLeft
        {
            get
            {
                // All four corners are computed the same way. Both unit axes go through
                // RotZ(Angle). Geom2D.ChangeReferential then receives the center, those axes, the
                // standard axes at Vect2D.Zero and the corner's offset from the center.
                Vect2D new_x_axsi = Vect2D.XAxis;
                new_x_axsi.RotZ(Angle);
                Vect2D new_y_axsi = Vect2D.YAxis;
                new_y_axsi.RotZ(Angle);
                Vect2D center = OriginalRectangle.Center;
                return Geom2D.ChangeReferential(center, new_x_axsi, new_y_axsi, Vect2D.Zero, Vect2D.XAxis, Vect2D.YAxis, Vect2D.FromPointF(OriginalRectangle.TopLeft) - center);
            }
        }

        /// <summary>
        /// Top right rotated point in Vector2D.
        /// </summary>
        public Vect2D Vect2DTopRight
        {
            get
            {
                Vect2D new_x_axsi = Vect2D.XAxis;
                new_x_axsi.RotZ(Angle);
                Vect2D new_y_axsi = Vect2D.YAxis;
                new_y_axsi.RotZ(Angle);
                Vect2D center = OriginalRectangle.Center;
                return Geom2D.ChangeReferential(center, new_x_axsi, new_y_axsi, Vect2D.Zero, Vect2D.XAxis, Vect2D.YAxis, Vect2D.FromPointF(OriginalRectangle.TopRight) - center);
            }
        }

        /// <summary>
        /// Bottom left rotated point in Vector2D.
        /// </summary>
        public Vect2D Vect2DBottomLeft
        {
            get
            {
                Vect2D new_x_axsi = Vect2D.XAxis;
                new_x_axsi.RotZ(Angle);
                Vect2D new_y_axsi = Vect2D.YAxis;
                new_y_axsi.RotZ(Angle);
                Vect2D center = Vect2D.FromPointF(OriginalRectangle.Center);
                return Geom2D.ChangeReferential(center, new_x_axsi, new_y_axsi, Vect2D.Zero, Vect2D.XAxis, Vect2D.YAxis, Vect2D.FromPointF(OriginalRectangle.BottomLeft) - center);
            }
        }

        /// <summary>
        /// Bottom right rotated point in Vector2D.
        /// </summary>
        public Vect2D Vect2DBottomRight
        {
            get
            {
                Vect2D new_x_axsi = Vect2D.XAxis;
                new_x_axsi.RotZ(Angle);
                Vect2D new_y_axsi = Vect2D.YAxis;
                new_y_axsi.RotZ(Angle);
                Vect2D center = Vect2D.FromPointF(OriginalRectangle.Center);
                return Geom2D.ChangeReferential(center, new_x_axsi, new_y_axsi, Vect2D.Zero, Vect2D.XAxis, Vect2D.YAxis, Vect2D.FromPointF(OriginalRectangle.BottomRight) - center);
            }
        }

        public bool Contains(PointF point)
        {
            return Contains(Vect2D.FromPointF(point));
        }

        public bool Contains(Vect2D point)
        {
            // Rebuilds Shape for the test, so each call computes all four corners again.
            return Geom2D.InsidePolygon(Shape, point);
        }
    }
}
