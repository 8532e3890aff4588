/*
 * Each tool button only tells FormPrincipale.PontTalteNex which action is current. The panel's
 * state then comes back through virtualModificationCommande, which refreshes the shared buttons,
 * the three tool buttons and the instruction label. Valider ends the command and, when that
 * succeeds and a room handle was given, redraws that room's images in the project tree.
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
	/// Panel that cuts the surfaces of a room (enumCommande.DECOUPER_SURFACES) along a line drawn
	/// in the view; a cut can be removed again.
	/// </summary>
	public class Com_SurfaceDecouper : Com_Generic
	{
		private IntPtr m_dataPiece;
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnLigne;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnHorzVert;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnSupprimer;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_SurfaceDecouper(IntPtr dataPiece)
		{
			m_dataPiece = dataPiece;
			InitializeComponent();
			MAJModificationCommande(false);
			// This is the free width beside the two bottom buttons: with the designer sizes, 214 -
			// (96 + 96) = 22, so each button is registered with factor 0.5 and offset -11.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * nWidthOfEmptyCase);
			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// Rebuilds the panel from the current command state and returns true in every case. The
		/// label text is kept in m_strAction as well as shown.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			EnableAndCheck(btnLigne, enumAction.LIGNE);
			EnableAndCheck(btnHorzVert, enumAction.HORZ_VERT);
			EnableAndCheck(btnSupprimer, enumAction.SUPPRIMER);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		private void btnLigne_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.LIGNE);
		}

		private void btnHorzVert_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.HORZ_VERT);
		}

		private void btnSupprimer_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUPPRIMER);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Annuler hands the undo handler and the undo button's caption to FinCommandeOuUndo
			// rather than ending the command here.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// A result above -1 counts as success. FinCommande runs even with a zero room handle,
			// since it is the left operand, but the tree images are then left alone.
			if (FormPrincipale.THIS.FinCommande(true, false) > -1 && m_dataPiece != IntPtr.Zero)
			{
				TreeProjet treeProjet = FormPrincipale.THIS.GetTreeProjet();
				if (treeProjet != null)
					treeProjet.MajImagesPieces(m_dataPiece);
			}
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_SurfaceDecouper));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnLigne = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnHorzVert = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnSupprimer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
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
			this.groupBox1.Controls.Add(this.btnLigne);
			this.groupBox1.Controls.Add(this.btnHorzVert);
			this.groupBox1.Controls.Add(this.btnSupprimer);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 119);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Découper";
			// 
			// btnLigne
			// 
			this.btnLigne.AlwaysDrawBorder = true;
			this.btnLigne.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnLigne.Location = new System.Drawing.Point(16, 16);
			this.btnLigne.Name = "btnLigne";
			this.btnLigne.Selectable = false;
			this.btnLigne.Size = new System.Drawing.Size(169, 27);
			this.btnLigne.TabIndex = 0;
			this.btnLigne.Text = "Découper par une ligne";
			this.btnLigne.Click += new System.EventHandler(this.btnLigne_Click);
			// 
			// btnHorzVert
			// 
			this.btnHorzVert.AlwaysDrawBorder = true;
			this.btnHorzVert.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnHorzVert.Location = new System.Drawing.Point(16, 49);
			this.btnHorzVert.Name = "btnHorzVert";
			this.btnHorzVert.Selectable = false;
			this.btnHorzVert.Size = new System.Drawing.Size(169, 27);
			this.btnHorzVert.TabIndex = 1;
			this.btnHorzVert.Text = "Ligne horizontale ou verticale";
			this.btnHorzVert.Click += new System.EventHandler(this.btnHorzVert_Click);
			// 
			// btnSupprimer
			// 
			this.btnSupprimer.AlwaysDrawBorder = true;
			this.btnSupprimer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnSupprimer.Location = new System.Drawing.Point(16, 82);
			this.btnSupprimer.Name = "btnSupprimer";
			this.btnSupprimer.Selectable = false;
			this.btnSupprimer.Size = new System.Drawing.Size(169, 27);
			this.btnSupprimer.TabIndex = 2;
			this.btnSupprimer.Text = "Supprimer une découpe";
			this.btnSupprimer.Click += new System.EventHandler(this.btnSupprimer_Click);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 125);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.Location = new System.Drawing.Point(6, 173);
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
			this.btnValider.Location = new System.Drawing.Point(6, 212);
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
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 212);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "Annuler";
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// Com_SurfaceDecouper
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
			this.Name = "Com_SurfaceDecouper";
			this.ShowInTaskbar = false;
			this.Text = "Découper surface";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
