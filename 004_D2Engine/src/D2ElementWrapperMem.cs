using System.Runtime.CompilerServices;

namespace D2Engine;

/// <summary>
/// Représente la classe qui encapsule un allocateur mémoire d'un élément de dessin encapsulé par un objet <see cref="D2ElementWrapper" />.
/// </summary>
/// <seealso cref="D2ElementWrapper" />
/// <remarks>
/// Cette classe est notamment utilisée par la collection <see cref="GenericEngine.DocElementWrapperCollection" />
/// </remarks>
public partial class D2ElementWrapperMem : GenericEngine.BaseElementWrapperMem
{
	/// <summary>
	/// Element and D2DElement both return this one field.
	/// </summary>
	D2ElementWrapper m_Element = M_Pending;

	public override GenericEngine.BaseElementWrapper Element { get { return m_Element; } }

	public D2ElementWrapper D2DElement { get { return m_Element; } }

	/// <summary>
	/// These special names expose operator-&gt; and a conversion to C++/CLI code. Both return the
	/// same wrapped element.
	/// </summary>
	[SpecialName]
	public D2ElementWrapper op_MemberSelection()
	{
		return D2DElement;
	}

	[SpecialName]
	public D2ElementWrapper op_Implicit()
	{
		return D2DElement;
	}
}
