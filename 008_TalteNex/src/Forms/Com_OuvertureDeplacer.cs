/*
 * Ties a side panel to the engine's opening command through FormPrincipale.PontTalteNex.
 * virtualModificationCommande reads the command into the controls: which actions are enabled or
 * checked, double slot 1 and the prompt text. The handlers write back only by setting an action,
 * or by setting slot 1 and then PLACE_EDIT1. A distance can come from typing (tbDistance_Leave) or
 * from a measure (ReceptionMesure), and both take the same path, converted from the current unit
 * to the default one. Hover handlers swap the prompt for a hint, and all_MouseLeave puts back the
 * prompt saved in m_strAction.
 */
namespace TalteNex.Forms {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using static VizaLien.VizaPont;
	using Commun.Various.AppSettings.Profile;

	/// <summary>
	/// Side panel of the opening move (enumCommande.MODIFIER_OUVERTURE, level view). The opening
	/// is picked in the view; it then slides along its wall, either by a click (DEPLACER) or by the
	/// distance typed from the fixed end A or B (double slot 1, MODIF_OUV_FIXEA / MODIF_OUV_FIXEB).
	/// </summary>
	public class Com_OuvertureDeplacer : TalteNex.Forms.Com_Generic {

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBoxFixe;
		private System.Windows.Forms.RadioButton radioFixeA;
		private System.Windows.Forms.RadioButton radioFixeB;
		private System.Windows.Forms.GroupBox groupBoxPosition;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbDistance;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnDeplacer;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components; // Variable nécessaire au designer.

		/// <summary>
		/// Guard set while the panel writes the command's state into its controls, so the radio
		/// changes are not sent back as user actions.
		/// </summary>
		private bool m_bInMAJModificationCommande = false;

		public Com_OuvertureDeplacer(){
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Any non-zero AfficherClavierNumerique setting turns on the numeric keypad for the
			// distance field. A missing key reads as 0, which leaves the keypad off.
			bool bAffichageClavier = (FormPrincipale.M_iniParam.GetValue("Interface","AfficherClavierNumerique",0) != (int)0);
			// The distance field takes doubles with three decimals, limited to zero or positive
			// values.
			tbDistance.SetChiffresApresVirgule(3);
			tbDistance.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.PositiveOrNull);
			tbDistance.SetNumericKeyboard(bAffichageClavier);

			MAJModificationCommande(false);

			// Ajustement dynamique des boutons de fin de commande.
			int iMargeDroite = Width - (btnValider.Width + btnAnnulerTout.Width);
			// Example: with Width 214 and two 96-pixel buttons the margin is 22, so each button is
			// registered with ratio 0.5 and offset -11 and the two share the panel's width.
			AddCtrlDynamicWidth(btnValider,		0.5,-0.5*iMargeDroite);
			AddCtrlDynamicWidth(btnAnnulerTout,	0.5,-0.5*iMargeDroite);
			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_OuvertureDeplacer));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBoxFixe = new System.Windows.Forms.GroupBox();
			this.radioFixeA = new System.Windows.Forms.RadioButton();
			this.radioFixeB = new System.Windows.Forms.RadioButton();
			this.groupBoxPosition = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbDistance = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.btnDeplacer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxFixe.SuspendLayout();
			this.groupBoxPosition.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFixe
			// 
			this.groupBoxFixe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxFixe.Location = new System.Drawing.Point(6, 0);
			this.groupBoxFixe.Name = "groupBoxFixe";
			this.helpProvider1.SetShowHelp(this.groupBoxFixe, false);
			this.groupBoxFixe.Size = new System.Drawing.Size(200, 60);
			this.groupBoxFixe.TabIndex = 0;
			this.groupBoxFixe.Text = "Propositions avec un point fixe";
			this.groupBoxFixe.TabStop = false;
			this.groupBoxFixe.Controls.Add(this.radioFixeA);
			this.groupBoxFixe.Controls.Add(this.radioFixeB);
			// 
			// radioFixeA
			// 
			this.radioFixeA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioFixeA.Location = new System.Drawing.Point(18, 16);
			this.radioFixeA.Name = "radioFixeA";
			this.helpProvider1.SetShowHelp(this.radioFixeA, false);
			this.radioFixeA.Size = new System.Drawing.Size(168, 18);
			this.radioFixeA.TabIndex = 1;
			this.radioFixeA.Text = "Point A fixe";
			this.radioFixeA.Click += new System.EventHandler(this.radioFixeA_Click);
			this.radioFixeA.MouseEnter += new System.EventHandler(this.radioFixeA_MouseEnter);
			this.radioFixeA.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			this.radioFixeA.Checked = true;
			// 
			// radioFixeB
			// 
			this.radioFixeB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioFixeB.Location = new System.Drawing.Point(18, 35);
			this.radioFixeB.Name = "radioFixeB";
			this.helpProvider1.SetShowHelp(this.radioFixeB, false);
			this.radioFixeB.Size = new System.Drawing.Size(168, 18);
			this.radioFixeB.TabIndex = 2;
			this.radioFixeB.Text = "Point B fixe";
			this.radioFixeB.Click += new System.EventHandler(this.radioFixeB_Click);
			this.radioFixeB.MouseEnter += new System.EventHandler(this.radioFixeB_MouseEnter);
			this.radioFixeB.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBoxPosition
			// 
			this.groupBoxPosition.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxPosition.Location = new System.Drawing.Point(6, 60);
			this.groupBoxPosition.Name = "groupBoxPosition";
			this.helpProvider1.SetShowHelp(this.groupBoxPosition, false);
			this.groupBoxPosition.Size = new System.Drawing.Size(200, 80);
			this.groupBoxPosition.TabIndex = 3;
			this.groupBoxPosition.Text = "Position";
			this.groupBoxPosition.TabStop = false;
			this.groupBoxPosition.Controls.Add(this.label1);
			this.groupBoxPosition.Controls.Add(this.tbDistance);
			this.groupBoxPosition.Controls.Add(this.btnDeplacer);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "Distance =";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDistance
			// 
			this.tbDistance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbDistance.Location = new System.Drawing.Point(120, 18);
			this.tbDistance.Name = "tbDistance";
			this.helpProvider1.SetShowHelp(this.tbDistance, false);
			this.tbDistance.Size = new System.Drawing.Size(60, 20);
			this.tbDistance.TabIndex = 5;
			this.tbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			this.tbDistance.MouseEnter += new System.EventHandler(this.tbDistance_MouseEnter);
			this.tbDistance.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnDeplacer
			// 
			this.btnDeplacer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnDeplacer.Location = new System.Drawing.Point(16, 44);
			this.btnDeplacer.Name = "btnDeplacer";
			this.helpProvider1.SetShowHelp(this.btnDeplacer, false);
			this.btnDeplacer.Size = new System.Drawing.Size(169, 27);
			this.btnDeplacer.TabIndex = 6;
			this.btnDeplacer.Text = "Déplacer";
			this.btnDeplacer.AlwaysDrawBorder = true;
			this.btnDeplacer.Selectable = false;
			this.btnDeplacer.Click += new System.EventHandler(this.btnDeplacer_Click);
			this.btnDeplacer.MouseEnter += new System.EventHandler(this.btnDeplacer_MouseEnter);
			this.btnDeplacer.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.Location = new System.Drawing.Point(6, 146);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 7;
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUndo.Location = new System.Drawing.Point(6, 194);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 8;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnValider
			// 
			this.btnValider.Location = new System.Drawing.Point(6, 233);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 9;
			this.btnValider.Text = "   Valider";
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 233);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 10;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_OuvertureDeplacer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxFixe);
			this.Controls.Add(this.groupBoxPosition);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_DeplacerOuverture.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_OuvertureDeplacer";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Déplacer une ouverture";
			this.groupBoxFixe.ResumeLayout(false);
			this.groupBoxPosition.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override bool virtualModificationCommande(bool bClicDansVue) {
			// A call made while a refresh is already running returns false and leaves the controls
			// alone.
			if (m_bInMAJModificationCommande)
				return false;
			// The guard is set before any control is checked, so the radio Click handlers ignore
			// events raised by the refresh itself.
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			EnableAndCheck(radioFixeA, enumAction.MODIF_OUV_FIXEA);
			EnableAndCheck(radioFixeB, enumAction.MODIF_OUV_FIXEB);
			EnableAndCheck(btnDeplacer, enumAction.DEPLACER);

			// The distance of the opening from the fixed end, in the default unit.
			EnableAndCheck(tbDistance, enumAction.PLACE_EDIT1);
			SetNumeric(tbDistance, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			m_strAction=FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text=m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel() {
			ContextMenuStrip menu = new ContextMenuStrip();
			// The menu text size comes from the TailleTexte setting, 8 points when it is absent.
			int iTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			menu.Font = new Font(menu.Font.Name, iTailleTexte);

			// No menu is returned when the move is not allowed.
			if (RemplirMenuContextuel(ref menu, Commun.ResourceLoader.LoadString("IDS_DEPLACER"),
				Commun.ResourceLoader.LoadString("IDS_BTN_DEPLACER"), new onclick_delegate(this.btnDeplacer_Click), enumAction.DEPLACER) > 0)
				return menu;
			return null;
		}

		public override void ReceptionMesure(double dValeur) {
			// A positive result means the measured length was written into the field. The Leave
			// handler is then called directly, so a measure reaches the engine exactly like a
			// typed value.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbDistance) > 0)
				tbDistance_Leave(null, null);
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite) {
			if(eType==enumTypeUnite.LONGUEUR)
				Convertir(tbDistance, eType, eOldUnite, eUnite);
		}

		/*** Gestion du passage de la souris sur les controles ***/
		private void all_MouseLeave(object sender, System.EventArgs e) {
			// Restores the command prompt saved by the last refresh, replacing the hover hint.
			labelAction.Text=m_strAction;
		}

		private void radioFixeA_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_PROPOS_AVEC_PT_FIXE");
		}

		private void radioFixeB_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_PROPOS_AVEC_PT_FIXE");
		}

		private void tbDistance_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_DEPLACE_PT");
		}

		private void btnDeplacer_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_BTN_DEPLACER");
		}

		private void radioFixeA_Click(object sender, System.EventArgs e) {
			// A click caused by the refresh checking this radio must not be sent back as a user
			// choice.
			if (m_bInMAJModificationCommande) return;
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODIF_OUV_FIXEA);
		}

		private void radioFixeB_Click(object sender, System.EventArgs e) {
			if (m_bInMAJModificationCommande) return;
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MODIF_OUV_FIXEB);
		}

		/*** Sortie de la zone d'édition de la distance ***/
		private void tbDistance_Leave(Object bidon1, EventArgs bidon2) {
			double dValeur;

			// Invalid input is never sent: the field is reset to the distance the command holds.
			if(tbDistance.GetValue(out dValeur)==true) {
				// The engine works in the default unit. For example, a value typed in the current
				// unit is converted first, and only then stored in slot 1.
				dValeur = Unites.UniteCouranteVersDefaut(dValeur,enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1,dValeur);
				// The action is set after slot 1 is written, keeping this order so PLACE_EDIT1
				// sees the new distance.
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else
				SetNumeric(tbDistance, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
		}

		private void btnDeplacer_Click(object sender, System.EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.DEPLACER);
		}

		private void btnUndo_Click(object sender, System.EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e) {
			FinCommandeOuUndo(new EventHandler(this.btnUndo_Click),btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e) {
			// Valider ends the command with the same FinCommande(true, false) call the other
			// panels use.
			FormPrincipale.THIS.FinCommande(true,false);
		}
	}
}
