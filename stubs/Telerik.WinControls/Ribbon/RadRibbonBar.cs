// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): RadRibbonBar and RadRibbonForm.
// The ribbon is drawn with plain WinForms controls built from its element tree: a title strip
// (application menu button, quick access toolbar, caption), a strip of command tabs, and the
// selected tab's groups, each a titled box holding a tool strip of the group's items. The views
// are rebuilt when tabs, groups or toolbar items are added, removed, shown or hidden; the items
// themselves update their views in place.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	/// <summary>Texts of the ribbon's own commands.</summary>
	public class RibbonBarLocalizationSettings
	{
		public string LayoutModeText { get; set; } = "Simplified Layout";
	}

	/// <summary>The ribbon bar control.</summary>
	public class RadRibbonBar : Control, ISupportInitialize, IHoteElements
	{
		private readonly RadRibbonBarElement m_element;
		private readonly ToolStrip m_barreTitre;
		private readonly ToolStrip m_barreOnglets;
		private readonly ToolStrip m_barreAccesRapide;
		private readonly FlowLayoutPanel m_panneau;
		private readonly ToolStripLabel m_labelTitre;
		private int m_iInit;
		private bool m_bAReconstruire = true;
		private bool m_bReconstructionPrevue;

		public RadRibbonBar()
		{
			// The tree's root receives its changes; its child 0 is the ribbon element.
			m_element = new RadRibbonBarElement();
			RootElement = new RootRadElement(this);
			RootElement.m_hote = this;
			RootElement.Children.Add(m_element);

			SuspendLayout();
			m_panneau = new FlowLayoutPanel();
			m_panneau.Dock = DockStyle.Fill;
			m_panneau.WrapContents = false;
			m_panneau.AutoScroll = true;
			m_panneau.Padding = new Padding(2);
			m_panneau.BackColor = Color.FromArgb(245, 246, 247);

			m_barreAccesRapide = new ToolStrip();
			m_barreAccesRapide.Dock = DockStyle.Bottom;
			m_barreAccesRapide.GripStyle = ToolStripGripStyle.Hidden;
			m_barreAccesRapide.Visible = false;

			m_barreOnglets = new ToolStrip();
			m_barreOnglets.Dock = DockStyle.Top;
			m_barreOnglets.GripStyle = ToolStripGripStyle.Hidden;
			m_barreOnglets.RenderMode = ToolStripRenderMode.System;

			m_barreTitre = new ToolStrip();
			m_barreTitre.Dock = DockStyle.Top;
			m_barreTitre.GripStyle = ToolStripGripStyle.Hidden;
			m_barreTitre.BackColor = Color.CornflowerBlue;
			m_labelTitre = new ToolStripLabel();
			m_labelTitre.Alignment = ToolStripItemAlignment.Right;

			// Docking is laid out from the last control added: title, tabs, then the groups.
			Controls.Add(m_panneau);
			Controls.Add(m_barreAccesRapide);
			Controls.Add(m_barreOnglets);
			Controls.Add(m_barreTitre);
			ResumeLayout(false);

			Dock = DockStyle.Top;
			Size = new Size(600, 160);
		}

		#region Telerik members
		public RootRadElement RootElement { get; }
		public RadRibbonBarElement RibbonBarElement => m_element;
		public RadElement GetChildAt(int index) => RootElement.GetChildAt(index);

		public RadItemCollection CommandTabs => m_element.CommandTabs;
		public RadItemCollection QuickAccessToolBarItems => m_element.QuickAccessToolBar.Items;
		public RadItemCollection StartMenuItems => m_element.StartMenuItems;
		public RadItemCollection StartMenuRightColumnItems => m_element.StartMenuRightColumnItems;
		public RadMenuButtonItem OptionsButton => m_element.OptionsButton;
		public RadMenuButtonItem ExitButton => m_element.ExitButton;
		public RibbonBarLocalizationSettings LocalizationSettings { get; } = new RibbonBarLocalizationSettings();

		public Image StartButtonImage { get => m_element.StartButtonImage; set => m_element.StartButtonImage = value; }
		/// <summary>
		/// StartMenuWidth and QuickAccessToolBarHeight are only stored in this stub, and the views
		/// it builds never read them, whereas in Telerik they set the width of the application menu
		/// and the height of the quick access toolbar.
		/// </summary>
		public int StartMenuWidth { get; set; }
		public int QuickAccessToolBarHeight { get; set; }
		public bool ShowExpandButton { get => m_element.ShowExpandButton; set => m_element.ShowExpandButton = value; }
		public bool CollapseRibbonOnTabDoubleClick { get => m_element.CollapseRibbonOnTabDoubleClick; set => m_element.CollapseRibbonOnTabDoubleClick = value; }

		public RibbonTab SelectedCommandTab
		{
			get => m_element.TabStripElement.SelectedItem as RibbonTab;
			set => m_element.TabStripElement.SelectedItem = value;
		}

		public override string Text
		{
			get => base.Text;
			set
			{
				base.Text = value;
				m_element.Text = value;
			}
		}
		#endregion

		#region ISupportInitialize
		public void BeginInit()
		{
			m_iInit++;
		}

		public void EndInit()
		{
			if (m_iInit > 0)
				m_iInit--;
			if (m_iInit == 0)
				Reconstruire();
		}
		#endregion

		#region Element changes
		void IHoteElements.ArbreModifie(RadElement element)
		{
			// Menus build their entries when they open: only the tabs, groups and toolbar are shown now.
			if (element is RadDropDownButtonElement || element is RadMenuItemBase)
				return;
			PrevoirReconstruction();
		}

		void IHoteElements.ElementModifie(RadElement element, string strPropriete)
		{
			if (element is RibbonTab tab && strPropriete != "Visibility" && strPropriete != "UseMnemonic")
			{
				// Colours, text and state are shown on the tab's button in place.
				foreach (ToolStripItem bouton in m_barreOnglets.Items)
					if (bouton.Tag == tab)
						AppliquerOnglet(tab, (ToolStripButton)bouton);
			}
			else if (element is RadRibbonBarGroup groupe && (strPropriete == "Text" || strPropriete == "Enabled" || strPropriete == "Visibility"))
			{
				foreach (Control boite in m_panneau.Controls)
					if (boite.Tag == groupe)
					{
						boite.Text = groupe.Text;
						boite.Enabled = groupe.Enabled;
						boite.Visible = groupe.Visibility == ElementVisibility.Visible;
					}
			}
			else if (element is RibbonTab || element is RadRibbonBarGroup || element is RibbonTabStripElement
				|| element is RadQuickAccessToolBar || element is RadRibbonBarCaption)
			{
				if (strPropriete != "IsSelected")
					PrevoirReconstruction();
			}
			else if (element == m_element)
			{
				if (strPropriete == "Text")
					m_labelTitre.Text = m_element.Text;
				else if (strPropriete == "Expanded")
					AppliquerHauteur();
				else if (strPropriete == "QuickAccessToolbarBelowRibbon" || strPropriete == "StartButtonImage")
					PrevoirReconstruction();
			}
			else if (element is FillPrimitive && strPropriete == "BackColor")
			{
				Color c = ((FillPrimitive)element).BackColor;
				m_barreTitre.BackColor = c.IsEmpty ? Color.CornflowerBlue : c;
			}
		}

		private void PrevoirReconstruction()
		{
			m_bAReconstruire = true;
			if (m_iInit > 0 || m_bReconstructionPrevue)
				return;
			if (IsHandleCreated)
			{
				m_bReconstructionPrevue = true;
				BeginInvoke(new MethodInvoker(() =>
				{
					m_bReconstructionPrevue = false;
					// The window may have closed meanwhile (an item changed as it closed).
					if (m_bAReconstruire && !IsDisposed)
						Reconstruire();
				}));
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (m_bAReconstruire)
				Reconstruire();
		}
		#endregion

		#region Views
		private int m_iHauteurDeployee;

		private void AppliquerHauteur()
		{
			if (m_element.Expanded)
			{
				m_panneau.Visible = true;
				if (m_iHauteurDeployee > 0)
					Height = m_iHauteurDeployee;
			}
			else
			{
				m_iHauteurDeployee = Height;
				m_panneau.Visible = false;
				Height = m_barreTitre.Height + m_barreOnglets.Height + (m_barreAccesRapide.Visible ? m_barreAccesRapide.Height : 0);
			}
		}

		/// <summary>Builds again the title strip, the tab strip and the selected tab's groups.</summary>
		internal void Reconstruire()
		{
			m_bAReconstruire = false;
			RibbonTabStripElement onglets = m_element.TabStripElement;
			if (onglets.SelectedItem == null || onglets.SelectedItem.Visibility != ElementVisibility.Visible)
			{
				foreach (RadItem item in onglets.Items)
					if (item is RibbonTab tab && tab.IsSelected && item.Visibility == ElementVisibility.Visible)
						onglets.SelectedItem = item;
			}
			if (onglets.SelectedItem == null || onglets.SelectedItem.Visibility != ElementVisibility.Visible)
			{
				foreach (RadItem item in onglets.Items)
					if (item.Visibility == ElementVisibility.Visible)
					{
						onglets.SelectedItem = item;
						break;
					}
			}

			SuspendLayout();
			// Title strip: application button, quick access toolbar (unless below), caption.
			m_barreTitre.SuspendLayout();
			m_barreTitre.Items.Remove(m_labelTitre);
			FabriqueVues.Vider(m_barreTitre.Items);
			m_barreTitre.Items.Add(m_element.ApplicationButtonElement.CreerVue(false));
			ToolStrip barreAcces = m_element.QuickAccessToolbarBelowRibbon ? m_barreAccesRapide : m_barreTitre;
			bool bAccesVisible = m_element.QuickAccessToolBar.Visibility == ElementVisibility.Visible;
			FabriqueVues.Vider(m_barreAccesRapide.Items);
			if (bAccesVisible)
			{
				foreach (RadItem item in m_element.QuickAccessToolBar.Items)
				{
					ToolStripItem vue = item.CreerVue(false);
					vue.DisplayStyle = item.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
					barreAcces.Items.Add(vue);
				}
				barreAcces.Items.Add(m_element.QuickAccessToolBar.OverflowButtonElement.CreerVue(false));
			}
			m_barreAccesRapide.Visible = m_element.QuickAccessToolbarBelowRibbon && bAccesVisible;
			m_labelTitre.Text = m_element.Text;
			if (m_element.RibbonCaption.ALaValeur("Font"))
				m_labelTitre.Font = m_element.RibbonCaption.Font;
			m_labelTitre.ForeColor = Color.White;
			m_barreTitre.Items.Add(m_labelTitre);
			m_barreTitre.ResumeLayout();

			// Tab strip.
			m_barreOnglets.SuspendLayout();
			FabriqueVues.Vider(m_barreOnglets.Items);
			foreach (RadItem item in onglets.Items)
			{
				RadItem onglet = item;
				ToolStripButton bouton = new ToolStripButton();
				bouton.Name = item.Name;
				bouton.Tag = item;
				AppliquerOnglet(item, bouton);
				bouton.Click += (s, e) => SelectionnerOnglet(onglet);
				bouton.DoubleClick += (s, e) =>
				{
					if (m_element.CollapseRibbonOnTabDoubleClick)
						m_element.Expanded = !m_element.Expanded;
				};
				bouton.DoubleClickEnabled = true;
				m_barreOnglets.Items.Add(bouton);
			}
			m_barreOnglets.ResumeLayout();

			AfficherGroupes(onglets.SelectedItem as RibbonTab);
			ResumeLayout(true);
		}

		/// <summary>Copies a tab's text, state and colours to its button.</summary>
		private void AppliquerOnglet(RadItem item, ToolStripButton bouton)
		{
			bouton.Text = item.UseMnemonic ? item.Text : item.Text.Replace("&", "&&");
			bouton.Visible = item.Visibility == ElementVisibility.Visible;
			bouton.Enabled = item.Enabled;
			bouton.Checked = item == m_element.TabStripElement.SelectedItem;
			bouton.BackColor = item.BackColor.IsEmpty ? Color.Empty : item.BackColor;
			if (item.BackColor.IsEmpty)
				bouton.ResetBackColor();
			if (item.ForeColor.IsEmpty)
				bouton.ResetForeColor();
			else
				bouton.ForeColor = item.ForeColor;
		}

		private bool m_bAjustement;

		/// <summary>Sizes a group's box to its tool strip, as high as the groups' area.</summary>
		private void AjusterGroupe(GroupBox boite, ToolStrip barre)
		{
			if (m_bAjustement)
				return;
			m_bAjustement = true;
			try
			{
				Size taille = barre.GetPreferredSize(Size.Empty);
				int iHauteur = Math.Max(taille.Height + 20, m_panneau.ClientSize.Height - m_panneau.Padding.Vertical - 4);
				barre.Size = new Size(taille.Width, iHauteur - 20);
				int iLargeur = Math.Max(taille.Width + 8, TextRenderer.MeasureText(boite.Text, boite.Font).Width + 14);
				boite.Size = new Size(iLargeur, iHauteur);
			}
			finally
			{
				m_bAjustement = false;
			}
		}

		private void SelectionnerOnglet(RadItem onglet)
		{
			if (m_element.TabStripElement.SelectedItem == onglet)
				return;
			m_element.TabStripElement.SelectedItem = onglet;
			if (m_iInit == 0)
				Reconstruire();
		}

		/// <summary>Shows each visible group of the tab as a titled box holding a tool strip of its items.</summary>
		private void AfficherGroupes(RibbonTab tab)
		{
			m_panneau.SuspendLayout();
			Control[] anciens = new Control[m_panneau.Controls.Count];
			m_panneau.Controls.CopyTo(anciens, 0);
			m_panneau.Controls.Clear();
			foreach (Control c in anciens)
				c.Dispose();
			if (tab != null)
			{
				foreach (RadItem item in tab.Items)
				{
					if (!(item is RadRibbonBarGroup groupe))
						continue;
					GroupBox boite = new GroupBox();
					boite.Text = groupe.Text;
					boite.Name = groupe.Name;
					boite.Tag = groupe;
					boite.AutoSize = false;
					boite.Margin = new Padding(2, 0, 2, 0);
					boite.Visible = groupe.Visibility == ElementVisibility.Visible;
					boite.Enabled = groupe.Enabled;
					ToolStrip barre = new ToolStrip();
					barre.GripStyle = ToolStripGripStyle.Hidden;
					barre.Dock = DockStyle.None;
					barre.AutoSize = false;
					barre.CanOverflow = false;
					barre.RenderMode = ToolStripRenderMode.System;
					barre.BackColor = m_panneau.BackColor;
					barre.LayoutStyle = groupe.Orientation == Orientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
					barre.Location = new Point(3, 16);
					FabriqueVues.Construire(groupe.Items, barre.Items, true);
					boite.Controls.Add(barre);
					AjusterGroupe(boite, barre);
					// A shown or hidden item changes the group's width.
					barre.Layout += (s, e) => AjusterGroupe(boite, barre);
					m_panneau.Controls.Add(boite);
				}
			}
			m_panneau.ResumeLayout(true);
		}
		#endregion
	}

	/// <summary>A form whose top is a ribbon bar.</summary>
	public class RadRibbonForm : Form, ISupportInitialize
	{
		public RadRibbonForm()
		{
			RootElement = new RootRadElement(this);
		}

		public RootRadElement RootElement { get; }
		/// <summary>
		/// AllowAero is only stored here and the form keeps its plain WinForms frame whatever the
		/// value, whereas in Telerik it chooses whether the ribbon form uses the Aero glass frame.
		/// </summary>
		public bool AllowAero { get; set; } = true;

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}
	}
}
