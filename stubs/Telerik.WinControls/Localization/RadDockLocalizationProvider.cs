// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.Localization): the ids and
// default texts of the docking control (RadDock): tab context menus and tab-strip buttons.
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI.Localization
{
	/// <summary>Ids of the docking control's texts.</summary>
	public static class TabbedWindowStringId
	{
		public const string ContextMenuFloating = "ContextMenuFloating";
		public const string ContextMenuDockable = "ContextMenuDockable";
		public const string ContextMenuTabbedDocument = "ContextMenuTabbedDocument";
		public const string ContextMenuAutoHide = "ContextMenuAutoHide";
		public const string ContextMenuHide = "ContextMenuHide";
		public const string ContextMenuClose = "ContextMenuClose";
		public const string ContextMenuCloseAll = "ContextMenuCloseAll";
		public const string ContextMenuCloseAllButThis = "ContextMenuCloseAllButThis";
		public const string ContextMenuCloseAllButPinned = "ContextMenuCloseAllButPinned";
		public const string ContextMenuMoveToPreviousTabGroup = "ContextMenuMoveToPreviousTabGroup";
		public const string ContextMenuMoveToNextTabGroup = "ContextMenuMoveToNextTabGroup";
		public const string ContextMenuNewHorizontalTabGroup = "ContextMenuNewHorizontalTabGroup";
		public const string ContextMenuNewVerticalTabGroup = "ContextMenuNewVerticalTabGroup";
		public const string ToolTabStripCloseButton = "ToolTabStripCloseButton";
		public const string ToolTabStripDockStateButton = "ToolTabStripDockStateButton";
		public const string ToolTabStripUnpinButton = "ToolTabStripUnpinButton";
		public const string ToolTabStripPinButton = "ToolTabStripPinButton";
		public const string DocumentTabStripCloseButton = "DocumentTabStripCloseButton";
		public const string DocumentTabStripListButton = "DocumentTabStripListButton";
	}

	/// <summary>The docking control's texts, in English.</summary>
	public class RadDockLocalizationProvider : LocalizationProvider<RadDockLocalizationProvider>
	{
		public override string GetLocalizedString(string id)
		{
			switch (id)
			{
				case TabbedWindowStringId.ContextMenuFloating:
					return "Floating";
				case TabbedWindowStringId.ContextMenuDockable:
					return "Dockable";
				case TabbedWindowStringId.ContextMenuTabbedDocument:
					return "Tabbed Document";
				case TabbedWindowStringId.ContextMenuAutoHide:
					return "Auto Hide";
				case TabbedWindowStringId.ContextMenuHide:
					return "Hide";
				case TabbedWindowStringId.ContextMenuClose:
					return "Close";
				case TabbedWindowStringId.ContextMenuCloseAll:
					return "Close All";
				case TabbedWindowStringId.ContextMenuCloseAllButThis:
					return "Close All But This";
				case TabbedWindowStringId.ContextMenuCloseAllButPinned:
					return "Close All But Pinned";
				case TabbedWindowStringId.ContextMenuMoveToPreviousTabGroup:
					return "Move to Previous Tab Group";
				case TabbedWindowStringId.ContextMenuMoveToNextTabGroup:
					return "Move to Next Tab Group";
				case TabbedWindowStringId.ContextMenuNewHorizontalTabGroup:
					return "New Horizontal Tab Group";
				case TabbedWindowStringId.ContextMenuNewVerticalTabGroup:
					return "New Vertical Tab Group";
				case TabbedWindowStringId.ToolTabStripCloseButton:
					return "Close Window";
				case TabbedWindowStringId.ToolTabStripDockStateButton:
					return "Window State";
				case TabbedWindowStringId.ToolTabStripUnpinButton:
					return "Auto Hide";
				case TabbedWindowStringId.ToolTabStripPinButton:
					return "Dock";
				case TabbedWindowStringId.DocumentTabStripCloseButton:
					return "Close Document";
				case TabbedWindowStringId.DocumentTabStripListButton:
					return "Active Documents";
			}
			return string.Empty;
		}
	}
}
