namespace TalteNex.Forms
{
	partial class ProjetAddElt
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.ComboBox comboNom;
		private System.Windows.Forms.Label labelForme;
		private System.Windows.Forms.ComboBox comboForme;
		private System.Windows.Forms.CheckBox checkAngleDroit;
		private System.Windows.Forms.Label labelZone;
		private System.Windows.Forms.ComboBox comboZone;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Code générer par le concepteur Windows Forms

		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.labelNom = new System.Windows.Forms.Label();
			this.comboNom = new System.Windows.Forms.ComboBox();
			this.labelForme = new System.Windows.Forms.Label();
			this.comboForme = new System.Windows.Forms.ComboBox();
			this.checkAngleDroit = new System.Windows.Forms.CheckBox();
			this.labelZone = new System.Windows.Forms.Label();
			this.comboZone = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(12, 15);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(80, 18);
			this.labelNom.TabIndex = 0;
			this.labelNom.Text = "Nom : ";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboNom
			// 
			this.comboNom.Location = new System.Drawing.Point(98, 12);
			this.comboNom.Name = "comboNom";
			this.comboNom.Size = new System.Drawing.Size(230, 21);
			this.comboNom.TabIndex = 1;
			this.comboNom.TextChanged += new System.EventHandler(this.comboNom_TextChanged);
			// 
			// labelForme
			// 
			this.labelForme.Location = new System.Drawing.Point(12, 44);
			this.labelForme.Name = "labelForme";
			this.labelForme.Size = new System.Drawing.Size(80, 18);
			this.labelForme.TabIndex = 2;
			this.labelForme.Text = "Forme : ";
			this.labelForme.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboForme
			// 
			this.comboForme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboForme.Location = new System.Drawing.Point(98, 41);
			this.comboForme.Name = "comboForme";
			this.comboForme.Size = new System.Drawing.Size(140, 21);
			this.comboForme.TabIndex = 3;
			// 
			// checkAngleDroit
			// 
			this.checkAngleDroit.Checked = true;
			this.checkAngleDroit.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAngleDroit.Location = new System.Drawing.Point(98, 68);
			this.checkAngleDroit.Name = "checkAngleDroit";
			this.checkAngleDroit.Size = new System.Drawing.Size(230, 20);
			this.checkAngleDroit.TabIndex = 4;
			this.checkAngleDroit.Text = "Angles droits";
			// 
			// labelZone
			// 
			this.labelZone.Location = new System.Drawing.Point(12, 97);
			this.labelZone.Name = "labelZone";
			this.labelZone.Size = new System.Drawing.Size(80, 18);
			this.labelZone.TabIndex = 5;
			this.labelZone.Text = "Zone : ";
			this.labelZone.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboZone
			// 
			this.comboZone.Location = new System.Drawing.Point(98, 94);
			this.comboZone.Name = "comboZone";
			this.comboZone.Size = new System.Drawing.Size(230, 21);
			this.comboZone.Sorted = true;
			this.comboZone.TabIndex = 6;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(86, 130);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point(184, 130);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 8;
			this.btnAnnuler.Text = "Annuler";
			// 
			// ProjetAddElt
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(342, 168);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.comboNom);
			this.Controls.Add(this.labelForme);
			this.Controls.Add(this.comboForme);
			this.Controls.Add(this.checkAngleDroit);
			this.Controls.Add(this.labelZone);
			this.Controls.Add(this.comboZone);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjetAddElt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ajouter : ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
