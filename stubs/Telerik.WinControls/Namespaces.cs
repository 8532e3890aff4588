// Stand-in for Telerik UI for WinForms: one type for each Telerik namespace that the code names
// only in a using directive, so that the directive resolves.
namespace Telerik.WinControls.Primitives
{
	/// <summary>The fill behind an element (the ribbon's caption fill).</summary>
	public class FillPrimitive : Telerik.WinControls.UI.LightVisualElement
	{
	}
}

namespace Telerik.WinControls.Themes
{
	/// <summary>A theme: its name only, themes are not drawn by this stand-in.</summary>
	public class RadThemeComponentBase : System.ComponentModel.Component
	{
	}
}

namespace Telerik.WinControls.Data
{
	/// <summary>Placeholder of the data namespace.</summary>
	public static class DataNamespace
	{
	}
}

namespace Telerik.WinControls.Layouts
{
	/// <summary>A panel laying out its children in a stack.</summary>
	public class StackLayoutPanel : Telerik.WinControls.UI.LightVisualElement
	{
		public System.Windows.Forms.Orientation Orientation { get; set; }
	}
}

namespace Telerik.WinControls.RichTextEditor.UI
{
	/// <summary>Placeholder of the rich text editor's UI namespace.</summary>
	public static class RichTextEditorUI
	{
	}
}
