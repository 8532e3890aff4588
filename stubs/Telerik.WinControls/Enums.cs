// Stand-in for Telerik UI for WinForms (Telerik.WinControls): the enums and event delegates
// that the code of parts 008, 009, 011 and 012 names.
using System;
using System.ComponentModel;

namespace Telerik.WinControls
{
	/// <summary>Whether an element is shown, hidden with its room kept, or hidden without it.</summary>
	public enum ElementVisibility
	{
		Visible,
		Hidden,
		Collapsed
	}

	/// <summary>Which local values ResetValue clears.</summary>
	[Flags]
	public enum ValueResetFlags
	{
		None = 0,
		Local = 1,
		Animation = 2,
		Style = 4,
		Inherited = 8,
		Binding = 16,
		TwoWayBindingLocal = 32,
		DefaultValueOverride = 64,
		UserLocal = 128,
		All = Local | Animation | Style | Inherited | Binding | TwoWayBindingLocal | DefaultValueOverride | UserLocal
	}

	public enum RadEasingType
	{
		Default,
		Linear,
		InQuad,
		OutQuad,
		InOutQuad,
		InCubic,
		OutCubic,
		InOutCubic
	}

	public enum RadAutoSizeMode
	{
		Auto,
		FitToAvailableSize,
		WrapAroundChildren
	}

	public class TextChangingEventArgs : CancelEventArgs
	{
		public TextChangingEventArgs(string newValue)
		{
			NewValue = newValue;
		}
		public string NewValue { get; }
	}

	public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

	public enum DisplayStyle
	{
		None,
		Text,
		Image,
		ImageAndText
	}

	public enum RadDropDownStyle
	{
		DropDown,
		DropDownList
	}

	public enum ClickMode
	{
		Release,
		Press,
		Hover
	}
}

namespace Telerik.WinControls.Enumerations
{
	public enum SortStyle
	{
		None,
		Ascending,
		Descending
	}

	/// <summary>State of a toggle element: on, off or undetermined.</summary>
	public enum ToggleState
	{
		Off,
		On,
		Indeterminate
	}
}

namespace Telerik.WinControls.UI
{
	using Telerik.WinControls.Enumerations;

	public enum RadDirection
	{
		Left,
		Right,
		Up,
		Down
	}

	public class StateChangedEventArgs : EventArgs
	{
		public StateChangedEventArgs(ToggleState toggleState)
		{
			ToggleState = toggleState;
		}
		public ToggleState ToggleState { get; }
	}

	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);
}
