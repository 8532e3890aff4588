namespace TalteNex.Forms
{
	partial class ProjetNouveau
	{
		#region Fields (15) 

		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnRep;
		private System.Windows.Forms.TextBox tbRepertoire;
		private System.Windows.Forms.Label labelRepertoire;
		private System.Windows.Forms.TextBox tbNom;
		private System.Windows.Forms.Label labelNom;
		public System.Windows.Forms.TextBox tbDescriptif;
		private System.Windows.Forms.Label labelDescriptif;
		public System.Windows.Forms.TextBox tbSite;
		private System.Windows.Forms.Label labelSite;
		public System.Windows.Forms.TextBox tbBat;
		private System.Windows.Forms.Label labelBat;
		public System.Windows.Forms.ComboBox comboNiv;
		private System.Windows.Forms.Label labelNiv;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Fields 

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
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnRep = new System.Windows.Forms.Button();
			this.tbRepertoire = new System.Windows.Forms.TextBox();
			this.labelRepertoire = new System.Windows.Forms.Label();
			this.tbNom = new System.Windows.Forms.TextBox();
			this.labelNom = new System.Windows.Forms.Label();
			this.tbDescriptif = new System.Windows.Forms.TextBox();
			this.labelDescriptif = new System.Windows.Forms.Label();
			this.tbSite = new System.Windows.Forms.TextBox();
			this.labelSite = new System.Windows.Forms.Label();
			this.tbBat = new System.Windows.Forms.TextBox();
			this.labelBat = new System.Windows.Forms.Label();
			this.comboNiv = new System.Windows.Forms.ComboBox();
			this.labelNiv = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelNom
			// 
			this.labelNom.Location = new System.Drawing.Point(12, 15);
			this.labelNom.Name = "labelNom";
			this.labelNom.Size = new System.Drawing.Size(90, 18);
			this.labelNom.TabIndex = 0;
			this.labelNom.Text = "Projet : ";
			this.labelNom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbNom
			// 
			this.tbNom.Location = new System.Drawing.Point(108, 12);
			this.tbNom.Name = "tbNom";
			this.tbNom.Size = new System.Drawing.Size(354, 20);
			this.tbNom.TabIndex = 1;
			// 
			// labelRepertoire
			// 
			this.labelRepertoire.Location = new System.Drawing.Point(12, 41);
			this.labelRepertoire.Name = "labelRepertoire";
			this.labelRepertoire.Size = new System.Drawing.Size(90, 18);
			this.labelRepertoire.TabIndex = 2;
			this.labelRepertoire.Text = "Répertoire : ";
			this.labelRepertoire.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbRepertoire
			// 
			this.tbRepertoire.Location = new System.Drawing.Point(108, 38);
			this.tbRepertoire.Name = "tbRepertoire";
			this.tbRepertoire.ReadOnly = true;
			this.tbRepertoire.Size = new System.Drawing.Size(318, 20);
			this.tbRepertoire.TabIndex = 3;
			// 
			// btnRep
			// 
			this.btnRep.Location = new System.Drawing.Point(432, 38);
			this.btnRep.Name = "btnRep";
			this.btnRep.Size = new System.Drawing.Size(30, 20);
			this.btnRep.TabIndex = 4;
			this.btnRep.Text = "...";
			this.btnRep.Click += new System.EventHandler(this.btnRep_Click);
			// 
			// labelDescriptif
			// 
			this.labelDescriptif.Location = new System.Drawing.Point(12, 67);
			this.labelDescriptif.Name = "labelDescriptif";
			this.labelDescriptif.Size = new System.Drawing.Size(90, 18);
			this.labelDescriptif.TabIndex = 5;
			this.labelDescriptif.Text = "Description : ";
			this.labelDescriptif.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbDescriptif
			// 
			this.tbDescriptif.Location = new System.Drawing.Point(108, 64);
			this.tbDescriptif.Name = "tbDescriptif";
			this.tbDescriptif.Size = new System.Drawing.Size(354, 20);
			this.tbDescriptif.TabIndex = 6;
			// 
			// labelSite
			// 
			this.labelSite.Location = new System.Drawing.Point(12, 101);
			this.labelSite.Name = "labelSite";
			this.labelSite.Size = new System.Drawing.Size(90, 18);
			this.labelSite.TabIndex = 7;
			this.labelSite.Text = "Site : ";
			this.labelSite.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbSite
			// 
			this.tbSite.Location = new System.Drawing.Point(108, 98);
			this.tbSite.Name = "tbSite";
			this.tbSite.Size = new System.Drawing.Size(229, 20);
			this.tbSite.TabIndex = 8;
			// 
			// labelBat
			// 
			this.labelBat.Location = new System.Drawing.Point(12, 127);
			this.labelBat.Name = "labelBat";
			this.labelBat.Size = new System.Drawing.Size(90, 18);
			this.labelBat.TabIndex = 9;
			this.labelBat.Text = "Bâtiment : ";
			this.labelBat.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbBat
			// 
			this.tbBat.Location = new System.Drawing.Point(108, 124);
			this.tbBat.Name = "tbBat";
			this.tbBat.Size = new System.Drawing.Size(229, 20);
			this.tbBat.TabIndex = 10;
			// 
			// labelNiv
			// 
			this.labelNiv.Location = new System.Drawing.Point(12, 153);
			this.labelNiv.Name = "labelNiv";
			this.labelNiv.Size = new System.Drawing.Size(90, 18);
			this.labelNiv.TabIndex = 11;
			this.labelNiv.Text = "Niveau : ";
			this.labelNiv.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboNiv
			// 
			this.comboNiv.Location = new System.Drawing.Point(108, 150);
			this.comboNiv.Name = "comboNiv";
			this.comboNiv.Size = new System.Drawing.Size(229, 21);
			this.comboNiv.TabIndex = 12;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(155, 190);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point(255, 190);
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 14;
			this.btnAnnuler.Text = "Annuler";
			// 
			// ProjetNouveau
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(478, 228);
			this.Controls.Add(this.labelNom);
			this.Controls.Add(this.tbNom);
			this.Controls.Add(this.labelRepertoire);
			this.Controls.Add(this.tbRepertoire);
			this.Controls.Add(this.btnRep);
			this.Controls.Add(this.labelDescriptif);
			this.Controls.Add(this.tbDescriptif);
			this.Controls.Add(this.labelSite);
			this.Controls.Add(this.tbSite);
			this.Controls.Add(this.labelBat);
			this.Controls.Add(this.tbBat);
			this.Controls.Add(this.labelNiv);
			this.Controls.Add(this.comboNiv);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnAnnuler);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjetNouveau";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nouveau projet";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
