/*
 * A borderless side panel, derived from Com_Generic, lets the user orient a piece by choosing the
 * horizontal or vertical axis, reversing the direction, undoing the last action, cancelling or
 * validating. Each action button sends an action code to FormPrincipale.PontTalteNex.
 * virtualModificationCommande then reads button states and the command text back from that bridge.
 * The command text is stored in m_strAction and shown in labelAction. Hovering a button
 * temporarily replaces that text with a resource string, and leaving restores it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VizaLien ;
using TalteNex.Forms ;

namespace TalteNex.Forms
{
	/// <summary>
	/// Description résumée de Com_OrienterPiece.
	/// </summary>
	public class Com_OrienterPiece : TalteNex.Forms.Com_Generic
	{
		public Com_OrienterPiece()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			
			// Magenta pixels in each button image become transparent, but only when the image is a
			// Bitmap; other image types are left as they are.
			System.Drawing.Bitmap bmp ;
			bmp = btnUndo.Image as Bitmap ;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnValider.Image as Bitmap ;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnAnnulerTout.Image as Bitmap ;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			
			MAJModificationCommande(false) ;
			// With the designer width of 214 and two buttons of 96 each, nEcart is 214 - 192 = 22.
			// Each button is then registered at half the panel width with an offset of -11.
			int nEcart = Width - (btnValider.Width + btnAnnulerTout.Width) ;
			AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * nEcart) ;
			AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * nEcart) ;

			SetLabelForTooltips(labelAction) ;
		}

		//////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Forms

		/// <summary>
		/// Méthode requise pour la prise en charge du Concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_OrienterPiece));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAxeY = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnAxeX = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnInverserDir = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnAxeY);
			this.groupBox1.Controls.Add(this.btnAxeX);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, false);
			this.groupBox1.Size = new System.Drawing.Size(200, 84);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Choix de l\'axe";
			// 
			// btnAxeY
			// 
			this.btnAxeY.AlwaysDrawBorder = true;
			this.btnAxeY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAxeY.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
			this.btnAxeY.Location = new System.Drawing.Point(16, 46);
			this.btnAxeY.Name = "btnAxeY";
			this.btnAxeY.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnAxeY, false);
			this.btnAxeY.Size = new System.Drawing.Size(169, 27);
			this.btnAxeY.TabIndex = 2;
			this.btnAxeY.Text = "Axe vertical";
			this.btnAxeY.Click += new System.EventHandler(this.btnAxeY_Click);
			this.btnAxeY.MouseEnter += new System.EventHandler(this.btnAxeY_MouseEnter);
			this.btnAxeY.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnAxeX
			// 
			this.btnAxeX.AlwaysDrawBorder = true;
			this.btnAxeX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnAxeX.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
			this.btnAxeX.Location = new System.Drawing.Point(16, 16);
			this.btnAxeX.Name = "btnAxeX";
			this.btnAxeX.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnAxeX, false);
			this.btnAxeX.Size = new System.Drawing.Size(169, 27);
			this.btnAxeX.TabIndex = 1;
			this.btnAxeX.Text = "Axe horizontal";
			this.btnAxeX.Click += new System.EventHandler(this.btnAxeX_Click);
			this.btnAxeX.MouseEnter += new System.EventHandler(this.btnAxeX_MouseEnter);
			this.btnAxeX.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAction.Location = new System.Drawing.Point(6, 144);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 3;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 194);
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
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 234);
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
			this.btnValider.Location = new System.Drawing.Point(6, 234);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 4;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.btnInverserDir);
			this.groupBox3.Location = new System.Drawing.Point(6, 84);
			this.groupBox3.Name = "groupBox3";
			this.helpProvider1.SetShowHelp(this.groupBox3, false);
			this.groupBox3.Size = new System.Drawing.Size(200, 54);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			// 
			// btnInverserDir
			// 
			this.btnInverserDir.AlwaysDrawBorder = true;
			this.btnInverserDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.btnInverserDir.Location = new System.Drawing.Point(16, 16);
			this.btnInverserDir.Name = "btnInverserDir";
			this.btnInverserDir.Selectable = false;
			this.helpProvider1.SetShowHelp(this.btnInverserDir, false);
			this.btnInverserDir.Size = new System.Drawing.Size(169, 27);
			this.btnInverserDir.TabIndex = 0;
			this.btnInverserDir.Text = "Inverser le sens";
			this.btnInverserDir.Click += new System.EventHandler(this.btnInverserDir_Click);
			this.btnInverserDir.MouseEnter += new System.EventHandler(this.btnInverserDir_MouseEnter);
			this.btnInverserDir.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// Com_OrienterPiece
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
			this.Controls.Add(this.groupBox3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_OrienterPiece.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_OrienterPiece";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Orientation de la pièce";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			// m_strAction holds the command text last read in virtualModificationCommande, so
			// leaving any hover button brings back that text.
			labelAction.Text = m_strAction ;
		}

		private void btnAxeX_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text  = Commun.ResourceLoader.LoadString("IDS_BTN_AXE_X_ORIENT") ;
		}

		private void btnAxeY_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text  = Commun.ResourceLoader.LoadString("IDS_BTN_AXE_Y_ORIENT") ;
		}

		private void btnInverserDir_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text  = Commun.ResourceLoader.LoadString("IDS_BTN_INVERSER_DIR") ;
		}

		private void btnAxeX_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CHANGE_AXE_X) ;
		}

		private void btnAxeY_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CHANGE_AXE_Y) ;
		}

		private void btnInverserDir_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.INVERSER_SENS) ;
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION) ;
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Passes the undo handler and the undo button's caption, so FinCommandeOuUndo can fall
			// back to a plain undo.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text) ;
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false) ;
		}

		/// <summary>
		/// Returns 0 only when the dialog is validated and device 0 is active and connected. In
		/// that case it first starts the PLACER_LEICA3D_DS_PIECE command. Otherwise it returns 1.
		/// </summary>
		public override short FinDialog(bool bValider) 
		{
			if(	   (bValider) 
				&& FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(0)) 
			{
					FormPrincipale.THIS.DebutCommande(VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE, IntPtr.Zero, 0) ;
					return 0 ;
			}
			return 1 ;
		}

		protected override bool virtualModificationCommande(bool bClicDansVue) 
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo) ;
			// Each axis and direction button is enabled and checked according to its own action
			// code on the bridge.
			EnableAndCheck(btnAxeY, VizaPont.enumAction.CHANGE_AXE_Y) ;
			EnableAndCheck(btnAxeX, VizaPont.enumAction.CHANGE_AXE_X) ;
			EnableAndCheck(btnInverserDir, VizaPont.enumAction.INVERSER_SENS) ;
			
			// The text is cached before it is displayed, because all_MouseLeave reuses it after
			// each hover.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande() ;
			labelAction.Text = m_strAction ;
			return true ;
		}

		#region DÉCLARATION DES VARIABLES DE CLASSE
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAxeY;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAxeX;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelAction;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserDir;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.HelpProvider helpProvider1;
		#endregion
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
	}
}
