/*
 * Panel shown while a room is being calculated. The Calculer and Figer buttons only post
 * CALCUL_TOUT or FIGER_TOUT to the engine through PontTalteNex; the engine does the work.
 * virtualModificationCommande syncs the button states with the engine and puts its prompt text in
 * labelAction. Hovering Calculer shows its help text, and leaving a button restores the prompt.
 * Valider ends the command and then refreshes the room's images in the project tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Panel of the calculation of a room (enumCommande.LANCER_CALCUL): the room is scaled and
	/// placed from its measures. The buttons only post actions; the engine computes.
	/// </summary>
	public class Com_Calculer : Com_Generic
	{
		/// <summary>
		/// Handle of the room being calculated; IntPtr.Zero means there is no room, and Valider
		/// then skips the tree refresh.
		/// </summary>
		private IntPtr m_dataPiece;
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnCalculer;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFiger;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_Calculer(IntPtr dataPiece)
		{
			m_dataPiece = dataPiece;
			InitializeComponent();
			MAJModificationCommande(false);
			// With the designer sizes, the gap is 214 - (96 + 96) = 22, so the offset is -11, and
			// half of 214 less 11 gives back the current 96.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * nWidthOfEmptyCase);
			SetLabelForTooltips(this.labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			EnableAndCheck(btnCalculer, enumAction.CALCUL_TOUT);
			EnableAndCheck(btnFiger, enumAction.FIGER_TOUT);
			// Kept in m_strAction so that all_MouseLeave can bring the prompt back after a hover
			// text replaced it.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}

		private void btnCalculer_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_BTN_PAR_CALCUL_TOUT");
		}

		private void btnCalculer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.CALCUL_TOUT);
		}

		private void btnFiger_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.FIGER_TOUT);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		/// <summary>
		/// The tree is refreshed only when FinCommande returns more than -1 and a room handle was
		/// given.
		/// </summary>
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// As in Com_Mesure: the room's images in the tree follow the new calculation.
			if (FormPrincipale.THIS.FinCommande(true, false) > -1 && m_dataPiece != IntPtr.Zero)
			{
				TreeProjet treeProjet = FormPrincipale.THIS.GetTreeProjet();
				if (treeProjet != null)
					treeProjet.MajImagesPieces(m_dataPiece);
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Calculer));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCalculer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnFiger = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnValider = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.btnCalculer);
			this.groupBox1.Controls.Add(this.btnFiger);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 86);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Calculer";
			// 
			// btnCalculer
			// 
			this.btnCalculer.AlwaysDrawBorder = true;
			this.btnCalculer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnCalculer.Location = new System.Drawing.Point(16, 16);
			this.btnCalculer.Name = "btnCalculer";
			this.btnCalculer.Selectable = false;
			this.btnCalculer.Size = new System.Drawing.Size(169, 27);
			this.btnCalculer.TabIndex = 0;
			this.btnCalculer.Text = "Lancer le calcul";
			this.btnCalculer.Click += new System.EventHandler(this.btnCalculer_Click);
			this.btnCalculer.MouseEnter += new System.EventHandler(this.btnCalculer_MouseEnter);
			this.btnCalculer.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// btnFiger
			// 
			this.btnFiger.AlwaysDrawBorder = true;
			this.btnFiger.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnFiger.Location = new System.Drawing.Point(16, 49);
			this.btnFiger.Name = "btnFiger";
			this.btnFiger.Selectable = false;
			this.btnFiger.Size = new System.Drawing.Size(169, 27);
			this.btnFiger.TabIndex = 1;
			this.btnFiger.Text = "Figer le résultat";
			this.btnFiger.Click += new System.EventHandler(this.btnFiger_Click);
			this.btnFiger.MouseLeave += new System.EventHandler(this.all_MouseLeave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 92);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.Location = new System.Drawing.Point(6, 140);
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnValider
			// 
			this.btnValider.Location = new System.Drawing.Point(6, 179);
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Name = "btnValider";
			this.btnValider.Size = new System.Drawing.Size(96, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = "Valider";
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 179);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "Annuler";
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// Com_Calculer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnValider);
			this.Controls.Add(this.btnAnnulerTout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Calculer";
			this.ShowInTaskbar = false;
			this.Text = "Calculer";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
