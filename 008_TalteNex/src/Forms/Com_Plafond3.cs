/*
 * Step 3 of the ceiling definition sequence: a borderless panel that shows and edits the height of
 * the selected point and forwards values and navigation actions to the command bridge
 * FormPrincipale.PontTalteNex. virtualModificationCommande reloads the panel from the bridge:
 * button states, stored height, side number and action text. An entered height goes back through
 * tbHauteur_Leave, which converts it to the default unit and sends PLACE_EDIT1. Previous, Next and
 * Abandon move the sequence through FormPrincipale.THIS, which chooses the step to show next.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun;
using Commun.XD2Components.Controls;
using TalteNex;

namespace TalteNex.Forms
{   
    public class Com_Plafond3 : TalteNex.Forms.Com_Generic
    {   

		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnSuivant;
		private System.Windows.Forms.Button btnPrecedent;
		private System.Windows.Forms.TextBox textBox2;
        private Commun.XD2Components.Controls.ValidatedNumericEdit tbHauteur;
		private System.Windows.Forms.Label labelHauteur;
        private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.Label labelPanVert;
		private System.ComponentModel.Container components = null;

        public Com_Plafond3()
        {
            //
            // Required for Windows Form Designer support
            //
			InitializeComponent();

			// Magenta pixels in each button image become transparent; an image that is not a
			// Bitmap gives null from the cast and is left as it is.
			Bitmap oBmpUndo = btnUndo.Image as Bitmap;
			if(oBmpUndo!=null) oBmpUndo.MakeTransparent(Color.Magenta);

			Bitmap oBmpAnnuler = btnAnnulerTout.Image as Bitmap;
			if(oBmpAnnuler!=null) oBmpAnnuler.MakeTransparent(Color.Magenta);

			Bitmap oBmpSuivant = btnSuivant.Image as Bitmap;
			if(oBmpSuivant!=null) oBmpSuivant.MakeTransparent(Color.Magenta);

			Bitmap oBmpPrecedent = btnPrecedent.Image as Bitmap;
			if(oBmpPrecedent!=null) oBmpPrecedent.MakeTransparent(Color.Magenta);
          
            // A non-zero "AfficherClavierNumerique" value in the "Interface" section (default 0)
            // turns on the numeric keyboard for the height field.
            bool bAfficherClavierNumerique = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique",0) != 0;

			// The height field takes a double with 3 decimals that is zero or positive.
			tbHauteur.SetChiffresApresVirgule(3);
			tbHauteur.SetInputType(NumericEdit.NumericEditType.Double);
            tbHauteur.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
            tbHauteur.SetNumericKeyboard(bAfficherClavierNumerique);
			
			MAJModificationCommande(false);

			// Calcul des ancrages
			int iEspace = this.Width-(btnSuivant.Width+btnPrecedent.Width);
			// With the designer sizes (width 214, two buttons of 96), iEspace is 214 - 192 = 22,
			// so both buttons are registered with factor 0.5 and offset -11.
			AddCtrlDynamicWidth(btnSuivant, 0.5, -0.5*iEspace);
			AddCtrlDynamicWidth(btnPrecedent, 0.5, -0.5*iEspace);

            SetLabelForTooltips(labelAction);
        }
		
		private void Com_Plafond3_Load(object sender, System.EventArgs e)
		{
			tbHauteur.Focus();
		}
	
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Mise à jour des boutons communs : , annuler tout, undo
			MAJBoutonsCommuns(null,btnAnnulerTout,btnUndo);

			// Activation des boutons dynamiques
			EnableAndCheck(btnPrecedent,VizaLien.VizaPont.enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant,VizaLien.VizaPont.enumAction.SUIVANT);

			// Activation des contrôles texte dynamiques
			EnableAndCheck(tbHauteur,VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			EnableAndCheck(labelHauteur,VizaLien.VizaPont.enumAction.PLACE_EDIT1);

			// Récup de l'altitude du point et du côté
			double dAltitude = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
            // A negative altitude from the bridge means there is no height to show, so the field
            // is blanked; zero or more is written as a length.
            if (dAltitude >= 0)
				SetNumeric(tbHauteur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR,dAltitude);
            else
				tbHauteur.Text = "";
			
			int iCotePan = FormPrincipale.PontTalteNex.GetIntCommande(1);
			// The side number is shown only when it is positive, inserted into the IDS_COTE_PAN
			// format string.
			if(iCotePan>0)
				labelPanVert.Text = string.Format(ResourceLoader.LoadString("IDS_COTE_PAN"),iCotePan.ToString());
			else
				labelPanVert.Text = "";

			// Récupération du texte de la fenêtre gauche dans TalteNex

			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			// m_strAction is kept so that all_MouseLeave can restore this text after the hover
			// help from tbHauteur_MouseEnter.
			labelAction.Text = m_strAction;

			tbHauteur.Focus();

			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// When AffecterValeur returns a positive result for a measure placed in tbHauteur, the
			// value is sent at once through tbHauteur_Leave, which ignores its two null arguments.
			if(AffecterValeur(dValeur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, 
				tbHauteur, null, null,null,null,null,null)>0)
			tbHauteur_Leave(null, null);
		}

		public override void ConvertirUnite(VizaLien.VizaPont.enumTypeUnite eType, VizaLien.VizaPont.enumUnite eOldUnite, VizaLien.VizaPont.enumUnite eUnite)
		{
			// Only length changes matter here, because tbHauteur is the only unit-bearing field.
			if (eType == VizaLien.VizaPont.enumTypeUnite.LONGUEUR)
			{
				Convertir(tbHauteur, eType, eOldUnite, eUnite);
			}
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}
		
		private void tbHauteur_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_HAUTEUR_POINT");
		}

		private void tbHauteur_Leave(object bidon1, System.EventArgs bidon2)
		{	
			double d;
            // An unreadable or negative entry clears the field and sends nothing. A valid value is
            // stored as command double 1 in the default unit before PLACE_EDIT1 is sent, so the
            // bridge reads the new height.
            if (tbHauteur.GetValue(out d) && (d>=0))
			{								
				d = Unites.UniteCouranteVersDefaut(d, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, d);
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			}
			else
				tbHauteur.Text = "";
		}

        private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// The No button is the default, and only a Yes answer ends the command with
			// FinCommande(false, false).
			if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PLAF_NON_DEF"), MessageBoxButtons.YesNo, 
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				FormPrincipale.THIS.FinCommande(false, false);
		}

        private void btnSuivant_Click(object sender, System.EventArgs e)
		{
			// The move is sent before VALIDE_COMMANDE is queried, so the answer reflects the state
			// after leaving this step.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.SUIVANT);

			short iRes = FormPrincipale.PontTalteNex.ActionAutorisee(VizaLien.VizaPont.enumAction.VALIDE_COMMANDE);
			// Codes from ActionAutorisee: 2 ends the command, 1 goes to step 4, 3 goes to step 5.
			// Any other value leaves the wizard on this step, although SUIVANT has
			// already been sent.
			if (iRes == 2)
				FormPrincipale.THIS.FinCommande(true, false);
			else if(iRes ==1)
				FormPrincipale.THIS.ChangerEtapePlafond(4, false);
			else if(iRes ==3)
                FormPrincipale.THIS.ChangerEtapePlafond(5, false);
		}

		private void btnPrecedent_Click(object sender, System.EventArgs e)
		{
			// The move back is always to step 2, whatever the bridge does with PRECEDENT.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PRECEDENT);
            FormPrincipale.THIS.ChangerEtapePlafond(2, false);
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond3));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnPrecedent = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelPanVert = new System.Windows.Forms.Label();
			this.labelHauteur = new System.Windows.Forms.Label();
			this.tbHauteur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.btnSuivant = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 180);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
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
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.labelPanVert);
			this.groupBox1.Controls.Add(this.labelHauteur);
			this.groupBox1.Controls.Add(this.tbHauteur);
			this.groupBox1.Location = new System.Drawing.Point(6, 30);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 81);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Le point sélectionné";
			// 
			// labelPanVert
			// 
			this.labelPanVert.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.labelPanVert.Location = new System.Drawing.Point(21, 47);
			this.labelPanVert.Name = "labelPanVert";
			this.labelPanVert.Size = new System.Drawing.Size(142, 14);
			this.labelPanVert.TabIndex = 2;
			this.labelPanVert.Text = "du côté du pan";
			this.labelPanVert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelHauteur
			// 
			this.labelHauteur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHauteur.Location = new System.Drawing.Point(18, 27);
			this.labelHauteur.Name = "labelHauteur";
			this.helpProvider1.SetShowHelp(this.labelHauteur, false);
			this.labelHauteur.Size = new System.Drawing.Size(74, 15);
			this.labelHauteur.TabIndex = 1;
			this.labelHauteur.Text = "Hauteur :";
			this.labelHauteur.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbHauteur
			// 
			this.tbHauteur.Location = new System.Drawing.Point(96, 24);
			this.tbHauteur.Name = "tbHauteur";
			this.helpProvider1.SetShowHelp(this.tbHauteur, false);
			this.tbHauteur.Size = new System.Drawing.Size(54, 20);
			this.tbHauteur.TabIndex = 0;
			this.tbHauteur.Leave += new System.EventHandler(this.tbHauteur_Leave);
			this.tbHauteur.MouseEnter += new System.EventHandler(this.tbHauteur_MouseEnter);
			this.tbHauteur.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnSuivant
			// 
			this.btnSuivant.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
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
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.textBox2.Location = new System.Drawing.Point(6, 6);
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.textBox2, false);
			this.textBox2.Size = new System.Drawing.Size(200, 20);
			this.textBox2.TabIndex = 6;
			this.textBox2.Text = "Etape 3 : Altitude des points";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_Plafond3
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
			this.Name = "Com_Plafond3";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Définition d'un plafond";
			this.Load += new System.EventHandler(this.Com_Plafond3_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, and the base form is
			// always disposed afterwards.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
	}
}
