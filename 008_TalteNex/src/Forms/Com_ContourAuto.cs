/*
 * Mirrors the automatic contour command both ways. virtualModificationCommande copies double slot
 * 1 into the thickness field and int slot 1 into the two join radio buttons. It runs under
 * m_bInMAJModificationCommande, so the radio handlers post nothing while it runs and a re-entrant
 * call returns at once. User edits go the other way: leaving the thickness field or clicking a
 * radio writes the slot, then posts PLACE_EDIT1. Hovering over a control swaps the banner for a
 * hint, and leaving restores the command text kept in m_strAction.
 */
namespace TalteNex.Forms {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using static VizaLien.VizaPont;
	using Commun.Various.AppSettings.Profile;

	/// <summary>
	/// Side panel of the automatic outer contour (enumCommande.CONTOUR_EXT_AUTO, level view). The
	/// engine draws the contour around the rooms of the level when the command starts; the panel
	/// sets the wall thickness (double slot 1) and the join between walls (int slot 1), then
	/// validates or cancels. Built on Com_ContourManu.
	/// </summary>
	public class Com_ContourAuto : TalteNex.Forms.Com_Generic {

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbEpaisseur;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioIntersection;
		private System.Windows.Forms.RadioButton radioSimple;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.IContainer components; // Variable nécessaire au designer.

		/// <summary>
		/// Guard set while the panel writes the command's state into its controls.
		/// </summary>
		private bool m_bInMAJModificationCommande = false;

		public Com_ContourAuto(){
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// The numeric keyboard is on when the Interface/AfficherClavierNumerique setting is
			// nonzero; when the setting is absent, the default of 0 leaves it off.
			bool bAffichageClavier = (FormPrincipale.M_iniParam.GetValue("Interface","AfficherClavierNumerique",0) != (int)0);
			// Thickness is typed as a positive double with three decimals.
			tbEpaisseur.SetChiffresApresVirgule(3);
			tbEpaisseur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbEpaisseur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
			tbEpaisseur.SetNumericKeyboard(bAffichageClavier);

			// Fills the controls from the command before the end buttons are laid out.
			MAJModificationCommande(false);

			// Ajustement dynamique des boutons de fin de commande.
			int iMargeDroite = Width - (btnValider.Width + btnAnnulerTout.Width);
			// With a 214-wide panel and two 96-wide buttons, the leftover width is 22, so each
			// button gets factor 0.5 and offset -11.
			AddCtrlDynamicWidth(btnValider,		0.5,-0.5*iMargeDroite);
			AddCtrlDynamicWidth(btnAnnulerTout,	0.5,-0.5*iMargeDroite);
			SetLabelForTooltips(labelAction);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit dispose, not from the finalizer
			// path.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_ContourAuto));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioSimple = new System.Windows.Forms.RadioButton();
			this.radioIntersection = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.Text = "Epaisseur du mur";
			this.groupBox1.TabStop = false;
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tbEpaisseur);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(96, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "Epaisseur =";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbEpaisseur
			// 
			this.tbEpaisseur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbEpaisseur.Location = new System.Drawing.Point(120, 18);
			this.tbEpaisseur.Name = "tbEpaisseur";
			this.helpProvider1.SetShowHelp(this.tbEpaisseur, false);
			this.tbEpaisseur.Size = new System.Drawing.Size(60, 20);
			this.tbEpaisseur.TabIndex = 2;
			this.tbEpaisseur.Leave += new System.EventHandler(this.tbEpaisseur_Leave);
			this.tbEpaisseur.MouseEnter += new System.EventHandler(this.tbEpaisseur_MouseEnter);
			this.tbEpaisseur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Location = new System.Drawing.Point(6, 48);
			this.groupBox3.Name = "groupBox3";
			this.helpProvider1.SetShowHelp(this.groupBox3, false);
			this.groupBox3.Size = new System.Drawing.Size(200, 60);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.Text = "Jonction entre murs";
			this.groupBox3.TabStop = false;
			this.groupBox3.Controls.Add(this.radioSimple);
			this.groupBox3.Controls.Add(this.radioIntersection);
			// 
			// radioIntersection
			// 
			this.radioIntersection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioIntersection.Location = new System.Drawing.Point(18, 16);
			this.radioIntersection.Name = "radioIntersection";
			this.helpProvider1.SetShowHelp(this.radioIntersection, false);
			this.radioIntersection.Size = new System.Drawing.Size(168, 18);
			this.radioIntersection.TabIndex = 4;
			this.radioIntersection.Text = "Par intersection";
			this.radioIntersection.Click += new System.EventHandler(this.radioIntersection_Click);
			this.radioIntersection.MouseEnter += new System.EventHandler(this.radioIntersection_MouseEnter);
			this.radioIntersection.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			this.radioIntersection.Checked = true;
			// 
			// radioSimple
			// 
			this.radioSimple.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioSimple.Location = new System.Drawing.Point(18, 35);
			this.radioSimple.Name = "radioSimple";
			this.helpProvider1.SetShowHelp(this.radioSimple, false);
			this.radioSimple.Size = new System.Drawing.Size(168, 18);
			this.radioSimple.TabIndex = 5;
			this.radioSimple.Text = "Par liaison simple";
			this.radioSimple.Click += new System.EventHandler(this.radioSimple_Click);
			this.radioSimple.MouseEnter += new System.EventHandler(this.radioSimple_MouseEnter);
			this.radioSimple.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.Location = new System.Drawing.Point(6, 114);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 6;
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUndo.Location = new System.Drawing.Point(6, 162);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 7;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnValider
			// 
			this.btnValider.Location = new System.Drawing.Point(6, 201);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 8;
			this.btnValider.Text = "   Valider";
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 201);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 9;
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
			// Com_ContourAuto
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_ContourExt.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_ContourAuto";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Contour automatique";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override bool virtualModificationCommande(bool bClicDansVue) {
			// A call made while the panel is already copying the command's state returns false and
			// leaves the controls as they are.
			if (m_bInMAJModificationCommande)
				return false;
			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Epaisseur des murs du contour.
			EnableAndCheck(tbEpaisseur, enumAction.PLACE_EDIT1);
			// The slot value is always written, so a thickness of zero shows as a number rather
			// than an empty field.
			SetNumeric(tbEpaisseur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			// Jonction: int slot 1 is 1 for a join by intersection and 0 for a simple link.
			radioIntersection.Checked = FormPrincipale.PontTalteNex.GetIntCommande(1) != 0;
			// Derived from the first radio so that exactly one join is checked.
			radioSimple.Checked = !radioIntersection.Checked;

			m_strAction=FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text=m_strAction;
			m_bInMAJModificationCommande = false;
			return true;
		}

		public override void ReceptionMesure(double dValeur) {
			// A measure that lands in the thickness field is sent to the command at once.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbEpaisseur) > 0)
				tbEpaisseur_Leave(null, null);
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite) {
			if(eType==enumTypeUnite.LONGUEUR)
				Convertir(tbEpaisseur, eType, eOldUnite, eUnite);
		}

		/*** Gestion du passage de la souris sur les controles ***/
		private void all_MouseLeave(object sender, System.EventArgs e) {
			// Restores the command's own text after a hover hint.
			labelAction.Text=m_strAction;
		}

		private void tbEpaisseur_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_CHANGER_EP");
		}

		private void radioIntersection_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_RADIO_INTERSECTION");
		}

		private void radioSimple_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_RADIO_SIMPLE");
		}

		/*** Sortie de la zone d'édition de l'epaisseur ***/
		private void tbEpaisseur_Leave(Object bidon1, EventArgs bidon2) {
			double dValeur;

			// Invalid input is never sent: the field is reset to the thickness the command holds.
			if(tbEpaisseur.GetValue(out dValeur)==true) {
				// Converted from the display unit to the default unit before it is stored in the
				// slot.
				dValeur = Unites.UniteCouranteVersDefaut(dValeur,enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1,dValeur);
				// Posted after the slot is set so the contour is redrawn with the new thickness.
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else
				SetNumeric(tbEpaisseur, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
		}

		private void radioIntersection_Click(object sender, System.EventArgs e) {
			// Ignores clicks that happen while the panel is copying the command's state, so
			// nothing is sent back to the engine.
			if (m_bInMAJModificationCommande) return;
			// 1 selects the intersection join, the value virtualModificationCommande reads back as
			// a checked intersection radio.
			FormPrincipale.PontTalteNex.SetIntCommande(1,1);
			// The contour is drawn again with the new join.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
		}

		private void radioSimple_Click(object sender, System.EventArgs e) {
			if (m_bInMAJModificationCommande) return;
			// 0 selects the simple link, which reads back as the simple radio checked.
			FormPrincipale.PontTalteNex.SetIntCommande(1,0);
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
		}

		private void btnUndo_Click(object sender, System.EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e) {
			FinCommandeOuUndo(new EventHandler(this.btnUndo_Click),btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e) {
			// Ends the command; unlike the measures panel, no tree refresh follows.
			FormPrincipale.THIS.FinCommande(true,false);
		}
	}
}
