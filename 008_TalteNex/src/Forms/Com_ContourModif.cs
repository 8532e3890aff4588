/*
 * Turns button clicks, context-menu picks and the Delete key into actions set on
 * FormPrincipale.PontTalteNex, then shows that object's state in the panel's controls. The
 * thickness editor loads the double stored at index 1. On commit, it converts the entered value
 * from current units to the default unit and writes it back to that slot.
 * virtualModificationCommande refreshes the shared buttons, the editor's enabled state and the
 * action label from the current action. ObtenirLeMenuContextuel builds a menu whose entries reuse
 * the same click handlers, and Valider ends the command through FormPrincipale.THIS.FinCommande.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TalteNex.Forms
{
	/// <summary>
	/// Side panel for editing an outer contour. Each button only sets the current action on
	/// PontTalteNex, and the thickness is exchanged through double slot 1.
	/// </summary>
	public class Com_ContourModif : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private Commun.XD2Components.Controls.ValidatedNumericEdit tbEpaisseur;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;

		public Com_ContourModif()
		{
			// Requis pour Windows Form Designer
			InitializeComponent();

            // Changer la couleur transparente de l'image car il y a 2 transparences differentes sur cet image
            System.Drawing.Bitmap bmp = btnUndo.Image as Bitmap; 
            // The as cast yields null when a button has no image or a non-Bitmap image, so
            // MakeTransparent runs only on real bitmaps, with magenta as the extra transparent
            // color.
            if (bmp != null) 
            { 
                bmp.MakeTransparent(Color.Magenta); 
            } 
            // Changer la couleur transparente de l'image car il y a 2 transparences differentes sur cet image
            bmp = btnValider.Image as Bitmap; 
            if (bmp != null) 
            { 
                bmp.MakeTransparent(Color.Magenta); 
            } 
            // Changer la couleur transparente de l'image car il y a 2 transparences differentes sur cet image
            bmp = btnAnnulerTout.Image as Bitmap; 
            if (bmp != null) 
            { 
                bmp.MakeTransparent(Color.Magenta); 
            } 

			// Clavier numérique (retourne 1/0)
			bool bClavierNumerique = (FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0);
			// Any nonzero ini value turns on the numeric keyboard. The editor is set to doubles
			// with three decimals before SetNumeric loads the stored thickness, so the loaded
			// value is shown in that format.
			tbEpaisseur.SetChiffresApresVirgule(3);
			tbEpaisseur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
			tbEpaisseur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.All);
			tbEpaisseur.SetNumericKeyboard(bClavierNumerique);
			// Chargement des valeurs par défaut du TalteNex

			SetNumeric(tbEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));

			MAJModificationCommande(false);

			// Répartition des boutons
			int nEcart = this.Width - (btnValider.Width + btnAnnulerTout.Width);

			// With the designer sizes (214 wide, buttons 96 each), nEcart is 214 - 192 = 22. Each
			// button therefore gets factor 0.5 and offset -11.
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5*nEcart);
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5*nEcart);
			SetLabelForTooltips(labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			EnableAndCheck(tbEpaisseur, VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			
			// This overrides whatever EnableAndCheck set for the editor: the editor and its label
			// are usable only while the current action is CHANGE_EPAISSEUR.
			if (FormPrincipale.PontTalteNex.GetActionCommande() != VizaLien.VizaPont.enumAction.CHANGE_EPAISSEUR)
			{
				label1.Enabled = false;
				tbEpaisseur.Enabled = false;
			}
			else
			{
				label1.Enabled = true;
				tbEpaisseur.Enabled = true;
			}

			// The command text is kept in m_strAction as well as shown in the label.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// A measured value goes into the thickness editor. When AffecterValeur reports a
			// positive result, the Leave handler is called directly with null arguments to commit
			// it, as if focus had left the box.
			if (AffecterValeur(dValeur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR,
							   tbEpaisseur, null, null, null, null, null, null) > 0)
			{
				tbEpaisseur_Leave(null, null);
			}
		}

		public override void ConvertirUnite(VizaLien.VizaPont.enumTypeUnite eType,
											VizaLien.VizaPont.enumUnite eOldUnite, VizaLien.VizaPont.enumUnite eUnite)
		{
			// type epaisseur => Surface
			if (eType == VizaLien.VizaPont.enumTypeUnite.LONGUEUR)
			{
				Convertir(tbEpaisseur, eType, eOldUnite, eUnite);
			}
		}

		private void btnEpaisseur_Click(object sender, System.EventArgs e)
		{
			// The action is switched first, then the editor is reloaded from slot 1, so it shows
			// the stored thickness rather than stale text before taking focus.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.CHANGE_EPAISSEUR);

			SetNumeric(tbEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
			tbEpaisseur.Focus();
		}

		private void tbEpaisseur_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dEpaisseur;
			// A valid entry is converted to the default unit and stored in slot 1 before the
			// action moves to PLACE_EDIT1, so the stored value is already in place when the action
			// changes. An invalid entry is discarded, and the editor is reloaded from the stored
			// value.
			if (tbEpaisseur.GetValue(out dEpaisseur)) // dEpaisseur en unités courantes
			{
				dEpaisseur = Unites.UniteCouranteVersDefaut(dEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, dEpaisseur);
				FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.PLACE_EDIT1);
			}
			else // retour en arrière
			{
				SetNumeric(tbEpaisseur, VizaLien.VizaPont.enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
			}
			// The editor is disabled on both paths and is enabled again only when
			// virtualModificationCommande sees CHANGE_EPAISSEUR.
			label1.Enabled = false;
			tbEpaisseur.Enabled = false;
		}

		private void btnMurDroit_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.ADD_POINT_LIGNE);
		}

		private void btnMurArc_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.ADD_POINT_ARC);
		}

		private void btnOrienter_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.ORIENTER);
		}

		private void btnAligner_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.ALIGNE_MUREXT);
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip cMenu = new ContextMenuStrip();
			// The menu font size comes from the ini file, with 8 as the default.
			int lTailleTexte = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
			cMenu.Font = new Font(cMenu.Font.Name, lTailleTexte);
			
			int cRes = 0;

			bool bEtat, bCheck;
			// When DEPLACER is available, the menu offers only move and delete. Otherwise it
			// offers thickness, straight and arc insertion, orientation and alignment.
			GetEnableAndCheck(VizaLien.VizaPont.enumAction.DEPLACER, out bEtat, out bCheck);
			if (bEtat == true)
			{
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_DEPLACE_PT"), 
											Commun.ResourceLoader.LoadString("IDS_DEPLACE_PT"), 
											new onclick_delegate(this.btnDeplacer_Click), VizaLien.VizaPont.enumAction.DEPLACER);
			}
			else
			{
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_EP"), 
											Commun.ResourceLoader.LoadString("IDS_BTN_EP_SELECT"), 
											new onclick_delegate(this.btnEpaisseur_Click), VizaLien.VizaPont.enumAction.CHANGE_EPAISSEUR);
				cMenu.Items.Add(new ToolStripSeparator());
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_INSERER_PAROI_DROIT"), 
											Commun.ResourceLoader.LoadString("IDS_BTN_MUR_DROIT"), 
											new onclick_delegate(this.btnMurDroit_Click), VizaLien.VizaPont.enumAction.ADD_POINT_LIGNE);
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_INSERER_PAROI_ARC"), 
											Commun.ResourceLoader.LoadString("IDS_BTN_MUR_ARC"), 
											new onclick_delegate(this.btnMurArc_Click), VizaLien.VizaPont.enumAction.ADD_POINT_ARC);
				cMenu.Items.Add(new ToolStripSeparator());
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_ORIENTATION"), 
											Commun.ResourceLoader.LoadString("IDS_BTN_ORIENTER_EXT"), 
											new onclick_delegate(this.btnOrienter_Click), VizaLien.VizaPont.enumAction.ORIENTER);
				cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_CHANGER_ALIGNEMENT"), 
											Commun.ResourceLoader.LoadString("IDS_BTN_ALIGNER_EXT"), 
											new onclick_delegate(this.btnAligner_Click), VizaLien.VizaPont.enumAction.ALIGNE_MUREXT);
			}
			// cRes adds up the results of RemplirMenuContextuel. The menu is returned only when
			// that sum is positive, even though separators may already have been added.
			cMenu.Items.Add(new ToolStripSeparator());
			cRes += RemplirMenuContextuel(ref cMenu, Commun.ResourceLoader.LoadString("IDS_SUPPRIMER"), 
										Commun.ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"), 
										new onclick_delegate(this.btnSupprimer_Click), VizaLien.VizaPont.enumAction.SUPPRIMER);

			return (cRes > 0) ? cMenu : null;
		}

		private void btnDeplacer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.DEPLACER);
		}
		
		private void Com_ContourModif_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete acts only when the SUPPRIMER action is currently enabled, the same check the
			// menu uses.
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				bool bEtat, bCheck;
				GetEnableAndCheck(VizaLien.VizaPont.enumAction.SUPPRIMER, out bEtat, out bCheck);
				if (bEtat == true)
					btnSupprimer_Click(sender, e);
			}
		}
		
		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.SUPPRIMER);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaLien.VizaPont.enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Cancel does not set an action itself; it passes the undo handler and the undo
			// button's caption to FinCommandeOuUndo.
			FinCommandeOuUndo(new EventHandler(this.btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Designer layout: the group box holds the thickness label and editor, the editor's Leave
		/// event commits the value, and the form's KeyDown handles Delete.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_ContourModif));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbEpaisseur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 62);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			//
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 110);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 4;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 149);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 3;
            this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			//
			// btnValider
			//
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 149);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 2;
            this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tbEpaisseur);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 52);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Actions";
			//
			// label1
			// 
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 22);
			this.label1.Name = "label1";
			this.helpProvider1.SetShowHelp(this.label1, false);
			this.label1.Size = new System.Drawing.Size(96, 18);
			this.label1.TabIndex = 8;
			this.label1.Text = "Epaisseur :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbEpaisseur
			// 
			this.tbEpaisseur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.tbEpaisseur.Location = new System.Drawing.Point(120, 22);
			this.tbEpaisseur.Name = "tbEpaisseur";
			this.helpProvider1.SetShowHelp(this.tbEpaisseur, false);
			this.tbEpaisseur.Size = new System.Drawing.Size(60, 20);
			this.tbEpaisseur.TabIndex = 1;
			this.tbEpaisseur.Leave += new System.EventHandler(this.tbEpaisseur_Leave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_ContourModif
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_ContourExt.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_ContourModif";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Modification du contour";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_ContourModif_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// When disposing, the components container is released if present, then the base class
		/// cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
