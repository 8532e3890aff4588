using System;
using System.Runtime.InteropServices;
using static Module1;

namespace D2Engine;

using GenericEngine;

/// <summary>
/// Représente la classe qui encapsule un élément de dessin D2Engine.
/// </summary>
public sealed unsafe partial class D2ElementWrapper : BaseElementWrapper
{
	/// <summary>
	/// Null until Attach, and null again after Detach.
	/// </summary>
	private tag_d2d_element* m_pElement;

	/// <summary>
	/// Effectue des opérations d'initialisation d'un nouveau élément de dessin encapsulé.
	/// </summary>
	/// <param name="format">Le format des attributs.</param>
	public D2ElementWrapper(DocAttributesFormat format) : base(format)
	{
		m_pElement= null;
		// Throws before any engine use if Initialize has not succeeded.
		MyAssembly.CheckIsInitialized();

		GC.KeepAlive(this);
	}

	internal unsafe void Attach(tag_d2d_element* pElement, DocAttributesFormat format)
	{
		// The element is attached first, so when Attach throws, the format is left unchanged.
		Attach(pElement);
		ForceFormat(format);
	}

	internal unsafe void Attach(tag_d2d_element* pElement)
	{
		// A null element, or one with zero flags, throws ArgumentNullException. A wrapper that
		// already holds an element throws InvalidOperationException, so Detach must come first.
		if (pElement != null && pElement->flags != 0)
		{
			if (m_pElement != null)
				throw new InvalidOperationException();
			else
				m_pElement = pElement;
		}
		else
			throw new ArgumentNullException();
	}

	/// <summary>
	/// Returns the pointer and clears it, leaving HasElement false. Detaching an empty wrapper
	/// throws.
	/// </summary>
	internal unsafe tag_d2d_element* Detach()
	{
		if (m_pElement == null)
			throw new InvalidOperationException();

		tag_d2d_element* ret = m_pElement;
		m_pElement = null;

		return ret;
	}

	/// <summary>
	/// Type D2Engine de l'élément de dessin.
	/// </summary>
	/// <seealso cref="D2ElementType" />
	public D2ElementType Type
	{
		get
		{
			CheckIsValid();
			var ret = D2ElementTypeConverter.ToD2DElementType(m_pElement->type);
			GC.KeepAlive(this);
			return ret;
		}
	}

	/// <summary>
	/// Détermine si l'objet est valide.
	/// </summary>
	/// <remarks>
	/// Une objet dont l'élément de dessin associé est supprimé du document devient invalide.
	/// </remarks>
	public override bool IsValid
	{
		// Zero flags count as invalid, the same test Attach uses.
		[return: MarshalAs(UnmanagedType.U1)]
		get { return m_pElement != null && m_pElement->flags != 0; }
	}

	/// <summary>
	/// Indique si l'objet a encapsulé un élément de dessin valide. 
	/// </summary>
	public override bool HasElement
	{
		// Can be true while IsValid is false, once the held element's flags become zero.
		[return: MarshalAs(UnmanagedType.U1)]
		get { return m_pElement != null; }
	}

	/// <summary>
	/// Obtient l'élément de dessin encapsulé.
	/// </summary>
	public tag_d2d_element* pElement
	{
		get { return m_pElement; }
	}

	/// <summary>
	/// Obtient un booléen indiquant si l'élément de dessin encapsulé est une courbe.
	/// </summary>
	public bool IsCurve
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			CheckIsValid();
			// Only a result of exactly 1 counts as a curve.
			bool ret = D2Discurveent(m_pElement->type, m_pElement->flags) == 1;
			GC.KeepAlive(this);
			return ret;
		}
	}

	/// <summary>
	/// Apllique un facteur d'échelle sur l'élément de dessin.
	/// </summary>
	/// <param name="xFactor">Facteur d'échelle pour l'abscisse.</param>
	/// <param name="yFactor">Facteur d'échelle pour l'ordonnée.</param>
	/// <remarks>
	/// Les coordonnées du centre de gravité de la boîte englobante de l'élément de dessin seront utilisées comme centre de la transformation.
	/// </remarks>
	public void Scale(double xFactor, double yFactor)
	{
		Commun.MyMath.Vect2D center = default;

		Scale(center, xFactor, yFactor);
	}

	public sealed override unsafe BaseElementWrapperMem AllocateCopy()
	{
		CheckIsValid();

		var format = AttributesFormat;
		// The copy takes the wrapper's current attribute format.
		return new D2ElementWrapperMem(m_pElement, format);
	}

	public sealed override unsafe int GetNodeCount()
	{
		CheckIsValid();
		int ret = D2Dnodenumber(m_pElement);
		GC.KeepAlive(this);
		return ret;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected sealed override unsafe bool SetAttribute(int attribute, int attribute_value)
	{
		// Attribute indices run from 0 to 7. The engine call returns 0 on success.
		Commun.Various.Traceur.Assert(attribute >= 0 && attribute <= 7);
		int ret = D2Dlattset(attribute, attribute_value, &m_pElement->latt);
		GC.KeepAlive(this);
		return ret == 0;
	}

	protected sealed override unsafe void RemoveAttribute(int attribute)
	{
		Commun.Various.Traceur.Assert(attribute >= 0 && attribute <= 7);
		D2Dlattstrip(attribute, &m_pElement->latt);
		GC.KeepAlive(this);
	}
}
