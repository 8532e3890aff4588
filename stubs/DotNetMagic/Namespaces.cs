// Stand-in for the Crownwood DotNetMagic namespaces that the code names only in a `using` line
// (Crownwood.Magic.Common, .Docking, .Menus and Crownwood.DotNetMagic.Menus, .Forms, .TaskDialog,
// .Commands): one type each, so that the using directives resolve.
namespace Crownwood.Magic.Common
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.Magic.Docking
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.Magic.Menus
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.DotNetMagic.Menus
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.DotNetMagic.Forms
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.DotNetMagic.TaskDialog
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

namespace Crownwood.DotNetMagic.Commands
{
	/// <summary>Marks the namespace.</summary>
	public static class NamespaceMarker { }
}

