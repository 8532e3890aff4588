// Stand-in for Telerik UI for WinForms (Telerik.WinControls): LightVisualElement (text and
// image) and RadItem, the base of every ribbon, menu and list item, with RadItemCollection.
// A RadItem is shown through a ToolStripItem view that it builds and keeps up to date.
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.UI
{
	/// <summary>An element with text, image and their layout.</summary>
	public class LightVisualElement : VisualElement
	{
		public static readonly RadProperty BorderColorProperty = new RadProperty("BorderColor");

		public Image Image { get => Lire<Image>("Image"); set => Ecrire("Image", value); }
		public ContentAlignment ImageAlignment { get => Lire("ImageAlignment", ContentAlignment.MiddleLeft); set => Ecrire("ImageAlignment", value); }
		public ContentAlignment TextAlignment { get => Lire("TextAlignment", ContentAlignment.MiddleLeft); set => Ecrire("TextAlignment", value); }
		public TextImageRelation TextImageRelation { get => Lire("TextImageRelation", TextImageRelation.ImageBeforeText); set => Ecrire("TextImageRelation", value); }
		public DisplayStyle DisplayStyle { get => Lire("DisplayStyle", DisplayStyle.ImageAndText); set => Ecrire("DisplayStyle", value); }
		public bool TextWrap { get => Lire("TextWrap", false); set => Ecrire("TextWrap", value); }
		public Color BorderColor { get => Lire("BorderColor", Color.Empty); set => Ecrire("BorderColor", value); }
		public int NumberOfColors { get => Lire("NumberOfColors", 2); set => Ecrire("NumberOfColors", value); }
		public bool FlipText { get => Lire("FlipText", false); set => Ecrire("FlipText", value); }
		public Orientation TextOrientation { get => Lire("TextOrientation", Orientation.Horizontal); set => Ecrire("TextOrientation", value); }
	}
}

namespace Telerik.WinControls
{
	/// <summary>An item of a ribbon, menu or list: tooltip, key tip and its ToolStrip view.</summary>
	public class RadItem : LightVisualElement
	{
		/// <summary>The ToolStrip item last built to show this item, kept up to date.</summary>
		internal ToolStripItem m_vue;

		public string ToolTipText { get => Lire("ToolTipText", ""); set => Ecrire("ToolTipText", value); }
		public string KeyTip { get => Lire("KeyTip", ""); set => Ecrire("KeyTip", value); }
		public bool UseMnemonic { get => Lire("UseMnemonic", true); set => Ecrire("UseMnemonic", value); }

		/// <summary>Raises Click as a user's click does.</summary>
		public virtual void PerformClick()
		{
			if (Enabled)
				OnClick(EventArgs.Empty);
		}

		/// <summary>Builds the ToolStrip item that shows this item; bGrand for a ribbon's large button.</summary>
		internal virtual ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripButton bouton = new ToolStripButton();
			RelierVue(bouton, bGrand);
			bouton.Click += (s, e) => PerformClick();
			return bouton;
		}

		/// <summary>Keeps vue as this item's view and copies the item's values to it.</summary>
		internal void RelierVue(ToolStripItem vue, bool bGrand)
		{
			m_vue = vue;
			vue.Tag = this;
			if (bGrand)
			{
				vue.ImageScaling = ToolStripItemImageScaling.None;
				vue.TextImageRelation = TextImageRelation;
			}
			vue.MouseEnter += (s, e) => OnMouseEnter(e);
			vue.MouseLeave += (s, e) => OnMouseLeave(e);
			vue.MouseDown += (s, e) => OnMouseDown(e);
			vue.MouseUp += (s, e) => OnMouseUp(e);
			MettreAJourVue();
		}

		/// <summary>Copies the item's values to its view.</summary>
		internal virtual void MettreAJourVue()
		{
			ToolStripItem vue = m_vue;
			if (vue == null)
				return;
			string strTexte = Text;
			if (!UseMnemonic)
				strTexte = strTexte.Replace("&", "&&");
			vue.Text = strTexte;
			vue.Image = Image;
			vue.ToolTipText = ToolTipText;
			vue.Enabled = Enabled;
			vue.Visible = Visibility == ElementVisibility.Visible;
			vue.Name = Name;
			vue.ImageAlign = ImageAlignment;
			vue.TextAlign = TextAlignment;
			if (vue.ImageScaling == ToolStripItemImageScaling.None)
				vue.TextImageRelation = TextImageRelation;
			if (ALaValeur("Font"))
				vue.Font = Font;
			if (ALaValeur("ForeColor") && ForeColor != Color.Empty)
				vue.ForeColor = ForeColor;
			if (ALaValeur("BackColor") && BackColor != Color.Empty)
				vue.BackColor = BackColor;
			if (Image == null)
				vue.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else if (DisplayStyle == DisplayStyle.Image)
				vue.DisplayStyle = ToolStripItemDisplayStyle.Image;
			else if (DisplayStyle == DisplayStyle.Text)
				vue.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else
				vue.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			if (MinSize.Width > 0 || MinSize.Height > 0)
			{
				vue.AutoSize = true;
				Size taille = vue.GetPreferredSize(Size.Empty);
				if (taille.Width < MinSize.Width || taille.Height < MinSize.Height)
				{
					vue.AutoSize = false;
					vue.Size = new Size(Math.Max(taille.Width, MinSize.Width), Math.Max(taille.Height, MinSize.Height));
				}
			}
		}

		protected override void OnPropertyChanged(string strNom)
		{
			base.OnPropertyChanged(strNom);
			if (m_vue != null)
			{
				if (m_vue.Owner != null && m_vue.Owner.InvokeRequired)
					m_vue.Owner.BeginInvoke(new MethodInvoker(MettreAJourVue));
				else
					MettreAJourVue();
			}
		}
	}

	/// <summary>The items of an element (tabs, groups, buttons, menu items).</summary>
	public class RadItemCollection : System.Collections.ObjectModel.Collection<RadItem>
	{
		private readonly RadElement m_proprietaire;

		public RadItemCollection()
		{
		}

		public RadItemCollection(RadElement proprietaire)
		{
			m_proprietaire = proprietaire;
		}

		internal RadElement Proprietaire => m_proprietaire;

		public void AddRange(params RadItem[] items)
		{
			foreach (RadItem item in items)
				Add(item);
		}

		public void AddRange(System.Collections.Generic.IEnumerable<RadItem> items)
		{
			foreach (RadItem item in items)
				Add(item);
		}

		protected override void InsertItem(int index, RadItem item)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			base.InsertItem(index, item);
			if (m_proprietaire != null)
			{
				item.DefinirParent(m_proprietaire);
				m_proprietaire.SignalerArbreModifie();
			}
		}

		protected override void RemoveItem(int index)
		{
			RadItem item = this[index];
			base.RemoveItem(index);
			if (m_proprietaire != null)
			{
				if (item.Parent == m_proprietaire)
					item.DefinirParent(null);
				m_proprietaire.SignalerArbreModifie();
			}
		}

		protected override void SetItem(int index, RadItem item)
		{
			base.SetItem(index, item);
			if (m_proprietaire != null)
			{
				item.DefinirParent(m_proprietaire);
				m_proprietaire.SignalerArbreModifie();
			}
		}

		protected override void ClearItems()
		{
			if (m_proprietaire != null)
				foreach (RadItem item in this)
					if (item.Parent == m_proprietaire)
						item.DefinirParent(null);
			base.ClearItems();
			m_proprietaire?.SignalerArbreModifie();
		}
	}
}
