/*
 * Borderless side panel for a wall drawing command, offering "Parois parallèles" or "Parois
 * alignées" and kept in step with the running command held by FormPrincipale.PontTalteNex.
 * virtualModificationCommande reads the command's integer parameter 1 into the radio buttons and
 * shows the command text, and the radio handlers write that parameter back. The buttons, the
 * Delete key and the context menu send undo, delete or cancel actions to the command. A successful
 * validation ends the command and refreshes piece images in the project tree for the handle given
 * to the constructor.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Commun;
using Commun.Various.AppSettings.Profile;
using VizaLien;

namespace TalteNex.Forms
{
	/// <summary>
	/// Command WdessinParalleles.
	/// </summary>
	public class Com_DessinParalleles : Com_Generic
	{
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.GroupBox groupBoxTYpe;
		private System.Windows.Forms.RadioButton radioParallele;
		private System.Windows.Forms.RadioButton radioConfondus;
		/// <summary>
		/// Handle received by the constructor; its only use is to be passed to MajImagesPieces
		/// after a successful validation.
		/// </summary>
		private IntPtr m_dataPiece = IntPtr.Zero;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Com_DessinParalleles(IntPtr dataPiece)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_dataPiece = dataPiece;

			// Magenta pixels in each button image become transparent; an image that is not a
			// Bitmap fails the as-cast and is left unchanged.
			System.Drawing.Bitmap bitmap = btnUndo.Image as System.Drawing.Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(System.Drawing.Color.Magenta);

			bitmap = btnValider.Image as System.Drawing.Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(System.Drawing.Color.Magenta);

			bitmap = btnAnnulerTout.Image as System.Drawing.Bitmap;
			if (bitmap != null)
				bitmap.MakeTransparent(System.Drawing.Color.Magenta);

			MAJModificationCommande(false);

			// Layout : largeur des boutons en fonction de la largeur de la fenêtre
			int colGap = this.Width - (btnValider.Width + btnAnnulerTout.Width);
			// With the designer widths, colGap is 214 - (96 + 96) = 22, so each button is given a
			// factor of 0.5 and an offset of -11.
			AddCtrlDynamicWidth(btnValider, (double)0.5, (double)(-1 * 0.5 * colGap));
			AddCtrlDynamicWidth(btnAnnulerTout, (double)0.5, (double)(-1 * 0.5 * colGap));

			SetLabelForTooltips(labelAction);
		}   // public Com_DessinParalleles(IntPtr dataPiece)

		public override short FinDialog(bool bValider)
		{
			// This returns 0 only when validating while automatic measure entry is running and
			// "EntreeAutoMesure" is non-zero (default 1, so on). In that case it starts the
			// measure-completion command. Every other case returns 1.
			if(bValider && FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours()
					&& FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0 )
			{
				// Requete joueur-sourie pour simulation du clic sur le menu contextuel modif piece
				FormPrincipale.THIS.DebutCommande( VizaPont.enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0 );
				return 0; 
			}
			else
				return 1;
		}	// public override short FinDialog(bool bValider)

		/// <summary>
		/// Parameter 1 of the command encodes the type: 1 checks the aligned button, and any other
		/// value checks the parallel button.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

			// Demande d'infos sur la commande
			bool bParalleles = FormPrincipale.PontTalteNex.GetIntCommande(1) == 1; 

			// Changing Checked here raises CheckedChanged, so the button that becomes checked
			// writes the value just read back through SetIntCommande.
			radioParallele.Checked = !bParalleles;
			radioConfondus.Checked = bParalleles;

			// Action et sous actions
            m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;

			// Simulation d'un clic sur Valider
			if(FormPrincipale.PontTalteNex.SortieAutoCommandeEnCours()
					&& FormPrincipale.M_iniParam.GetValue("General", "SortieAutoMesure", 0) != 0  )
			{	
				btnValider.PerformClick();
			}

			return true;

		}	// void virtualModificationCommande()

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			// Puts back the command text after a MouseEnter handler showed a hint.
			labelAction.Text = m_strAction;
		}
		private void radioParallele_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_SEGMENTS_PARALLELES");
		}
		private void radioConfondus_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_SEGMENTS_ALIGNES");
		}

		private void radioParallele_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires both for the button losing the check and the one gaining it, so
			// only the newly checked button writes its value: 0 for parallel.
			if((sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetIntCommande(1, 0);
		}

		private void radioConfondus_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes 1, the value that virtualModificationCommande reads as aligned.
			if((sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetIntCommande(1, 1);
		}

		public override ContextMenuStrip ObtenirLeMenuContextuel()
		{
			ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
			// Menu font size comes from Interface/TailleTexte, 8 when the key is absent.
			int fontSize = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", (int)8);
			contextMenuStrip.Font = new System.Drawing.Font(contextMenuStrip.Font.Name, fontSize);

			int result = RemplirMenuContextuel(ref contextMenuStrip, ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"), new onclick_delegate(btnSupprimer_Click), VizaPont.enumAction.SUPPRIMER);

			// A result of zero or less makes this method return null instead of the menu.
			if (result > 0)
				return contextMenuStrip;

			return null;
		}	// public override ContextMenuStrip ObtenirLeMenuContextuel()

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande( VizaPont.enumAction.SUPPRIMER );
		}	// private void btnSupprimer_Click(object sender, System.EventArgs e)

		private void Com_DessinParalleles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				// Delete acts only when the SUPPRIMER action is enabled; the default output is
				// ignored.
				GetEnableAndCheck(VizaPont.enumAction.SUPPRIMER, out bool bEnable, out bool defaut);
				if(bEnable)
					btnSupprimer_Click(sender, e);
			}
		}	// private void Com_DessinParalleles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
		}	// private void btnUndo_Click(object sender, System.EventArgs e)

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Cancel hands the undo handler and the undo button's caption to FinCommandeOuUndo.
			FinCommandeOuUndo(new System.EventHandler(btnUndo_Click), btnUndo.Text);
		}	// void btnAnnulerTout_Click(object sender, System.EventArgs e)

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// A negative result from FinCommande skips the tree refresh; on success, a null tree
			// is skipped as well.
			if( FormPrincipale.THIS.FinCommande(true, false) > -1)
			{
				TreeProjet treeProjet = FormPrincipale.THIS.GetTreeProjet();
				if(treeProjet != null)
					treeProjet.MajImagesPieces(m_dataPiece);
			}
		}	// private void btnValider_Click(object sender, System.EventArgs e)

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinParalleles));
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxTYpe = new System.Windows.Forms.GroupBox();
			this.radioConfondus = new System.Windows.Forms.RadioButton();
			this.radioParallele = new System.Windows.Forms.RadioButton();
			this.groupBoxTYpe.SuspendLayout();
			this.SuspendLayout();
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
			this.labelAction.Location = new System.Drawing.Point(6, 68);
			this.labelAction.Name = "labelAction";
			this.helpProvider1.SetShowHelp(this.labelAction, false);
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 2;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUndo.Image = (System.Drawing.Image)(resources.GetObject("btnUndo.Image"));
			this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUndo.Location = new System.Drawing.Point(6, 116);
			this.btnUndo.Name = "btnUndo";
			this.helpProvider1.SetShowHelp(this.btnUndo, false);
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 5;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnulerTout.Image = (System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image"));
			this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 152);
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "   Annuler";
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// btnValider
			// 
			this.btnValider.Image = (System.Drawing.Image)(resources.GetObject("btnValider.Image"));
			this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnValider.Location = new System.Drawing.Point(6, 152);
			this.btnValider.Name = "btnValider";
			this.helpProvider1.SetShowHelp(this.btnValider, false);
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = "   Valider";
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// groupBoxTYpe
			// 
			this.groupBoxTYpe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxTYpe.Controls.Add(this.radioConfondus);
			this.groupBoxTYpe.Controls.Add(this.radioParallele);
			this.groupBoxTYpe.Location = new System.Drawing.Point(6, 0);
			this.groupBoxTYpe.Name = "groupBoxTYpe";
			this.helpProvider1.SetShowHelp(this.groupBoxTYpe, false);
			this.groupBoxTYpe.Size = new System.Drawing.Size(200, 60);
			this.groupBoxTYpe.TabIndex = 0;
			this.groupBoxTYpe.TabStop = false;
			this.groupBoxTYpe.Text = "Type";
			// 
			// radioConfondus
			// 
			this.radioConfondus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioConfondus.Location = new System.Drawing.Point(18, 36);
			this.radioConfondus.Name = "radioConfondus";
			this.helpProvider1.SetShowHelp(this.radioConfondus, true);
			this.radioConfondus.Size = new System.Drawing.Size(174, 18);
			this.radioConfondus.TabIndex = 1;
			this.radioConfondus.Text = "Parois alignées";
			this.radioConfondus.UseVisualStyleBackColor = true;
			this.radioConfondus.CheckedChanged += new System.EventHandler(this.radioConfondus_CheckedChanged);
			this.radioConfondus.MouseEnter += new System.EventHandler(this.radioConfondus_MouseEnter);
            // 
            // radioParallele
            // 
            this.radioParallele.Checked = true;
			this.radioParallele.Location = new System.Drawing.Point(18, 16);
			this.radioParallele.Name = "radioParallele";
			this.radioParallele.Size = new System.Drawing.Size(174, 18);
			this.radioParallele.TabIndex = 0;
			this.radioParallele.TabStop = true;
			this.radioParallele.Text = "Parois parallèles";
			this.radioParallele.UseVisualStyleBackColor = true;
			this.radioParallele.CheckedChanged += new System.EventHandler(this.radioParallele_CheckedChanged);
			this.radioParallele.MouseEnter += new System.EventHandler(this.radioParallele_MouseEnter);
            //
            // Com_DessinParalleles
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxTYpe);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Paralleles.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_DessinParalleles";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Les parallélismes";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinParalleles_KeyDown);
			this.groupBoxTYpe.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, that is from Dispose()
			// and not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
