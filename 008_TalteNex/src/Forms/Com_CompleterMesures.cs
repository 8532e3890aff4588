/*
 * Keeps the panel in step with the engine's walk through a room's missing measures.
 * virtualModificationCommande reads int slots 1 and 2, double slot 1 and the command text from
 * FormPrincipale.PontTalteNex into the counter label, the distance field and the blue action
 * banner, and enables each control through EnableAndCheck. The buttons, the meter and leaving the
 * distance field each post an action back through the same bridge. Valider ends the command and,
 * when a room handle was given, refreshes that room's images in the project tree.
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
	/// Panel that completes the measures of a room (enumCommande.COMPLETER_MESURES): the engine
	/// proposes the missing measures one by one (int slot 1 their number, 2 the current one,
	/// double slot 1 its value), each is typed, received from the meter or marked not measurable.
	/// </summary>
	public class Com_CompleterMesures : Com_Generic
	{
		/// <summary>
		/// Handle of the room being completed; when it is IntPtr.Zero, validation ends the command
		/// without refreshing the project tree.
		/// </summary>
		private IntPtr m_dataPiece;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelPropos;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnPrecedent;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnSuivant;
		private System.Windows.Forms.Label labelDistance;
		private Commun.XD2Components.Controls.NumericEdit tbDistance;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnNonMesure;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_CompleterMesures(IntPtr dataPiece)
		{
			m_dataPiece = dataPiece;
			InitializeComponent();
			tbDistance.SetInputType(NumericEdit.NumericEditType.Double);
			tbDistance.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
			// Brought up to date with the command at construction, before the end buttons are
			// given their dynamic widths.
			MAJModificationCommande(false);
			// Width left over beside the two end buttons: with a 214-wide panel and two 96-wide
			// buttons this is 22, so each button is registered with factor 0.5 and offset -11.
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * nWidthOfEmptyCase);
			SetLabelForTooltips(this.labelAction);
		}

		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			// Int slot 1 holds the number of proposals; below 1 the no-proposition text is shown,
			// otherwise slot 2 and the total, for example "3/7".
			int iNbPropositions = FormPrincipale.PontTalteNex.GetIntCommande(1);
			if (iNbPropositions < 1)
				labelPropos.Text = ResourceLoader.LoadString("IDS_NO_PROPOSITION");
			else
				labelPropos.Text = FormPrincipale.PontTalteNex.GetIntCommande(2) + "/" + iNbPropositions;
			EnableAndCheck(btnPrecedent, enumAction.PRECEDENT);
			EnableAndCheck(btnSuivant, enumAction.SUIVANT);
			EnableAndCheck(btnNonMesure, enumAction.POINT_NON_MESURABLE);
			EnableAndCheck(tbDistance, enumAction.PLACE_EDIT1);
			// Zero or a negative value empties the field rather than showing 0, so a measure not
			// yet taken appears blank.
			double dValCur = FormPrincipale.PontTalteNex.GetDoubleCommande(1);
			if (dValCur > 0)
				SetNumeric(tbDistance, enumTypeUnite.LONGUEUR, dValCur);
			else
				tbDistance.Text = "";
			// Kept in the shared field as the banner's resting text.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		public override void ReceptionMesure(double dValeur)
		{
			// A distance from the meter is taken as if typed.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbDistance) > 0)
				tbDistance_Leave(null, null);
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only lengths concern this panel; a change of any other unit type leaves the field
			// untouched.
			if (eType == enumTypeUnite.LONGUEUR)
				Convertir(tbDistance, eType, eOldUnite, eUnite);
		}

		private void tbDistance_Leave(object sender, System.EventArgs e)
		{
			// The value is sent in the default unit through double slot 1; a field left empty
			// sends nothing.
			double d;
			if (tbDistance.GetValue(out d))
			{
				// The field shows the current display unit; the engine receives the default unit.
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, d);
				// The action is posted after the slot is written, so the engine reads the new
				// value when it handles PLACE_EDIT1.
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
		}

		private void btnPrecedent_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PRECEDENT);
		}

		private void btnSuivant_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.SUIVANT);
		}

		private void btnNonMesure_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.POINT_NON_MESURABLE);
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			// Hands the undo handler and its caption to the base panel's shared end-or-undo
			// routine.
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// The tree is refreshed only when FinCommande returns -1 or more, a room handle is
			// known and the project tree exists.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_CompleterMesures));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelPropos = new System.Windows.Forms.Label();
			this.btnPrecedent = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.btnSuivant = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
			this.labelDistance = new System.Windows.Forms.Label();
			this.tbDistance = new Commun.XD2Components.Controls.NumericEdit();
			this.btnNonMesure = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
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
			this.groupBox1.Controls.Add(this.labelPropos);
			this.groupBox1.Controls.Add(this.btnPrecedent);
			this.groupBox1.Controls.Add(this.btnSuivant);
			this.groupBox1.Controls.Add(this.labelDistance);
			this.groupBox1.Controls.Add(this.tbDistance);
			this.groupBox1.Controls.Add(this.btnNonMesure);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 173);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mesure manquante";
			// 
			// labelPropos
			// 
			this.labelPropos.Location = new System.Drawing.Point(16, 20);
			this.labelPropos.Name = "labelPropos";
			this.labelPropos.Size = new System.Drawing.Size(169, 20);
			this.labelPropos.TabIndex = 0;
			this.labelPropos.Text = "";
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
			this.btnPrecedent.Text = "Mesure précédente";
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
			this.btnSuivant.Text = "Mesure suivante";
			this.btnSuivant.Click += new System.EventHandler(this.btnSuivant_Click);
			// 
			// labelDistance
			// 
			this.labelDistance.Location = new System.Drawing.Point(16, 113);
			this.labelDistance.Name = "labelDistance";
			this.labelDistance.Size = new System.Drawing.Size(85, 20);
			this.labelDistance.TabIndex = 3;
			this.labelDistance.Text = "Distance :";
			// 
			// tbDistance
			// 
			this.tbDistance.Location = new System.Drawing.Point(105, 109);
			this.tbDistance.Name = "tbDistance";
			this.tbDistance.Size = new System.Drawing.Size(80, 20);
			this.tbDistance.TabIndex = 4;
			this.tbDistance.Leave += new System.EventHandler(this.tbDistance_Leave);
			// 
			// btnNonMesure
			// 
			this.btnNonMesure.AlwaysDrawBorder = true;
			this.btnNonMesure.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnNonMesure.Location = new System.Drawing.Point(16, 136);
			this.btnNonMesure.Name = "btnNonMesure";
			this.btnNonMesure.Selectable = false;
			this.btnNonMesure.Size = new System.Drawing.Size(169, 27);
			this.btnNonMesure.TabIndex = 5;
			this.btnNonMesure.Text = "Non mesurable";
			this.btnNonMesure.Click += new System.EventHandler(this.btnNonMesure_Click);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 179);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.Location = new System.Drawing.Point(6, 227);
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
			this.btnValider.Location = new System.Drawing.Point(6, 266);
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
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 266);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "Annuler";
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// Com_CompleterMesures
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
			this.Name = "Com_CompleterMesures";
			this.ShowInTaskbar = false;
			this.Text = "Compléter les mesures";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
