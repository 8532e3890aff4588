/*
 * Export dialog that collects a project name and a parent folder, then has
 * FormPrincipale.PontTalteNex export the item behind m_dataItem into a folder named after the
 * project. The constructor pre-fills both fields and shows the "Bible MIAO" box only when a
 * non-empty label is found. buttonOK_Click validates the fields, replaces any existing project
 * folder after confirmation, saves the chosen parent folder as the next default, runs the export
 * and closes with OK.
 */
#region Using directives

using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VizaExt;

using Object = System.Object;
using VizaLien;

using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;


using Commun.XD2Components;

#endregion

namespace TalteNex.Forms.Export
{
	public class ExportMIAO : Form
	{
		#region Designer Variables

		private IContainer components;
		private GroupBox groupBoxFile;
		private Button buttonRep;
		private TextBox textBoxRep;
		private Button buttonOK;
		private Button buttonCancel;
		private HelpProvider helpProvider1;
		private Label labelRep;
		private TextBox textBoxProj;
		private Label labelProjet;
		private FolderBrowserDialog folderBrowserMIAO;
		private GroupBox groupBoxBible;
		private Label labelBible;

		/// <summary>
		/// Handle received from the caller, used both to read the default project name and as the
		/// export source.
		/// </summary>
		private IntPtr m_dataItem = IntPtr.Zero;


		#endregion

		#region Init,Dispose,Constructor

		public ExportMIAO(IntPtr dataItem)
		{
			InitializeComponent();
			m_dataItem = dataItem;

			textBoxRep.Text = GetRepertoireTravailDefaut();
			textBoxProj.Text=FormPrincipale.PontTalteNex.GetTexte(m_dataItem);

			// The Bible box stays hidden when Bible.ini is missing or its BIBLE_RG libelle value
			// is empty.
			groupBoxBible.Hide();
			string sPath = FormPrincipale.GetPathLanguage("Modeles\\MIAO", "Bible.ini");
			if (File.Exists(sPath))
			{
				Ini ini = new Ini();
				ini.Name = sPath;
				string sBible = ini.GetValue("BIBLE_RG", "libelle", "");
				if (sBible != "")
				{
					labelBible.Text = sBible;
					groupBoxBible.Show();
				}
			} 
			buttonOK.Focus();
		}

		/// <summary>
		/// Fallback order: folder saved by the last export, then the user's Personal folder, then
		/// "C:".
		/// </summary>
		private string GetRepertoireTravailDefaut()
		{
			string result= FormPrincipale.M_iniParam.GetValue("ExportMIAO", "Dossier Travail","");
			if (result == "")
			{
				result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				if (result == "")
					result = "C:";
			}
			return result;
		}
		#endregion

		private void buttonRep_Click(object sender, EventArgs e)
		{
			string s = textBoxRep.Text;
			if (s == "")
				s = GetRepertoireTravailDefaut();

			folderBrowserMIAO.SelectedPath = s;
			folderBrowserMIAO.ShowNewFolderButton = true;
			folderBrowserMIAO.Description = "";
			if (folderBrowserMIAO.ShowDialog()==DialogResult.OK)
				textBoxRep.Text = folderBrowserMIAO.SelectedPath;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				if (textBoxProj.Text.Trim() == "")
				{
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_NOM_PROJ_VIDE"));
					return;
				}
				if (textBoxRep.Text == "")
				{
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_REP_INCORRECT"));
					return;
				}
				string sFichier = textBoxRep.Text;
				// Builds parent\name without doubling the separator, e.g. "D:\Exp" or "D:\Exp\"
				// with " P1 " both give "D:\Exp\P1".
				if (sFichier[sFichier.Length-1] != '\\')
					sFichier+="\\";
				sFichier += textBoxProj.Text.Trim();

				// An existing project folder is removed with all its contents; No is the default
				// button, and answering No leaves everything untouched.
				if (Directory.Exists(sFichier))
				{
					if (FormPrincipale.ShowMessage
						(string.Format(ResourceLoader.LoadString("IDS_FILE_EXISTE_REMPLACE"),sFichier)
						, MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button2) == DialogResult.No)
						return;
					Directory.Delete(sFichier, true);
				} 
				
				Directory.CreateDirectory(sFichier);

				// Enregistre le dossier de travail MIAO
				FormPrincipale.M_iniParam.SetValue("ExportMIAO", "Dossier Travail", textBoxRep.Text);

				// The export call receives the folder with a trailing backslash, e.g.
				// "D:\Exp\P1\".
				if (sFichier[sFichier.Length-1] != '\\') sFichier+="\\";
				FormPrincipale.PontTalteNex.ExportMIAO(sFichier, m_dataItem);
				
				// Reached only when the export returns normally; after an exception the dialog
				// stays open.
				DialogResult= DialogResult.OK;
			}
			catch (Exception ex)
			{
				FormPrincipale.GererException(ex);
			}
			finally
			{
				// Runs on the early validation returns too, so the wait cursor never remains.
				Cursor.Current = Cursors.Default;
			}
		}

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxFile = new System.Windows.Forms.GroupBox();
			this.textBoxProj = new System.Windows.Forms.TextBox();
			this.labelProjet = new System.Windows.Forms.Label();
			this.labelRep = new System.Windows.Forms.Label();
			this.buttonRep = new System.Windows.Forms.Button();
			this.textBoxRep = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.folderBrowserMIAO = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBoxBible = new System.Windows.Forms.GroupBox();
			this.labelBible = new System.Windows.Forms.Label();
			this.groupBoxFile.SuspendLayout();
			this.groupBoxBible.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxFile
			// 
			this.groupBoxFile.Controls.Add(this.textBoxProj);
			this.groupBoxFile.Controls.Add(this.labelProjet);
			this.groupBoxFile.Controls.Add(this.labelRep);
			this.groupBoxFile.Controls.Add(this.buttonRep);
			this.groupBoxFile.Controls.Add(this.textBoxRep);
			this.groupBoxFile.Location = new System.Drawing.Point(12, 6);
			this.groupBoxFile.Name = "groupBoxFile";
			this.groupBoxFile.Size = new System.Drawing.Size(468, 95);
			this.groupBoxFile.TabIndex = 0;
			this.groupBoxFile.TabStop = false;
			this.groupBoxFile.Text = "Projet";
			// 
			// textBoxProj
			// 
			this.textBoxProj.Location = new System.Drawing.Point(82, 19);
			this.textBoxProj.Name = "textBoxProj";
			this.helpProvider1.SetShowHelp(this.textBoxProj, true);
			this.textBoxProj.Size = new System.Drawing.Size(149, 20);
			this.textBoxProj.TabIndex = 0;
			// 
			// labelProjet
			// 
			this.labelProjet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelProjet.Location = new System.Drawing.Point(21, 21);
			this.labelProjet.Name = "labelProjet";
			this.helpProvider1.SetShowHelp(this.labelProjet, true);
			this.labelProjet.Size = new System.Drawing.Size(64, 15);
			this.labelProjet.TabIndex = 3;
			this.labelProjet.Text = "Nom : ";
			// 
			// labelRep
			// 
			this.labelRep.Location = new System.Drawing.Point(21, 44);
			this.labelRep.Name = "labelRep";
			this.labelRep.Size = new System.Drawing.Size(402, 15);
			this.labelRep.TabIndex = 4;
			this.labelRep.Text = "Répertoire d\'export du projet :";
			// 
			// buttonRep
			// 
			this.buttonRep.Location = new System.Drawing.Point(426, 61);
			this.buttonRep.Name = "buttonRep";
			this.buttonRep.Size = new System.Drawing.Size(28, 23);
			this.buttonRep.TabIndex = 2;
			this.buttonRep.Text = "...";
			this.buttonRep.UseVisualStyleBackColor = true;
			this.buttonRep.Click += new System.EventHandler(this.buttonRep_Click);
			// 
			// textBoxRep
			// 
			this.textBoxRep.Location = new System.Drawing.Point(22, 63);
			this.textBoxRep.Name = "textBoxRep";
			this.textBoxRep.Size = new System.Drawing.Size(401, 20);
			this.textBoxRep.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(152, 164);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "Exporter";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(263, 164);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Annuler";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// groupBoxBible
			// 
			this.groupBoxBible.Controls.Add(this.labelBible);
			this.groupBoxBible.Location = new System.Drawing.Point(12, 105);
			this.groupBoxBible.Name = "groupBoxBible";
			this.groupBoxBible.Size = new System.Drawing.Size(468, 45);
			this.groupBoxBible.TabIndex = 1;
			this.groupBoxBible.TabStop = false;
			this.groupBoxBible.Text = "Bible MIAO";
			// 
			// labelBible
			// 
			this.labelBible.Location = new System.Drawing.Point(36, 19);
			this.labelBible.Name = "labelBible";
			this.labelBible.Size = new System.Drawing.Size(418, 19);
			this.labelBible.TabIndex = 0;
			// 
			// ExportMIAO
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(491, 213);
			this.Controls.Add(this.groupBoxBible);
			this.Controls.Add(this.groupBoxFile);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_ExportMIAO.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportMIAO";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export MIAO";
			this.groupBoxFile.ResumeLayout(false);
			this.groupBoxFile.PerformLayout();
			this.groupBoxBible.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
