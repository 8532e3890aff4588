/*
 * A modal dialog that lists the *.rel files of a directory and returns the chosen file's full
 * path, plus a typed new name in rename mode. The constructor fills the list from the starting
 * directory, and the folder button refills it. Selecting an item enables OK. OK stores the path
 * and name, then sets DialogResult so the caller can read NomProjetSel and NewName. With bRename
 * false, the name box is hidden and OK is relabeled for deletion.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace TalteNex.Forms
{
	public class SelectionProjet : Form
	{
		#region Fields (5) 

		private string m_strNomProjetSel;
		private string m_strNewName;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnRep;
		public System.Windows.Forms.TextBox tbRepertoire;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListView listViewProjetREL;
		public System.Windows.Forms.TextBox textBoxNewName;
		private System.Windows.Forms.Label labelNewName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private HelpProvider helpProvider1;

		#endregion Fields 

		#region Constructors (1) 

		public SelectionProjet(string strRepInit, bool bRename)
		{
			InitializeComponent();

			m_strNomProjetSel = "";
			m_strNewName = "";
			if ( !bRename)
			{
				btnOk.Text = Commun.ResourceLoader.LoadString("IDS_SUPPRIMER");
				labelNewName.Visible = false;
				textBoxNewName.Visible = false;
				helpProvider1.SetHelpKeyword(this, "Web_SupprimerProjet.htm");
			}
			// OK stays disabled until the selection handler sees at least one selected item.
			btnOk.Enabled = false;
			tbRepertoire.Text = strRepInit;
			RemplirList();

			listViewProjetREL.Focus();

		}

		#endregion Constructors 

		#region Properties (2) 

		public string NomProjetSel
		{
			get
			{
				return m_strNomProjetSel;
			}
		}

		public string NewName
		{
			get
			{
				return m_strNewName;
			}
		}

		#endregion Properties 

		#region Methods (5) 

		// Private Methods (5) 

		private void RemplirList()
		{
			// Clearing first keeps entries from a previous directory out of the list. Any I/O
			// error, such as a missing path, silently leaves the list empty.
			listViewProjetREL.Clear();

			try
			{
				// Create a reference to the directory.
				DirectoryInfo di = new DirectoryInfo(tbRepertoire.Text);
				// Add the project files of the directory to the list.
				foreach (FileInfo fi in di.GetFiles("*.rel"))
				{
					listViewProjetREL.Items.Add(fi.Name);
				}
			}
			catch (System.Exception)
			{
			}
		}

		private void btnRep_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
			{
				folderBrowserDialog1.SelectedPath = tbRepertoire.Text;
				folderBrowserDialog1.ShowNewFolderButton = false;

				if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					tbRepertoire.Text = folderBrowserDialog1.SelectedPath;
					RemplirList();
				}
			}
		}

		private void listViewProjetREL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ListView.SelectedIndexCollection selIndexCol = listViewProjetREL.SelectedIndices;
			btnOk.Enabled = (selIndexCol.Count > 0);
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedIndexCollection selIndexCol = listViewProjetREL.SelectedIndices;
			// The directory text must be longer than one character.
			if( selIndexCol.Count > 0 && tbRepertoire.Text != null && tbRepertoire.Text.Length > 1)
			{
				// MultiSelect is false, so index 0 is the only selection.
				ListViewItem selItem = listViewProjetREL.Items[selIndexCol[0]];
				// For example, "C:\Proj" with item "a.rel" gives "C:\Proj\a.rel".
				m_strNomProjetSel = Path.Combine(tbRepertoire.Text , selItem.Text);

				m_strNewName = "";

				if (textBoxNewName.Visible )
				{
					// An empty name returns without setting DialogResult, so the dialog stays
					// open, but NomProjetSel has already been updated.
					if (string.IsNullOrEmpty(textBoxNewName.Text))
						return;

					m_strNewName = textBoxNewName.Text;
				}
				
				// Setting DialogResult closes the modal dialog.
				this.DialogResult = DialogResult.OK;
			}

		}
		#region Code générer par le concepteur Windows Forms

		private void InitializeComponent()
		{
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnRep = new System.Windows.Forms.Button();
			this.tbRepertoire = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.listViewProjetREL = new System.Windows.Forms.ListView();
			this.labelNewName = new System.Windows.Forms.Label();
			this.textBoxNewName = new System.Windows.Forms.TextBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnuler.Location = new System.Drawing.Point(281, 330);
			this.btnAnnuler.Name = "btnAnnuler";
			this.helpProvider1.SetShowHelp(this.btnAnnuler, false);
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 2;
			this.btnAnnuler.Text = "Annuler";
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(155, 330);
			this.btnOk.Name = "btnOk";
			this.helpProvider1.SetShowHelp(this.btnOk, false);
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Renommer";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnRep
			// 
			this.btnRep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnRep.Location = new System.Drawing.Point(468, 12);
			this.btnRep.Name = "btnRep";
			this.helpProvider1.SetShowHelp(this.btnRep, false);
			this.btnRep.Size = new System.Drawing.Size(30, 20);
			this.btnRep.TabIndex = 3;
			this.btnRep.Text = "...";
			this.btnRep.Click += new System.EventHandler(this.btnRep_Click);
			// 
			// tbRepertoire
			// 
			this.tbRepertoire.Location = new System.Drawing.Point(90, 12);
			this.tbRepertoire.Name = "tbRepertoire";
			this.tbRepertoire.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.tbRepertoire, false);
			this.tbRepertoire.Size = new System.Drawing.Size(372, 20);
			this.tbRepertoire.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(12, 15);
			this.label6.Name = "label6";
			this.helpProvider1.SetShowHelp(this.label6, false);
			this.label6.Size = new System.Drawing.Size(72, 18);
			this.label6.TabIndex = 5;
			this.label6.Text = "Répertoire : ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// listViewProjetREL
			// 
			this.listViewProjetREL.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewProjetREL.HideSelection = false;
			this.listViewProjetREL.Location = new System.Drawing.Point(12, 42);
			this.listViewProjetREL.MultiSelect = false;
			this.listViewProjetREL.Name = "listViewProjetREL";
			this.helpProvider1.SetShowHelp(this.listViewProjetREL, false);
			this.listViewProjetREL.Size = new System.Drawing.Size(486, 240);
			this.listViewProjetREL.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.listViewProjetREL.TabIndex = 0;
			this.listViewProjetREL.UseCompatibleStateImageBehavior = false;
			this.listViewProjetREL.View = System.Windows.Forms.View.List;
			this.listViewProjetREL.SelectedIndexChanged += new System.EventHandler(this.listViewProjetREL_SelectedIndexChanged);
			// 
			// labelNewName
			// 
			this.labelNewName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNewName.Location = new System.Drawing.Point(30, 297);
			this.labelNewName.Name = "labelNewName";
			this.helpProvider1.SetShowHelp(this.labelNewName, false);
			this.labelNewName.Size = new System.Drawing.Size(114, 18);
			this.labelNewName.TabIndex = 6;
			this.labelNewName.Text = "Nouveau nom :";
			this.labelNewName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBoxNewName
			// 
			this.textBoxNewName.Location = new System.Drawing.Point(155, 294);
			this.textBoxNewName.Name = "textBoxNewName";
			this.helpProvider1.SetShowHelp(this.textBoxNewName, false);
			this.textBoxNewName.Size = new System.Drawing.Size(229, 20);
			this.textBoxNewName.TabIndex = 7;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// SelectionProjet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size(508, 374);
			this.Controls.Add(this.textBoxNewName);
			this.Controls.Add(this.tbRepertoire);
			this.Controls.Add(this.labelNewName);
			this.Controls.Add(this.listViewProjetREL);
			this.Controls.Add(this.btnRep);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.btnOk);
			this.helpProvider1.SetHelpKeyword(this, "Web_RenommerProj.ht");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectionProjet";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sélection d\'un projet";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion Methods 
	}
}
