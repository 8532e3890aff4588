// Completes the first-commit D2ElementWrapper and D2ElementWrapperMem (D2ElementWrapper.cs,
// D2ElementWrapperMem.cs) with what the decompiler lost of them: the wrapper's overrides of
// BaseElementWrapper (nodes, properties, attributes, format) and its geometry, and the element
// record a D2ElementWrapperMem owns, over the element records of the engine (D2Native).
using System;
using System.Collections.Generic;
using Commun.MyMath;
using GenericEngine;

namespace D2Engine
{
	// The members of D2ElementWrapper that its decompiled half lacks, over the element
	// records of D2Native
	public sealed unsafe partial class D2ElementWrapper
	{
		private const string FillMIAOColorProperty = "MIAOColor";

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
}
