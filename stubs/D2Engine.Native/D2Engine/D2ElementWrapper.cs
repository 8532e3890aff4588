// Stand-in for the native 2D drawing engine under D2Engine (part 004): what the decompiled
// D2ElementWrapper (004 src/D2ElementWrapper.cs) lacks (the engine functions it calls, its
// properties, nodes and geometry over the element records), the native half of
// D2ElementWrapperMem (an element record it owns) and the curve operations reached through it
// (parameters, IsOn, slices, intersections), and the engine's functions that Module1 names.
using System;
using System.Collections.Generic;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
	// The members of D2ElementWrapper that its decompiled half lacks, and the four engine
	// functions that half calls, over the element records of D2Native
	public sealed unsafe partial class D2ElementWrapper
	{
		private const string FillMIAOColorProperty = "MIAOColor";

		private static int D2Dlattset(int attribute, int value, tag_d2d_latt** latt)
		{
			(*latt)->mask |= 1 << attribute;
			(*latt)->values[attribute] = value;
			return 0;
		}

		private static void D2Dlattstrip(int attribute, tag_d2d_latt** latt)
		{
			(*latt)->mask &= ~(1 << attribute);
			(*latt)->values[attribute] = 0;
		}

		private static int D2Dnodenumber(tag_d2d_element* element)
		{
			return D2Native.UpdateNodeCounts(element);
		}

		private static int D2Discurveent(int type, int flags)
		{
			return D2Native.IsCurveType(D2ElementTypeConverter.ToD2DElementType(type)) ? 1 : 0;
		}

		public override BaseElementWrapper FindNode(int nodeId)
		{
			CheckIsValid();
			D2Native.UpdateNodeCounts(m_pElement);
			var node = D2Native.FindNode(m_pElement, nodeId);
			if (node == null)
				return null;
			var wrapper = new D2ElementWrapper(AttributesFormat);
			wrapper.Attach(node);
			return wrapper;
		}

		public override int FindParentId(int nodeId)
		{
			CheckIsValid();
			D2Native.UpdateNodeCounts(m_pElement);
			return D2Native.FindParentId(m_pElement, nodeId);
		}

		public override void RemoveProperty(string propertyName)
		{
			CheckIsValid();
			D2Native.RemoveProperty(m_pElement, propertyName);
		}

		public override void RemoveFillMIAOColorProperty()
		{
			RemoveProperty(FillMIAOColorProperty);
		}

		protected override PD2DPROP FindProperty(string propertyName)
		{
			return D2Native.FindProperty(m_pElement, propertyName);
		}

		// One int field
		protected override PD2DPROP CreateProperty(string propertyName)
		{
			return D2Native.CreateProperty(m_pElement, propertyName, 2);
		}

		protected override PD2DPROP FindFillMIAOColorProperty()
		{
			return FindProperty(FillMIAOColorProperty);
		}

		// The colour index (int) and its saturation (double)
		protected override PD2DPROP CreateFillMIAOColorProperty()
		{
			return D2Native.CreateProperty(m_pElement, FillMIAOColorProperty, 2, 3);
		}

		protected override bool GetAttribute(int attribute, int* pAttributeValue)
		{
			int value;
			if (!D2Native.GetAttribute(m_pElement, attribute, out value))
				return false;
			if (pAttributeValue != null)
				*pAttributeValue = value;
			return true;
		}

		protected override void ApplyFormat(DocAttributesFormat newFormat)
		{
			CheckIsValid();
			ApplyFormat(m_pElement, AttributesFormat, newFormat);
		}

		private static void ApplyFormat(tag_d2d_element* e, DocAttributesFormat oldFormat, DocAttributesFormat newFormat)
		{
			int value;
			if (D2Native.GetAttribute(e, (int)DocAttributesModel.AttributeId.Color, out value))
				D2Native.SetAttribute(e, (int)DocAttributesModel.AttributeId.Color,
					ColorToAttribute(ColorFromAttribute(value, oldFormat.Color), newFormat.Color));
			if (D2Native.GetAttribute(e, (int)DocAttributesModel.AttributeId.LineWidth, out value))
				D2Native.SetAttribute(e, (int)DocAttributesModel.AttributeId.LineWidth,
					LineWidthToAttribute(LineWidthFromAttribute(value, oldFormat.LineWidth), newFormat.LineWidth));
			foreach (var child in D2Native.Children(e))
				ApplyFormat((tag_d2d_element*)child, oldFormat, newFormat);
		}

		public Box2D GetBoundingBox(BaseDoc document)
		{
			CheckIsValid();
			var box = D2Native.BoundingBox(m_pElement);
			return new Box2D(box.xmin, box.ymin, box.xmax, box.ymax);
		}

		public Vect2D ParameterPoint(double dParameter)
		{
			CheckIsValid();
			return D2Native.ParameterPoint(D2Native.Primitives(m_pElement), dParameter);
		}

		public void Translate(Vect2D vect)
		{
			CheckIsValid();
			D2Native.Transform(m_pElement, 1, 0, 0, 1, vect.X, vect.Y);
		}

		public void Rotate(Vect2D center, double angle)
		{
			CheckIsValid();
			double c = Math.Cos(angle), s = Math.Sin(angle);
			D2Native.Transform(m_pElement, c, -s, s, c, center.X - c * center.X + s * center.Y, center.Y - s * center.X - c * center.Y);
		}

		// A zero centre takes the centre of the bounding box
		public void Scale(Vect2D center, double xFactor, double yFactor)
		{
			CheckIsValid();
			if (center.X == 0 && center.Y == 0)
			{
				var box = D2Native.BoundingBox(m_pElement);
				center = new Vect2D((box.xmin + box.xmax) * 0.5, (box.ymin + box.ymax) * 0.5);
			}
			D2Native.Transform(m_pElement, xFactor, 0, 0, yFactor, center.X * (1 - xFactor), center.Y * (1 - yFactor));
		}

		public void Transform(Matrix2x2 transformMatrix, Vect2D translation)
		{
			CheckIsValid();
			var u = transformMatrix.V0;
			var v = transformMatrix.V1;
			D2Native.Transform(m_pElement, u.X, v.X, u.Y, v.Y, translation.X, translation.Y);
		}
	}

	// The element record a D2ElementWrapperMem owns
	public partial class D2ElementWrapperMem
	{
		// A new empty element of the type
		internal unsafe D2ElementWrapperMem(D2ElementType type, GenericEngine.DocAttributesFormat format)
			: this(Adopt(D2Native.NewElement(type), format))
		{
		}

		// A deep copy of the element
		internal unsafe D2ElementWrapperMem(tag_d2d_element* pElement, GenericEngine.DocAttributesFormat format)
			: this(Adopt(D2Native.CopyElement(pElement), format))
		{
		}

		// A deep copy of the other's element
		public unsafe D2ElementWrapperMem(D2ElementWrapperMem other)
			: this(Adopt(D2Native.CopyElement(other.pElement), other.Element.AttributesFormat))
		{
		}

		// The element is taken by the field's initializer, before the base constructor checks it
		private D2ElementWrapperMem(D2ElementWrapper element)
		{
			M_Pending = null;
		}

		[ThreadStatic] private static D2ElementWrapper M_Pending;

		private static unsafe D2ElementWrapper Adopt(tag_d2d_element* pElement, GenericEngine.DocAttributesFormat format)
		{
			D2Native.UpdateNodeCounts(pElement);
			var element = new D2ElementWrapper(format);
			element.Attach(pElement);
			M_Pending = element;
			return element;
		}

		public unsafe tag_d2d_element* pElement { get { return m_Element.pElement; } }

		public D2DCurve D2DCurve { get { return new D2DCurve(m_Element); } }

		public static implicit operator D2ElementWrapper(D2ElementWrapperMem mem)
		{
			return mem.m_Element;
		}

		public void Translate(Vect2D vect) { m_Element.Translate(vect); }

		public void Rotate(Vect2D center, double angle) { m_Element.Rotate(center, angle); }

		public void Scale(Vect2D center, double xFactor, double yFactor) { m_Element.Scale(center, xFactor, yFactor); }

		public void Scale(double xFactor, double yFactor) { m_Element.Scale(xFactor, yFactor); }

		public void Transform(Matrix2x2 transformMatrix, Vect2D translation) { m_Element.Transform(transformMatrix, translation); }

		public Box2D GetBoundingBox(BaseDoc document) { return m_Element.GetBoundingBox(document); }

		// The owned record is released with the wrapper
		protected override unsafe void InternalDispose(bool disposing)
		{
			if (m_Element != null && m_Element.HasElement)
				D2Native.FreeElement(m_Element.Detach());
			m_Element = null;
			base.InternalDispose(disposing);
		}
	}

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
}
