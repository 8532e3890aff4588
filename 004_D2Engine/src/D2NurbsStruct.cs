using System;
using System.Drawing;
using System.Collections.Generic;

namespace D2Engine
{
	public sealed class D2NurbsStruct : D2CurveStruct
	{
		#region Champs

		public Commun.MyMath.Vect2DCollection Points;
		public NurbsMode Mode;
		public NurbsDegree Degree;
		/// <summary>
		/// Public minimum number of points; this class does not enforce it.
		/// </summary>
		public static readonly int MinimumPointsCount = 4;
		private static readonly int NurbsTypeCtl = 0;
		private static readonly int NurbsTypeItp = 1;
		private static readonly int NurbsIter = 5;
		#endregion //Champs

		#region Constructeurs

		public D2NurbsStruct(Pen pen, Commun.MyMath.Vect2DCollection points): base(pen)
		{
			this.Points = points;
			Mode = NurbsMode.Interpolation;
			Degree = NurbsDegree.Third;

			if (points == null)
				throw new ArgumentNullException();
		}
		/// <summary>
		/// Defaults are an empty point list, interpolation mode and third degree.
		/// </summary>
		public D2NurbsStruct(): base()
		{
			Points = new Commun.MyMath.Vect2DCollection();
			Mode = NurbsMode.Interpolation;
			Degree = NurbsDegree.Third;
		}
		#endregion //Constructeurs

		#region Méthodes publiques

		/// <summary>
		/// Switches to control-point mode and keeps the caller's list by reference. Degree is left
		/// unchanged.
		/// </summary>
		public void InitWithControlPoints(Pen pen, Commun.MyMath.Vect2DCollection points)
		{
			if (pen == null || points == null)
				throw new ArgumentNullException();

			this.ApplyPen(pen);
			this.Points = points;
			Mode = NurbsMode.Control;
		}
		#endregion //Méthodes publiques

		public override D2ElementType Type
		{
			get
			{
				return D2ElementType.Nurbs;
			}
		}

		public override bool Equals(object obj)
		{
			bool result = this == obj;
			if (!result)
			{
				D2NurbsStruct s = obj as D2NurbsStruct;
				// Equality needs the base comparison, point lists that Vect2DCollection.Compare
				// reports as 0, and the same mode and degree.
				result = s != null
						 && base.Equals(obj)
						 && Commun.MyMath.Vect2DCollection.Compare(this.Points, s.Points) == 0
						 && this.Mode == s.Mode
						 && this.Degree == s.Degree;
			}
			return result;
		}

		#region Méthodes internes

		protected override void CopyTo(D2ElementStruct target)
		{
			D2NurbsStruct nurbs = (D2NurbsStruct) target;
			base.CopyTo(nurbs);
			// Points are cloned rather than shared; a null list stays null.
			if (this.Points != null)
				nurbs.Points = (Commun.MyMath.Vect2DCollection) this.Points.Clone();
			else
				nurbs.Points = null;

			nurbs.Degree = this.Degree;
			nurbs.Mode = this.Mode;
		}
		#endregion //Méthodes internes
	}
}
