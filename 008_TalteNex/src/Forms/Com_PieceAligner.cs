/*
 * Turns the panel's button clicks into actions sent through FormPrincipale.PontTalteNex, and
 * rebuilds the buttons and the blue action label from that bridge each time
 * virtualModificationCommande runs. The constructor builds the controls, runs one refresh, then
 * ties the widths of the two bottom buttons to the panel width. Valider ends the command through
 * FormPrincipale.THIS.FinCommande, and Annuler defers to FinCommandeOuUndo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.XD2Components.Controls;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
	/// <summary>
	/// Panel that aligns a room on a wall of its neighbour (enumCommande.ALIGNER_PIECE): the walls
	/// are clicked in the view, the buttons choose how.
	/// </summary>
	public class Com_PieceAligner : Com_Generic
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAligner;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnAlignerEncore;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_PieceAligner()
		{
			InitializeComponent();
			MAJModificationCommande(false);
			// With the designer's 214-wide borderless panel and two 96-wide buttons, the gap is
			// 214 - 192 = 22, and both buttons get the same factor and offset.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * nWidthOfEmptyCase);
			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// Each align button is enabled and checked from its own action, and the label takes
		/// whatever text the bridge gives for the command.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			EnableAndCheck(btnAligner, enumAction.ALIGNE_MUREXT);
			EnableAndCheck(btnAlignerEncore, enumAction.ALIGNER_ENCORE);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		private void btnAligner_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ALIGNE_MUREXT);
		}

		private void btnAlignerEncore_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.ALIGNER_ENCORE);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Hands over the undo handler and its caption instead of ending the command here.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_PieceAligner));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnAligner = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnAlignerEncore = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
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
			this.groupBox1.Controls.Add(this.btnAligner);
			this.groupBox1.Controls.Add(this.btnAlignerEncore);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 86);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Aligner";
			// 
			// btnAligner
			// 
			this.btnAligner.AlwaysDrawBorder = true;
			this.btnAligner.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnAligner.Location = new System.Drawing.Point(16, 16);
			this.btnAligner.Name = "btnAligner";
			this.btnAligner.Selectable = false;
			this.btnAligner.Size = new System.Drawing.Size(169, 27);
			this.btnAligner.TabIndex = 0;
			this.btnAligner.Text = "Aligner sur le mur extérieur";
			this.btnAligner.Click += new System.EventHandler(this.btnAligner_Click);
			// 
			// btnAlignerEncore
			// 
			this.btnAlignerEncore.AlwaysDrawBorder = true;
			this.btnAlignerEncore.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnAlignerEncore.Location = new System.Drawing.Point(16, 49);
			this.btnAlignerEncore.Name = "btnAlignerEncore";
			this.btnAlignerEncore.Selectable = false;
			this.btnAlignerEncore.Size = new System.Drawing.Size(169, 27);
			this.btnAlignerEncore.TabIndex = 1;
			this.btnAlignerEncore.Text = "Aligner encore";
			this.btnAlignerEncore.Click += new System.EventHandler(this.btnAlignerEncore_Click);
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
			// Com_PieceAligner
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
			this.Name = "Com_PieceAligner";
			this.ShowInTaskbar = false;
			this.Text = "Aligner pièce";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
