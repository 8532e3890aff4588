// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the plain controls (button,
// check box, radio button, text box, label, drop-down lists, track bar, toggle switch, spin
// editor, page view, status strip, list view, form), each on the matching System.Windows.Forms
// control with the Telerik members the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
	/// <summary>A button.</summary>
	public class RadButton : Button, ISupportInitialize
	{
		public RadButton()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }
		public RadButtonElement ButtonElement { get; } = new RadButtonElement();
		public ContentAlignment ImageAlignment { get => ImageAlign; set => ImageAlign = value; }
		public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
		/// <summary>
		/// DisplayStyle is only stored in this stub and does not change what the button shows,
		/// unlike Telerik's button, where it chooses image, text or both.
		/// </summary>
		public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
		/// <summary>
		/// BeginInit and EndInit do nothing in these stubs, while Telerik's controls hold back part
		/// of their setup between the two calls.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A check box.</summary>
	public class RadCheckBox : CheckBox, ISupportInitialize
	{
		public RadCheckBox()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }

		public ToggleState ToggleState
		{
			get => CheckState == CheckState.Checked ? ToggleState.On : CheckState == CheckState.Indeterminate ? ToggleState.Indeterminate : ToggleState.Off;
			set => CheckState = value == ToggleState.On ? CheckState.Checked : value == ToggleState.Indeterminate ? CheckState.Indeterminate : CheckState.Unchecked;
		}

		public bool IsChecked { get => Checked; set => Checked = value; }

		public event StateChangedEventHandler ToggleStateChanged;

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A radio button.</summary>
	public class RadRadioButton : RadioButton, ISupportInitialize
	{
		public RadRadioButton()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }

		public CheckState CheckState
		{
			get => Checked ? CheckState.Checked : CheckState.Unchecked;
			set => Checked = value == CheckState.Checked;
		}

		public ToggleState ToggleState
		{
			get => Checked ? ToggleState.On : ToggleState.Off;
			set => Checked = value == ToggleState.On;
		}

		public bool IsChecked { get => Checked; set => Checked = value; }

		public event StateChangedEventHandler ToggleStateChanged;

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>The text box element of a RadTextBox.</summary>
	public class RadTextBoxItem : RadItem
	{
		internal TextBox m_box;
		internal RadTextBoxElement m_element;

		public int SelectionStart { get => m_box?.SelectionStart ?? 0; set { if (m_box != null) m_box.SelectionStart = value; } }
		public int SelectionLength { get => m_box?.SelectionLength ?? 0; set { if (m_box != null) m_box.SelectionLength = value; } }

		/// <summary>Replaces the selected text; with no text box shown, the text is added at the end.</summary>
		public string SelectedText
		{
			get => m_box?.SelectedText ?? "";
			set
			{
				if (m_box != null)
					m_box.SelectedText = value;
				else if (m_element != null)
					m_element.Text += value;
			}
		}
	}

	/// <summary>A text box; TextChanging lets the code refuse a new text.</summary>
	public class RadTextBox : TextBox, ISupportInitialize
	{
		private string m_strAncien = "";
		private bool m_bRetour;

		public RadTextBox()
		{
			RootElement = new RootRadElement(this);
			TextBoxItem = new RadTextBoxItem { m_box = this };
		}

		public RootRadElement RootElement { get; }
		public RadTextBoxItem TextBoxItem { get; }

		public event TextChangingEventHandler TextChanging;

		/// <summary>
		/// Here TextChanging is raised after the box already shows the new text. A cancel puts the
		/// old text back, with the caret near where it was and without raising TextChanged. Telerik
		/// raises TextChanging before the text changes.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (m_bRetour)
				return;
			string strNouveau = Text;
			if (TextChanging != null && strNouveau != m_strAncien)
			{
				TextChangingEventArgs args = new TextChangingEventArgs(strNouveau);
				TextChanging(this, args);
				if (args.Cancel)
				{
					int iPos = Math.Max(0, SelectionStart - (strNouveau.Length - m_strAncien.Length));
					m_bRetour = true;
					try
					{
						Text = m_strAncien;
						SelectionStart = Math.Min(iPos, m_strAncien.Length);
					}
					finally
					{
						m_bRetour = false;
					}
					return;
				}
			}
			m_strAncien = strNouveau;
			base.OnTextChanged(e);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A label.</summary>
	public class RadLabel : Label, ISupportInitialize
	{
		public RadLabel()
		{
			RootElement = new RootRadElement(this);
			AutoSize = true;
		}

		public RootRadElement RootElement { get; }
		public bool BorderVisible
		{
			get => BorderStyle != BorderStyle.None;
			set => BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
		}
		public ContentAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
		/// <summary>
		/// TextWrap is only stored. This auto-sizing label does not wrap its text because of it, as
		/// Telerik's label does.
		/// </summary>
		public bool TextWrap { get; set; } = true;
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A drop-down list of RadListDataItem; SelectedIndexChanged gives the new position.</summary>
	public class RadDropDownList : ComboBox, ISupportInitialize
	{
		private readonly RadListDataItemCollection m_items = new RadListDataItemCollection();
		private bool m_bMiseAJour;

		public RadDropDownList()
		{
			RootElement = new RootRadElement(this);
			m_items.Modifiee += (s, e) => RemplirListe();
		}

		public RootRadElement RootElement { get; }
		public new RadListDataItemCollection Items => m_items;

		public new RadDropDownStyle DropDownStyle
		{
			get => base.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown;
			set => base.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
		}

		public new RadListDataItem SelectedItem
		{
			get => SelectedIndex >= 0 && SelectedIndex < m_items.Count ? m_items[SelectedIndex] : null;
			set => SelectedIndex = value == null ? -1 : m_items.IndexOf(value);
		}


		public new event PositionChangedEventHandler SelectedIndexChanged;

		private void RemplirListe()
		{
			m_bMiseAJour = true;
			try
			{
				int iSel = base.SelectedIndex;
				base.Items.Clear();
				foreach (RadListDataItem item in m_items)
					base.Items.Add(item.Text);
				if (iSel < base.Items.Count)
					base.SelectedIndex = iSel;
			}
			finally
			{
				m_bMiseAJour = false;
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (!m_bMiseAJour)
				SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(SelectedIndex));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>The list of installed font families of a font drop-down.</summary>
	public class RadFontListView
	{
		private readonly List<RadListDataItem> m_items = new List<RadListDataItem>();

		internal RadFontListView(IEnumerable<string> noms)
		{
			foreach (string s in noms)
				m_items.Add(new RadListDataItem(s));
		}

		public IList<RadListDataItem> Items => m_items;
	}

	/// <summary>A drop-down of the installed font families. SelectedFont reads empty when the
	/// requested name is not installed.</summary>
	public class RadFontDropDownList : ComboBox, ISupportInitialize
	{
		private RadFontListView m_liste;

		public RadFontDropDownList()
		{
			RootElement = new RootRadElement(this);
			base.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (FontFamily famille in FontFamily.Families)
				base.Items.Add(famille.Name);
		}

		public RootRadElement RootElement { get; }

		public RadFontListView FontListView
		{
			get
			{
				if (m_liste == null)
				{
					List<string> noms = new List<string>();
					foreach (object o in base.Items)
						noms.Add(o.ToString());
					m_liste = new RadFontListView(noms);
				}
				return m_liste;
			}
		}

		public string SelectedFont
		{
			get => SelectedIndex >= 0 ? base.Items[SelectedIndex].ToString() : "";
			set
			{
				int i = -1;
				if (!string.IsNullOrEmpty(value))
					for (int j = 0; j < base.Items.Count; j++)
						if (string.Equals(base.Items[j].ToString(), value, StringComparison.OrdinalIgnoreCase))
						{
							i = j;
							break;
						}
				SelectedIndex = i;
			}
		}

		public event EventHandler SelectedFontChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			SelectedFontChanged?.Invoke(this, e);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A track bar.</summary>
	public class RadTrackBar : TrackBar
	{
		public RadTrackBar()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }
		/// <summary>The position, rounded to the track bar's whole steps and kept within its range.</summary>
		public new float Value
		{
			get => base.Value;
			set => base.Value = Math.Max(Minimum, Math.Min(Maximum, (int)Math.Round(value)));
		}
	}

	/// <summary>An on/off switch, shown as a check box with the on or off text.</summary>
	public class RadToggleSwitch : CheckBox, ISupportInitialize
	{
		public RadToggleSwitch()
		{
			RootElement = new RootRadElement(this);
			Appearance = Appearance.Button;
			TextAlign = ContentAlignment.MiddleCenter;
			OnElement.PropertyChanged += (s, e) => MettreAJourTexte();
			OffElement.PropertyChanged += (s, e) => MettreAJourTexte();
			MettreAJourTexte();
		}

		/// <summary>The "on" half: its colours are used while the switch is on.</summary>
		public LightVisualElement OnElement { get; } = new LightVisualElement();
		/// <summary>The "off" half: its colours are used while the switch is off.</summary>
		public LightVisualElement OffElement { get; } = new LightVisualElement();

		public RootRadElement RootElement { get; }
		/// <summary>
		/// The switch text is fixed to ON and OFF in this stub, while Telerik's switch takes it
		/// from its OnText and OffText properties.
		/// </summary>
		private const string TexteOn = "ON";
		private const string TexteOff = "OFF";
		public bool ReadOnly { get; set; }

		/// <summary>On or off.</summary>
		public bool Value { get => Checked; set => Checked = value; }

		public event EventHandler ValueChanged;


		protected override void OnClick(EventArgs e)
		{
			if (ReadOnly)
				return;
			base.OnClick(e);
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			MettreAJourTexte();
			ValueChanged?.Invoke(this, e);
		}

		private void MettreAJourTexte()
		{
			Text = Checked ? TexteOn : TexteOff;
			LightVisualElement moitie = Checked ? OnElement : OffElement;
			if (moitie != null)
			{
				ForeColor = moitie.ForeColor.IsEmpty ? DefaultForeColor : moitie.ForeColor;
				BackColor = moitie.BackColor.IsEmpty ? DefaultBackColor : moitie.BackColor;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A numeric spin box.</summary>
	public class RadSpinEditor : NumericUpDown
	{
		public RadSpinEditor()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }
	}

	/// <summary>A page of a page view.</summary>
	public class RadPageViewPage : TabPage
	{
		public RadPageViewPage()
		{
		}

		public RadPageViewPage(string text) : base(text)
		{
		}

		public string Title { get => Text; set => Text = value; }
		/// <summary>
		/// ItemSize is only stored and does not size the page's tab, unlike Telerik's page view,
		/// where it sets the size of the item that shows the page.
		/// </summary>
		public Size ItemSize { get; set; }
		public string Description { get; set; }
	}

	/// <summary>The pages of a page view.</summary>
	public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
	{
		private readonly RadPageView m_vue;

		internal RadPageViewPageCollection(RadPageView vue)
		{
			m_vue = vue;
		}

		public int Count => m_vue.TabPages.Count;
		public RadPageViewPage this[int index] => (RadPageViewPage)m_vue.TabPages[index];
		public RadPageViewPage this[string name] => m_vue.TabPages[name] as RadPageViewPage;
		public void Add(RadPageViewPage page) => m_vue.TabPages.Add(page);
		public void Insert(int index, RadPageViewPage page) => m_vue.TabPages.Insert(index, page);
		public void Remove(RadPageViewPage page) => m_vue.TabPages.Remove(page);
		public void RemoveAt(int index) => m_vue.TabPages.RemoveAt(index);
		public void Clear() => m_vue.TabPages.Clear();
		public bool Contains(RadPageViewPage page) => m_vue.TabPages.Contains(page);
		public int IndexOf(RadPageViewPage page) => m_vue.TabPages.IndexOf(page);

		public IEnumerator<RadPageViewPage> GetEnumerator()
		{
			foreach (TabPage p in m_vue.TabPages)
				if (p is RadPageViewPage page)
					yield return page;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A view of pages with a strip of their titles.</summary>
	public class RadPageView : TabControl, ISupportInitialize
	{
		public RadPageView()
		{
			RootElement = new RootRadElement(this);
			Pages = new RadPageViewPageCollection(this);
		}

		public RootRadElement RootElement { get; }
		public RadPageViewPageCollection Pages { get; }

		public RadPageViewPage SelectedPage
		{
			get => SelectedTab as RadPageViewPage;
			set => SelectedTab = value;
		}

		public event EventHandler SelectedPageChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			SelectedPageChanged?.Invoke(this, e);
		}


		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A status strip whose items are RadItems, shown as tool strip items.</summary>
	public class RadStatusStrip : StatusStrip, ISupportInitialize, IHoteElements
	{
		private readonly RadElement m_proprietaire = new RadElement();
		private readonly RadItemCollection m_items;
		private readonly HashSet<RadItem> m_ressort = new HashSet<RadItem>();

		public RadStatusStrip()
		{
			RootElement = new RootRadElement(this);
			m_proprietaire.m_hote = this;
			m_items = new RadItemCollection(m_proprietaire);
		}

		public RootRadElement RootElement { get; }
		public new RadItemCollection Items => m_items;
		public bool SizingGrip { get => base.SizingGrip; set => base.SizingGrip = value; }

		/// <summary>A spring item takes the room the others leave.</summary>
		public void SetSpring(RadItem item, bool spring)
		{
			if (spring)
				m_ressort.Add(item);
			else
				m_ressort.Remove(item);
			Reconstruire();
		}


		void IHoteElements.ArbreModifie(RadElement element) => Reconstruire();
		void IHoteElements.ElementModifie(RadElement element, string strPropriete) { }

		private void Reconstruire()
		{
			SuspendLayout();
			FabriqueVues.Vider(base.Items);
			foreach (RadItem item in m_items)
			{
				ToolStripItem vue;
				if (item is RadLabelElement)
				{
					ToolStripStatusLabel label = new ToolStripStatusLabel();
					item.RelierVue(label, false);
					label.Spring = m_ressort.Contains(item);
					label.TextAlign = ContentAlignment.MiddleLeft;
					vue = label;
				}
				else
					vue = item.CreerVue(false);
				base.Items.Add(vue);
			}
			ResumeLayout(true);
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>An item of a list view.</summary>
	public class ListViewDataItem
	{
		public ListViewDataItem()
		{
		}

		public ListViewDataItem(string text)
		{
			Text = text;
		}

		public ListViewDataItem(object value)
		{
			Value = value;
			Text = value?.ToString() ?? "";
		}

		public string Text { get; set; } = "";
		public object Value { get; set; }
		public object Tag { get; set; }
		public Image Image { get; set; }
		public bool Selected { get; internal set; }
		public override string ToString() => Text;
	}

	public class ListViewItemEventArgs : EventArgs
	{
		public ListViewItemEventArgs(ListViewDataItem item)
		{
			Item = item;
		}
		public ListViewDataItem Item { get; }
	}

	public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

	public class ListViewDataItemCollection : System.Collections.ObjectModel.Collection<ListViewDataItem>
	{
		internal event EventHandler Modifiee;

		public ListViewDataItem Add(string text)
		{
			ListViewDataItem item = new ListViewDataItem(text);
			Add(item);
			return item;
		}

		protected override void InsertItem(int index, ListViewDataItem item)
		{
			base.InsertItem(index, item);
			Modifiee?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Modifiee?.Invoke(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, ListViewDataItem item)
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

	/// <summary>A list of items shown in a list box; a double click on an item raises ItemMouseDoubleClick.</summary>
	public class RadListView : ListBox, ISupportInitialize
	{
		private readonly ListViewDataItemCollection m_items = new ListViewDataItemCollection();

		public RadListView()
		{
			RootElement = new RootRadElement(this);
			m_items.Modifiee += (s, e) =>
			{
				base.Items.Clear();
				foreach (ListViewDataItem item in m_items)
					base.Items.Add(item);
			};
		}

		public RootRadElement RootElement { get; }
		public new ListViewDataItemCollection Items => m_items;
		/// <summary>
		/// AllowEdit is only stored here. This list offers no in-place editing of items, which
		/// Telerik's list view allows when the flag is true.
		/// </summary>
		public bool AllowEdit { get; set; }

		public new ListViewDataItem SelectedItem
		{
			get => base.SelectedItem as ListViewDataItem;
			set => base.SelectedItem = value;
		}

		public event ListViewItemEventHandler ItemMouseDoubleClick;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			foreach (ListViewDataItem item in m_items)
				item.Selected = item == SelectedItem;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			int i = IndexFromPoint(e.Location);
			if (i >= 0 && i < m_items.Count)
				ItemMouseDoubleClick?.Invoke(this, new ListViewItemEventArgs(m_items[i]));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A form.</summary>
	public class RadForm : Form, ISupportInitialize
	{
		public RadForm()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }
		public virtual void BeginInit() { }
		public virtual void EndInit() { }
	}

	/// <summary>A context menu whose items are RadItems; DropDownOpening can stop it from opening.</summary>
	public class RadContextMenu : Component, IHoteElements
	{
		private readonly RadElement m_proprietaire = new RadElement();
		private readonly RadItemCollection m_items;
		private ContextMenuStrip m_menu;

		public RadContextMenu()
		{
			m_proprietaire.m_hote = this;
			m_items = new RadItemCollection(m_proprietaire);
		}

		public RadContextMenu(IContainer container) : this()
		{
			container?.Add(this);
		}

		public RadItemCollection Items => m_items;
		public Font Font { get; set; }
		public Size ImageScalingSize { get; set; }
		/// <summary>
		/// AnimationEnabled is only stored. This menu always opens without the drop-down animation
		/// Telerik's context menu can play.
		/// </summary>
		public bool AnimationEnabled { get; set; } = true;

		public event CancelEventHandler DropDownOpening;
		public event EventHandler DropDownOpened;
		public event EventHandler DropDownClosed;

		void IHoteElements.ArbreModifie(RadElement element) { }
		void IHoteElements.ElementModifie(RadElement element, string strPropriete) { }

		/// <summary>Builds the menu from the items and shows it at the screen location.</summary>
		public void Show(Point screenLocation)
		{
			CancelEventArgs args = new CancelEventArgs();
			DropDownOpening?.Invoke(this, args);
			if (args.Cancel)
				return;
			if (m_menu == null)
			{
				m_menu = new ContextMenuStrip();
				m_menu.Opened += (s, e) => DropDownOpened?.Invoke(this, e);
				m_menu.Closed += (s, e) => DropDownClosed?.Invoke(this, e);
			}
			FabriqueVues.Vider(m_menu.Items);
			if (Font != null)
				m_menu.Font = Font;
			if (!ImageScalingSize.IsEmpty)
				m_menu.ImageScalingSize = ImageScalingSize;
			FabriqueVues.Construire(m_items, m_menu.Items, false);
			m_menu.Show(screenLocation);
		}

		public void Show(Control control, Point location) => Show(control.PointToScreen(location));

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_menu?.Dispose();
			base.Dispose(disposing);
		}
	}
}
