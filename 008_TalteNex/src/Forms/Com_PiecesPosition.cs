/*
 * Hosts the panel for positioning pieces, where a single button asks the command on
 * FormPrincipale.PontTalteNex to run the CALCUL_TOUT action. virtualModificationCommande refreshes
 * the common buttons and the calculation button from the command state and shows the command text
 * in labelAction. Hovering over the calculation button shows a hint in labelAction, and leaving it
 * restores the stored command text. The bottom buttons send UNDO_ACTION, go through
 * FinCommandeOuUndo, or end the command.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun.Various;
using Commun.XD2Components.Controls;
using VizaLien;
using static VizaLien.VizaPont;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_PiecesPosition.
	/// </summary>
	public class Com_PiecesPosition : Com_Generic 
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCalculEtPositionne;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public Com_PiecesPosition()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();

			// Make the bitmap’s magenta background transparent.

			Bitmap temp;
			temp= btnUndo.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);
			temp = btnValider.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);
			temp = btnAnnulerTout.Image as Bitmap;
			if (temp != null) temp.MakeTransparent(System.Drawing.Color.Magenta);

			MAJModificationCommande(false);	
			// Split the spare width between Valider and Annuler; with 214 wide and buttons of 96,
			// the 22 spare pixels give each button a -11 offset.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width+this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5*nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5*nWidthOfEmptyCase);

			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		# region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_PiecesPosition));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCalculEtPositionne = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.Add(this.btnCalculEtPositionne);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 54);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Positionner";
			// 
			// btnCalculEtPositionne
			// 
			this.btnCalculEtPositionne.AlwaysDrawBorder = true;
			this.btnCalculEtPositionne.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnCalculEtPositionne.Location = new System.Drawing.Point(16, 16);
			this.btnCalculEtPositionne.Name = "btnCalculEtPositionne";
			this.btnCalculEtPositionne.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnCalculEtPositionne, false);
			this.btnCalculEtPositionne.Size = new System.Drawing.Size(169, 27);
			this.btnCalculEtPositionne.TabIndex = 0;
			this.btnCalculEtPositionne.Text = "Lancer le calcul";
			this.btnCalculEtPositionne.Click += new System.EventHandler(this.btnCalculEtPositionne_Click);
			this.btnCalculEtPositionne.MouseEnter += new System.EventHandler(this.btnCalculEtPositionne_MouseEnter);
			this.btnCalculEtPositionne.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 108);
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
			this.btnAnnulerTout.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 147);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 3;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 60);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnValider
			// 
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 147);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 2;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_PiecesPosition
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_PiecesPosition.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_PiecesPosition";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Positionner pièces";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// Maintenant que le contenu des listes est connu, on peut activer les boutons
			this.MAJBoutonsCommuns(this.btnValider, this.btnAnnulerTout, this.btnUndo);		
			// The calculation button's enabled and checked state follows the CALCUL_TOUT
			// action.
			this.EnableAndCheck((Object)this.btnCalculEtPositionne, enumAction.CALCUL_TOUT);	
			// Stored in m_strAction so all_MouseLeave can restore the command text after the hover
			// hint.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			this.labelAction.Text = m_strAction;	
			return true;
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			this.labelAction.Text = m_strAction;	
		}

		private void btnCalculEtPositionne_MouseEnter(object sender, System.EventArgs e)
		{
			// The hint string is loaded by resource key, so it is read again on each hover.
			this.labelAction.Text = ResourceLoader.LoadString("IDS_BTN_PAR_CALCUL_TOUT");
		}

		private void btnCalculEtPositionne_Click(object sender, System.EventArgs e)
		{
			// Calculation and positioning are only requested here, by setting the action on the
			// command.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CALCUL_TOUT);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// Undo is sent as an action to the command.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Annuler hands the undo handler and the undo button's label to FinCommandeOuUndo.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), this.btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// Valider ends the current command through FinCommande(true, false).
			FormPrincipale.THIS.FinCommande(true, false);
		}
	}
}
