/*
 * Second step of a ceiling definition wizard. The panel lists the pans reported by
 * FormPrincipale.PontTalteNex and lets the user pick a pan, mark it flat or sloped, type its
 * height or slope, and choose the slope axis. User changes become bridge calls (SetIntCommande,
 * SetDoubleCommande or SetActionCommande), and virtualModificationCommande reads the bridge state
 * back into the controls. All handlers share m_bInMAJModificationCommande, so controls changed
 * during that read-back send nothing back to the bridge. Measures and angles received from outside
 * use the same commit path as a typed value, and Précédent and Suivant move the wizard to another
 * step or end the command.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Commun.Various.AppSettings.Profile;
using VizaLien;
using static VizaLien.VizaPont;
using LangTable = Commun.ResourceLoader;
using Commun.XD2Components.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;

namespace TalteNex.Forms {
	public class Com_Plafond2 : Com_Generic 
	{
		/// <summary>
		/// Re-entrancy guard: true while virtualModificationCommande writes bridge state into the
		/// controls; every change handler returns at once while it is set.
		/// </summary>
		private bool m_bInMAJModificationCommande;

		private Label labelAction;

		private Button btnUndo;
		private Button btnAnnulerTout;

		private GroupBox groupBox1;

		private Button btnSuivant;
		private Button btnPrecedent;
		/// <summary>
		/// Read-only title showing the step number; no code reads it.
		/// </summary>
		private TextBox textBox2;
		private RadioButton radioRampant;
		private RadioButton radioPlat;
		private ComboBox comboBoxPans;
		/// <summary>
		/// Holds the pan height (length unit) when Plat is checked, or its slope (angle unit) when
		/// Rampant is checked; both are stored in the same VALDBL_PENTE bridge value.
		/// </summary>
		private ValidatedNumericEdit tbValeur;
		private Label labelValeur;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonWithStyleAxe;
		/// <summary>
		/// Its four items, in designer order, encode parallel or perpendicular direction combined
		/// with normal or inverted sense.
		/// </summary>
		private ComboBox comboBoxAxe;
		private Label labelUnite;
		private System.ComponentModel.Container components;

		public Com_Plafond2() {
			InitializeComponent();

			m_bInMAJModificationCommande = false;

			// Rendre transparentes les images
			Bitmap bitmap = btnUndo.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);
			bitmap = btnAnnulerTout.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);
			bitmap = btnSuivant.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);
			bitmap = btnPrecedent.Image as Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(Color.Magenta);

			// A non-zero AfficherClavierNumerique entry in the Interface section turns on the
			// on-screen numeric keyboard for tbValeur.
			bool bShowNumericKeyboard = (FormPrincipale.M_iniParam.GetValue(
				"Interface", "AfficherClavierNumerique", 0) != 0);

			tbValeur.SetChiffresApresVirgule(3);
			tbValeur.SetInputType(NumericEdit.NumericEditType.Double);
			tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			tbValeur.SetNumericKeyboard(bShowNumericKeyboard);

			// Initialiser la liste des pans
			{
				// Bridge pan numbers are 1-based, so items 1..count are fetched by number and
				// combo index i-1 stands for pan i.
				int count = FormPrincipale.PontTalteNex.GetIntCommande(
					(int)VizaCommandBar.CMDVAL_PRIMAIRE_NUM_PAN);
				for (int i=1; i<=count; ++i)
					comboBoxPans.Items.Add(
						FormPrincipale.PontTalteNex.GetStringCommande(i));

				// The change handler is already attached and the flag is still false, so this
				// selection runs comboBoxPans_SelectedIndexChanged and makes pan 1 current in the
				// bridge.
				comboBoxPans.SelectedIndex = 0;
			}

			// On agit sur la taille pour que les dimensions demandées soient ignorés
			int ecart = Width-(btnSuivant.Width + btnPrecedent.Width);
			// With the designer sizes (form 214 wide, buttons 96), ecart is 22, so each button is
			// given half the width with an offset of -11.
			AddCtrlDynamicWidth(btnSuivant, 0.5, -(ecart*0.5));
			AddCtrlDynamicWidth(btnPrecedent, 0.5, -(ecart*0.5));


			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Returns false without doing anything if a refresh is already running. Otherwise it syncs
		/// the pan selection, enables the controls, and fills the value, unit label and axis
		/// controls for the current mode.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue) {
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(null, btnAnnulerTout, btnUndo);

			// Onglets
			int indexCourant = FormPrincipale.PontTalteNex.GetIntCommande(
				(int)VizaCommandBar.CMDVAL_NUM_PAN_COURANT);
			// Converts the bridge's 1-based current pan to the combo index; the flag keeps the
			// resulting SelectedIndexChanged from writing it back.
			if ((comboBoxPans.SelectedIndex != indexCourant-1))
				comboBoxPans.SelectedIndex = indexCourant-1;

			// Panes
			EnableAndCheck(btnPrecedent, VizaPont.enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant, VizaPont.enumAction.SUIVANT);
			EnableAndCheck(radioPlat, VizaPont.enumAction.PLAT);
			EnableAndCheck(radioRampant, VizaPont.enumAction.RAMPANT);
			EnableAndCheck(tbValeur, VizaPont.enumAction.PLACE_EDIT1); // NUMERIQUE
			EnableAndCheck(labelValeur, VizaPont.enumAction.PLACE_EDIT1);
			double dPente = FormPrincipale.PontTalteNex.GetDoubleCommande(
				(int)VizaTransactionICDV.VALDBLMAJEdicPlafond.VALDBL_PENTE);
			if (radioPlat.Checked) {
				// Pente
				tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
				// Heights of 0.001 or less are shown as an empty field instead of a number; the
				// same threshold applies in tbValeur_Leave.
				if (dPente > 0.001)
					SetNumeric(tbValeur, VizaPont.enumTypeUnite.LONGUEUR, dPente);
				else
					tbValeur.Text = "";
				// Unité et axe
				labelValeur.Text = FormPrincipale.Langue_Ajouter2Points(
					LangTable.LoadString("IDS_HAUTEUR")); 
				labelUnite.Text = Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
				comboBoxAxe.Visible = false;
				buttonWithStyleAxe.Visible = false;
			} else {
				// Pente
				tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.All);
				// Slopes may be negative, so only values within ±0.002 of zero are blanked.
				if (dPente > 0.002 || dPente < -0.002)
					SetNumeric(tbValeur, VizaPont.enumTypeUnite.ANGLE, dPente);
				else
					tbValeur.Text = "";
				// Unité et axe
				labelValeur.Text = FormPrincipale.Langue_Ajouter2Points(
					LangTable.LoadString("IDS_PENTE"));
				labelUnite.Text = Unites.GetSymboleUnite(
					VizaPont.enumTypeUnite.ANGLE);
				comboBoxAxe.Visible = true;
				// On recherche les actions activées
				if (FormPrincipale.PontTalteNex.ActionAutorisee(
						VizaPont.enumAction.DIR_PARAL) > (short) EnumEtatsActions.ACTION_ACTIVE) {
					if (FormPrincipale.PontTalteNex.ActionAutorisee(
						VizaPont.enumAction.INVERSER_SENS) > (short) EnumEtatsActions.ACTION_ACTIVE)
						comboBoxAxe.SelectedIndex = 1;
					else
						comboBoxAxe.SelectedIndex = 0;
				} else {
					if (FormPrincipale.PontTalteNex.ActionAutorisee(
							VizaPont.enumAction.INVERSER_SENS) > (short) EnumEtatsActions.ACTION_ACTIVE)
						comboBoxAxe.SelectedIndex = 3;
					else
						comboBoxAxe.SelectedIndex = 2;
				}
				// Bouton axe
				buttonWithStyleAxe.Visible = true;
				EnableAndCheck(buttonWithStyleAxe, VizaPont.enumAction.CHANGE_AXE_X);
			}

			// Label
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			m_bInMAJModificationCommande = false;
			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// An external length measure is applied only in flat mode; if AffecterValeur reports a
			// positive result, it is committed as if the user had left the field.
			if (radioPlat.Checked
					&& AffecterValeur(dValeur, VizaPont.enumTypeUnite.LONGUEUR, tbValeur) > 0)
				tbValeur_Leave(null, null);
		}

		public override void ReceptionAngle(double dAngle)
		{
			// An external angle is used only in sloped mode, where tbValeur holds a slope.
			if (radioRampant.Checked
					&& AffecterValeur(dAngle, 
					VizaPont.enumTypeUnite.ANGLE, tbValeur) > 0)
				tbValeur_Leave(null, null);
		}

		public override void ConvertirUnite(VizaPont.enumTypeUnite eType, 
				VizaPont.enumUnite eOldUnite, VizaPont.enumUnite eUnite)
		{
			// Only length and angle unit changes concern this panel; the displayed value is
			// converted and the unit symbol is chosen from the current mode.
			if (eType == VizaPont.enumTypeUnite.LONGUEUR
					|| eType == VizaPont.enumTypeUnite.ANGLE)
			{
				Convertir(tbValeur, eType, eOldUnite, eUnite);

				if (radioPlat.Checked)
					labelUnite.Text = Unites.GetSymboleUnite(
						VizaPont.enumTypeUnite.LONGUEUR);
				else
					labelUnite.Text = Unites.GetSymboleUnite(
						VizaPont.enumTypeUnite.ANGLE);
			}
			return;
		}

#region Infos-bulles

		/// <summary>
		/// Shared MouseLeave handler: restores the command text after a hover hint.
		/// </summary>
		private void all_MouseLeave(object sender, EventArgs e) {
			labelAction.Text = m_strAction;
		}

		private void comboBoxPans_MouseEnter(object sender, EventArgs e) {
			labelAction.Text = LangTable.LoadString("IDS_LISTE_PANS");
		}

		private void radioRampant_MouseEnter(object sender, EventArgs e) {
			labelAction.Text = LangTable.LoadString("IDS_BTN_PAN_RAMPANT");
		}

		private void radioPlat_MouseEnter(object sender, EventArgs e) {
			labelAction.Text = LangTable.LoadString("IDS_BTN_PAN_PLAT");
		}

		private void tbValeur_MouseEnter(object sender, EventArgs e) {
			if (radioPlat.Checked)
				labelAction.Text = LangTable.LoadString("IDS_EDIT_HAUTEUR_PLAF");
			else
				labelAction.Text = LangTable.LoadString("IDS_EDIT_PENTE_PLAF");
		}

		private void comboBoxAxe_MouseEnter(object sender, EventArgs e) {
			labelAction.Text = LangTable.LoadString("IDS_COMBO_AXE");
		}

		private void buttonWithStyleAxe_MouseEnter(object sender, EventArgs e) {
			labelAction.Text = LangTable.LoadString("IDS_BTN_AXE");
		}
#endregion

		/// <summary>
		/// Stores the chosen pan as the bridge's current pan (index + 1), refreshes the panel
		/// through MAJModificationCommande, and returns focus to the value field.
		/// </summary>
		private void comboBoxPans_SelectedIndexChanged(object sender, EventArgs e) {
			if (m_bInMAJModificationCommande) return;

			ComboBox comboBox = sender as ComboBox;
			if (comboBox.SelectedItem == null) return;

			// Rechercher le pan par son nom
			FormPrincipale.PontTalteNex.SetIntCommande(
					(int)VizaCommandBar.CMDVAL_NUM_PAN_COURANT, 
					comboBox.SelectedIndex+1);
			MAJModificationCommande(false);
			tbValeur.Focus();
		}

		private void radio_CheckedChanged(object sender, EventArgs e) {
			if (m_bInMAJModificationCommande) return;

			// Fire on check, not uncheck
			RadioButton radio = sender as RadioButton;
			// CheckedChanged fires for both the radio losing the check and the one gaining it;
			// acting only on the checked one sends a single PLAT or RAMPANT action.
			if (radio.Checked) {
				if (radio == radioPlat) {
					tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
					FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.PLAT);
				}
				else {
					// Sloped mode allows negative values, unlike flat mode.
					tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.All);
					FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.RAMPANT);
				}
				tbValeur.Focus();
			}
		}

		/// <summary>
		/// Also called directly with null arguments, which it ignores. A valid value is converted
		/// from the current unit to the default unit and written to VALDBL_PENTE before PLACE_EDIT1
		/// is sent. Unparsable or too-small input clears the field and sends nothing; for example,
		/// -0.001 in sloped mode is cleared, while -5 is sent.
		/// </summary>
		private void tbValeur_Leave(object bidon1, EventArgs bidon2) {
			if (m_bInMAJModificationCommande) return;

			// Normaliser vers l'unité de base
			double dPente;
			if (radioPlat.Checked) {
				if (tbValeur.GetValue(out dPente) && dPente > 0.001) {
					dPente = Unites.UniteCouranteVersDefaut(dPente,
							VizaPont.enumTypeUnite.LONGUEUR);
					FormPrincipale.PontTalteNex.SetDoubleCommande(
						(int)VizaTransactionICDV.VALDBLMAJEdicPlafond.VALDBL_PENTE,
						dPente);
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.PLACE_EDIT1);
				} else
					tbValeur.Text = "";
			} else {
				if (tbValeur.GetValue(out dPente) && (dPente > 0.002 || dPente < -0.002)) {
					dPente = Unites.UniteCouranteVersDefaut(dPente, 
						VizaPont.enumTypeUnite.ANGLE);
					FormPrincipale.PontTalteNex.SetDoubleCommande(
						(int)VizaTransactionICDV.VALDBLMAJEdicPlafond.VALDBL_PENTE,
						dPente);
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.PLACE_EDIT1);
				} else
					tbValeur.Text = "";
			}
		}

		/// <summary>
		/// Index 0 and 2 send one direction action; 1 and 3 also send INVERSER_SENS after it. The
		/// default branch handles index 3 and any other value.
		/// </summary>
		private void comboBoxAxe_SelectedIndexChanged(object sender, EventArgs e) {
			if (m_bInMAJModificationCommande) return;

			// 4 états possibles pour les boutons axes de la pente
			switch (comboBoxAxe.SelectedIndex) {
				// ||
				case 0:
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.DIR_PARAL); 
					break;
				// || et opposé
				case 1:
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.DIR_PARAL);
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.INVERSER_SENS);
					break;
				// Perpendiculaire
				case 2:
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.DIR_PERPEN);
					break;
				// Perpendiculaire et opposé
				default:
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.DIR_PERPEN);
					FormPrincipale.PontTalteNex.SetActionCommande(
						VizaPont.enumAction.INVERSER_SENS);
					break;
			}
		}

		private void buttonWithStyleAxe_Click(object sender, EventArgs e) {
			// A value still being edited is committed first, so it is stored before the axis
			// change is sent.
			if (tbValeur.Focused)
				tbValeur_Leave(null, null);
			FormPrincipale.PontTalteNex.SetActionCommande(
					VizaPont.enumAction.CHANGE_AXE_X);
		}

		private void btnUndo_Click(object sender, EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(
					VizaPont.enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, EventArgs e) {
			// Button2 makes No the default answer; only Yes ends the command, with false passed to
			// FinCommande.
			if (FormPrincipale.ShowMessage(LangTable.LoadString("IDS_PLAF_NON_DEF"), 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
					MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				FormPrincipale.THIS.FinCommande(false, false);
			}
		}

		private void btnSuivant_Click(object sender, EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(
					VizaPont.enumAction.SUIVANT);
			// On peut accepter sans dimensionner (non attendu)
			short accepterPans = FormPrincipale.PontTalteNex.ActionAutorisee(
					VizaPont.enumAction.VALIDE_COMMANDE);
			// After SUIVANT, the VALIDE_COMMANDE state chooses what follows: forced ends the
			// command with true, active goes to step 3, optional to step 4. Any other state leaves
			// the wizard on this step.
			if (accepterPans == (short) EnumEtatsActions.ACTION_FORCEE) 
				FormPrincipale.THIS.FinCommande(true, false);
			else // On peut passer à l'étape 3
				if (accepterPans == (short) EnumEtatsActions.ACTION_ACTIVE)
					FormPrincipale.THIS.ChangerEtapePlafond(3, false);
				else // On peut dimensionner, c'est l'étape 4
					if (accepterPans == (short) EnumEtatsActions.ACTION_OPTIONELLE) 
						FormPrincipale.THIS.ChangerEtapePlafond(4, false);
		}
	
		private void btnPrecedent_Click(object sender, EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(
					VizaPont.enumAction.PRECEDENT);
			// Précédent always returns to step 1 after sending PRECEDENT to the bridge.
			FormPrincipale.THIS.ChangerEtapePlafond(1, false);
		}

		/// <summary>
		/// Builds the controls and wires their events. The comboBoxAxe item order gives indexes 0
		/// to 3 their meaning in virtualModificationCommande and comboBoxAxe_SelectedIndexChanged,
		/// so reordering the items changes which actions are sent.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond2));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnPrecedent = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelUnite = new System.Windows.Forms.Label();
			this.comboBoxAxe = new System.Windows.Forms.ComboBox();
			this.buttonWithStyleAxe = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelValeur = new System.Windows.Forms.Label();
			this.tbValeur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.comboBoxPans = new System.Windows.Forms.ComboBox();
			this.radioRampant = new System.Windows.Forms.RadioButton();
			this.radioPlat = new System.Windows.Forms.RadioButton();
			this.btnSuivant = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 180);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 228);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(6, 306);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(200, 32);
			this.btnAnnulerTout.TabIndex = 5;
			this.btnAnnulerTout.Text = "   Abandonner";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnPrecedent
			// 
			this.btnPrecedent.Image = ((System.Drawing.Image)(resources.GetObject("btnPrecedent.Image")));
			this.btnPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPrecedent.Location = new System.Drawing.Point(6, 267);
			this.btnPrecedent.Name = "btnPrecedent";
			this.helpProvider1.SetShowHelp(this.btnPrecedent, false);
			this.btnPrecedent.Size = new System.Drawing.Size(96, 32);
			this.btnPrecedent.TabIndex = 3;
			this.btnPrecedent.Text = "  Précédent";
			this.btnPrecedent.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnPrecedent.Click += new System.EventHandler(this.btnPrecedent_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.labelUnite);
			this.groupBox1.Controls.Add(this.comboBoxAxe);
			this.groupBox1.Controls.Add(this.buttonWithStyleAxe);
			this.groupBox1.Controls.Add(this.labelValeur);
			this.groupBox1.Controls.Add(this.tbValeur);
			this.groupBox1.Controls.Add(this.comboBoxPans);
			this.groupBox1.Controls.Add(this.radioRampant);
			this.groupBox1.Controls.Add(this.radioPlat);
			this.groupBox1.Location = new System.Drawing.Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 144);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Les pans";
			// 
			// labelUnite
			// 
			this.labelUnite.AutoSize = true;
			this.labelUnite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelUnite.Location = new System.Drawing.Point(179, 89);
			this.labelUnite.Name = "labelUnite";
			this.helpProvider1.SetShowHelp(this.labelUnite, true);
			this.labelUnite.Size = new System.Drawing.Size(15, 13);
			this.labelUnite.TabIndex = 7;
			this.labelUnite.Text = "m";
			// 
			// comboBoxAxe
			// 
			this.comboBoxAxe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxAxe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAxe.FormattingEnabled = true;
			this.comboBoxAxe.Items.AddRange(new object[] {
				"Parallèle à",
				"Parallèle et opposé à",
				"Perpendiculaire à",
				"Perpendiculaire et opposé à"});
			this.comboBoxAxe.Location = new System.Drawing.Point(14, 113);
			this.comboBoxAxe.Name = "comboBoxAxe";
			this.comboBoxAxe.Size = new System.Drawing.Size(121, 21);
			this.comboBoxAxe.TabIndex = 4;
			this.comboBoxAxe.SelectedIndexChanged += new System.EventHandler(this.comboBoxAxe_SelectedIndexChanged);
			this.comboBoxAxe.MouseEnter += new System.EventHandler(this.comboBoxAxe_MouseEnter);
			this.comboBoxAxe.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// buttonWithStyleAxe
			// 
			this.buttonWithStyleAxe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWithStyleAxe.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.ToggleButton;
			this.buttonWithStyleAxe.Location = new System.Drawing.Point(141, 112);
			this.buttonWithStyleAxe.Name = "buttonWithStyleAxe";
			this.buttonWithStyleAxe.Selectable = true;
			this.buttonWithStyleAxe.Size = new System.Drawing.Size(45, 23);
			this.buttonWithStyleAxe.TabIndex = 5;
			this.buttonWithStyleAxe.Text = "Axe";
			this.buttonWithStyleAxe.Click += new System.EventHandler(this.buttonWithStyleAxe_Click);
			this.buttonWithStyleAxe.MouseEnter += new System.EventHandler(this.buttonWithStyleAxe_MouseEnter);
			this.buttonWithStyleAxe.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelValeur
			// 
			this.labelValeur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelValeur.Location = new System.Drawing.Point(11, 89);
			this.labelValeur.Name = "labelValeur";
			this.helpProvider1.SetShowHelp(this.labelValeur, false);
			this.labelValeur.Size = new System.Drawing.Size(74, 15);
			this.labelValeur.TabIndex = 6;
			this.labelValeur.Text = "Hauteur :";
			this.labelValeur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbValeur
			// 
			this.tbValeur.Location = new System.Drawing.Point(89, 86);
			this.tbValeur.Name = "tbValeur";
			this.helpProvider1.SetShowHelp(this.tbValeur, false);
			this.tbValeur.Size = new System.Drawing.Size(67, 20);
			this.tbValeur.TabIndex = 3;
			this.tbValeur.Leave += new System.EventHandler(this.tbValeur_Leave);
			this.tbValeur.MouseEnter += new System.EventHandler(this.tbValeur_MouseEnter);
			this.tbValeur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// comboBoxPans
			// 
			this.comboBoxPans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxPans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPans.ItemHeight = 13;
			this.comboBoxPans.Location = new System.Drawing.Point(24, 21);
			this.comboBoxPans.Name = "comboBoxPans";
			this.helpProvider1.SetShowHelp(this.comboBoxPans, false);
			this.comboBoxPans.Size = new System.Drawing.Size(156, 21);
			this.comboBoxPans.TabIndex = 0;
			this.comboBoxPans.SelectedIndexChanged += new System.EventHandler(this.comboBoxPans_SelectedIndexChanged);
			this.comboBoxPans.MouseEnter += new System.EventHandler(this.comboBoxPans_MouseEnter);
			this.comboBoxPans.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioRampant
			// 
			this.radioRampant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioRampant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioRampant.Location = new System.Drawing.Point(24, 47);
			this.radioRampant.Name = "radioRampant";
			this.helpProvider1.SetShowHelp(this.radioRampant, false);
			this.radioRampant.Size = new System.Drawing.Size(162, 18);
			this.radioRampant.TabIndex = 1;
			this.radioRampant.TabStop = true;
			this.radioRampant.Text = "Rampant";
			this.radioRampant.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			this.radioRampant.MouseEnter += new System.EventHandler(this.radioRampant_MouseEnter);
			this.radioRampant.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioPlat
			// 
			this.radioPlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioPlat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPlat.Location = new System.Drawing.Point(24, 66);
			this.radioPlat.Name = "radioPlat";
			this.helpProvider1.SetShowHelp(this.radioPlat, false);
			this.radioPlat.Size = new System.Drawing.Size(162, 18);
			this.radioPlat.TabIndex = 2;
			this.radioPlat.Text = "Plat";
			this.radioPlat.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
			this.radioPlat.MouseEnter += new System.EventHandler(this.radioPlat_MouseEnter);
			this.radioPlat.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnSuivant
			// 
			this.btnSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSuivant.Image = ((System.Drawing.Image)(resources.GetObject("btnSuivant.Image")));
			this.btnSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnSuivant.Location = new System.Drawing.Point(110, 267);
			this.btnSuivant.Name = "btnSuivant";
			this.helpProvider1.SetShowHelp(this.btnSuivant, false);
			this.btnSuivant.Size = new System.Drawing.Size(96, 32);
			this.btnSuivant.TabIndex = 4;
			this.btnSuivant.Text = "     Suivant";
			this.btnSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox2.Location = new System.Drawing.Point(6, 6);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.textBox2, false);
			this.textBox2.Size = new System.Drawing.Size(200, 20);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = "Etape 2 : Caractéristiques des pans";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Plafond2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.btnSuivant);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnPrecedent);
			this.Controls.Add(this.textBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Plafond.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Plafond2";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Définition d'un plafond";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Disposes the components container when present, then lets the base class release the
		/// form and its controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

	}
	/// <summary>
	/// States of an action as ActionAutorisee returns them: 0 not allowed, 1 allowed, 2 allowed
	/// and current. The ceiling steps read the step that follows from them: 2 ends the command,
	/// 1 goes to the next step and 3 to the one after.
	/// </summary>
	public enum EnumEtatsActions : short
	{
		ACTION_INTERDITE = 0,
		ACTION_ACTIVE = 1,
		ACTION_FORCEE = 2,
		ACTION_OPTIONELLE = 3
	}
}
