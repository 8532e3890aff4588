/*
 * Mirrors the engine's distance command through FormPrincipale.PontTalteNex. Each refresh marks
 * the three measure-mode buttons from the current action, fills the distance label from the
 * command's slots and shows the engine's prompt. The buttons only send a measure action, and
 * Fermer ends the command. A change of length unit runs the refresh again so that the distance is
 * reformatted.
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
	/// Distance tool (enumCommande.CALCUL_DISTANCE): the distance between two objects clicked in
	/// the view, shown once the engine has it (int slot 1 set, double slot 1 the distance).
	/// Nothing is changed in the project.
	/// </summary>
	public class Com_OutilsDistance : Com_Generic
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntre2Points;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntrePtParoi;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnEntre2Parois;
		private System.Windows.Forms.Label labelDistance;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnValider;

		public Com_OutilsDistance()
		{
			InitializeComponent();
			// Fill the buttons and labels from the command's state before any user event.
			MAJModificationCommande(false);
			SetLabelForTooltips(this.labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			EnableAndCheck(btnEntre2Points, enumAction.MESURE_2_PT);
			EnableAndCheck(btnEntrePtParoi, enumAction.MESURE_PT_SEG);
			EnableAndCheck(btnEntre2Parois, enumAction.MESURE_2_SEG);
			// A zero or negative int slot 1 means there is no measure yet, so the label is emptied
			// and no stale distance stays on screen.
			if (FormPrincipale.PontTalteNex.GetIntCommande(1) > 0)
			{
				double dDistance = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
				// The text is the distance formatted in the current length unit, a space, then
				// that unit's symbol.
				labelDistance.Text = String.Format("{0} {1}", Unites.GetNombreFormate(dDistance, enumTypeUnite.LONGUEUR, false), Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR));
			}
			else
				labelDistance.Text = "";
			// The prompt is also kept in m_strAction, not only shown in the label.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only the length unit changes the displayed distance, so other unit types are
			// ignored.
			if (eType == enumTypeUnite.LONGUEUR)
				MAJModificationCommande(false);
		}

		private void btnEntre2Points_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_2_PT);
		}

		private void btnEntrePtParoi_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_PT_SEG);
		}

		private void btnEntre2Parois_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.MESURE_2_SEG);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_OutilsDistance));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnEntre2Points = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnEntrePtParoi = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnEntre2Parois = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelDistance = new System.Windows.Forms.Label();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnValider = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.btnEntre2Points);
			this.groupBox1.Controls.Add(this.btnEntrePtParoi);
			this.groupBox1.Controls.Add(this.btnEntre2Parois);
			this.groupBox1.Controls.Add(this.labelDistance);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 146);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Distance";
			// 
			// btnEntre2Points
			// 
			this.btnEntre2Points.AlwaysDrawBorder = true;
			this.btnEntre2Points.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnEntre2Points.Location = new System.Drawing.Point(16, 16);
			this.btnEntre2Points.Name = "btnEntre2Points";
			this.btnEntre2Points.Selectable = false;
			this.btnEntre2Points.Size = new System.Drawing.Size(169, 27);
			this.btnEntre2Points.TabIndex = 0;
			this.btnEntre2Points.Text = "Entre deux points";
			this.btnEntre2Points.Click += new System.EventHandler(this.btnEntre2Points_Click);
			// 
			// btnEntrePtParoi
			// 
			this.btnEntrePtParoi.AlwaysDrawBorder = true;
			this.btnEntrePtParoi.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnEntrePtParoi.Location = new System.Drawing.Point(16, 49);
			this.btnEntrePtParoi.Name = "btnEntrePtParoi";
			this.btnEntrePtParoi.Selectable = false;
			this.btnEntrePtParoi.Size = new System.Drawing.Size(169, 27);
			this.btnEntrePtParoi.TabIndex = 1;
			this.btnEntrePtParoi.Text = "Entre un point et une paroi";
			this.btnEntrePtParoi.Click += new System.EventHandler(this.btnEntrePtParoi_Click);
			// 
			// btnEntre2Parois
			// 
			this.btnEntre2Parois.AlwaysDrawBorder = true;
			this.btnEntre2Parois.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnEntre2Parois.Location = new System.Drawing.Point(16, 82);
			this.btnEntre2Parois.Name = "btnEntre2Parois";
			this.btnEntre2Parois.Selectable = false;
			this.btnEntre2Parois.Size = new System.Drawing.Size(169, 27);
			this.btnEntre2Parois.TabIndex = 2;
			this.btnEntre2Parois.Text = "Entre deux parois";
			this.btnEntre2Parois.Click += new System.EventHandler(this.btnEntre2Parois_Click);
			// 
			// labelDistance
			// 
			this.labelDistance.Location = new System.Drawing.Point(16, 119);
			this.labelDistance.Name = "labelDistance";
			this.labelDistance.Size = new System.Drawing.Size(169, 20);
			this.labelDistance.TabIndex = 3;
			this.labelDistance.Text = "";
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 152);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnValider
			// 
			this.btnValider.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnValider.Location = new System.Drawing.Point(6, 200);
			this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
			this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnValider.Name = "btnValider";
			this.btnValider.Size = new System.Drawing.Size(200, 32);
			this.btnValider.TabIndex = 3;
			this.btnValider.Text = "Fermer";
			this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
			// 
			// Com_OutilsDistance
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnValider);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_OutilsDistance";
			this.ShowInTaskbar = false;
			this.Text = "Outil distance";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
