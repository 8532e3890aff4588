/*
 * Translates between the native D2D element type codes and the managed D2ElementType enum, in both
 * directions. Each native code is read through an imported pointer at call time, and a value with
 * no match throws ArgumentException in either direction.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace D2Engine;

internal partial class D2ElementTypeConverter
{
	/// <summary>
	/// Compares the code against each imported type constant in turn and returns the first match.
	/// The codes are read through pointers, so they cannot serve as constant case labels, which is
	/// why this is an if chain rather than a switch. An unmatched code, such as one for a type
	/// added natively but not listed here, throws ArgumentException.
	/// </summary>
	public static unsafe D2ElementType ToD2DElementType(int d2dType)
	{
		if (d2dType == *__imp_D2DtypePOINT)
			return D2ElementType.Point;
		else if (d2dType == *__imp_D2DtypeLINE)
			return D2ElementType.Line;
		else if (d2dType == *__imp_D2DtypePOLYGON)
			return D2ElementType.Polygon;
		else if (d2dType == *__imp_D2DtypeCIRCLE)
			return D2ElementType.Circle;
		else if (d2dType == *__imp_D2DtypeELLIPSE)
			return D2ElementType.Ellipse;
		else if (d2dType == *__imp_D2DtypeCOMPCURV)
			return D2ElementType.CompCurve;
		else if (d2dType == *__imp_D2DtypeAREA)
			return D2ElementType.Area;
		else if (d2dType == *__imp_D2DtypeTEXT)
			return D2ElementType.Text;
		else if (d2dType == *__imp_D2DtypeTRUETYPE)
			return D2ElementType.TrueType;
		else if (d2dType == *__imp_D2DtypeDIMENS)
			return D2ElementType.Dimension;
		else if (d2dType == *__imp_D2DtypeSET)
			return D2ElementType.Set;
		else if (d2dType == *__imp_D2DtypeIMAGE)
			return D2ElementType.Image;
		else if (d2dType == *__imp_D2DtypeBSPLINE)
			return D2ElementType.BSpline;
		else if (d2dType == *__imp_D2DtypeNURBS)
			return D2ElementType.Nurbs;
		else if (d2dType == *__imp_D2DtypeARROW)
			return D2ElementType.Arrow;
		else
			throw new ArgumentException();
	}

	/// <summary>
	/// The inverse lookup: each of the fifteen listed enum members returns its imported native
	/// code. Any other value, such as an integer cast to D2ElementType, reaches the default branch
	/// and throws.
	/// </summary>
	public static unsafe int ToD2Dtype(D2ElementType elemType)
	{
		switch (elemType)
		{
			case D2ElementType.Point:
				return *__imp_D2DtypePOINT;
			case D2ElementType.Line:
				return *__imp_D2DtypeLINE;
			case D2ElementType.Polygon:
				return *__imp_D2DtypePOLYGON;
			case D2ElementType.Circle:
				return *__imp_D2DtypeCIRCLE;
			case D2ElementType.Ellipse:
				return *__imp_D2DtypeELLIPSE;
			case D2ElementType.CompCurve:
				return *__imp_D2DtypeCOMPCURV;
			case D2ElementType.Area:
				return *__imp_D2DtypeAREA;
			case D2ElementType.Text:
				return *__imp_D2DtypeTEXT;
			case D2ElementType.TrueType:
				return *__imp_D2DtypeTRUETYPE;
			case D2ElementType.Dimension:
				return *__imp_D2DtypeDIMENS;
			case D2ElementType.Set:
				return *__imp_D2DtypeSET;
			case D2ElementType.Image:
				return *__imp_D2DtypeIMAGE;
			case D2ElementType.BSpline:
				return *__imp_D2DtypeBSPLINE;
			case D2ElementType.Nurbs:
				return *__imp_D2DtypeNURBS;
			case D2ElementType.Arrow:
				return *__imp_D2DtypeARROW;
			default:
				throw new ArgumentException();
		}
	}
}
