// Stand-in for Telerik UI for WinForms (Telerik.WinControls.Localization): the provider of the
// texts a control shows. One current provider per kind; a subclass overrides GetLocalizedString
// to translate, and controls read their texts from CurrentProvider when they show them.
using System;

namespace Telerik.WinControls.Localization
{
	/// <summary>Texts of one kind of control, by string id.</summary>
	public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>, new()
	{
		private static T s_current;

		/// <summary>The provider in use; the kind's own (English) provider until one is set.</summary>
		public static T CurrentProvider
		{
			get
			{
				if (s_current == null)
					s_current = new T();
				return s_current;
			}
			set
			{
				s_current = value;
				CurrentProviderChanged?.Invoke(null, EventArgs.Empty);
			}
		}

		/// <summary>Raised after CurrentProvider is set, so shown controls read their texts again.</summary>
		internal static event EventHandler CurrentProviderChanged;

		/// <summary>The text for an id; an id the provider does not know gives an empty string.</summary>
		public abstract string GetLocalizedString(string id);
	}
}
