/*
 * Builds a borderless French side panel whose six styled buttons each pass one VizaPont.enumAction
 * code to FormPrincipale.PontTalteNex.SetActionCommande when clicked. The panel shares labelAction
 * between two uses: hovering a styled button shows that button's resource string, and leaving any
 * of them restores m_strAction. virtualModificationCommande refreshes m_strAction from the
 * bridge's GetTexteCommande and passes each styled button with its action code to EnableAndCheck.
 * Validate goes to FormPrincipale.THIS.FinCommande, undo sends UNDO_ACTION, and cancel-all uses
 * the inherited FinCommandeOuUndo.
 */
using VizaLien;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;

namespace TalteNex.Forms
{
	public class Com_NiveauPosition : TalteNex.Forms.Com_Generic
	{
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOrigine;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAxeY;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAxeX;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnNivSup;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnNivInf;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserDir;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary>
		/// Nothing in this form assigns it, so it stays null unless the designer adds components;
		/// Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every child control has ShowHelp set to false and only the panel has it set to true, so
		/// F1 opens the Web_Repere.htm topic of TalteNex_fr.chm whichever control has focus.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_NiveauPosition));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnNivSup = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnNivInf = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOrigine = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnAxeY = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnAxeX = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnInverserDir = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnNivSup);
            this.groupBox2.Controls.Add(this.btnNivInf);
            this.groupBox2.Location = new System.Drawing.Point(6, 117);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, false);
            this.groupBox2.Size = new System.Drawing.Size(200, 84);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Déplacer le niveau";
            // 
            // btnNivSup
            // 
            this.btnNivSup.AlwaysDrawBorder = true;
            this.btnNivSup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNivSup.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
            this.btnNivSup.Location = new System.Drawing.Point(16, 48);
            this.btnNivSup.Name = "btnNivSup";
            this.btnNivSup.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnNivSup, false);
            this.btnNivSup.Size = new System.Drawing.Size(169, 27);
            this.btnNivSup.TabIndex = 1;
            this.btnNivSup.Text = "Sur le niveau supérieur";
            this.btnNivSup.Click += new System.EventHandler(this.btnNivSup_Click);
            this.btnNivSup.MouseEnter += new System.EventHandler(this.btnNivSup_MouseEnter);
            this.btnNivSup.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnNivInf
            // 
            this.btnNivInf.AlwaysDrawBorder = true;
            this.btnNivInf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNivInf.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
            this.btnNivInf.Location = new System.Drawing.Point(16, 16);
            this.btnNivInf.Name = "btnNivInf";
            this.btnNivInf.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnNivInf, false);
            this.btnNivInf.Size = new System.Drawing.Size(169, 27);
            this.btnNivInf.TabIndex = 0;
            this.btnNivInf.Text = "Sur le niveau inférieur";
            this.btnNivInf.Click += new System.EventHandler(this.btnNivInf_Click);
            this.btnNivInf.MouseEnter += new System.EventHandler(this.btnNivInf_MouseEnter);
            this.btnNivInf.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnOrigine);
            this.groupBox1.Controls.Add(this.btnAxeY);
            this.groupBox1.Controls.Add(this.btnAxeX);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, false);
            this.groupBox1.Size = new System.Drawing.Size(200, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Changement de repère";
            // 
            // btnOrigine
            // 
            this.btnOrigine.AlwaysDrawBorder = true;
            this.btnOrigine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrigine.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
            this.btnOrigine.Location = new System.Drawing.Point(16, 16);
            this.btnOrigine.Name = "btnOrigine";
            this.btnOrigine.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnOrigine, false);
            this.btnOrigine.Size = new System.Drawing.Size(169, 27);
            this.btnOrigine.TabIndex = 0;
            this.btnOrigine.Text = "Origine";
            this.btnOrigine.Click += new System.EventHandler(this.btnOrigine_Click);
            this.btnOrigine.MouseEnter += new System.EventHandler(this.btnOrigine_MouseEnter);
            this.btnOrigine.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnAxeY
            // 
            this.btnAxeY.AlwaysDrawBorder = true;
            this.btnAxeY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAxeY.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.Flat;
            this.btnAxeY.Location = new System.Drawing.Point(16, 80);
            this.btnAxeY.Name = "btnAxeY";
            this.btnAxeY.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAxeY, false);
            this.btnAxeY.Size = new System.Drawing.Size(169, 27);
            this.btnAxeY.TabIndex = 2;
            this.btnAxeY.Text = "Axe Y";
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
            this.btnAxeX.Location = new System.Drawing.Point(16, 48);
            this.btnAxeX.Name = "btnAxeX";
            this.btnAxeX.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAxeX, false);
            this.btnAxeX.Size = new System.Drawing.Size(169, 27);
            this.btnAxeX.TabIndex = 1;
            this.btnAxeX.Text = "Axe X";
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
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 260);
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
            this.btnUndo.Location = new System.Drawing.Point(6, 308);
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
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 347);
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
            this.btnValider.Location = new System.Drawing.Point(6, 347);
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
            this.groupBox3.Location = new System.Drawing.Point(6, 201);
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
            this.btnInverserDir.Text = "Inverser la direction";
            this.btnInverserDir.Click += new System.EventHandler(this.btnInverserDir_Click);
            this.btnInverserDir.MouseEnter += new System.EventHandler(this.btnInverserDir_MouseEnter);
            this.btnInverserDir.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // Com_NiveauPosition
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Repere.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_NiveauPosition";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Positionner le niveau";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose (disposing true), then
		/// always lets the base form release its own resources.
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

		#region Constructeur

        public Com_NiveauPosition()
        {
            // Must run first, because every later step reads controls and images that it creates.
            InitializeComponent();

            Bitmap bmp;

            bmp = this.btnUndo.Image as Bitmap;
            // The images come from the resource file; magenta pixels become transparent so the
            // icons blend with the button face. The null check skips any image that is not a
            // Bitmap.
            if (bmp != null) bmp.MakeTransparent(Color.Magenta);

            bmp = this.btnValider.Image as Bitmap;
            if (bmp != null) bmp.MakeTransparent(Color.Magenta);

            bmp = this.btnAnnulerTout.Image as Bitmap;
            if (bmp != null) bmp.MakeTransparent(Color.Magenta);

            MAJModificationCommande(false);

            // If Width is 214 and both buttons are 96 wide, dWidthDiff is 22, so each button is
            // registered with a 0.5 share and an offset of -11.
            int dWidthDiff = Width - (btnValider.Width + btnAnnulerTout.Width);

            AddCtrlDynamicWidth(btnValider, 0.5F, -0.5F * dWidthDiff);
            AddCtrlDynamicWidth(btnAnnulerTout, 0.5F, -0.5F * dWidthDiff);

            // Passes the shared label to the base class, the same label the hover handlers write
            // into.
            SetLabelForTooltips(this.labelAction );
        }

        #endregion

        #region Mdt Héritées

        /// <summary>
        /// Runs the shared button update first, then ties each styled button to its action code,
        /// and always returns true.
        /// </summary>
        protected override bool virtualModificationCommande(bool bClicDansVue)
        {
            MAJBoutonsCommuns(btnValider,btnAnnulerTout,btnUndo);

            EnableAndCheck(btnOrigine, VizaPont.enumAction.CHANGE_ORIGINE);
            EnableAndCheck(btnAxeY, VizaPont.enumAction.CHANGE_AXE_Y);
            EnableAndCheck(btnAxeX, VizaPont.enumAction.CHANGE_AXE_X);
            EnableAndCheck(btnNivSup, VizaPont.enumAction.SUPERPOSER_NIV_SUP);
            EnableAndCheck(btnNivInf, VizaPont.enumAction.SUPERPOSER_NIV_INF);
            EnableAndCheck(btnInverserDir, VizaPont.enumAction.INVERSER_SENS);

            // Caches the current command text so all_MouseLeave can put it back after a hover
            // message replaces it.
            m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            this.labelAction.Text = m_strAction;

            return true;
        }

        #endregion
        #region Mdt Evènementielles


        /// <summary>
        /// Wired to MouseLeave on all six styled buttons. The three plain buttons have no hover
        /// handlers.
        /// </summary>
        private void all_MouseLeave(object sender, System.EventArgs e)
        {
            this.labelAction.Text = m_strAction;
        }

		private void btnOrigine_MouseEnter(object sender, System.EventArgs e)
		{
            // The string loaded from this key appears only while the pointer is over the button.
            // It stays until all_MouseLeave restores m_strAction.
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_ORIGINE_REP");
		}

		private void btnAxeX_MouseEnter(object sender, System.EventArgs e)
		{
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_AXE_X_REP");
		}

		private void btnAxeY_MouseEnter(object sender, System.EventArgs e)
		{
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_AXE_Y_REP");
		}

		private void btnNivInf_MouseEnter(object sender, System.EventArgs e)
		{
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_NIV_INF_REP");
		}

		private void btnNivSup_MouseEnter(object sender, System.EventArgs e)
		{
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_NIV_SUP_REP");
		}

		private void btnInverserDir_MouseEnter(object sender, System.EventArgs e)
		{
            this.labelAction.Text = (string)Commun.ResourceLoader.LoadString("IDS_BTN_INVERSER_DIR");
		}

		private void btnOrigine_Click(object sender, System.EventArgs e)
		{
			// Only hands the action code to the bridge. The button's checked or enabled look
			// changes only when virtualModificationCommande next runs.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CHANGE_ORIGINE);
		}

		private void btnAxeX_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CHANGE_AXE_X);
		}

		private void btnAxeY_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.CHANGE_AXE_Y);
		}

		private void btnNivInf_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUPERPOSER_NIV_INF);
		}

		private void btnNivSup_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUPERPOSER_NIV_SUP);
		}

		private void btnInverserDir_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.INVERSER_SENS);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// Sends the same undo action that btnAnnulerTout_Click passes on through
			// btnUndo_Click.
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
            // Passes the undo button's handler and caption, so this path uses the same
            // UNDO_ACTION action as the undo button.
            FinCommandeOuUndo(new EventHandler(this.btnUndo_Click), this.btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// Ends the command through the main form rather than through the bridge used by every
			// other button here.
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#endregion
	}
}
