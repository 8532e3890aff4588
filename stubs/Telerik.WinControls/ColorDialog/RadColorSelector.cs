// Stand-in for Telerik UI for WinForms (Telerik.WinControls.UI): the colour selector of the
// colour dialog. Four pages (basic palette, system colours, web colours, professional RGB and
// alpha) choose the new colour; beside them the new and the current colour swatches, the HEX
// value, the custom colours button (the WinForms ColorDialog) and OK/Cancel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ProfessionalColors = Telerik.WinControls.UI.RadColorPicker.ProfessionalColors;

namespace Telerik.WinControls.UI
{
	/// <summary>The page the colour dialog opens on.</summary>
	public enum ColorPickerActiveMode
	{
		Basic,
		System,
		Web,
		Professional
	}

	/// <summary>The colour selector: pages, swatches and buttons.</summary>
	public class RadColorSelector : UserControl
	{
		/// <summary>Custom colours kept from one dialog to the next when saving is allowed.</summary>
		private static readonly List<Color> s_lstCouleursPerso = new List<Color>();

		private readonly RadPageView m_pages;
		private readonly RadPageViewPage m_pageBasique;
		private readonly RadPageViewPage m_pageSysteme;
		private readonly RadPageViewPage m_pageWeb;
		private readonly RadPageViewPage m_pageProfessionnelle;
		private readonly GrilleCouleurs m_grilleBasique;
		private readonly GrilleCouleurs m_grillePerso;
		private readonly ListBox m_listeSysteme;
		private readonly ListBox m_listeWeb;
		private readonly ProfessionalColors m_professionnelle;
		private readonly Label m_labelNouvelle;
		private readonly Label m_labelCourante;
		private readonly Label m_labelHex;
		private readonly TextBox m_texteHex;
		private readonly Panel m_panelNouvelle;
		private readonly Panel m_panelCourante;
		internal readonly Button m_boutonOK;
		internal readonly Button m_boutonAnnuler;
		private readonly Button m_boutonPerso;
		private Color m_couleur = Color.Black;
		private Color m_ancienne = Color.Black;
		private bool m_bMiseAJour;

		public RadColorSelector()
		{
			Size = new Size(440, 330);

			m_pages = new RadPageView();
			m_pages.Location = new Point(8, 8);
			m_pages.Size = new Size(300, 314);
			m_pageBasique = new RadPageViewPage("Basic");
			m_pageSysteme = new RadPageViewPage("System");
			m_pageWeb = new RadPageViewPage("Web");
			m_pageProfessionnelle = new RadPageViewPage("Professional");
			m_pages.Pages.Add(m_pageBasique);
			m_pages.Pages.Add(m_pageSysteme);
			m_pages.Pages.Add(m_pageWeb);
			m_pages.Pages.Add(m_pageProfessionnelle);

			m_grilleBasique = new GrilleCouleurs(CouleursBasiques());
			m_grilleBasique.Dock = DockStyle.Fill;
			m_grilleBasique.CouleurChoisie += (s, c) => SelectedColor = c;
			m_grillePerso = new GrilleCouleurs(s_lstCouleursPerso);
			m_grillePerso.Dock = DockStyle.Bottom;
			m_grillePerso.Height = 44;
			m_grillePerso.CouleurChoisie += (s, c) => SelectedColor = c;
			m_pageBasique.Controls.Add(m_grilleBasique);
			m_pageBasique.Controls.Add(m_grillePerso);

			List<Color> lstSysteme = new List<Color>();
			List<Color> lstWeb = new List<Color>();
			foreach (KnownColor connue in Enum.GetValues(typeof(KnownColor)))
			{
				Color c = Color.FromKnownColor(connue);
				if (c.IsSystemColor)
					lstSysteme.Add(c);
				else if (c.A == 255)
					lstWeb.Add(c);
			}
			m_listeSysteme = CreerListe(lstSysteme);
			m_listeWeb = CreerListe(lstWeb);
			m_pageSysteme.Controls.Add(m_listeSysteme);
			m_pageWeb.Controls.Add(m_listeWeb);

			m_professionnelle = new ProfessionalColors();
			m_professionnelle.Name = "professionalColorsControl";
			m_professionnelle.Dock = DockStyle.Fill;
			m_professionnelle.CouleurModifiee += (s, e) => SelectedColor = m_professionnelle.Couleur;
			m_pageProfessionnelle.Controls.Add(m_professionnelle);

			m_labelNouvelle = CreerLabel(new Point(320, 12));
			m_labelCourante = CreerLabel(new Point(320, 92));
			m_boutonOK = CreerBouton(new Point(320, 260), DialogResult.OK);
			m_boutonAnnuler = CreerBouton(new Point(320, 292), DialogResult.Cancel);
			m_boutonPerso = CreerBouton(new Point(320, 218), DialogResult.None);
			m_boutonPerso.Click += BoutonPerso_Click;
			m_labelHex = CreerLabel(new Point(320, 164));
			m_labelHex.Text = "HEX";
			m_texteHex = new TextBox();
			m_texteHex.Location = new Point(320, 182);
			m_texteHex.Width = 110;
			m_texteHex.ReadOnly = true;
			m_texteHex.Validated += TexteHex_Validated;
			m_panelCourante = CreerSwatch(new Point(320, 110));
			m_panelCourante.Click += (s, e) => SelectedColor = m_ancienne;
			m_panelNouvelle = CreerSwatch(new Point(320, 30));

			// The order is the selector's children order: the current colour swatch is child 8.
			Controls.Add(m_pages);
			Controls.Add(m_labelNouvelle);
			Controls.Add(m_labelCourante);
			Controls.Add(m_boutonOK);
			Controls.Add(m_boutonAnnuler);
			Controls.Add(m_boutonPerso);
			Controls.Add(m_labelHex);
			Controls.Add(m_texteHex);
			Controls.Add(m_panelCourante);
			Controls.Add(m_panelNouvelle);

			ShowBasicColors = true;
			ShowSystemColors = true;
			ShowWebColors = true;
			ShowProfessionalColors = true;
			ShowHEXColorValue = true;
			ShowCustomColors = true;
			AfficherCouleurs();
		}

		/// <summary>The pages of the selector: basic, system, web, professional.</summary>
		public RadPageView ControlsHolderPageView
		{
			get { return m_pages; }
		}

		/// <summary>The new colour.</summary>
		public Color SelectedColor
		{
			get { return m_couleur; }
			set
			{
				m_couleur = value;
				AfficherCouleurs();
			}
		}

		/// <summary>The current colour, shown beside the new one.</summary>
		public Color OldColor
		{
			get { return m_ancienne; }
			set
			{
				m_ancienne = value;
				m_panelCourante.BackColor = value;
			}
		}

		public bool ShowBasicColors { get; set; }
		public bool ShowSystemColors { get; set; }
		public bool ShowWebColors { get; set; }
		public bool ShowProfessionalColors { get; set; }

		public bool ShowHEXColorValue
		{
			get { return m_texteHex.Visible; }
			set
			{
				m_texteHex.Visible = value;
				m_labelHex.Visible = value;
			}
		}

		public bool AllowEditHEXValue
		{
			get { return !m_texteHex.ReadOnly; }
			set { m_texteHex.ReadOnly = !value; }
		}

		/// <summary>The custom colours row and its button.</summary>
		public bool ShowCustomColors
		{
			get { return m_boutonPerso.Visible; }
			set
			{
				m_boutonPerso.Visible = value;
				m_grillePerso.Visible = value;
			}
		}

		/// <summary>Whether custom colours are kept for the next dialogs.</summary>
		public bool AllowColorSaving { get; set; }

		/// <summary>Whether a colour may be picked from the screen; this selector has no picker to offer.</summary>
		public bool AllowColorPickFromScreen { get; set; }

		/// <summary>Takes the pages that are not shown out, and selects the page of the mode.</summary>
		internal void Preparer(ColorPickerActiveMode mode)
		{
			RadPageViewPage[] pages = { m_pageBasique, m_pageSysteme, m_pageWeb, m_pageProfessionnelle };
			bool[] montrees = { ShowBasicColors, ShowSystemColors, ShowWebColors, ShowProfessionalColors };
			for (int i = 0; i < pages.Length; i++)
				if (!montrees[i] && m_pages.Pages.Contains(pages[i]))
					m_pages.Pages.Remove(pages[i]);
			RadPageViewPage page = pages[(int)mode];
			if (m_pages.Pages.Contains(page))
				m_pages.SelectedPage = page;
		}

		internal void Traduire(ColorDialogLocalizationProvider textes)
		{
			m_pageBasique.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogBasicTab);
			m_pageSysteme.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogSystemTab);
			m_pageWeb.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogWebTab);
			m_pageProfessionnelle.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogProfessionalTab);
			m_labelNouvelle.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogNewColorLabel);
			m_labelCourante.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogCurrentColorLabel);
			m_boutonPerso.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogAddCustomColorButton);
			m_boutonOK.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogOKButton);
			m_boutonAnnuler.Text = textes.GetLocalizedString(ColorDialogStringId.ColorDialogCancelButton);
		}

		/// <summary>The new colour goes to its swatch, the HEX value and the professional page.</summary>
		private void AfficherCouleurs()
		{
			if (m_bMiseAJour)
				return;
			m_bMiseAJour = true;
			try
			{
				Color c = m_couleur;
				m_panelNouvelle.BackColor = Color.FromArgb(255, c);
				m_texteHex.Text = string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}{3:X2}", c.A, c.R, c.G, c.B);
				m_professionnelle.Couleur = c;
				m_grilleBasique.Selection = c;
				m_grillePerso.Selection = c;
			}
			finally
			{
				m_bMiseAJour = false;
			}
		}

		private void TexteHex_Validated(object sender, EventArgs e)
		{
			string strHex = m_texteHex.Text.Trim().TrimStart('#');
			uint uValeur;
			if (uint.TryParse(strHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uValeur))
			{
				if (strHex.Length <= 6)
					uValeur |= 0xFF000000;
				SelectedColor = Color.FromArgb(unchecked((int)uValeur));
			}
			else
			{
				AfficherCouleurs();
			}
		}

		/// <summary>The custom colour button opens the WinForms colour dialog; its colour joins the custom row.</summary>
		private void BoutonPerso_Click(object sender, EventArgs e)
		{
			using (ColorDialog dialogue = new ColorDialog())
			{
				dialogue.FullOpen = true;
				dialogue.Color = m_couleur;
				if (dialogue.ShowDialog(this) != DialogResult.OK)
					return;
				List<Color> lstCouleurs = AllowColorSaving ? s_lstCouleursPerso : new List<Color>(m_grillePerso.Couleurs);
				if (!lstCouleurs.Contains(dialogue.Color))
					lstCouleurs.Add(dialogue.Color);
				m_grillePerso.Couleurs = lstCouleurs;
				SelectedColor = dialogue.Color;
			}
		}

		private ListBox CreerListe(List<Color> lstCouleurs)
		{
			ListBox liste = new ListBox();
			liste.Dock = DockStyle.Fill;
			liste.DrawMode = DrawMode.OwnerDrawFixed;
			liste.ItemHeight = 18;
			foreach (Color c in lstCouleurs)
				liste.Items.Add(c);
			liste.DrawItem += (s, e) =>
			{
				e.DrawBackground();
				if (e.Index < 0)
					return;
				Color c = (Color)liste.Items[e.Index];
				using (Brush pinceau = new SolidBrush(c))
					e.Graphics.FillRectangle(pinceau, e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
				e.Graphics.DrawRectangle(Pens.Gray, e.Bounds.X + 2, e.Bounds.Y + 2, 24, e.Bounds.Height - 4);
				TextRenderer.DrawText(e.Graphics, c.Name, e.Font, new Point(e.Bounds.X + 32, e.Bounds.Y + 2), e.ForeColor);
			};
			liste.SelectedIndexChanged += (s, e) =>
			{
				if (liste.SelectedIndex >= 0)
					SelectedColor = (Color)liste.SelectedItem;
			};
			return liste;
		}

		private static Label CreerLabel(Point position)
		{
			Label label = new Label();
			label.Location = position;
			label.AutoSize = true;
			return label;
		}

		private static Button CreerBouton(Point position, DialogResult resultat)
		{
			Button bouton = new Button();
			bouton.Location = position;
			bouton.Size = new Size(110, 26);
			bouton.DialogResult = resultat;
			return bouton;
		}

		private static Panel CreerSwatch(Point position)
		{
			Panel panel = new Panel();
			panel.Location = position;
			panel.Size = new Size(110, 44);
			panel.BorderStyle = BorderStyle.FixedSingle;
			return panel;
		}

		/// <summary>The basic palette: greys, then each hue in light, pure, dark and darker tones.</summary>
		private static List<Color> CouleursBasiques()
		{
			List<Color> lstCouleurs = new List<Color>();
			for (int i = 0; i <= 8; i++)
			{
				int v = Math.Min(255, i * 32);
				lstCouleurs.Add(Color.FromArgb(v, v, v));
			}
			int[] teintes = { 0, 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330 };
			double[] luminosites = { 0.85, 0.7, 0.5, 0.35, 0.2 };
			foreach (double l in luminosites)
				foreach (int t in teintes)
					lstCouleurs.Add(DepuisTsl(t, 1.0, l));
			return lstCouleurs;
		}

		private static Color DepuisTsl(double teinte, double saturation, double luminosite)
		{
			double c = (1 - Math.Abs(2 * luminosite - 1)) * saturation;
			double x = c * (1 - Math.Abs((teinte / 60.0) % 2 - 1));
			double m = luminosite - c / 2;
			double r = 0, g = 0, b = 0;
			if (teinte < 60) { r = c; g = x; }
			else if (teinte < 120) { r = x; g = c; }
			else if (teinte < 180) { g = c; b = x; }
			else if (teinte < 240) { g = x; b = c; }
			else if (teinte < 300) { r = x; b = c; }
			else { r = c; b = x; }
			return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
		}
	}

	/// <summary>A grid of colour cells; a click chooses the cell's colour.</summary>
	internal class GrilleCouleurs : Control
	{
		private const int Cellule = 20;
		private List<Color> m_lstCouleurs;
		private Color m_selection = Color.Empty;

		internal event EventHandler<Color> CouleurChoisie;

		internal GrilleCouleurs(List<Color> lstCouleurs)
		{
			m_lstCouleurs = lstCouleurs;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		internal List<Color> Couleurs
		{
			get { return m_lstCouleurs; }
			set
			{
				m_lstCouleurs = value;
				Invalidate();
			}
		}

		internal Color Selection
		{
			get { return m_selection; }
			set
			{
				m_selection = value;
				Invalidate();
			}
		}

		private int Colonnes
		{
			get { return Math.Max(1, (ClientSize.Width - 4) / Cellule); }
		}

		private Rectangle Case(int i)
		{
			return new Rectangle(4 + (i % Colonnes) * Cellule, 4 + (i / Colonnes) * Cellule, Cellule - 2, Cellule - 2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < m_lstCouleurs.Count; i++)
			{
				Rectangle rect = Case(i);
				using (Brush pinceau = new SolidBrush(m_lstCouleurs[i]))
					e.Graphics.FillRectangle(pinceau, rect);
				bool bChoisie = m_lstCouleurs[i].ToArgb() == m_selection.ToArgb() && m_selection != Color.Empty;
				e.Graphics.DrawRectangle(bChoisie ? Pens.Black : Pens.Gray, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
				if (bChoisie)
					e.Graphics.DrawRectangle(Pens.White, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int i = 0; i < m_lstCouleurs.Count; i++)
			{
				if (Case(i).Contains(e.Location))
				{
					CouleurChoisie?.Invoke(this, m_lstCouleurs[i]);
					return;
				}
			}
		}
	}
}

namespace Telerik.WinControls.UI.RadColorPicker
{
	/// <summary>The professional page: red, green, blue and alpha values of the colour.</summary>
	public class ProfessionalColors : UserControl
	{
		/// <summary>
		/// This stub's professional page has only red, green, blue and alpha spin editors;
		/// Telerik's professional page also offers other colour models, such as HSL and CMYK, and a
		/// colour area to pick from.
		/// </summary>
		private readonly RadSpinEditor m_rouge;
		private readonly RadSpinEditor m_vert;
		private readonly RadSpinEditor m_bleu;
		private readonly RadSpinEditor m_alpha;
		private bool m_bMiseAJour;

		internal event EventHandler CouleurModifiee;

		public ProfessionalColors()
		{
			TableLayoutPanel table = new TableLayoutPanel();
			table.Name = "tableLayoutPanel1";
			table.Dock = DockStyle.Top;
			table.AutoSize = true;
			table.ColumnCount = 2;
			table.Padding = new Padding(8);
			m_rouge = AjouterLigne(table, "label2", "numRed", "R");
			m_vert = AjouterLigne(table, "label3", "numGreen", "G");
			m_bleu = AjouterLigne(table, "label4", "numBlue", "B");
			m_alpha = AjouterLigne(table, "label1", "numAlpha", "Alpha");
			m_alpha.Value = 255;
			Controls.Add(table);
		}

		private RadSpinEditor AjouterLigne(TableLayoutPanel table, string strNomLabel, string strNomValeur, string strTexte)
		{
			RadLabel label = new RadLabel();
			label.Name = strNomLabel;
			label.Text = strTexte;
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			RadSpinEditor valeur = new RadSpinEditor();
			valeur.Name = strNomValeur;
			valeur.Minimum = 0;
			valeur.Maximum = 255;
			valeur.Width = 80;
			valeur.ValueChanged += (s, e) =>
			{
				if (!m_bMiseAJour)
					CouleurModifiee?.Invoke(this, EventArgs.Empty);
			};
			table.Controls.Add(label);
			table.Controls.Add(valeur);
			return valeur;
		}

		/// <summary>The colour of the four values.</summary>
		internal Color Couleur
		{
			get { return Color.FromArgb((int)m_alpha.Value, (int)m_rouge.Value, (int)m_vert.Value, (int)m_bleu.Value); }
			set
			{
				m_bMiseAJour = true;
				try
				{
					m_rouge.Value = value.R;
					m_vert.Value = value.G;
					m_bleu.Value = value.B;
					m_alpha.Value = value.A;
				}
				finally
				{
					m_bMiseAJour = false;
				}
			}
		}
	}
}
