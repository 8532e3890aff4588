// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the elements of a ribbon bar -
// the ribbon element and its children (application button, caption, quick access toolbar and its
// overflow button, tab strip), the command tabs, the groups and the button groups.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
	/// <summary>A command tab of the ribbon: its groups.</summary>
	public class RibbonTab : RadItem
	{
		private readonly RadItemCollection m_items;

		public RibbonTab()
		{
			m_items = new RadItemCollection(this);
		}

		public RibbonTab(string text) : this()
		{
			Text = text;
		}

		public RadItemCollection Items => m_items;

		/// <summary>Selecting a tab makes it the ribbon's selected command tab.</summary>
		public bool IsSelected
		{
			get => Lire("IsSelected", false);
			set
			{
				Ecrire("IsSelected", value);
				if (value && Parent is RibbonTabStripElement strip)
					strip.SelectedItem = this;
			}
		}
	}

	/// <summary>A group of a command tab: a titled box of items.</summary>
	public class RadRibbonBarGroup : RadItem
	{
		private readonly RadItemCollection m_items;

		public RadRibbonBarGroup()
		{
			m_items = new RadItemCollection(this);
		}

		public RadItemCollection Items => m_items;
		public bool ShowBorder { get => Lire("ShowBorder", true); set => Ecrire("ShowBorder", value); }
		public Orientation Orientation { get => Lire("Orientation", Orientation.Horizontal); set => Ecrire("Orientation", value); }
	}

	/// <summary>A row or column of small items inside a group, shown as a nested tool strip.</summary>
	public class RadRibbonBarButtonGroup : RadItem
	{
		private readonly RadItemCollection m_items;

		public RadRibbonBarButtonGroup()
		{
			m_items = new RadItemCollection(this);
		}

		public RadItemCollection Items => m_items;
		public bool ShowBorder { get => Lire("ShowBorder", true); set => Ecrire("ShowBorder", value); }
		public bool ShowBackColor { get => Lire("ShowBackColor", true); set => Ecrire("ShowBackColor", value); }
		public Orientation Orientation { get => Lire("Orientation", Orientation.Horizontal); set => Ecrire("Orientation", value); }

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStrip barre = new ToolStrip();
			barre.GripStyle = ToolStripGripStyle.Hidden;
			barre.Dock = DockStyle.None;
			barre.AutoSize = true;
			barre.CanOverflow = false;
			barre.BackColor = Color.FromArgb(245, 246, 247);
			barre.RenderMode = ToolStripRenderMode.System;
			barre.LayoutStyle = Orientation == Orientation.Vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			barre.Padding = Padding.Empty;
			barre.AutoSize = false;
			FabriqueVues.Construire(m_items, barre.Items, bGrand);
			ToolStripControlHost hote = new ToolStripControlHost(barre);
			hote.AutoSize = false;
			hote.Margin = new Padding(1);
			m_vue = hote;
			hote.Tag = this;
			hote.Visible = Visibility == ElementVisibility.Visible;
			bool bAjustement = false;
			Action ajuster = () =>
			{
				if (bAjustement)
					return;
				bAjustement = true;
				try
				{
					Size taille = barre.GetPreferredSize(Size.Empty);
					barre.Size = taille;
					hote.Size = taille;
				}
				finally
				{
					bAjustement = false;
				}
			};
			ajuster();
			barre.Layout += (s, e) => ajuster();
			return hote;
		}

		internal override void MettreAJourVue()
		{
			if (m_vue != null)
			{
				m_vue.Visible = Visibility == ElementVisibility.Visible;
				m_vue.Enabled = Enabled;
			}
		}
	}

	/// <summary>A vertical line between the items of a group.</summary>
	public class RibbonBarGroupSeparator : RadItem
	{
		public Orientation Orientation { get => Lire("Orientation", Orientation.Vertical); set => Ecrire("Orientation", value); }
		public Color ShadowColor { get => Lire("ShadowColor", Color.Empty); set => Ecrire("ShadowColor", value); }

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

	/// <summary>The strip of command tabs; its items are the ribbon's CommandTabs.</summary>
	public class RibbonTabStripElement : RadItem
	{
		private readonly RadItemCollection m_items;
		private RadItem m_selection;

		public RibbonTabStripElement()
		{
			m_items = new RadItemCollection(this);
		}

		public RadItemCollection Items => m_items;

		public RadItem SelectedItem
		{
			get
			{
				if (m_selection != null && m_items.Contains(m_selection))
					return m_selection;
				return null;
			}
			set
			{
				if (value == m_selection)
					return;
				RadItem ancien = m_selection;
				m_selection = value;
				foreach (RadItem item in m_items)
					if (item is RibbonTab tab)
						tab.Ecrire("IsSelected", item == value);
				SignalerArbreModifie();
			}
		}
	}

	/// <summary>The caption of the ribbon: the window's title.</summary>
	public class RadRibbonBarCaption : LightVisualElement
	{
	}

	/// <summary>A button of the application menu (Options, Exit): a menu item with its button element.</summary>
	public class RadMenuButtonItem : RadMenuItemBase
	{
		public RadMenuButtonItem()
		{
			ButtonElement = new RadButtonElement();
		}

		public RadButtonElement ButtonElement { get; }

		protected internal override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			ButtonElement.OnMouseEnter(e);
		}

		protected internal override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			ButtonElement.OnMouseLeave(e);
		}

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripMenuItem item = new ToolStripMenuItem();
			RelierVue(item, false);
			item.Click += (s, e) => PerformClick();
			return item;
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue != null && string.IsNullOrEmpty(ToolTipText))
				m_vue.ToolTipText = ButtonElement.ToolTipText;
		}
	}

	/// <summary>The application button: it opens the start menu.</summary>
	public class RadApplicationMenuButtonElement : RadDropDownButtonElement
	{
		public bool ShowTwoColumnDropDownMenu { get => Lire("ShowTwoColumnDropDownMenu", true); set => Ecrire("ShowTwoColumnDropDownMenu", value); }
		public int DropDownWidth { get => Lire("DropDownWidth", 0); set => Ecrire("DropDownWidth", value); }
		internal RadRibbonBarElement RibbonElement => Parent as RadRibbonBarElement;

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripDropDownButton bouton = new ToolStripDropDownButton();
			RelierVue(bouton, false);
			bouton.DropDownItems.Add(new ToolStripSeparator());
			bouton.DropDownOpening += (s, e) =>
			{
				CancelEventArgs args = new CancelEventArgs();
				OnDropDownOpening(args);
				FabriqueVues.Vider(bouton.DropDownItems);
				RadRibbonBarElement ruban = RibbonElement;
				if (ruban != null)
				{
					FabriqueVues.Construire(ruban.StartMenuItems, bouton.DropDownItems, false);
					// Unlike Telerik's application menu, which shows StartMenuRightColumnItems in
					// a second column, this stub lists them in the same single column, after a
					// separator. ShowTwoColumnDropDownMenu is never read on this path.
					if (ruban.StartMenuRightColumnItems.Count > 0)
					{
						bouton.DropDownItems.Add(new ToolStripSeparator());
						FabriqueVues.Construire(ruban.StartMenuRightColumnItems, bouton.DropDownItems, false);
					}
					bouton.DropDownItems.Add(new ToolStripSeparator());
					bouton.DropDownItems.Add(ruban.OptionsButton.CreerVue(false));
					bouton.DropDownItems.Add(ruban.ExitButton.CreerVue(false));
				}
				// Cancelling DropDownOpening in Telerik keeps the menu from opening. In this stub
				// the menu is built and opened anyway, then hidden through BeginInvoke once the
				// current message has been handled.
				if (args.Cancel)
					bouton.Owner?.BeginInvoke(new MethodInvoker(bouton.HideDropDown));
			};
			return bouton;
		}

		internal override void MettreAJourVue()
		{
			base.MettreAJourVue();
			if (m_vue != null)
			{
				// The start button shows its image, or a text when it has none.
				m_vue.Image = RibbonElement?.StartButtonImage ?? Image;
				m_vue.Text = Text.Length > 0 ? Text : "Fichier";
				m_vue.DisplayStyle = m_vue.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
				m_vue.ImageScaling = ToolStripItemImageScaling.None;
			}
		}
	}

	/// <summary>The overflow button of the quick access toolbar: a menu to show or hide each of its items,
	/// to move it below the ribbon and to minimize the ribbon. Its Items are rebuilt on each opening.</summary>
	public class RadQuickAccessOverflowButton : RadDropDownButtonElement
	{
		private bool m_bPetitesFleches;

		public void ShowSmallArrows(bool show)
		{
			m_bPetitesFleches = show;
		}

		internal RadQuickAccessToolBar Barre => Parent as RadQuickAccessToolBar;

		/// <summary>Fills Items: one checked entry per toolbar item, then the placement and minimize entries.</summary>
		internal void RemplirItems()
		{
			Items.Clear();
			RadQuickAccessToolBar barre = Barre;
			if (barre == null)
				return;
			foreach (RadItem item in barre.Items)
			{
				RadItem cible = item;
				RadMenuItem entree = new RadMenuItem(item.Text);
				entree.IsChecked = item.Visibility == ElementVisibility.Visible;
				entree.Click += (s, e) =>
				{
					entree.IsChecked = !entree.IsChecked;
					barre.SetItemVisibility(cible, entree.IsChecked);
				};
				Items.Add(entree);
			}
			RadRibbonBarElement ruban = barre.Parent as RadRibbonBarElement;
			RadMenuItem placement = new RadMenuItem(ruban != null && ruban.QuickAccessToolbarBelowRibbon ? "Afficher au-dessus du ruban" : "Afficher sous le ruban");
			placement.Click += (s, e) =>
			{
				if (ruban != null)
					ruban.QuickAccessToolbarBelowRibbon = !ruban.QuickAccessToolbarBelowRibbon;
			};
			Items.Add(placement);
			RadMenuItem reduire = new RadMenuItem("Réduire le ruban");
			reduire.Click += (s, e) =>
			{
				if (ruban != null)
					ruban.Expanded = !ruban.Expanded;
			};
			Items.Add(reduire);
		}

		internal override ToolStripItem CreerVue(bool bGrand)
		{
			ToolStripDropDownButton bouton = new ToolStripDropDownButton();
			RelierVue(bouton, false);
			bouton.DisplayStyle = ToolStripItemDisplayStyle.None;
			bouton.DropDownItems.Add(new ToolStripSeparator());
			bouton.DropDownOpening += (s, e) =>
			{
				CancelEventArgs args = new CancelEventArgs();
				OnDropDownOpening(args);
				RemplirItems();
				FabriqueVues.Vider(bouton.DropDownItems);
				FabriqueVues.Construire(Items, bouton.DropDownItems, false);
			};
			// The code edits Items once the menu is open: the shown entries are built again from them.
			bouton.DropDownOpened += (s, e) =>
			{
				DeclencherDropDownOpened(e);
				FabriqueVues.Vider(bouton.DropDownItems);
				FabriqueVues.Construire(Items, bouton.DropDownItems, false);
			};
			return bouton;
		}

		internal override void MettreAJourVue()
		{
			if (m_vue is ToolStripDropDownButton bouton)
			{
				bouton.ToolTipText = "Personnaliser la barre d'accès rapide";
				bouton.AutoSize = !m_bPetitesFleches;
				if (m_bPetitesFleches)
					bouton.Size = new Size(13, 20);
			}
		}
	}

	/// <summary>The quick access toolbar: small buttons beside the application button.</summary>
	public class RadQuickAccessToolBar : LightVisualElement
	{
		private readonly RadItemCollection m_items;
		private readonly RadQuickAccessOverflowButton m_debordement;

		public RadQuickAccessToolBar()
		{
			m_items = new RadItemCollection(this);
			m_debordement = new RadQuickAccessOverflowButton();
			m_debordement.DefinirParent(this);
		}

		public RadItemCollection Items => m_items;
		public RadQuickAccessOverflowButton OverflowButtonElement => m_debordement;

		/// <summary>Shows or hides an item of the toolbar.</summary>
		public void SetItemVisibility(RadItem item, bool isVisible)
		{
			if (item == null)
				throw new ArgumentNullException(nameof(item));
			item.Visibility = isVisible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
		}
	}

	/// <summary>The element tree of a ribbon bar. Its children are, in order, the application button,
	/// the caption, the quick access toolbar and the tab strip (the designers read child 2).</summary>
	public class RadRibbonBarElement : RadItem
	{
		private readonly RadApplicationMenuButtonElement m_boutonApplication = new RadApplicationMenuButtonElement();
		private readonly RadRibbonBarCaption m_titre = new RadRibbonBarCaption();
		private readonly RadQuickAccessToolBar m_accesRapide = new RadQuickAccessToolBar();
		private readonly RibbonTabStripElement m_onglets = new RibbonTabStripElement();
		private readonly FillPrimitive m_fondTitre = new FillPrimitive();
		private readonly RadItemCollection m_menuDemarrer;
		private readonly RadItemCollection m_menuDemarrerDroite;
		private readonly RadMenuButtonItem m_boutonOptions = new RadMenuButtonItem();
		private readonly RadMenuButtonItem m_boutonQuitter = new RadMenuButtonItem();

		public RadRibbonBarElement()
		{
			Children.Add(m_boutonApplication);
			Children.Add(m_titre);
			Children.Add(m_accesRapide);
			Children.Add(m_onglets);
			m_fondTitre.DefinirParent(this);
			m_menuDemarrer = new RadItemCollection(m_boutonApplication);
			m_menuDemarrerDroite = new RadItemCollection(m_boutonApplication);
			m_boutonOptions.DefinirParent(m_boutonApplication);
			m_boutonQuitter.DefinirParent(m_boutonApplication);
			m_boutonOptions.Text = "Options";
			m_boutonQuitter.Text = "Quitter";
		}

		public RadApplicationMenuButtonElement ApplicationButtonElement => m_boutonApplication;
		public RadRibbonBarCaption RibbonCaption => m_titre;
		public FillPrimitive CaptionFill => m_fondTitre;
		public RadQuickAccessToolBar QuickAccessToolBar => m_accesRapide;
		public RibbonTabStripElement TabStripElement => m_onglets;
		public RadItemCollection CommandTabs => m_onglets.Items;
		public RadItemCollection StartMenuItems => m_menuDemarrer;
		public RadItemCollection StartMenuRightColumnItems => m_menuDemarrerDroite;
		public RadMenuButtonItem OptionsButton => m_boutonOptions;
		public RadMenuButtonItem ExitButton => m_boutonQuitter;

		public Image StartButtonImage { get => Lire<Image>("StartButtonImage"); set => Ecrire("StartButtonImage", value); }
		public bool QuickAccessToolbarBelowRibbon { get => Lire("QuickAccessToolbarBelowRibbon", false); set => Ecrire("QuickAccessToolbarBelowRibbon", value); }
		public int QuickAccessMenuHeight { get => Lire("QuickAccessMenuHeight", 0); set => Ecrire("QuickAccessMenuHeight", value); }
		public bool Expanded { get => Lire("Expanded", true); set => Ecrire("Expanded", value); }
		public bool ShowExpandButton { get => Lire("ShowExpandButton", true); set => Ecrire("ShowExpandButton", value); }
		public bool CollapseRibbonOnTabDoubleClick { get => Lire("CollapseRibbonOnTabDoubleClick", true); set => Ecrire("CollapseRibbonOnTabDoubleClick", value); }
	}
}
