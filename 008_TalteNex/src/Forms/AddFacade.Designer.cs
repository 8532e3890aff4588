namespace TalteNex.Forms
{
	partial class AddFacade
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Label labelNom;
		private System.Windows.Forms.TextBox tbNom;
		private System.Windows.Forms.Label labelMorceaux;
		private System.Windows.Forms.NumericUpDown nudMorceaux;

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
			this.tbNom = new System.Windows.Forms.TextBox();
			this.labelMorceaux = new System.Windows.Forms.Label();
			this.nudMorceaux = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.nudMorceaux)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(96, 84);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point(184, 84);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 5;
			this.btnAnnuler.Text = "Annuler";
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(12, 15);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(130, 18);
			this.labelNom.TabIndex = 0;
			this.labelNom.Text = "Nom de la façade :";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbNom
			// 
			this.tbNom.Location = new System.Drawing.Point(148, 12);
			this.tbNom.Name = "tbNom";
			this.tbNom.Size = new System.Drawing.Size(190, 20);
			this.tbNom.TabIndex = 1;
			this.tbNom.TextChanged += new System.EventHandler(this.tbNom_TextChanged);
			// 
			// labelMorceaux
			// 
			this.labelMorceaux.Location = new System.Drawing.Point(12, 47);
			this.labelMorceaux.Name = "labelMorceaux";
			this.labelMorceaux.Size = new System.Drawing.Size(130, 18);
			this.labelMorceaux.TabIndex = 2;
			this.labelMorceaux.Text = "Nombre de morceaux :";
			this.labelMorceaux.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nudMorceaux
			// 
			this.nudMorceaux.Location = new System.Drawing.Point(148, 45);
			this.nudMorceaux.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudMorceaux.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.nudMorceaux.Name = "nudMorceaux";
			this.nudMorceaux.Size = new System.Drawing.Size(60, 20);
			this.nudMorceaux.TabIndex = 3;
			this.nudMorceaux.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// AddFacade
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(352, 122);
			this.Controls.Add(this.nudMorceaux);
			this.Controls.Add(this.labelMorceaux);
			this.Controls.Add(this.tbNom);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddFacade";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ajouter une façade";
			((System.ComponentModel.ISupportInitialize)(this.nudMorceaux)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
