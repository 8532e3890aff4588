/*
 * A side panel for a manual contour command. It has two thickness fields for points A and B, a
 * choice of how walls join, and buttons to close the contour, undo, cancel or validate. Every
 * value and action goes to FormPrincipale.PontTalteNex: double slots 1 and 2 hold the thicknesses,
 * int slot 1 holds the join mode, and SetActionCommande reports what the user did.
 * virtualModificationCommande reloads button states, field values and the action text from the
 * bridge. The hover handlers show a hint in labelAction, and all_MouseLeave puts back the cached
 * action text.
 */
namespace TalteNex.Forms {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using static VizaLien.VizaPont;
	using Commun.Various.AppSettings.Profile;

	public class Com_ContourManu : TalteNex.Forms.Com_Generic {

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbVersA;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbVersB;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;

		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFermeContour;
		private System.Windows.Forms.RadioButton radioIntersection;
		private System.Windows.Forms.RadioButton radioSimple;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components; // Variable nécessaire au designer.

		public Com_ContourManu(){
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Magenta pixels in each button image become transparent; the `as` cast skips any
			// image that is not a Bitmap.
			Bitmap myBitmap = btnUndo.Image as Bitmap;
			if (myBitmap != null) {
				myBitmap.MakeTransparent(Color.Magenta);
			}

			myBitmap = btnValider.Image as Bitmap;
			if (myBitmap != null) {
				myBitmap.MakeTransparent(Color.Magenta);
			}
		
			myBitmap = btnAnnulerTout.Image as Bitmap;
			if (myBitmap != null) {
				myBitmap.MakeTransparent(Color.Magenta);
			}
			
			// Any nonzero ini value turns on the on-screen numeric keyboard; a missing key reads
			// as 0, so it stays off.
			bool bAffichageClavier = (FormPrincipale.M_iniParam.GetValue("Interface","AfficherClavierNumerique",0) != (int)0);

			// Both fields accept doubles with three decimals and no interval limit, and start from
			// double slots 1 and 2.
			tbVersA.SetChiffresApresVirgule(3);
			tbVersA.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbVersA.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.All);
			tbVersA.SetNumericKeyboard(bAffichageClavier);
			SetNumeric(tbVersA, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			tbVersB.SetChiffresApresVirgule(3);
			tbVersB.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbVersB.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.All);
			tbVersB.SetNumericKeyboard(bAffichageClavier);
			SetNumeric(tbVersB, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
			
			MAJModificationCommande(false);

			// Ajustement dynamique des boutons de fin de commande.
			int iMargeDroite = Width - (btnValider.Width + btnAnnulerTout.Width);

			// Each end button gets half of the width plus half of the fixed margin taken away. At
			// the designer width of 214 with two 96-wide buttons, the margin is 22, so each gets
			// factor 0.5 and offset -11.
			AddCtrlDynamicWidth(btnValider,		0.5,-0.5*iMargeDroite);
			AddCtrlDynamicWidth(btnAnnulerTout,	0.5,-0.5*iMargeDroite);
			// labelAction is passed so the base form can use it for tooltip text.
			SetLabelForTooltips((Label)labelAction);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components is disposed only on explicit disposal, not from the finalizer path.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// radioIntersection starts checked, but int slot 1 is written only when a radio button is
		/// clicked.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_ContourManu));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbVersB = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.tbVersA = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnFermeContour = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioSimple = new System.Windows.Forms.RadioButton();
			this.radioIntersection = new System.Windows.Forms.RadioButton();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 192);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 240);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 6;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 279);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 5;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 279);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 4;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.tbVersB);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tbVersA);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 72);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Epaisseur du mur";
			// 
			// label2
			// 
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.helpProvider1.SetShowHelp(this.label2, false);
			this.label2.Size = new System.Drawing.Size(96, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "Au point B =";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbVersB
			// 
			this.tbVersB.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbVersB.Location = new System.Drawing.Point(120, 42);
			this.tbVersB.Name = "tbVersB";
			this.helpProvider1.SetShowHelp(this.tbVersB, false);
			this.tbVersB.Size = new System.Drawing.Size(60, 20);
			this.tbVersB.TabIndex = 1;
			this.tbVersB.Leave += new System.EventHandler(this.tbVersB_Leave);
			this.tbVersB.MouseEnter += new System.EventHandler(this.tbVersB_MouseEnter);
			this.tbVersB.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(96, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "Au point A =";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbVersA
			// 
			this.tbVersA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tbVersA.Location = new System.Drawing.Point(120, 18);
			this.tbVersA.Name = "tbVersA";
			this.helpProvider1.SetShowHelp(this.tbVersA, false);
			this.tbVersA.Size = new System.Drawing.Size(60, 20);
			this.tbVersA.TabIndex = 0;
			this.tbVersA.Leave += new System.EventHandler(this.tbVersA_Leave);
			this.tbVersA.MouseEnter += new System.EventHandler(this.tbVersA_MouseEnter);
			this.tbVersA.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.btnFermeContour);
			this.groupBox2.Location = new System.Drawing.Point(6, 132);
			this.groupBox2.Name = "groupBox2";
			this.helpProvider1.SetShowHelp(this.groupBox2, false);
			this.groupBox2.Size = new System.Drawing.Size(200, 54);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btnFermeContour
			// 
			this.btnFermeContour.AlwaysDrawBorder = true;
			this.btnFermeContour.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.btnFermeContour.Location = new System.Drawing.Point(16, 16);
			this.btnFermeContour.Name = "btnFermeContour";
			this.btnFermeContour.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnFermeContour, false);
			this.btnFermeContour.Size = new System.Drawing.Size(169, 27);
			this.btnFermeContour.TabIndex = 0;
			this.btnFermeContour.Text = "Fermer le contour";
			this.btnFermeContour.Click += new System.EventHandler(this.btnFermeContour_Click);
			this.btnFermeContour.MouseEnter += new System.EventHandler(this.btnFermeContour_MouseEnter);
			this.btnFermeContour.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.radioSimple);
			this.groupBox3.Controls.Add(this.radioIntersection);
			this.groupBox3.Location = new System.Drawing.Point(6, 72);
			this.groupBox3.Name = "groupBox3";
			this.helpProvider1.SetShowHelp(this.groupBox3, false);
			this.groupBox3.Size = new System.Drawing.Size(200, 60);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Jonction entre murs";
			// 
			// radioSimple
			// 
			this.radioSimple.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioSimple.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioSimple.Location = new System.Drawing.Point(18, 35);
			this.radioSimple.Name = "radioSimple";
			this.helpProvider1.SetShowHelp(this.radioSimple, false);
			this.radioSimple.Size = new System.Drawing.Size(168, 18);
			this.radioSimple.TabIndex = 1;
			this.radioSimple.Text = "Par liaison simple";
			this.radioSimple.Click += new System.EventHandler(this.radioSimple_Click);
			this.radioSimple.MouseEnter += new System.EventHandler(this.radioSimple_MouseEnter);
			this.radioSimple.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// radioIntersection
			// 
			this.radioIntersection.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.radioIntersection.Checked = true;
			this.radioIntersection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioIntersection.Location = new System.Drawing.Point(18, 16);
			this.radioIntersection.Name = "radioIntersection";
			this.helpProvider1.SetShowHelp(this.radioIntersection, false);
			this.radioIntersection.Size = new System.Drawing.Size(168, 18);
			this.radioIntersection.TabIndex = 0;
			this.radioIntersection.TabStop = true;
			this.radioIntersection.Text = "Par intersection";
			this.radioIntersection.Click += new System.EventHandler(this.radioIntersection_Click);
			this.radioIntersection.MouseEnter += new System.EventHandler(this.radioIntersection_MouseEnter);
			this.radioIntersection.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_ContourManu
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_ContourExt.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_ContourManu";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Contour manuel";
			this.Load += new System.EventHandler(this.Com_ContourManu_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Focus starts on the thickness at A.
		/// </summary>
		private void Com_ContourManu_Load(object sender, System.EventArgs e) {
			tbVersA.Focus();
		}

		/// <summary>
		/// Reloads both thickness slots on each refresh, so values changed by the command rather
		/// than typed here still appear; returns true.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue) {
			// Line 1: Button Abandon actif ...
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Line 2:
			EnableAndCheck(btnFermeContour,	enumAction.VALIDE_FERME);

			// Line 4: Edition epaisseur A.
			EnableAndCheck(tbVersA, enumAction.PLACE_EDIT1);
			SetNumeric(tbVersA, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			// Line 5: Edition epaisseur B.
			EnableAndCheck(tbVersB, enumAction.PLACE_EDIT2);
			SetNumeric(tbVersB, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));

			// Line 7: Label indiquant l'action en cours dans la commande.
			m_strAction=FormPrincipale.PontTalteNex.GetTexteCommande();
			// m_strAction is cached so all_MouseLeave can restore it after a hover hint.
			labelAction.Text=m_strAction;
			return true;
		}

		/*** Gestion de la réception du pourtour sélectionné ***/
		public override void ReceptionMesure(double dValeur) {
			// AffecterValeur returns which field took the measurement: 1 for A, 2 for B. That
			// field's Leave handler then commits it as if focus had left it; any other result
			// stores nothing.
			switch(AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, this.tbVersA, this.tbVersB, null, null, null, null, null)) {
			case 1 :
				tbVersA_Leave(null,null);
				break;
			case 2 :
				tbVersB_Leave(null,null);
				break;
			}
		}

		/// <summary>
		/// Both fields are lengths, so other unit types need no conversion.
		/// </summary>
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite) {
			if(eType==enumTypeUnite.LONGUEUR) {
				Convertir(tbVersA, eType, eOldUnite, eUnite);
				Convertir(tbVersB, eType, eOldUnite, eUnite);
			}
		}

		/*** Gestion du passage de la souris sur les boutons de l'interface ***/
		private void all_MouseLeave(object sender, System.EventArgs e) {
			labelAction.Text=m_strAction;
		}

		private void btnFermeContour_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_BTN_FERME_CONTOUR");
		}

		private void tbVersA_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_EDIT_EP_A");
		}

		private void tbVersB_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_EDIT_EP_B");
		}
		private void radioIntersection_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_RADIO_INTERSECTION");
		}

		private void radioSimple_MouseEnter(object sender, System.EventArgs e) {
			labelAction.Text=Commun.ResourceLoader.LoadString("IDS_RADIO_SIMPLE");
		}


		/*** Gestion de la sortie du curseur de la zone d'édition de l'epaisseur de mur en A ***/
		private void tbVersA_Leave(Object bidon1, EventArgs bidon2) {

			// Memorisation de la consigne.
			double dValeur;

			// A valid entry is converted from the current unit to the default unit, stored in slot
			// 1 and reported as PLACE_EDIT1. An invalid entry is replaced by the stored value.
			if(tbVersA.GetValue(out dValeur)==true) {
				dValeur = Unites.UniteCouranteVersDefaut(dValeur,enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1,dValeur);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
			else 
				SetNumeric(tbVersA, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
		}

		/*** Gestion de la sortie du curseur de la zone d'édition de l'epaisseur de mur en B ***/
		private void tbVersB_Leave(Object bidon1, EventArgs bidon2) {
			// Memorisation de la consigne.
			double dValeur;

			// Same as A, with slot 2 and PLACE_EDIT2.
			if(tbVersB.GetValue(out dValeur)==true) {
				dValeur = Unites.UniteCouranteVersDefaut(dValeur,enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(2,dValeur);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
			}
			else 
				SetNumeric(tbVersB, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
		}

		/*** Gestion du rafraichissement des 2 boutons radios de type ***/

		private void radioIntersection_Click(object sender, System.EventArgs e) {
			// Int slot 1 encodes the join mode: 1 for intersection, 0 for simple link.
			FormPrincipale.PontTalteNex.SetIntCommande(1,1);
		}

		private void radioSimple_Click(object sender, System.EventArgs e) {
			FormPrincipale.PontTalteNex.SetIntCommande(1,0);
		}

		/*** Bouton de fermeture du contour ***/

		private void btnFermeContour_Click(object sender, System.EventArgs e) {
			// Closing the contour is only signalled as the VALIDE_FERME action; the command reacts
			// to it.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALIDE_FERME);
		}

		/*** Gestion de l'annulation de la derniere action en cours de commande ***/

		private void btnUndo_Click(object sender, System.EventArgs e) {
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}


		/*** Bouton pour annuler la commande ***/

		private void btnAnnulerTout_Click(object sender, System.EventArgs e) {
			// Cancel goes through FinCommandeOuUndo, which receives the undo handler and the undo
			// button's caption.
			FinCommandeOuUndo(new EventHandler(this.btnUndo_Click),btnUndo.Text);
		}

		/*** Bouton pour valider la commande ***/
		private void btnValider_Click(object sender, System.EventArgs e) {
				// Ends the command through the main form with flags true and false.
				FormPrincipale.THIS.FinCommande(true,false);
		}
	}
}
