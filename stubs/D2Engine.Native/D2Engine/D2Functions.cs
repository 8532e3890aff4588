// Stand-in for the native 2D drawing engine under D2Engine (part 004): the engine's functions that
// the files of D2Engine call (Module1, reached through "using static Module1;" where they are named
// unqualified): attributes and nodes of an element, the display lists, window, viewport and
// drawing of a document; and its curve operations on an element (D2DCurve: parameters, IsOn,
// slices, intersections).
using System;
using System.Collections.Generic;
using Commun.MyMath;
using D2Engine;
using GenericEngine;

// Engine functions named by the compiled files of D2Engine.
internal static unsafe partial class Module1
{
	// Default width of a line, in thousandths of millimetre
	internal static int GR2getDefaultAttLineWidth(D2Engine.LineWidthFormat format)
	{
		return (int)Math.Round(GenericEngine.DefaultSettings.DefaultLineWidth * 1000.0);
	}

	// 1 when the composite curve ends where it starts
	internal static int D2Disccurveelt(D2Engine.tag_d2d_element* element)
	{
		var prims = D2Engine.D2Native.Primitives(element);
		if (prims.Count == 0)
			return 0;
		var first = D2Engine.D2Native.ParameterPoint(prims, 0.0);
		var last = D2Engine.D2Native.ParameterPoint(prims, 1.0);
		return (Math.Abs(first.X - last.X) < 1e-9 && Math.Abs(first.Y - last.Y) < 1e-9) ? 1 : 0;
	}

	internal static int Cstrlength(sbyte* text)
	{
		int n = 0;
		if (text != null)
			while (text[n] != 0)
				n++;
		return n;
	}

	internal static int D2Dlattset(int attribute, int value, tag_d2d_latt** latt)
	{
		(*latt)->mask |= 1 << attribute;
		(*latt)->values[attribute] = value;
		return 0;
	}

	internal static void D2Dlattstrip(int attribute, tag_d2d_latt** latt)
	{
		(*latt)->mask &= ~(1 << attribute);
		(*latt)->values[attribute] = 0;
	}

	internal static int D2Dnodenumber(tag_d2d_element* element)
	{
		return D2Native.UpdateNodeCounts(element);
	}

	internal static int D2Discurveent(int type, int flags)
	{
		return D2Native.IsCurveType(D2ElementTypeConverter.ToD2DElementType(type)) ? 1 : 0;
	}

	internal static void D2list_toggle_in(CMIAODoc2D* pDoc2D, int label)
	{
	}

	internal static void D2list_toggle_out(CMIAODoc2D* pDoc2D, int label)
	{
	}

	internal static void D2first_reset_list(CMIAODoc2D* pDoc2D)
	{
		NativeDoc2D.FromNative(pDoc2D).Clear();
	}

	internal static void D2Dvisuregen(CMIAODoc2D* pDoc2D)
	{
	}

	internal static void GR2window(tag_b2* window, CMIAODoc2D* pDoc2D)
	{
		pDoc2D->window = *window;
	}

	internal static void GR2viewport(tag_b2* viewPort, CMIAODoc2D* pDoc2D)
	{
		pDoc2D->viewport = *viewPort;
	}

	internal static void GR2setdrawmode(int mode, CMIAODoc2D* pDoc2D)
	{
	}

	// Draws the elements on visible and blended layers into the current surface
	internal static void GR2drawall(CMIAODoc2D* pDoc2D)
	{
		if (GLContext.Current != null)
			NativeDoc2D.FromNative(pDoc2D).Draw(GLContext.Current);
	}

	internal static void GR2studeleteall(CMIAODoc2D* pDoc2D)
	{
	}
}

namespace D2Engine
{
	// Curve operations of the engine on an element
	public sealed unsafe class D2DCurve
	{
		private readonly D2ElementWrapper m_Element;

		internal D2DCurve(D2ElementWrapper element)
		{
			m_Element = element;
		}

		internal List<D2Prim> Primitives
		{
			get { return D2Native.Primitives(m_Element.pElement); }
		}

		public double ParameterPoint(Vect2D point)
		{
			double d2;
			return D2Native.ParameterOf(Primitives, point.X, point.Y, out d2);
		}

		public Vect2D ParameterPoint(double dParameter)
		{
			return D2Native.ParameterPoint(Primitives, dParameter);
		}

		// On the curve within the squared distance
		public bool IsOn(Vect2D point, double distance2)
		{
			double d2;
			D2Native.ParameterOf(Primitives, point.X, point.Y, out d2);
			return d2 <= distance2;
		}

		public bool Intersections(D2DCurve other, bool expanded, List<double> params1, List<double> params2, List<Vect2D> points)
		{
			D2Native.Intersections(Primitives, other.Primitives, expanded, params1, params2, points);
			return points.Count > 0;
		}

		// The part between the two parameters, as a polygon, or a line or arc when the curve is one
		public D2ElementWrapperMem Slice(double dMin, double dMax, GenericEngine.DocAttributesFormat format)
		{
			var prims = Primitives;
			D2ElementWrapperMem result;
			if (prims.Count == 1 && !prims[0].IsArc)
			{
				result = new D2ElementWrapperMem(D2ElementType.Line, format);
				var s2 = (tag_s2*)result.pElement->Data;
				double x, y;
				prims[0].PointAt(dMin, out x, out y);
				s2->p0 = new tag_p2 { X = x, Y = y };
				prims[0].PointAt(dMax, out x, out y);
				s2->p1 = new tag_p2 { X = x, Y = y };
			}
			else if (prims.Count == 1)
			{
				result = new D2ElementWrapperMem(D2ElementType.Circle, format);
				var c = (tag_d2d_circle*)result.pElement->Data;
				double a = prims[0].Start + dMin * prims[0].Sweep;
				c->dCenterX = prims[0].CX;
				c->dCenterY = prims[0].CY;
				c->dRadius = prims[0].R;
				c->dStartX = Math.Cos(a);
				c->dStartY = Math.Sin(a);
				c->dSweep = (dMax - dMin) * prims[0].Sweep * 180.0 / Math.PI;
			}
			else
			{
				result = new D2ElementWrapperMem(D2ElementType.Polygon, format);
				var points = new Vect2DCollection();
				points.Add(D2Native.ParameterPoint(prims, dMin));
				double total = D2Native.Length(prims), sum = 0;
				for (int i = 0; i < prims.Count; i++)
				{
					int steps = prims[i].IsArc ? D2Native.ArcSegments : 1;
					for (int k = 1; k <= steps; k++)
					{
						double t = total > 0 ? (sum + prims[i].Length * k / steps) / total : 0;
						if (t > dMin && t < dMax)
							points.Add(D2Native.ParameterPoint(prims, t));
					}
					sum += prims[i].Length;
				}
				points.Add(D2Native.ParameterPoint(prims, dMax));
				D2Native.SetPoints((tag_d2d_polygon*)result.pElement->Data, points);
			}
			var element = (D2ElementWrapper)result;
			element.Color = m_Element.Color;
			element.LineWidth = Math.Max(m_Element.LineWidth, 0.001);
			element.LineStyle = m_Element.LineStyle;
			return result;
		}
	}
}
