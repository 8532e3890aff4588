namespace TalteNex.Forms.Niveau
{
	partial class NivAltitude {
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnModifier;
		private Commun.XD2Components.Controls.NumericEdit tbAltitude;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeaderNiv;
		private System.Windows.Forms.ColumnHeader columnHeaderAlt;
		private System.ComponentModel.Container components = null;

		//-------------------------------------------------------------------
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//-------------------------------------------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnModifier = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderNiv = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAlt = new System.Windows.Forms.ColumnHeader();
			this.tbAltitude = new Commun.XD2Components.Controls.NumericEdit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point( 184, 168 );
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size( 72, 24 );
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.Location = new System.Drawing.Point( 298, 168 );
			this.btnAnnuler.Name = "btnAnnuler";
			this.btnAnnuler.Size = new System.Drawing.Size( 72, 24 );
			this.btnAnnuler.TabIndex = 4;
			this.btnAnnuler.Text = "Annuler";
			// 
			// listView
			// 
			this.listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeaderNiv,
																						this.columnHeaderAlt} );
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point( 6, 6 );
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size( 348, 144 );
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler( this.listView_ItemActivate );
			this.listView.SelectedIndexChanged += new System.EventHandler( this.listView_SelectedIndexChanged );
			// 
			// columnHeaderNiv
			// 
			this.columnHeaderNiv.Text = "Niveau";
			this.columnHeaderNiv.Width = 243;
			// 
			// columnHeaderAlt
			// 
			this.columnHeaderAlt.Text = "Altitude";
			this.columnHeaderAlt.Width = 99;
			// 
			// tbAltitude
			// 
			this.tbAltitude.Location = new System.Drawing.Point( 132, 66 );
			this.tbAltitude.Name = "tbAltitude";
			this.tbAltitude.Size = new System.Drawing.Size( 100, 20 );
			this.tbAltitude.TabIndex = 0;
			this.tbAltitude.Leave += new System.EventHandler( this.tbAltitude_Leave );
			// 
			// btnModifier
			// 
			this.btnModifier.Location = new System.Drawing.Point( 366, 6 );
			this.btnModifier.Name = "btnModifier";
			this.btnModifier.Size = new System.Drawing.Size( 176, 24 );
			this.btnModifier.TabIndex = 2;
			this.btnModifier.Text = "Modifier l\'altitude";
			this.btnModifier.Click += new System.EventHandler( this.btnModifier_Click );
			// 
			// NivAltitude
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size( 554, 213 );
			this.Controls.Add( this.tbAltitude );
			this.Controls.Add( this.btnModifier );
			this.Controls.Add( this.listView );
			this.Controls.Add( this.btnAnnuler );
			this.Controls.Add( this.btnOk );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NivAltitude";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Altitude des niveaux : ";
			this.Load += new System.EventHandler( this.NivAltitude_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
