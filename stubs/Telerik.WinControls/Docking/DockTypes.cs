// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.Docking): the enums, event
// arguments and delegates of the docking control (RadDock).
using System;
using System.ComponentModel;

namespace Telerik.WinControls.UI.Docking
{
	/// <summary>The side of the dock a tool window is docked to.</summary>
	public enum DockPosition
	{
		Left,
		Top,
		Right,
		Bottom,
		Fill
	}

	/// <summary>What kind of window DockControl makes around a control.</summary>
	public enum DockType
	{
		ToolWindow,
		Document
	}

	/// <summary>Where a dock window is: docked on a side, a document tab, hidden, auto-hidden or floating.</summary>
	public enum DockState
	{
		Docked,
		TabbedDocument,
		Hidden,
		AutoHide,
		Floating
	}

	/// <summary>The states a dock window may be put in (its menu offers only these).</summary>
	[Flags]
	public enum AllowedDockState
	{
		None = 0,
		Docked = 1,
		TabbedDocument = 2,
		Hidden = 4,
		AutoHide = 8,
		Floating = 16,
		All = Docked | TabbedDocument | Hidden | AutoHide | Floating
	}

	/// <summary>What closing a dock window does.</summary>
	public enum DockWindowCloseAction
	{
		Close,
		CloseAndDispose,
		Hide
	}

	/// <summary>How a split panel takes its size.</summary>
	public enum SplitPanelSizeMode
	{
		Auto,
		Absolute,
		Relative,
		Fill
	}

	/// <summary>The size settings of a split panel.</summary>
	public class SplitPanelSizeInfo
	{
		internal event EventHandler SizeModeChanged;
		private SplitPanelSizeMode m_sizeMode = SplitPanelSizeMode.Auto;

		public SplitPanelSizeMode SizeMode
		{
			get { return m_sizeMode; }
			set
			{
				m_sizeMode = value;
				SizeModeChanged?.Invoke(this, EventArgs.Empty);
			}
		}
	}

	public class DockWindowEventArgs : EventArgs
	{
		public DockWindowEventArgs(DockWindow window)
		{
			DockWindow = window;
		}

		public DockWindow DockWindow { get; }
	}

	public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);

	/// <summary>A dock window about to be closed or saved; Cancel stops it.</summary>
	public class DockWindowCancelEventArgs : CancelEventArgs
	{
		public DockWindowCancelEventArgs(DockWindow window)
		{
			NewWindow = window;
		}

		public DockWindow NewWindow { get; }
	}

	public delegate void DockWindowCancelEventHandler(object sender, DockWindowCancelEventArgs e);
}
