using System;

namespace Commun.MyMath
{
	#region Matrix3x3

	/// <summary>
	/// Double precision 3x3 matrix.
	/// </summary>
	public class Matrix3x3
	{
		/// <summary>
		/// V0, V1 and V2 are the columns, as in Matrix2x2: a vector maps to
		/// vect.X * V0 + vect.Y * V1 + vect.Z * V2.
		/// </summary>
		public Vect3D V0;

		public Vect3D V1;

		public Vect3D V2;

		public Matrix3x3(Vect3D v0, Vect3D v1, Vect3D v2)
		{
			this.V0 = v0;
			this.V1 = v1;
			this.V2 = v2;
		}

		/// <summary>
		/// Arguments go column by column: m00, m10 and m20 form V0, and so on.
		/// </summary>
		public Matrix3x3(double m00, double m10, double m20,
						 double m01, double m11, double m21,
						 double m02, double m12, double m22)
		{
			this.V0 = new Vect3D(m00, m10, m20);
			this.V1 = new Vect3D(m01, m11, m21);
			this.V2 = new Vect3D(m02, m12, m22);
		}

		public static Vect3D operator *(Matrix3x3 matrix, Vect3D vect)
		{
			return vect.X * matrix.V0 + vect.Y * matrix.V1 + vect.Z * matrix.V2;
		}
	}

	#endregion

	#region Size2D / Size3D

	/// <summary>
	/// Width and height of a Box2D.
	/// </summary>
	public struct Size2D
	{
		private double m_dWidth;
		private double m_dHeight;

		public Size2D(double width, double height)
		{
			m_dWidth = width;
			m_dHeight = height;
		}

		public double Width { get { return m_dWidth; } }

		public double Height { get { return m_dHeight; } }
	}

	/// <summary>
	/// Width, height and depth of a Box3D.
	/// </summary>
	public struct Size3D
	{
		private double m_dWidth;
		private double m_dHeight;
		private double m_dDepth;

		public Size3D(double width, double height, double depth)
		{
			m_dWidth = width;
			m_dHeight = height;
			m_dDepth = depth;
		}

		public double Width { get { return m_dWidth; } }

		public double Height { get { return m_dHeight; } }

		public double Depth { get { return m_dDepth; } }
	}

	#endregion
}
