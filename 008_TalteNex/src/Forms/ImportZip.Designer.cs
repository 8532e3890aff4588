namespace TalteNex.Forms
{
	partial class ImportZip
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Label labelFichier;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Button btnFichier;
		private System.Windows.Forms.Label labelRepertoire;
		private System.Windows.Forms.TextBox tbRepertoire;
		private System.Windows.Forms.Button btnRep;
		private System.Windows.Forms.ProgressBar progressBar;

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
			this.labelFichier = new System.Windows.Forms.Label();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.btnFichier = new System.Windows.Forms.Button();
			this.labelRepertoire = new System.Windows.Forms.Label();
			this.tbRepertoire = new System.Windows.Forms.TextBox();
			this.btnRep = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// labelFichier
			// 
			this.labelFichier.Location = new System.Drawing.Point(12, 15);
			this.labelFichier.Name = "labelFichier";
			this.labelFichier.Size = new System.Drawing.Size(90, 18);
			this.labelFichier.TabIndex = 0;
			this.labelFichier.Text = "Fichier zip : ";
			this.labelFichier.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point(108, 12);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.ReadOnly = true;
			this.textBoxFile.Size = new System.Drawing.Size(354, 20);
			this.textBoxFile.TabIndex = 1;
			// 
			// btnFichier
			// 
			this.btnFichier.Location = new System.Drawing.Point(468, 12);
			this.btnFichier.Name = "btnFichier";
			this.btnFichier.Size = new System.Drawing.Size(30, 20);
			this.btnFichier.TabIndex = 2;
			this.btnFichier.Text = "...";
			this.btnFichier.Click += new System.EventHandler(this.btnFichier_Click);
			// 
			// labelRepertoire
			// 
			this.labelRepertoire.Location = new System.Drawing.Point(12, 41);
			this.labelRepertoire.Name = "labelRepertoire";
			this.labelRepertoire.Size = new System.Drawing.Size(90, 18);
			this.labelRepertoire.TabIndex = 3;
			this.labelRepertoire.Text = "Répertoire : ";
			this.labelRepertoire.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbRepertoire
			// 
			this.tbRepertoire.Location = new System.Drawing.Point(108, 38);
			this.tbRepertoire.Name = "tbRepertoire";
			this.tbRepertoire.ReadOnly = true;
			this.tbRepertoire.Size = new System.Drawing.Size(354, 20);
			this.tbRepertoire.TabIndex = 4;
			// 
			// btnRep
			// 
			this.btnRep.Location = new System.Drawing.Point(468, 38);
			this.btnRep.Name = "btnRep";
			this.btnRep.Size = new System.Drawing.Size(30, 20);
			this.btnRep.TabIndex = 5;
			this.btnRep.Text = "...";
			this.btnRep.Click += new System.EventHandler(this.btnRep_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 70);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(486, 16);
			this.progressBar.TabIndex = 6;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(155, 100);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point(281, 100);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 8;
			this.btnAnnuler.Text = "Annuler";
			// 
			// ImportZip
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(508, 138);
			this.Controls.Add(this.labelFichier);
			this.Controls.Add(this.textBoxFile);
			this.Controls.Add(this.btnFichier);
			this.Controls.Add(this.labelRepertoire);
			this.Controls.Add(this.tbRepertoire);
			this.Controls.Add(this.btnRep);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportZip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Importer un projet zip";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
