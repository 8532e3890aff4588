// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the wizard control RadWizard
// and its pages. The wizard shows the selected page's content panel under a header (title, header
// text, icon) and above a row of buttons; Back and Next raise Previous and Next (which may cancel)
// before the page changes, Cancel and Finish raise their events.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	/// <summary>A page of a wizard: the panel it shows, its title and its header text.</summary>
	public class WizardPage : RadElement
	{
		internal RadWizard m_wizard;
		private Panel m_contenu;
		private string m_strTitre = "";
		private string m_strEntete = "";
		private ElementVisibility m_visibiliteEntete = ElementVisibility.Visible;

		/// <summary>The panel shown while the page is selected.</summary>
		public Panel ContentArea
		{
			get { return m_contenu; }
			set
			{
				m_contenu = value;
				m_wizard?.MettreAJour();
			}
		}

		public string Title
		{
			get { return m_strTitre; }
			set
			{
				m_strTitre = value ?? "";
				m_wizard?.MettreAJour();
			}
		}

		/// <summary>The text under the title.</summary>
		public string Header
		{
			get { return m_strEntete; }
			set
			{
				m_strEntete = value ?? "";
				m_wizard?.MettreAJour();
			}
		}

		/// <summary>Whether the header text shows.</summary>
		public ElementVisibility HeaderVisibility
		{
			get { return m_visibiliteEntete; }
			set
			{
				m_visibiliteEntete = value;
				m_wizard?.MettreAJour();
			}
		}
	}

	/// <summary>The first page of a wizard.</summary>
	public class WizardWelcomePage : WizardPage
	{
	}

	/// <summary>The last page of a wizard, where Finish is offered.</summary>
	public class WizardCompletionPage : WizardPage
	{
	}

	/// <summary>The pages of a wizard, in the order they are walked.</summary>
	public class WizardPageCollection : Collection<WizardPage>
	{
		private readonly RadWizard m_wizard;

		internal WizardPageCollection(RadWizard wizard)
		{
			m_wizard = wizard;
		}

		protected override void InsertItem(int index, WizardPage item)
		{
			base.InsertItem(index, item);
			item.m_wizard = m_wizard;
			m_wizard.MettreAJour();
		}

		protected override void RemoveItem(int index)
		{
			this[index].m_wizard = null;
			base.RemoveItem(index);
			m_wizard.MettreAJour();
		}

		protected override void SetItem(int index, WizardPage item)
		{
			this[index].m_wizard = null;
			base.SetItem(index, item);
			item.m_wizard = m_wizard;
			m_wizard.MettreAJour();
		}

		protected override void ClearItems()
		{
			foreach (WizardPage page in this)
				page.m_wizard = null;
			base.ClearItems();
			m_wizard.MettreAJour();
		}
	}

	/// <summary>A page change about to happen; Cancel keeps the current page.</summary>
	public class WizardCancelEventArgs : CancelEventArgs
	{
	}

	public delegate void WizardCancelEventHandler(object sender, WizardCancelEventArgs e);

	/// <summary>The wizard control.</summary>
	public class RadWizard : Control, ISupportInitialize
	{
		private readonly Panel m_entete;
		private readonly Label m_titre;
		private readonly Label m_texteEntete;
		private readonly PictureBox m_icone;
		private readonly Panel m_commandes;
		private readonly RootRadElement m_racine;
		private WizardPage m_selection;
		private bool m_bInit;

		public RadWizard()
		{
			m_racine = new RootRadElement(this);
			Pages = new WizardPageCollection(this);

			m_entete = new Panel();
			m_entete.Dock = DockStyle.Top;
			m_entete.Height = 60;
			m_entete.BackColor = SystemColors.Window;
			m_icone = new PictureBox();
			m_icone.Dock = DockStyle.Right;
			m_icone.Width = 64;
			m_icone.SizeMode = PictureBoxSizeMode.CenterImage;
			m_titre = new Label();
			m_titre.Location = new Point(12, 8);
			m_titre.AutoSize = true;
			m_titre.Font = new Font(Font, FontStyle.Bold);
			m_texteEntete = new Label();
			m_texteEntete.Location = new Point(24, 30);
			m_texteEntete.AutoSize = true;
			m_entete.Controls.Add(m_icone);
			m_entete.Controls.Add(m_titre);
			m_entete.Controls.Add(m_texteEntete);

			m_commandes = new FlowLayoutPanel();
			m_commandes.Dock = DockStyle.Bottom;
			m_commandes.Height = 40;
			m_commandes.Padding = new Padding(6);
			((FlowLayoutPanel)m_commandes).FlowDirection = FlowDirection.RightToLeft;

			HelpButton = CreerBouton("Help");
			CancelButton = CreerBouton("Cancel");
			FinishButton = CreerBouton("Finish");
			NextButton = CreerBouton("Next >");
			BackButton = CreerBouton("< Back");
			NextButton.Click += (s, e) => Avancer();
			BackButton.Click += (s, e) => Reculer();
			CancelButton.Click += (s, e) => OnCancel(EventArgs.Empty);
			FinishButton.Click += (s, e) => OnFinish(EventArgs.Empty);

			Controls.Add(m_entete);
			Controls.Add(m_commandes);
			Size = new Size(400, 300);
		}

		public RootRadElement RootElement
		{
			get { return m_racine; }
		}

		public WizardPageCollection Pages { get; }

		public WizardWelcomePage WelcomePage { get; set; }

		public WizardCompletionPage CompletionPage { get; set; }

		/// <summary>The image at the right of the header.</summary>
		public Image PageHeaderIcon
		{
			get { return m_icone.Image; }
			set { m_icone.Image = value; }
		}

		public RadButtonElement NextButton { get; }
		public RadButtonElement BackButton { get; }
		public RadButtonElement CancelButton { get; }
		public RadButtonElement FinishButton { get; }
		public RadButtonElement HelpButton { get; }

		/// <summary>The page shown; at first the welcome page, or else the first page.</summary>
		public WizardPage SelectedPage
		{
			get
			{
				if (m_selection == null || !Pages.Contains(m_selection))
					m_selection = WelcomePage != null && Pages.Contains(WelcomePage) ? WelcomePage : (Pages.Count > 0 ? Pages[0] : null);
				return m_selection;
			}
			set
			{
				if (value != null && !Pages.Contains(value))
					throw new ArgumentException("The page is not a page of this wizard.", nameof(value));
				m_selection = value;
				MettreAJour();
			}
		}

		public event WizardCancelEventHandler Next;
		public event WizardCancelEventHandler Previous;
		public event EventHandler Cancel;
		public event EventHandler Finish;

		protected virtual void OnNext(WizardCancelEventArgs e)
		{
			Next?.Invoke(this, e);
		}

		protected virtual void OnPrevious(WizardCancelEventArgs e)
		{
			Previous?.Invoke(this, e);
		}

		protected virtual void OnCancel(EventArgs e)
		{
			Cancel?.Invoke(this, e);
		}

		protected virtual void OnFinish(EventArgs e)
		{
			Finish?.Invoke(this, e);
		}

		public void BeginInit()
		{
			m_bInit = true;
		}

		public void EndInit()
		{
			m_bInit = false;
			MettreAJour();
		}

		/// <summary>Goes to the next page unless Next is cancelled; the handlers still see the page being left.</summary>
		private void Avancer()
		{
			WizardPage page = SelectedPage;
			int i = Pages.IndexOf(page);
			if (i < 0 || i + 1 >= Pages.Count)
				return;
			WizardCancelEventArgs e = new WizardCancelEventArgs();
			OnNext(e);
			if (!e.Cancel)
				SelectedPage = Pages[i + 1];
		}

		/// <summary>Goes back one page unless Previous is cancelled.</summary>
		private void Reculer()
		{
			WizardPage page = SelectedPage;
			int i = Pages.IndexOf(page);
			if (i <= 0)
				return;
			WizardCancelEventArgs e = new WizardCancelEventArgs();
			OnPrevious(e);
			if (!e.Cancel)
				SelectedPage = Pages[i - 1];
		}

		/// <summary>A button element of the command row, shown by a Button that follows its text, visibility and state.</summary>
		private RadButtonElement CreerBouton(string strTexte)
		{
			RadButtonElement element = new RadButtonElement();
			element.Text = strTexte;
			Button bouton = new Button();
			bouton.AutoSize = true;
			bouton.MinimumSize = new Size(80, 26);
			bouton.Tag = element;
			bouton.Text = strTexte;
			bouton.Click += (s, e) => element.PerformClick();
			element.PropertyChanged += (s, e) => MettreAJourBoutons();
			m_commandes.Controls.Add(bouton);
			return element;
		}

		/// <summary>Shows the selected page's panel, its header, and the buttons that apply to it.</summary>
		internal void MettreAJour()
		{
			if (m_bInit)
				return;
			WizardPage selection = SelectedPage;
			foreach (Control controle in Controls)
			{
				if (controle == m_entete || controle == m_commandes)
					continue;
				bool bPageSelectionnee = selection != null && controle == selection.ContentArea;
				bool bContenuPage = false;
				foreach (WizardPage page in Pages)
					if (page.ContentArea == controle)
						bContenuPage = true;
				if (bContenuPage)
					controle.Visible = bPageSelectionnee;
				if (bPageSelectionnee)
				{
					controle.Dock = DockStyle.Fill;
					controle.BringToFront();
				}
			}
			m_titre.Text = selection == null ? "" : selection.Title;
			m_texteEntete.Text = selection == null ? "" : selection.Header;
			m_texteEntete.Visible = selection != null && selection.HeaderVisibility == ElementVisibility.Visible;
			MettreAJourBoutons();
		}

		private void MettreAJourBoutons()
		{
			WizardPage selection = SelectedPage;
			int i = selection == null ? -1 : Pages.IndexOf(selection);
			bool bDerniere = selection != null && (selection == CompletionPage || i == Pages.Count - 1);
			foreach (Control controle in m_commandes.Controls)
			{
				RadButtonElement element = controle.Tag as RadButtonElement;
				if (element == null)
					continue;
				bool bVisible = element.Visibility == ElementVisibility.Visible;
				bool bActif = element.Enabled;
				if (element == NextButton)
					bVisible &= !bDerniere;
				else if (element == FinishButton)
					bVisible &= bDerniere;
				else if (element == BackButton)
					bActif &= i > 0;
				controle.Text = element.Text;
				controle.Visible = bVisible;
				controle.Enabled = bActif;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			MettreAJour();
		}
	}
}
