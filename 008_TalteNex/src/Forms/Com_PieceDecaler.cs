/*
 * Keeps two numeric fields and the bridge's double slots 1 and 2 in step, in both directions. When
 * a field loses focus, its value is converted from the current length unit to the default one,
 * stored in its slot and followed by PLACE_EDIT1 or PLACE_EDIT2. Each refresh through
 * virtualModificationCommande reads both slots back into the fields. ConvertirUnite rewrites the
 * shown values when the length unit changes. The bottom buttons behave as on the other command
 * panels.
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
	/// Panel that shifts a room (enumCommande.DECALER_PIECE) by the offsets typed in the two
	/// fields, double slots 1 (X) and 2 (Y), or by the one clicked in the view.
	/// </summary>
	public class Com_PieceDecaler : Com_Generic
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelX;
		private Commun.XD2Components.Controls.NumericEdit tbDecalageX;
		private System.Windows.Forms.Label labelY;
		private Commun.XD2Components.Controls.NumericEdit tbDecalageY;
		private System.Windows.Forms.Label labelAction;
		private System.Windows.Forms.Button btnUndo;
		private System.Windows.Forms.Button btnValider;
		private System.Windows.Forms.Button btnAnnulerTout;

		public Com_PieceDecaler()
		{
			InitializeComponent();
			// Both fields are set up for doubles before MAJModificationCommande, so the first
			// SetNumeric call fills fields that already accept decimal values.
			tbDecalageX.SetInputType(NumericEdit.NumericEditType.Double);
			tbDecalageX.SetIntervalValue(NumericEdit.IntervalEditType.All);
			tbDecalageY.SetInputType(NumericEdit.NumericEditType.Double);
			tbDecalageY.SetIntervalValue(NumericEdit.IntervalEditType.All);
			MAJModificationCommande(false);
			int nWidthOfEmptyCase = this.Width - (this.btnValider.Width + this.btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(this.btnValider, 0.5, -0.5 * nWidthOfEmptyCase);
			this.AddCtrlDynamicWidth(this.btnAnnulerTout, 0.5, -0.5 * nWidthOfEmptyCase);
			SetLabelForTooltips(this.labelAction);
		}

		/// <summary>
		/// The slot numbers here must match the Leave handlers, 1 for X and 2 for Y; changing one
		/// side alone would show a field the value of the other.
		/// </summary>
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			EnableAndCheck(tbDecalageX, enumAction.PLACE_EDIT1);
			EnableAndCheck(tbDecalageY, enumAction.PLACE_EDIT2);
			// The slots hold values in the default unit, as the Leave handlers store them, and
			// SetNumeric receives them with the LONGUEUR unit type.
			SetNumeric(tbDecalageX, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(1));
			SetNumeric(tbDecalageY, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(2));
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			return true;
		}

		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			// Only a length unit change touches the fields; any other unit type leaves both values
			// unchanged.
			if (eType == enumTypeUnite.LONGUEUR)
			{
				Convertir(tbDecalageX, eType, eOldUnite, eUnite);
				Convertir(tbDecalageY, eType, eOldUnite, eUnite);
			}
		}

		private void tbDecalageX_Leave(object sender, System.EventArgs e)
		{
			// The value is sent in the default unit through double slot 1; a field left empty
			// sends nothing.
			double d;
			if (tbDecalageX.GetValue(out d))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				// The value is placed in its slot before the action is sent, so PLACE_EDIT1 finds
				// the new offset already there.
				FormPrincipale.PontTalteNex.SetDoubleCommande(1, d);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT1);
			}
		}

		private void tbDecalageY_Leave(object sender, System.EventArgs e)
		{
			// The value is sent in the default unit through double slot 2; a field left empty
			// sends nothing.
			double d;
			if (tbDecalageY.GetValue(out d))
			{
				d = Unites.UniteCouranteVersDefaut(d, enumTypeUnite.LONGUEUR);
				// Same order as for X: slot 2 first, then PLACE_EDIT2.
				FormPrincipale.PontTalteNex.SetDoubleCommande(2, d);
				FormPrincipale.PontTalteNex.SetActionCommande(enumAction.PLACE_EDIT2);
			}
		}

		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande(enumAction.UNDO_ACTION);
		}

		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
		}

		private void btnValider_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.THIS.FinCommande(true, false);
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_PieceDecaler));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelX = new System.Windows.Forms.Label();
			this.tbDecalageX = new Commun.XD2Components.Controls.NumericEdit();
			this.labelY = new System.Windows.Forms.Label();
			this.tbDecalageY = new Commun.XD2Components.Controls.NumericEdit();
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
			this.groupBox1.Controls.Add(this.labelX);
			this.groupBox1.Controls.Add(this.tbDecalageX);
			this.groupBox1.Controls.Add(this.labelY);
			this.groupBox1.Controls.Add(this.tbDecalageY);
			this.groupBox1.Location = new System.Drawing.Point(6, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 74);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Décalage";
			// 
			// labelX
			// 
			this.labelX.Location = new System.Drawing.Point(16, 20);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(85, 20);
			this.labelX.TabIndex = 0;
			this.labelX.Text = "Décalage X :";
			// 
			// tbDecalageX
			// 
			this.tbDecalageX.Location = new System.Drawing.Point(105, 16);
			this.tbDecalageX.Name = "tbDecalageX";
			this.tbDecalageX.Size = new System.Drawing.Size(80, 20);
			this.tbDecalageX.TabIndex = 1;
			this.tbDecalageX.Leave += new System.EventHandler(this.tbDecalageX_Leave);
			// 
			// labelY
			// 
			this.labelY.Location = new System.Drawing.Point(16, 47);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(85, 20);
			this.labelY.TabIndex = 2;
			this.labelY.Text = "Décalage Y :";
			// 
			// tbDecalageY
			// 
			this.tbDecalageY.Location = new System.Drawing.Point(105, 43);
			this.tbDecalageY.Name = "tbDecalageY";
			this.tbDecalageY.Size = new System.Drawing.Size(80, 20);
			this.tbDecalageY.TabIndex = 3;
			this.tbDecalageY.Leave += new System.EventHandler(this.tbDecalageY_Leave);
			// 
			// labelAction
			// 
			this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
			this.labelAction.ForeColor = System.Drawing.Color.White;
			this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAction.Location = new System.Drawing.Point(6, 80);
			this.labelAction.Name = "labelAction";
			this.labelAction.Size = new System.Drawing.Size(200, 42);
			this.labelAction.TabIndex = 1;
			// 
			// btnUndo
			// 
			this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			this.btnUndo.Location = new System.Drawing.Point(6, 128);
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
			this.btnValider.Location = new System.Drawing.Point(6, 167);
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
			this.btnAnnulerTout.Location = new System.Drawing.Point(110, 167);
			this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
			this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnAnnulerTout.Name = "btnAnnulerTout";
			this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
			this.btnAnnulerTout.TabIndex = 4;
			this.btnAnnulerTout.Text = "Annuler";
			this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
			// 
			// Com_PieceDecaler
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
			this.Name = "Com_PieceDecaler";
			this.ShowInTaskbar = false;
			this.Text = "Décaler pièce";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
