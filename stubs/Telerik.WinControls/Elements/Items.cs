// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the button, toggle, check box,
// drop-down, menu, label, text box and list items that the ribbons and menus hold. Each builds a
// ToolStripItem view (button, drop-down button, menu item, separator, label, text box, combo box)
// and sends the view's clicks and changes to the code's handlers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>Builds the ToolStrip views of a list of items.</summary>
	internal static class FabriqueVues
	{
		/// <summary>Empties a list of views, disposing them (a view dropped undisposed would be finalized off the UI thread).</summary>
		public static void Vider(ToolStripItemCollection vues)
		{
			ToolStripItem[] anciennes = new ToolStripItem[vues.Count];
			vues.CopyTo(anciennes, 0);
			vues.Clear();
			foreach (ToolStripItem vue in anciennes)
				vue.Dispose();
		}

		public static void Construire(RadItemCollection items, ToolStripItemCollection cible, bool bGrand)
		{
			foreach (RadItem item in items)
				cible.Add(item.CreerVue(bGrand));
		}

		/// <summary>Hooks a drop-down view: on opening, raises the element's DropDownOpening, then rebuilds its items.</summary>
		public static void RelierDeroulant(ToolStripDropDownItem vue, Func<CancelEventArgs, bool> ouverture, RadItemCollection items, RadDropDownMenu menu)
		{
			// A placeholder keeps the arrow and the drop-down of an empty list until it is filled.
			vue.DropDownItems.Add(new ToolStripSeparator());
			vue.DropDownOpening += (s, e) =>
			{
				CancelEventArgs args = new CancelEventArgs();
				ouverture(args);
				Vider(vue.DropDownItems);
				if (menu != null)
				{
					if (menu.m_font != null)
						vue.DropDown.Font = menu.m_font;
					if (!menu.ImageScalingSize.IsEmpty)
						vue.DropDown.ImageScalingSize = menu.ImageScalingSize;
				}
				Construire(items, vue.DropDownItems, false);
				if (args.Cancel || vue.DropDownItems.Count == 0)
					vue.DropDownItems.Add(new ToolStripSeparator() { Visible = false });
				if (args.Cancel)
					vue.Owner?.BeginInvoke(new MethodInvoker(vue.HideDropDown));
			};
		}
	}

	/// <summary>A clickable item with text and image.</summary>
	public class RadButtonItem : RadItem
	{
	}

	/// <summary>A button of a ribbon group or a quick access toolbar.</summary>
	public class RadButtonElement : RadButtonItem
	{
		public bool ShowBorder { get => Lire("ShowBorder", true); set => Ecrire("ShowBorder", value); }
	}

	/// <summary>A button that stays pressed: ToggleState, CheckState and IsChecked are three views of one state.</summary>
	public class RadToggleButtonElement : RadButtonElement
	{
		public bool ReadOnly { get => Lire("ReadOnly", false); set => Ecrire("ReadOnly", value); }

		public ToggleState ToggleState
		{
			get => Lire("ToggleState", ToggleState.Off);
			set
			{
				if (ToggleState == value)
					return;
				Ecrire("ToggleState", value);
				OnToggleStateChanged(new StateChangedEventArgs(value));
			}
		}

		public CheckState CheckState
		{
			get
			{
				switch (ToggleState)
				{
					case ToggleState.On: return CheckState.Checked;
					case ToggleState.Indeterminate: return CheckState.Indeterminate;
					default: return CheckState.Unchecked;
				}
			}
			set
			{
				ToggleState = value == CheckState.Checked ? ToggleState.On
					: value == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
			}
		}

		public bool IsChecked
		{
			get => ToggleState == ToggleState.On;
			set => ToggleState = value ? ToggleState.On : ToggleState.Off;
		}

		public event StateChangedEventHandler ToggleStateChanged;

		protected virtual void OnToggleStateChanged(StateChangedEventArgs e)
		{
			ToggleStateChanged?.Invoke(this, e);
		}

		/// <summary>A user's click: the state turns over (unless read-only), then Click is raised.</summary>
		public override void PerformClick()
		{
			if (!Enabled)
				return;
			if (!ReadOnly)
				ToggleState = ToggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
			OnClick(EventArgs.Empty);
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue is ToolStripButton bouton)
				bouton.CheckState = CheckState;
		}
	}

	/// <summary>A check box in a ribbon group.</summary>
	public class RadCheckBoxElement : RadToggleButtonElement
	{
		public bool Checked
		{
			get => ToggleState == ToggleState.On;
			set => ToggleState = value ? ToggleState.On : ToggleState.Off;
		}

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripButton bouton = new ToolStripButton();
			RelierVue(bouton, false);
			bouton.Click += (s, e) => PerformClick();
			return bouton;
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue != null)
			{
				// A box drawn in the text, since a ToolStripButton has no check mark of its own.
				m_vue.Text = (ToggleState == ToggleState.On ? "\u2611 " : "\u2610 ") + m_vue.Text.TrimStart();
				m_vue.DisplayStyle = ToolStripItemDisplayStyle.Text;
			}
		}
	}

	/// <summary>The drop-down menu of a drop-down button.</summary>
	public class RadDropDownMenu
	{
		internal Font m_font;
		private readonly RadItemCollection m_items;

		internal RadDropDownMenu(RadItemCollection items)
		{
			m_items = items;
		}

		public RadItemCollection Items => m_items;
		public Font Font { get => m_font ?? Control.DefaultFont; set => m_font = value; }
		public Size ImageScalingSize { get; set; }
		public bool AnimationEnabled { get; set; } = true;
	}

	/// <summary>A button that opens a menu of items.</summary>
	public class RadDropDownButtonElement : RadButtonItem
	{
		private readonly RadItemCollection m_items;
		private readonly RadDropDownMenu m_menu;

		public RadDropDownButtonElement()
		{
			m_items = new RadItemCollection(this);
			m_menu = new RadDropDownMenu(m_items);
		}

		public RadItemCollection Items => m_items;
		public RadDropDownMenu DropDownMenu => m_menu;
		public Size ArrowButtonMinSize { get => Lire("ArrowButtonMinSize", Size.Empty); set => Ecrire("ArrowButtonMinSize", value); }
		public bool ExpandArrowButton { get => Lire("ExpandArrowButton", false); set => Ecrire("ExpandArrowButton", value); }
		/// <summary>
		/// Stored only: the menu opens wherever the ToolStrip drop-down places it, whereas Telerik
		/// opens the drop-down in the direction this property gives.
		/// </summary>
		public RadDirection DropDownDirection { get => Lire("DropDownDirection", RadDirection.Down); set => Ecrire("DropDownDirection", value); }
		/// <summary>
		/// Stored only: the ToolStrip view opens on its own click, so a press mode has no effect
		/// here, unlike Telerik, where ClickMode chooses between press and release.
		/// </summary>
		public ClickMode ClickMode { get => Lire("ClickMode", ClickMode.Release); set => Ecrire("ClickMode", value); }
		public bool ShowArrow { get => Lire("ShowArrow", true); set => Ecrire("ShowArrow", value); }

		public event CancelEventHandler DropDownOpening;
		public event EventHandler DropDownOpened;

		protected virtual void OnDropDownOpening(CancelEventArgs e) => DropDownOpening?.Invoke(this, e);
		internal void DeclencherDropDownOpened(EventArgs e) => DropDownOpened?.Invoke(this, e);

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripDropDownButton bouton = new ToolStripDropDownButton();
			RelierVue(bouton, bGrand);
			FabriqueVues.RelierDeroulant(bouton, args => { OnDropDownOpening(args); return args.Cancel; }, m_items, m_menu);
			bouton.DropDownOpened += (s, e) => DeclencherDropDownOpened(e);
			return bouton;
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue is ToolStripDropDownButton bouton)
				bouton.ShowDropDownArrow = ShowArrow;
		}
	}

	/// <summary>Base of the menu items.</summary>
	public class RadMenuItemBase : RadButtonItem
	{
		private readonly RadItemCollection m_items;

		public RadMenuItemBase()
		{
			m_items = new RadItemCollection(this);
		}

		public RadItemCollection Items => m_items;

		public event CancelEventHandler DropDownOpening;

		protected virtual void OnDropDownOpening(CancelEventArgs e) => DropDownOpening?.Invoke(this, e);

		internal bool DeclencherOuverture(CancelEventArgs e)
		{
			OnDropDownOpening(e);
			return e.Cancel;
		}
	}

	/// <summary>An item of a menu, a drop-down button or the application menu; it may hold sub-items.</summary>
	public class RadMenuItem : RadMenuItemBase
	{
		public RadMenuItem()
		{
		}

		public RadMenuItem(string text)
		{
			Text = text;
		}

		public bool CheckOnClick { get => Lire("CheckOnClick", false); set => Ecrire("CheckOnClick", value); }

		public ToggleState ToggleState
		{
			get => Lire("ToggleState", ToggleState.Off);
			set
			{
				// Setting the state here only stores it and raises no event, unlike Telerik's
				// RadMenuItem, which raises ToggleStateChanged when the state changes.
				Ecrire("ToggleState", value);
			}
		}

		public bool IsChecked
		{
			get => ToggleState == ToggleState.On;
			set => ToggleState = value ? ToggleState.On : ToggleState.Off;
		}

		public override void PerformClick()
		{
			if (!Enabled)
				return;
			if (CheckOnClick)
				IsChecked = !IsChecked;
			OnClick(EventArgs.Empty);
		}

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			RelierVue(item, bGrand);
			item.Click += (s, e) =>
			{
				if (!item.HasDropDownItems || Items.Count == 0)
					PerformClick();
			};
			if (Items.Count > 0)
				FabriqueVues.RelierDeroulant(item, DeclencherOuverture, Items, null);
			return item;
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue is ToolStripMenuItem item)
			{
				item.CheckState = ToggleState == ToggleState.On ? CheckState.Checked
					: ToggleState == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
				item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			}
		}
	}

	/// <summary>A line between menu items.</summary>
	public class RadMenuSeparatorItem : RadMenuItemBase
	{
		public Orientation SweepAngle { get; set; }

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripSeparator separateur = new ToolStripSeparator();
			m_vue = separateur;
			separateur.Tag = this;
			separateur.Visible = Visibility == ElementVisibility.Visible;
			return separateur;
		}

		internal override void MettreAJourVue()
		{
			if (m_vue != null)
				m_vue.Visible = Visibility == ElementVisibility.Visible;
		}
	}

	/// <summary>A text in a ribbon group.</summary>
	public class RadLabelElement : RadItem
	{
		public bool BorderVisible { get => Lire("BorderVisible", false); set => Ecrire("BorderVisible", value); }

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripLabel label = new ToolStripLabel();
			RelierVue(label, false);
			label.Click += (s, e) => PerformClick();
			return label;
		}
	}

	/// <summary>A text box in a ribbon group. TextChanging lets the code refuse a new text.</summary>
	public class RadTextBoxElement : RadItem
	{
		private bool m_bMiseAJour;

		public int MaxLength { get => Lire("MaxLength", 32767); set => Ecrire("MaxLength", value); }
		public bool ReadOnly { get => Lire("ReadOnly", false); set => Ecrire("ReadOnly", value); }
		public HorizontalAlignment TextAlign { get => Lire("TextAlign", HorizontalAlignment.Left); set => Ecrire("TextAlign", value); }

		public event TextChangingEventHandler TextChanging;
		public event EventHandler TextChanged;

		/// <summary>The text box of the element: its selection, in the shown view.</summary>
		public RadTextBoxItem TextBoxItem
		{
			get
			{
				RadTextBoxItem item = new RadTextBoxItem();
				item.m_box = (m_vue as ToolStripTextBox)?.TextBox;
				item.m_element = this;
				return item;
			}
		}

		public override string Text
		{
			get => base.Text;
			set
			{
				string strAncien = base.Text;
				string strNouveau = value ?? "";
				if (strAncien == strNouveau)
					return;
				TextChangingEventArgs args = new TextChangingEventArgs(strNouveau);
				TextChanging?.Invoke(this, args);
				if (args.Cancel)
				{
					// The refused key's place: putting the old text back moves the cursor to the start.
					TextBox boite = (m_vue as ToolStripTextBox)?.TextBox;
					int iPos = boite == null ? 0 : Math.Max(0, boite.SelectionStart - (strNouveau.Length - strAncien.Length));
					MettreAJourVue();
					if (boite != null)
						boite.SelectionStart = Math.Min(iPos, strAncien.Length);
					return;
				}
				base.Text = strNouveau;
				TextChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>A text box of the width it is given: Mono's ToolStrip lays a text box out at the width of its text.</summary>
		private class BoiteTexte : ToolStripTextBox
		{
			internal int m_iLargeur;

			public override Size GetPreferredSize(Size constrainingSize)
			{
				Size taille = base.GetPreferredSize(constrainingSize);
				return m_iLargeur > 0 ? new Size(m_iLargeur, taille.Height) : taille;
			}
		}

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripTextBox box = new BoiteTexte();
			RelierVue(box, false);
			box.TextChanged += (s, e) =>
			{
				if (!m_bMiseAJour)
					Text = box.Text;
			};
			return box;
		}

		internal override void MettreAJourVue()
		{
			if (!(m_vue is ToolStripTextBox box))
				return;
			m_bMiseAJour = true;
			try
			{
				if (box.Text != Text)
					box.Text = Text;
				box.Enabled = Enabled;
				box.Visible = Visibility == ElementVisibility.Visible;
				box.ToolTipText = ToolTipText;
				box.ReadOnly = ReadOnly;
				box.MaxLength = MaxLength;
				box.TextBoxTextAlign = TextAlign;
				// The designer gives the width in Bounds, with AutoSize off.
				int iLargeur = !AutoSize && Size.Width > 0 ? Size.Width : MinSize.Width;
				if (iLargeur > 0 && box is BoiteTexte boite)
				{
					boite.m_iLargeur = iLargeur;
					box.Size = new Size(iLargeur, box.Height);
				}
			}
			finally
			{
				m_bMiseAJour = false;
			}
		}
	}

	/// <summary>An entry of a drop-down list: text and value.</summary>
	public class RadListDataItem : RadItem
	{
		public RadListDataItem()
		{
		}

		public RadListDataItem(string text)
		{
			Text = text;
		}

		public RadListDataItem(string text, object value)
		{
			Text = text;
			Value = value;
		}

		public object Value { get => Lire<object>("Value"); set => Ecrire("Value", value); }
		public bool Selected { get => Lire("Selected", false); set => Ecrire("Selected", value); }

		public override string ToString() => Text;
	}

	/// <summary>The items of a drop-down list.</summary>
	public class RadListDataItemCollection : System.Collections.ObjectModel.Collection<RadListDataItem>
	{
		internal event EventHandler Modifiee;

		public void Add(string text) => Add(new RadListDataItem(text));

		public void AddRange(params RadListDataItem[] items)
		{
			foreach (RadListDataItem item in items)
				Add(item);
		}

		public void AddRange(System.Collections.Generic.IEnumerable<string> items)
		{
			foreach (string s in items)
				Add(s);
		}

		protected override void InsertItem(int index, RadListDataItem item)
		{
			base.InsertItem(index, item);
			Modifiee?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Modifiee?.Invoke(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, RadListDataItem item)
		{
			base.SetItem(index, item);
			Modifiee?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Modifiee?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>A drop-down list in a ribbon group: items, selected index and its change.</summary>
	public class RadDropDownListElement : RadItem
	{
		private readonly RadListDataItemCollection m_items = new RadListDataItemCollection();
		private int m_iSelection = -1;
		private bool m_bMiseAJour;

		public RadDropDownListElement()
		{
			m_items.Modifiee += (s, e) =>
			{
				if (m_iSelection >= m_items.Count)
					SelectedIndex = m_items.Count - 1;
				RemplirVue();
			};
		}

		public RadListDataItemCollection Items => m_items;
		public RadDropDownStyle DropDownStyle { get => Lire("DropDownStyle", RadDropDownStyle.DropDown); set => Ecrire("DropDownStyle", value); }
		public int DropDownHeight { get => Lire("DropDownHeight", 106); set => Ecrire("DropDownHeight", value); }
		public int DropDownWidth { get => Lire("DropDownWidth", -1); set => Ecrire("DropDownWidth", value); }
		public int MaxDropDownItems { get => Lire("MaxDropDownItems", 0); set => Ecrire("MaxDropDownItems", value); }
		public int DefaultItemsCountInDropDown { get => Lire("DefaultItemsCountInDropDown", 6); set => Ecrire("DefaultItemsCountInDropDown", value); }
		public bool ShowImageInEditorArea { get => Lire("ShowImageInEditorArea", true); set => Ecrire("ShowImageInEditorArea", value); }
		public int ArrowButtonMinWidth { get => Lire("ArrowButtonMinWidth", 0); set => Ecrire("ArrowButtonMinWidth", value); }
		public RadEasingType DropDownAnimationEasing { get => Lire("DropDownAnimationEasing", RadEasingType.Default); set => Ecrire("DropDownAnimationEasing", value); }
		public bool DropDownAnimationEnabled { get => Lire("DropDownAnimationEnabled", true); set => Ecrire("DropDownAnimationEnabled", value); }
		public bool ReadOnly { get => Lire("ReadOnly", false); set => Ecrire("ReadOnly", value); }
		public int MaxLength { get => Lire("MaxLength", 32767); set => Ecrire("MaxLength", value); }
		public bool Focusable { get => Lire("Focusable", true); set => Ecrire("Focusable", value); }
		public bool FormattingEnabled { get => Lire("FormattingEnabled", true); set => Ecrire("FormattingEnabled", value); }
		public bool SyncSelectionWithText { get => Lire("SyncSelectionWithText", true); set => Ecrire("SyncSelectionWithText", value); }
		public int OwnerOffset { get => Lire("OwnerOffset", 0); set => Ecrire("OwnerOffset", value); }
		public string DataMember { get => Lire("DataMember", ""); set => Ecrire("DataMember", value); }
		/// <summary>
		/// Stored only: the combo box always shows each item's Text, whereas Telerik uses
		/// DisplayMember and ValueMember to read text and value from a bound DataSource.
		/// </summary>
		public string DisplayMember { get => Lire("DisplayMember", ""); set => Ecrire("DisplayMember", value); }
		public string ValueMember { get => Lire("ValueMember", ""); set => Ecrire("ValueMember", value); }
		public string FormatString { get => Lire("FormatString", ""); set => Ecrire("FormatString", value); }
		/// <summary>
		/// Stored only, like Filter: every item stays in the list, whereas Telerik hides the items
		/// that the filter rejects.
		/// </summary>
		public string FilterExpression { get => Lire("FilterExpression", ""); set => Ecrire("FilterExpression", value); }
		public string EditableElementText { get => Lire("EditableElementText", ""); set => Ecrire("EditableElementText", value); }
		/// <summary>
		/// Stored only: setting it leaves Items untouched, whereas Telerik fills the list from the
		/// bound data source.
		/// </summary>
		public object DataSource { get => Lire<object>("DataSource"); set => Ecrire("DataSource", value); }
		public object DefaultValue { get => Lire<object>("DefaultValue"); set => Ecrire("DefaultValue", value); }
		public object NullValue { get => Lire<object>("NullValue"); set => Ecrire("NullValue", value); }
		public object MinValue { get => Lire<object>("MinValue"); set => Ecrire("MinValue", value); }
		public object MaxValue { get => Lire<object>("MaxValue"); set => Ecrire("MaxValue", value); }
		public object Value { get => Lire<object>("Value"); set => Ecrire("Value", value); }
		public object EditorManager { get => Lire<object>("EditorManager"); set => Ecrire("EditorManager", value); }
		public object AutoCompleteAppend { get => Lire<object>("AutoCompleteAppend"); set => Ecrire("AutoCompleteAppend", value); }
		public object AutoCompleteSuggest { get => Lire<object>("AutoCompleteSuggest"); set => Ecrire("AutoCompleteSuggest", value); }
		public object AutoCompleteDataSource { get => Lire<object>("AutoCompleteDataSource"); set => Ecrire("AutoCompleteDataSource", value); }
		public Predicate<RadListDataItem> Filter { get => Lire<Predicate<RadListDataItem>>("Filter"); set => Ecrire("Filter", value); }
		public RadItem EditorElement { get => Lire<RadItem>("EditorElement"); set => Ecrire("EditorElement", value); }
		/// <summary>
		/// Stored only: items keep the order they were added in, whereas Telerik sorts them when
		/// SortStyle is not None.
		/// </summary>
		public Telerik.WinControls.Enumerations.SortStyle SortStyle { get => Lire("SortStyle", Telerik.WinControls.Enumerations.SortStyle.None); set => Ecrire("SortStyle", value); }

		public int SelectedIndex
		{
			get => m_iSelection;
			set
			{
				if (value < -1 || value >= m_items.Count)
					throw new ArgumentOutOfRangeException(nameof(value));
				if (value == m_iSelection)
					return;
				int iAncien = m_iSelection;
				m_iSelection = value;
				if (value >= 0)
					base.Text = m_items[value].Text;
				MettreAJourVue();
				SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(value));
			}
		}

		public RadListDataItem SelectedItem
		{
			get => m_iSelection >= 0 ? m_items[m_iSelection] : null;
			set => SelectedIndex = value == null ? -1 : m_items.IndexOf(value);
		}


		public event PositionChangedEventHandler SelectedIndexChanged;

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripComboBox combo = new ToolStripComboBox();
			RelierVue(combo, false);
			RemplirVue();
			combo.SelectedIndexChanged += (s, e) =>
			{
				if (!m_bMiseAJour)
					SelectedIndex = combo.SelectedIndex;
			};
			return combo;
		}

		private void RemplirVue()
		{
			if (!(m_vue is ToolStripComboBox combo))
				return;
			m_bMiseAJour = true;
			try
			{
				combo.Items.Clear();
				foreach (RadListDataItem item in m_items)
					combo.Items.Add(item.Text);
			}
			finally
			{
				m_bMiseAJour = false;
			}
			MettreAJourVue();
		}

		internal override void MettreAJourVue()
		{
			if (!(m_vue is ToolStripComboBox combo))
				return;
			m_bMiseAJour = true;
			try
			{
				combo.DropDownStyle = DropDownStyle == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				if (combo.Items.Count == m_items.Count)
					combo.SelectedIndex = m_iSelection;
				combo.Enabled = Enabled;
				combo.Visible = Visibility == ElementVisibility.Visible;
				combo.ToolTipText = ToolTipText;
				if (MinSize.Width > 0)
					combo.Size = new Size(MinSize.Width, combo.Height);
			}
			finally
			{
				m_bMiseAJour = false;
			}
		}
	}

	/// <summary>The font list of a font drop-down: the installed families, shown in a combo box.</summary>
	public class RadFontPopupEditorElement : RadItem
	{
		private string m_strSelection = "";
		private bool m_bMiseAJour;

		public string SelectedFont
		{
			get => m_strSelection;
			set
			{
				// A name that no installed family has leaves no selection.
				string strTrouve = "";
				if (!string.IsNullOrEmpty(value))
					foreach (FontFamily famille in FontFamily.Families)
						if (string.Equals(famille.Name, value, StringComparison.OrdinalIgnoreCase))
						{
							strTrouve = famille.Name;
							break;
						}
				if (strTrouve == m_strSelection)
					return;
				m_strSelection = strTrouve;
				MettreAJourVue();
				SelectedFontChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public event EventHandler SelectedFontChanged;

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripComboBox combo = new ToolStripComboBox();
			combo.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (string strNom in FontFamily.Families.Select(f => f.Name).Distinct().OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase))
				combo.Items.Add(strNom);
			RelierVue(combo, false);
			combo.SelectedIndexChanged += (s, e) =>
			{
				if (!m_bMiseAJour)
					SelectedFont = combo.SelectedItem as string;
			};
			return combo;
		}

		internal override void MettreAJourVue()
		{
			if (!(m_vue is ToolStripComboBox combo))
				return;
			m_bMiseAJour = true;
			try
			{
				combo.SelectedIndex = combo.Items.IndexOf(m_strSelection);
				combo.Enabled = Enabled;
				combo.Visible = Visibility == ElementVisibility.Visible;
				combo.ToolTipText = ToolTipText;
				if (Size.Width > 0)
					combo.Size = new Size(Size.Width, combo.Height);
			}
			finally
			{
				m_bMiseAJour = false;
			}
		}
	}
}

namespace Telerik.WinControls.UI.Data
{
	/// <summary>The new position of a list's selection.</summary>
	public class PositionChangedEventArgs : EventArgs
	{
		public PositionChangedEventArgs(int position)
		{
			Position = position;
		}
		public int Position { get; }
	}

	public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}
