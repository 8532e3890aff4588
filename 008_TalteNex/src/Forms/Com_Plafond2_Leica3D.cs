/*
 * Drives the pane step of the ceiling command from a 3D device. Each refresh shows the current
 * pane's name, read as a string slot indexed by the pane number, and enables the previous and next
 * buttons from their actions. The panel reports itself as a 3D-device command that allows
 * measuring only while VALEUR_3D is permitted and never allows moving the device. Each reading is
 * turned into TalteNex coordinates, stored in double slots 10 to 12 and sent as VALEUR_3D. The
 * next and previous buttons send their action and then switch the ceiling step.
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
	/// Second step of the ceiling command (enumCommande.PLAFOND_COMPLEXE) with a 3D device: each
	/// pane is given by points measured with the device (double slots 10 to 12), instead of the
	/// height or pitch typed in Com_Plafond2. The steps follow as in Com_Plafond2.
	/// </summary>
	public class Com_Plafond2_Leica3D : Com_Generic
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelPan;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnPrecedent;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnSuivant;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_Plafond2_Leica3D()
		{
			InitializeComponent();
			MAJModificationCommande(false);
			SetLabelForTooltips(this.labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// No Valider button is passed; on this panel the command ends from btnSuivant_Click
			// when VALIDE_COMMANDE comes back forced.
			MAJBoutonsCommuns(null, btnAnnulerTout, btnUndo);
			int iPan = FormPrincipale.PontTalteNex.GetIntCommande(VizaCommandBar.CMDVAL_NUM_PAN_COURANT);
			// A pane number of 0 or less leaves the label empty; for pane 3, the label shows
			// string slot 3.
			labelPan.Text = iPan > 0 ? FormPrincipale.PontTalteNex.GetStringCommande(iPan) : "";
			EnableAndCheck(btnPrecedent, enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant, enumAction.SUIVANT);
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}

		public override bool EnableMesureAppareil3D()
		{
			// Any state above zero for VALEUR_3D counts as allowed.
			return FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALEUR_3D) > 0;
		}

		public override bool EnableDeplaceAppareil3D()
		{
			return false;
		}

		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// As in Com_Leica3D_CreerPiece: a point is taken only when both its plan position and
			// height are valid, in TalteNex coordinates.
			if (infosLeica3D != null)
			{
				if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
				{
					double x, y, z;
					InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out x, out y, out z);
					// x, y and z go to slots 10, 11 and 12 in that order before VALEUR_3D is sent,
					// so the action reads a complete point.
					FormPrincipale.PontTalteNex.SetDoubleCommande(10, x);
					FormPrincipale.PontTalteNex.SetDoubleCommande(11, y);
					FormPrincipale.PontTalteNex.SetDoubleCommande(12, z);
					FormPrincipale.PontTalteNex.SetActionCommande(enumAction.VALEUR_3D);
				}
				else
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			// A new measure is requested on every call, even for a null or invalid reading, so the
			// device keeps measuring.
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// The confirmation defaults to the second button, so the command ends only after an
			// explicit Yes, with false as the first argument to FinCommande.
			if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PLAF_NON_DEF"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				FormPrincipale.THIS.FinCommande(false, false);
		}

		private void btnSuivant_Click(object sender, System.EventArgs e)
		{
			// Same steps as Com_Plafond2: 2 ends the command, 1 goes to step 3, 3 to step 4.
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
			// SUIVANT is sent first, so the state of VALIDE_COMMANDE is read after the bridge has
			// moved on. For example, ACTION_ACTIVE opens step 3, while any state not listed leaves
			// this panel in place.
			short iRes = FormPrincipale.PontTalteNex.ActionAutorisee(enumAction.VALIDE_COMMANDE);
			if (iRes == (short)EnumEtatsActions.ACTION_FORCEE)
				FormPrincipale.THIS.FinCommande(true, false);
			else if (iRes == (short)EnumEtatsActions.ACTION_ACTIVE)
				FormPrincipale.THIS.ChangerEtapePlafond(3, true);
			else if (iRes == (short)EnumEtatsActions.ACTION_OPTIONELLE)
				FormPrincipale.THIS.ChangerEtapePlafond(4, true);
		}

		private void btnPrecedent_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PRECEDENT);
			// Whatever the bridge answers to PRECEDENT, the ceiling command always returns to step
			// 1.
			FormPrincipale.THIS.ChangerEtapePlafond(1, true);
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_Plafond2_Leica3D));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelPan = new System.Windows.Forms.Label();
			this.btnPrecedent = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnSuivant = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelAction = new System.Windows.Forms.Label();
			this.btnUndo = new System.Windows.Forms.Button();
			this.btnAnnulerTout = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.labelPan);
			this.groupBox1.Controls.Add(this.btnPrecedent);
			this.groupBox1.Controls.Add(this.btnSuivant);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 113);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Pan";
			// 
			// labelPan
			// 
			this.labelPan.Location = new System.Drawing.Point(16, 20);
			this.labelPan.Name = "labelPan";
			this.labelPan.Size = new System.Drawing.Size(169, 20);
			this.labelPan.TabIndex = 0;
			this.labelPan.Text = "";
			// 
			// btnPrecedent
			// 
			this.btnPrecedent.AlwaysDrawBorder = true;
			this.btnPrecedent.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnPrecedent.Location = new System.Drawing.Point(16, 43);
			this.btnPrecedent.Name = "btnPrecedent";
			this.btnPrecedent.Selectable = false;
			this.btnPrecedent.Size = new System.Drawing.Size(169, 27);
			this.btnPrecedent.TabIndex = 1;
			this.btnPrecedent.Text = "Pan précédent";
			this.btnPrecedent.Click += new System.EventHandler(this.btnPrecedent_Click);
			// 
			// btnSuivant
			// 
			this.btnSuivant.AlwaysDrawBorder = true;
			this.btnSuivant.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnSuivant.Location = new System.Drawing.Point(16, 76);
			this.btnSuivant.Name = "btnSuivant";
			this.btnSuivant.Selectable = false;
			this.btnSuivant.Size = new System.Drawing.Size(169, 27);
			this.btnSuivant.TabIndex = 2;
			this.btnSuivant.Text = "Pan suivant";
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 119);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.Location = new System.Drawing.Point(6, 167);
			this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
			this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(200, 32);
			this.btnUndo.TabIndex = 2;
			this.btnUndo.Text = "Annuler dernière action";
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// btnAnnulerTout
			// 
			this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnAnnulerTout.Location = new System.Drawing.Point(6, 206);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.btnAnnulerTout.Size = new System.Drawing.Size(200, 32);
			this.btnAnnulerTout.TabIndex = 3;
			this.btnAnnulerTout.Text = "Annuler";
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// Com_Plafond2_Leica3D
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(214, 540);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelAction);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.btnAnnulerTout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Com_Plafond2_Leica3D";
			this.ShowInTaskbar = false;
			this.Text = "Plafond : pans (appareil 3D)";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
