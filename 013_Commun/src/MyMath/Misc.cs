using System;

namespace Commun.MyMath
{
	/// <summary>
	/// Angle conversions that 004 and 005 call (the engine keeps its angles in degrees).
	/// </summary>
	public static class Misc
	{
		public static double DegreeToRadian(double degree)
		{
			return degree * Math.PI / 180.0;
		}

		public static double RadianToDegree(double radian)
		{
			return radian * 180.0 / Math.PI;
		}
	}
}
