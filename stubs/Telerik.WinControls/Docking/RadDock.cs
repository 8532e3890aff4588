// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI.Docking): the docking control
// RadDock. Tool windows sit in tab strips docked on the sides (with a splitter), documents in the
// tabs of the main document container; a window can also be auto-hidden (a button on the side),
// floating (in its own form) or hidden. The layout is saved to and loaded from a small XML file.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.UI.Localization;

namespace Telerik.WinControls.UI.Docking
{
	/// <summary>The dock windows of a RadDock, as they are when read.</summary>
	public class DockWindowCollection : ReadOnlyCollection<DockWindow>
	{
		internal DockWindowCollection(IList<DockWindow> fenetres) : base(new List<DockWindow>(fenetres))
		{
		}

		/// <summary>The document windows among them.</summary>
		public DocumentWindow[] DocumentWindows
		{
			get
			{
				List<DocumentWindow> lstDocuments = new List<DocumentWindow>();
				foreach (DockWindow w in this)
				{
					DocumentWindow document = w as DocumentWindow;
					if (document != null)
						lstDocuments.Add(document);
				}
				return lstDocuments.ToArray();
			}
		}
	}

	/// <summary>The area of a RadDock that holds the document tabs.</summary>
	public class DocumentContainer : Panel, ISupportInitialize
	{
		// The designers cast the container to ISupportInitialize; it has nothing to defer.
		public void BeginInit() { }
		public void EndInit() { }

		internal readonly TabControl m_onglets;
		private readonly Label m_btnFermer;
		private readonly Label m_btnListe;
		private readonly ToolTip m_infoBulle = new ToolTip();
		private readonly RootRadElement m_racine;
		internal RadDock m_dock;

		public DocumentContainer()
		{
			m_racine = new RootRadElement(this);
			SizeInfo = new SplitPanelSizeInfo();
			SizeInfo.SizeModeChanged += (s, e) =>
			{
				if (SizeInfo.SizeMode == SplitPanelSizeMode.Fill)
					Dock = DockStyle.Fill;
			};

			m_onglets = new TabControl();
			m_onglets.Dock = DockStyle.Fill;
			m_onglets.Visible = false;
			m_onglets.SelectedIndexChanged += (s, e) =>
			{
				DockWindow w = FenetreSelectionnee;
				if (w != null)
					m_dock?.Activer(w, false);
			};
			m_onglets.MouseUp += Onglets_MouseUp;

			m_btnFermer = CreerBouton("x");
			m_btnFermer.Click += (s, e) => FenetreSelectionnee?.Close();
			m_btnListe = CreerBouton("v");
			m_btnListe.Click += BtnListe_Click;

			Controls.Add(m_onglets);
			Controls.Add(m_btnFermer);
			Controls.Add(m_btnListe);
			m_btnFermer.BringToFront();
			m_btnListe.BringToFront();
		}

		public RootRadElement RootElement
		{
			get { return m_racine; }
		}

		public SplitPanelSizeInfo SizeInfo { get; }

		/// <summary>A small flat button of the tab strip.</summary>
		private Label CreerBouton(string strTexte)
		{
			Label bouton = new Label();
			bouton.Text = strTexte;
			bouton.TextAlign = ContentAlignment.MiddleCenter;
			bouton.Size = new Size(18, 18);
			bouton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			bouton.Visible = false;
			return bouton;
		}

		/// <summary>The document window of the selected tab.</summary>
		internal DockWindow FenetreSelectionnee
		{
			get
			{
				TabPage page = m_onglets.SelectedTab;
				return page == null ? null : page.Tag as DockWindow;
			}
		}

		internal void Ajouter(DockWindow w)
		{
			TabPage page = new TabPage(w.Text);
			page.Tag = w;
			page.Controls.Add(w);
			w.Dock = DockStyle.Fill;
			w.Visible = true;
			m_onglets.TabPages.Add(page);
			MettreAJourBoutons();
		}

		internal void Retirer(DockWindow w)
		{
			TabPage page = Page(w);
			if (page == null)
				return;
			page.Controls.Remove(w);
			m_onglets.TabPages.Remove(page);
			page.Dispose();
			MettreAJourBoutons();
		}

		internal TabPage Page(DockWindow w)
		{
			foreach (TabPage page in m_onglets.TabPages)
				if (page.Tag == w)
					return page;
			return null;
		}

		internal void Selectionner(DockWindow w)
		{
			TabPage page = Page(w);
			if (page != null && m_onglets.SelectedTab != page)
				m_onglets.SelectedTab = page;
		}

		private void MettreAJourBoutons()
		{
			bool bDocuments = m_onglets.TabPages.Count > 0;
			m_onglets.Visible = bDocuments;
			m_btnFermer.Visible = bDocuments;
			m_btnListe.Visible = bDocuments;
			m_btnFermer.Location = new Point(ClientSize.Width - m_btnFermer.Width - 2, 1);
			m_btnListe.Location = new Point(m_btnFermer.Left - m_btnListe.Width, 1);
			m_infoBulle.SetToolTip(m_btnFermer, RadDockLocalizationProvider.CurrentProvider.GetLocalizedString(TabbedWindowStringId.DocumentTabStripCloseButton));
			m_infoBulle.SetToolTip(m_btnListe, RadDockLocalizationProvider.CurrentProvider.GetLocalizedString(TabbedWindowStringId.DocumentTabStripListButton));
		}

		/// <summary>The list button: a menu of the open documents, to activate one.</summary>
		private void BtnListe_Click(object sender, EventArgs e)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (TabPage page in m_onglets.TabPages)
			{
				DockWindow w = page.Tag as DockWindow;
				ToolStripMenuItem item = new ToolStripMenuItem(w.Text);
				item.Checked = page == m_onglets.SelectedTab;
				item.Click += (s, a) => { if (m_dock != null) m_dock.ActiveWindow = w; };
				menu.Items.Add(item);
			}
			menu.Closed += (s, a) => BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(m_btnListe, new Point(0, m_btnListe.Height));
		}

		/// <summary>A right click on a tab opens the document menu; a middle click closes the document.</summary>
		private void Onglets_MouseUp(object sender, MouseEventArgs e)
		{
			for (int i = 0; i < m_onglets.TabCount; i++)
			{
				if (!m_onglets.GetTabRect(i).Contains(e.Location))
					continue;
				DockWindow w = m_onglets.TabPages[i].Tag as DockWindow;
				if (w == null || m_dock == null)
					return;
				if (e.Button == MouseButtons.Middle)
					w.Close();
				else if (e.Button == MouseButtons.Right)
					m_dock.MontrerMenu(w, m_onglets, e.Location);
				return;
			}
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			if (m_btnFermer != null)
				MettreAJourBoutons();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_infoBulle.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>The tool windows docked on one side: a caption bar and their tabs.</summary>
	internal class BandeOutils : Panel
	{
		private readonly RadDock m_dock;
		private readonly Label m_titre;
		private readonly Label m_btnFermer;
		private readonly Label m_btnEtat;
		private readonly ToolTip m_infoBulle = new ToolTip();
		internal readonly TabControl m_onglets;
		internal readonly Splitter m_separateur;
		internal readonly DockPosition m_position;

		internal BandeOutils(RadDock dock, DockPosition position)
		{
			m_dock = dock;
			m_position = position;
			DockStyle dockStyle = ToDockStyle(position);
			Dock = dockStyle;
			if (position == DockPosition.Left || position == DockPosition.Right)
				Width = 220;
			else
				Height = 160;
			Visible = false;

			m_onglets = new TabControl();
			m_onglets.Dock = DockStyle.Fill;
			m_onglets.Alignment = TabAlignment.Bottom;
			m_onglets.SelectedIndexChanged += (s, e) =>
			{
				MettreAJourTitre();
				DockWindow w = FenetreSelectionnee;
				if (w != null && ContainsFocus)
					m_dock.Activer(w, false);
			};

			Panel barre = new Panel();
			barre.Dock = DockStyle.Top;
			barre.Height = 20;
			m_titre = new Label();
			m_titre.Dock = DockStyle.Fill;
			m_titre.TextAlign = ContentAlignment.MiddleLeft;
			m_titre.AutoEllipsis = true;
			m_titre.MouseDown += (s, e) =>
			{
				DockWindow w = FenetreSelectionnee;
				if (w == null)
					return;
				if (e.Button == MouseButtons.Right)
					m_dock.MontrerMenu(w, m_titre, e.Location);
				else
					m_dock.ActiveWindow = w;
			};
			m_btnFermer = CreerBouton("x");
			m_btnFermer.Click += (s, e) => FenetreSelectionnee?.Close();
			m_btnEtat = CreerBouton("v");
			m_btnEtat.Click += (s, e) =>
			{
				DockWindow w = FenetreSelectionnee;
				if (w != null)
					m_dock.MontrerMenu(w, m_btnEtat, new Point(0, m_btnEtat.Height));
			};
			barre.Controls.Add(m_titre);
			barre.Controls.Add(m_btnEtat);
			barre.Controls.Add(m_btnFermer);

			Controls.Add(m_onglets);
			Controls.Add(barre);

			m_separateur = new Splitter();
			m_separateur.Dock = dockStyle;
			m_separateur.Visible = false;
		}

		internal static DockStyle ToDockStyle(DockPosition position)
		{
			switch (position)
			{
				case DockPosition.Top:
					return DockStyle.Top;
				case DockPosition.Right:
					return DockStyle.Right;
				case DockPosition.Bottom:
					return DockStyle.Bottom;
				default:
					return DockStyle.Left;
			}
		}

		/// <summary>A small flat button of the caption bar.</summary>
		private static Label CreerBouton(string strTexte)
		{
			Label bouton = new Label();
			bouton.Text = strTexte;
			bouton.TextAlign = ContentAlignment.MiddleCenter;
			bouton.Width = 20;
			bouton.Dock = DockStyle.Right;
			return bouton;
		}

		internal DockWindow FenetreSelectionnee
		{
			get
			{
				TabPage page = m_onglets.SelectedTab;
				return page == null ? null : page.Tag as DockWindow;
			}
		}

		/// <summary>The side's size (width or height), as saved in the layout.</summary>
		internal int Taille
		{
			get { return (m_position == DockPosition.Left || m_position == DockPosition.Right) ? Width : Height; }
			set
			{
				if (m_position == DockPosition.Left || m_position == DockPosition.Right)
					Width = value;
				else
					Height = value;
			}
		}

		internal void Ajouter(DockWindow w)
		{
			TabPage page = new TabPage(w.Text);
			page.Tag = w;
			page.Controls.Add(w);
			w.Dock = DockStyle.Fill;
			w.Visible = true;
			m_onglets.TabPages.Add(page);
			m_onglets.SelectedTab = page;
			MettreAJour();
		}

		internal void Retirer(DockWindow w)
		{
			TabPage page = Page(w);
			if (page == null)
				return;
			page.Controls.Remove(w);
			m_onglets.TabPages.Remove(page);
			page.Dispose();
			MettreAJour();
		}

		internal TabPage Page(DockWindow w)
		{
			foreach (TabPage page in m_onglets.TabPages)
				if (page.Tag == w)
					return page;
			return null;
		}

		internal void Selectionner(DockWindow w)
		{
			TabPage page = Page(w);
			if (page != null && m_onglets.SelectedTab != page)
				m_onglets.SelectedTab = page;
		}

		/// <summary>The side shows only while it holds a window.</summary>
		private void MettreAJour()
		{
			bool bFenetres = m_onglets.TabPages.Count > 0;
			Visible = bFenetres;
			m_separateur.Visible = bFenetres;
			MettreAJourTitre();
		}

		internal void MettreAJourTitre()
		{
			DockWindow w = FenetreSelectionnee;
			m_titre.Text = w == null ? "" : w.Text;
			bool bActive = w != null && w == m_dock.ActiveWindow;
			m_titre.BackColor = bActive ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
			m_titre.ForeColor = bActive ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
			m_infoBulle.SetToolTip(m_btnFermer, RadDockLocalizationProvider.CurrentProvider.GetLocalizedString(TabbedWindowStringId.ToolTabStripCloseButton));
			m_infoBulle.SetToolTip(m_btnEtat, RadDockLocalizationProvider.CurrentProvider.GetLocalizedString(TabbedWindowStringId.ToolTabStripDockStateButton));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				m_infoBulle.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// The docking control: DockControl and AddDocument put windows in it, ActiveWindow follows the
	/// user, closing raises DockWindowClosing, and SaveToXml/LoadFromXml keep the layout.
	/// </summary>
	public class RadDock : Control, ISupportInitialize
	{
		private readonly List<DockWindow> m_fenetres = new List<DockWindow>();
		private readonly Dictionary<DockPosition, BandeOutils> m_cotes = new Dictionary<DockPosition, BandeOutils>();
		private readonly Dictionary<DockPosition, ToolStrip> m_bandesMasquage = new Dictionary<DockPosition, ToolStrip>();
		private readonly Dictionary<DockWindow, Form> m_formesFlottantes = new Dictionary<DockWindow, Form>();
		private readonly RootRadElement m_racine;
		private DocumentContainer m_conteneurDocuments;
		private bool m_bConteneurCree;
		private DockWindow m_active;

		public RadDock()
		{
			m_racine = new RootRadElement(this);
		}

		public RootRadElement RootElement
		{
			get { return m_racine; }
		}

		/// <summary>Whether the dock disposes the windows it removes when it is cleaned up.</summary>
		public bool IsCleanUpTarget { get; set; }

		/// <summary>The container of the document tabs; one is made when none is set.</summary>
		public DocumentContainer MainDocumentContainer
		{
			get
			{
				if (m_conteneurDocuments == null)
				{
					DocumentContainer conteneur = new DocumentContainer();
					conteneur.SizeInfo.SizeMode = SplitPanelSizeMode.Fill;
					MainDocumentContainer = conteneur;
					m_bConteneurCree = true;
				}
				return m_conteneurDocuments;
			}
			set
			{
				DocumentContainer ancien = m_conteneurDocuments;
				if (ancien == value)
					return;
				bool bAncienCree = m_bConteneurCree;
				m_conteneurDocuments = value;
				m_bConteneurCree = false;
				if (value == null)
					return;
				value.m_dock = this;
				value.Dock = DockStyle.Fill;
				if (value.Parent != this)
					Controls.Add(value);
				if (ancien != null)
				{
					// The documents move to the new container.
					foreach (DockWindow w in m_fenetres)
					{
						if (w.m_etat == DockState.TabbedDocument)
						{
							ancien.Retirer(w);
							value.Ajouter(w);
						}
					}
					// A container the dock made itself goes; one the code gave stays the code's.
					if (bAncienCree)
						ancien.Dispose();
				}
				OrdonnerControles();
			}
		}

		/// <summary>All the windows of the dock, hidden ones included.</summary>
		public DockWindowCollection DockWindows
		{
			get { return new DockWindowCollection(m_fenetres); }
		}

		/// <summary>The window the user works in; setting it shows, selects and focuses it.</summary>
		public DockWindow ActiveWindow
		{
			get { return m_active; }
			set
			{
				if (value == null || value.m_dock != this)
					return;
				if (value.m_etat == DockState.Hidden || value.m_etat == DockState.AutoHide)
					ChangerEtat(value, value.m_etat == DockState.AutoHide ? DockState.Docked : value.m_etatAvantMasque);
				Activer(value, true);
			}
		}

		public event DockWindowEventHandler ActiveWindowChanged;
		public event DockWindowCancelEventHandler DockWindowClosing;
		public event EventHandler<DockWindowCancelEventArgs> DockWindowSerializing;

		protected virtual void OnActiveWindowChanged(DockWindowEventArgs e)
		{
			ActiveWindowChanged?.Invoke(this, e);
		}

		protected virtual void OnDockWindowClosing(DockWindowCancelEventArgs e)
		{
			DockWindowClosing?.Invoke(this, e);
		}

		protected virtual void OnDockWindowSerializing(DockWindowCancelEventArgs e)
		{
			DockWindowSerializing?.Invoke(this, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			OrdonnerControles();
		}

		/// <summary>Puts a control in a new tool window on a side, or in a new document, and returns the window.</summary>
		public DockWindow DockControl(Control control, DockPosition position, DockType dockType)
		{
			if (control == null)
				throw new ArgumentNullException(nameof(control));
			DockWindow w;
			if (dockType == DockType.Document)
				w = new DocumentWindow();
			else
				w = new ToolWindow();
			w.Name = string.IsNullOrEmpty(control.Name) ? control.GetType().Name : control.Name;
			w.Text = control.Text;
			Form forme = control as Form;
			if (forme != null)
			{
				forme.TopLevel = false;
				forme.FormBorderStyle = FormBorderStyle.None;
			}
			// A form is not docked: DockWindow.OnLayout makes it fill the window.
			control.Dock = forme != null ? DockStyle.None : DockStyle.Fill;
			w.Controls.Add(control);
			control.Visible = true;
			w.m_position = position == DockPosition.Fill ? DockPosition.Left : position;
			Enregistrer(w);
			ChangerEtat(w, dockType == DockType.Document || position == DockPosition.Fill ? DockState.TabbedDocument : DockState.Docked);
			Activer(w, false);
			return w;
		}

		/// <summary>Adds a window to the document tabs and makes it active.</summary>
		public void AddDocument(DockWindow document)
		{
			if (document == null)
				throw new ArgumentNullException(nameof(document));
			Enregistrer(document);
			ChangerEtat(document, DockState.TabbedDocument);
			Activer(document, true);
		}

		private void Enregistrer(DockWindow w)
		{
			if (w.m_dock == this)
				return;
			if (w.m_dock != null)
				w.m_dock.Retirer(w);
			w.m_dock = this;
			w.m_etat = DockState.Hidden;
			m_fenetres.Add(w);
		}

		#region States
		/// <summary>Moves a window to another state: out of where it is, then into the new place.</summary>
		internal void ChangerEtat(DockWindow w, DockState etat)
		{
			if (w.m_dock != this || w.m_etat == etat)
				return;
			Detacher(w);
			if (etat == DockState.Hidden)
				w.m_etatAvantMasque = w.m_etat;
			w.m_etat = etat;
			switch (etat)
			{
				case DockState.Docked:
					Cote(w.m_position).Ajouter(w);
					break;
				case DockState.TabbedDocument:
					MainDocumentContainer.Ajouter(w);
					break;
				case DockState.AutoHide:
					AjouterMasquageAuto(w);
					break;
				case DockState.Floating:
					Flotter(w);
					break;
				default:
					if (w.Parent != null)
						w.Parent.Controls.Remove(w);
					break;
			}
			if (etat == DockState.Hidden || etat == DockState.AutoHide)
			{
				if (m_active == w)
					ChoisirAutreActive(w);
			}
			else if (etat != DockState.Floating)
			{
				Selectionner(w);
			}
		}

		/// <summary>Takes a window out of its side, document tab, auto-hide strip or floating form.</summary>
		private void Detacher(DockWindow w)
		{
			switch (w.m_etat)
			{
				case DockState.Docked:
					foreach (BandeOutils bande in m_cotes.Values)
						bande.Retirer(w);
					break;
				case DockState.TabbedDocument:
					m_conteneurDocuments?.Retirer(w);
					break;
				case DockState.AutoHide:
					RetirerMasquageAuto(w);
					break;
				case DockState.Floating:
					Form forme;
					if (m_formesFlottantes.TryGetValue(w, out forme))
					{
						m_formesFlottantes.Remove(w);
						forme.Controls.Remove(w);
						forme.Tag = null;
						forme.Close();
						forme.Dispose();
					}
					break;
			}
		}

		/// <summary>The tab strip of a side, made the first time a window docks there.</summary>
		private BandeOutils Cote(DockPosition position)
		{
			BandeOutils bande;
			if (!m_cotes.TryGetValue(position, out bande))
			{
				bande = new BandeOutils(this, position);
				m_cotes[position] = bande;
				Controls.Add(bande.m_separateur);
				Controls.Add(bande);
				OrdonnerControles();
			}
			return bande;
		}

		/// <summary>
		/// Docked controls are laid out from the back: the auto-hide strips on the edges, then the
		/// sides, their splitters, and the document container filling the rest.
		/// </summary>
		private void OrdonnerControles()
		{
			foreach (ToolStrip bande in m_bandesMasquage.Values)
				bande.BringToFront();
			foreach (BandeOutils cote in m_cotes.Values)
				cote.BringToFront();
			foreach (BandeOutils cote in m_cotes.Values)
				cote.m_separateur.BringToFront();
			m_conteneurDocuments?.BringToFront();
		}

		/// <summary>An auto-hidden window is a button on its side; clicking it docks the window again.</summary>
		private void AjouterMasquageAuto(DockWindow w)
		{
			if (w.Parent != null)
				w.Parent.Controls.Remove(w);
			ToolStrip bande;
			if (!m_bandesMasquage.TryGetValue(w.m_position, out bande))
			{
				bande = new ToolStrip();
				bande.GripStyle = ToolStripGripStyle.Hidden;
				bande.Dock = BandeOutils.ToDockStyle(w.m_position);
				if (w.m_position == DockPosition.Left || w.m_position == DockPosition.Right)
					bande.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				m_bandesMasquage[w.m_position] = bande;
				Controls.Add(bande);
				OrdonnerControles();
			}
			ToolStripButton bouton = new ToolStripButton(w.Text);
			bouton.Tag = w;
			bouton.ToolTipText = RadDockLocalizationProvider.CurrentProvider.GetLocalizedString(TabbedWindowStringId.ToolTabStripPinButton);
			bouton.Click += (s, e) => ActiveWindow = w;
			bande.Items.Add(bouton);
			bande.Visible = true;
		}

		private void RetirerMasquageAuto(DockWindow w)
		{
			foreach (ToolStrip bande in m_bandesMasquage.Values)
			{
				for (int i = bande.Items.Count - 1; i >= 0; i--)
				{
					if (bande.Items[i].Tag == w)
					{
						ToolStripItem item = bande.Items[i];
						bande.Items.RemoveAt(i);
						item.Dispose();
					}
				}
				bande.Visible = bande.Items.Count > 0;
			}
		}

		/// <summary>A floating window gets its own form, owned by the dock's form; closing that form closes the window.</summary>
		private void Flotter(DockWindow w)
		{
			if (w.Parent != null)
				w.Parent.Controls.Remove(w);
			Form forme = new Form();
			forme.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			forme.ShowInTaskbar = false;
			forme.StartPosition = FormStartPosition.Manual;
			forme.Text = w.Text;
			Point coin = IsHandleCreated ? PointToScreen(new Point(40, 40)) : new Point(100, 100);
			forme.Bounds = new Rectangle(coin, new Size(Math.Max(w.Width, 250), Math.Max(w.Height, 300)));
			forme.Tag = w;
			forme.Controls.Add(w);
			w.Dock = DockStyle.Fill;
			w.Visible = true;
			forme.Activated += (s, e) => Activer(w, false);
			forme.FormClosing += (s, e) =>
			{
				// Closed by the user: the window closes as Close does, and the form stays if it is
				// cancelled. The dock closes the form itself when it takes the window back.
				if (forme.Tag == w && e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
					FermerFenetre(w);
				}
			};
			m_formesFlottantes[w] = forme;
			Form proprietaire = FindForm();
			if (proprietaire != null)
				forme.Owner = proprietaire;
			forme.Show();
		}
		#endregion

		#region Activation
		/// <summary>Makes a window the active one; bFocus also selects its tab and gives it the focus.</summary>
		internal void Activer(DockWindow w, bool bFocus)
		{
			if (w == null || w.m_dock != this)
				return;
			bool bChange = m_active != w;
			m_active = w;
			if (bFocus)
			{
				Selectionner(w);
				Form forme;
				if (m_formesFlottantes.TryGetValue(w, out forme))
					forme.Activate();
				if (w.CanFocus && !w.ContainsFocus)
					w.Focus();
			}
			foreach (BandeOutils bande in m_cotes.Values)
				bande.MettreAJourTitre();
			if (bChange)
				OnActiveWindowChanged(new DockWindowEventArgs(w));
		}

		private void Selectionner(DockWindow w)
		{
			if (w.m_etat == DockState.TabbedDocument)
				m_conteneurDocuments?.Selectionner(w);
			else if (w.m_etat == DockState.Docked)
				foreach (BandeOutils bande in m_cotes.Values)
					bande.Selectionner(w);
		}

		/// <summary>When the active window goes, the selected document (or else a shown window) becomes active.</summary>
		private void ChoisirAutreActive(DockWindow partante)
		{
			DockWindow suivante = m_conteneurDocuments?.FenetreSelectionnee;
			if (suivante == partante)
				suivante = null;
			if (suivante == null)
			{
				foreach (DockWindow w in m_fenetres)
				{
					if (w != partante && w.m_etat != DockState.Hidden && w.m_etat != DockState.AutoHide)
					{
						suivante = w;
						break;
					}
				}
			}
			m_active = suivante;
			foreach (BandeOutils bande in m_cotes.Values)
				bande.MettreAJourTitre();
			OnActiveWindowChanged(new DockWindowEventArgs(suivante));
		}

		/// <summary>A window's title changed: its tab, caption, button or form follows.</summary>
		internal void TitreModifie(DockWindow w)
		{
			TabPage page = m_conteneurDocuments?.Page(w);
			foreach (BandeOutils bande in m_cotes.Values)
			{
				if (page == null)
					page = bande.Page(w);
				bande.MettreAJourTitre();
			}
			if (page != null && page.Text != w.Text)
				page.Text = w.Text;
			foreach (ToolStrip bande in m_bandesMasquage.Values)
				foreach (ToolStripItem item in bande.Items)
					if (item.Tag == w)
						item.Text = w.Text;
			Form forme;
			if (m_formesFlottantes.TryGetValue(w, out forme))
				forme.Text = w.Text;
		}
		#endregion

		#region Closing
		/// <summary>Closes a window as its CloseAction says, unless DockWindowClosing cancels; false if cancelled.</summary>
		internal bool FermerFenetre(DockWindow w)
		{
			DockWindowCancelEventArgs e = new DockWindowCancelEventArgs(w);
			OnDockWindowClosing(e);
			if (e.Cancel)
				return false;
			switch (w.CloseAction)
			{
				case DockWindowCloseAction.Hide:
					ChangerEtat(w, DockState.Hidden);
					break;
				case DockWindowCloseAction.Close:
					Retirer(w);
					break;
				default:
					Retirer(w);
					w.Dispose();
					break;
			}
			return true;
		}

		/// <summary>Takes a window out of the dock for good.</summary>
		internal void Retirer(DockWindow w)
		{
			if (w.m_dock != this)
				return;
			Detacher(w);
			if (w.Parent != null)
				w.Parent.Controls.Remove(w);
			m_fenetres.Remove(w);
			w.m_dock = null;
			w.m_etat = DockState.Hidden;
			if (m_active == w)
				ChoisirAutreActive(w);
		}

		/// <summary>The menu of a window: the states it may take, and closing.</summary>
		internal void MontrerMenu(DockWindow w, Control controle, Point position)
		{
			RadDockLocalizationProvider textes = RadDockLocalizationProvider.CurrentProvider;
			ContextMenuStrip menu = new ContextMenuStrip();
			AjouterEtat(menu, w, DockState.Floating, textes.GetLocalizedString(TabbedWindowStringId.ContextMenuFloating));
			AjouterEtat(menu, w, DockState.Docked, textes.GetLocalizedString(TabbedWindowStringId.ContextMenuDockable));
			AjouterEtat(menu, w, DockState.TabbedDocument, textes.GetLocalizedString(TabbedWindowStringId.ContextMenuTabbedDocument));
			AjouterEtat(menu, w, DockState.AutoHide, textes.GetLocalizedString(TabbedWindowStringId.ContextMenuAutoHide));
			AjouterEtat(menu, w, DockState.Hidden, textes.GetLocalizedString(TabbedWindowStringId.ContextMenuHide));
			menu.Items.Add(new ToolStripSeparator());
			menu.Items.Add(textes.GetLocalizedString(TabbedWindowStringId.ContextMenuClose), null, (s, e) => w.Close());
			if (w.m_etat == DockState.TabbedDocument)
			{
				menu.Items.Add(textes.GetLocalizedString(TabbedWindowStringId.ContextMenuCloseAll), null, (s, e) => FermerDocuments(null));
				menu.Items.Add(textes.GetLocalizedString(TabbedWindowStringId.ContextMenuCloseAllButThis), null, (s, e) => FermerDocuments(w));
			}
			menu.Closed += (s, e) => BeginInvoke(new MethodInvoker(menu.Dispose));
			menu.Show(controle, position);
		}

		private void AjouterEtat(ContextMenuStrip menu, DockWindow w, DockState etat, string strTexte)
		{
			AllowedDockState autorise = (AllowedDockState)(1 << (int)etat);
			if ((w.AllowedDockState & autorise) == 0)
				return;
			ToolStripMenuItem item = new ToolStripMenuItem(strTexte);
			item.Checked = w.m_etat == etat;
			item.Click += (s, e) =>
			{
				ChangerEtat(w, etat);
				if (etat != DockState.Hidden && etat != DockState.AutoHide)
					Activer(w, true);
			};
			menu.Items.Add(item);
		}

		/// <summary>Closes every document but sauf (each may be cancelled).</summary>
		private void FermerDocuments(DockWindow sauf)
		{
			foreach (DockWindow w in m_fenetres.ToArray())
				if (w != sauf && w.m_etat == DockState.TabbedDocument)
					FermerFenetre(w);
		}
		#endregion

		#region Layout file
		/// <summary>
		/// Writes the layout: the size of each side, then each window's name, kind, state and side.
		/// DockWindowSerializing may leave a window out.
		/// </summary>
		public void SaveToXml(string fileName)
		{
			XmlWriterSettings reglages = new XmlWriterSettings();
			reglages.Indent = true;
			using (XmlWriter ecrivain = XmlWriter.Create(fileName, reglages))
			{
				ecrivain.WriteStartElement("RadDock");
				foreach (BandeOutils bande in m_cotes.Values)
				{
					ecrivain.WriteStartElement("Side");
					DockPosition position = bande.m_position;
					ecrivain.WriteAttributeString("Position", position.ToString());
					ecrivain.WriteAttributeString("Size", bande.Taille.ToString(CultureInfo.InvariantCulture));
					ecrivain.WriteEndElement();
				}
				foreach (DockWindow w in m_fenetres)
				{
					DockWindowCancelEventArgs e = new DockWindowCancelEventArgs(w);
					OnDockWindowSerializing(e);
					if (e.Cancel)
						continue;
					ecrivain.WriteStartElement("DockWindow");
					ecrivain.WriteAttributeString("Name", w.Name);
					ecrivain.WriteAttributeString("Type", w is DocumentWindow ? "Document" : "ToolWindow");
					DockState etat = w.m_etat;
					DockPosition position = w.m_position;
					ecrivain.WriteAttributeString("DockState", etat.ToString());
					ecrivain.WriteAttributeString("Position", position.ToString());
					ecrivain.WriteAttributeString("Active", (w == m_active).ToString());
					ecrivain.WriteEndElement();
				}
				ecrivain.WriteEndElement();
			}
		}

		/// <summary>
		/// Reads a layout written by SaveToXml and puts the dock's windows of the same names back in
		/// their saved state and side. Windows of the file the dock does not hold are skipped; with
		/// hideMissingWindows, the dock's windows the file does not name are hidden.
		/// </summary>
		public void LoadFromXml(string fileName, bool hideMissingWindows)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fileName);
			XmlElement racine = document.DocumentElement;
			if (racine == null || racine.Name != "RadDock")
				throw new XmlException("Not a RadDock layout: " + fileName);

			foreach (XmlElement cote in racine.GetElementsByTagName("Side"))
			{
				DockPosition position = (DockPosition)Enum.Parse(typeof(DockPosition), cote.GetAttribute("Position"));
				int iTaille = int.Parse(cote.GetAttribute("Size"), CultureInfo.InvariantCulture);
				if (iTaille > 0)
					Cote(position).Taille = iTaille;
			}

			List<DockWindow> lstNommees = new List<DockWindow>();
			DockWindow active = null;
			foreach (XmlElement noeud in racine.GetElementsByTagName("DockWindow"))
			{
				DockWindow w = m_fenetres.Find(f => f.Name == noeud.GetAttribute("Name"));
				if (w == null)
					continue;
				lstNommees.Add(w);
				DockState etat = (DockState)Enum.Parse(typeof(DockState), noeud.GetAttribute("DockState"));
				DockPosition position = (DockPosition)Enum.Parse(typeof(DockPosition), noeud.GetAttribute("Position"));
				if ((w.AllowedDockState & (AllowedDockState)(1 << (int)etat)) == 0)
					continue;
				if (position != w.m_position && w.m_etat == DockState.Docked)
					ChangerEtat(w, DockState.Hidden);
				w.m_position = position;
				ChangerEtat(w, etat);
				if (noeud.GetAttribute("Active") == bool.TrueString)
					active = w;
			}
			if (hideMissingWindows)
				foreach (DockWindow w in m_fenetres.ToArray())
					if (!lstNommees.Contains(w))
						ChangerEtat(w, DockState.Hidden);
			if (active != null && active.m_etat != DockState.Hidden)
				Activer(active, false);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The windows go with their containers, without being taken out one by one.
				foreach (DockWindow w in m_fenetres)
					w.m_dock = null;
				m_fenetres.Clear();
				m_active = null;
				foreach (Form forme in m_formesFlottantes.Values)
				{
					forme.Tag = null;
					forme.Dispose();
				}
				m_formesFlottantes.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
