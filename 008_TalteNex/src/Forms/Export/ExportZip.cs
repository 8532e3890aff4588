/*
 * Lets the user pick where to write a zip archive of the current project, then builds it. On load
 * it reads saved choices through FormPrincipale.M_iniParam, works out a project folder and a user
 * export folder, and puts a default name in textBoxFile. The radio handlers and the folder browser
 * rebuild the full path in textBoxFile while keeping its base name. The OK button checks the path,
 * asks before replacing an existing file, calls CompresserProjet, and only on success writes the
 * choices back to the ini settings. CompresserProjet copies configuration files into an XML folder
 * inside the data folder, zips that folder, adds the project file and then deletes the copies.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Commun;
using Telerik.WinControls.Zip;
using Telerik.WinControls.Zip.Extensions;

namespace TalteNex.Forms.Export
{
	/// <summary>
	/// Description résumée de ExportZip.
	/// </summary>
	public class ExportZip : Form
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBoxFile;
		private Button buttonFile;
		private TextBox textBoxFile;
		private Button buttonOK;
		private Button buttonCancel;
		private HelpProvider helpProvider1;
		private GroupBox groupBox1;
		private CheckBox checkBoxDonneesGenerales;
		private ProgressBar progressBar;
		private RadioButton radioButtonLastRep;
		private RadioButton radioButtonProjet;
		private FolderBrowserDialog folderBrowserDialog;
		private RadioButton radioButtonCustom;
		/// <summary>
		/// Folder above the data folder; after load it always ends with a backslash, so a file name
		/// can be appended directly.
		/// </summary>
		private string _strCheminProjet = "";
		/// <summary>
		/// Last custom export folder from the ini settings, or a fallback; a backslash is appended
		/// on load.
		/// </summary>
		private string _strCheminExportUSer = "";
		private string _strNomDefaut = "";

		public ExportZip()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();

		}
		
		/// <summary>
		/// Nettoyage des ressources utilisées.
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

		private void ExportZIP_Load(object sender, EventArgs e)
		{
			// A missing key reads as 1, so the option starts checked.
			checkBoxDonneesGenerales.Checked = FormPrincipale.M_iniParam.GetValue("ExportZIP", "Donnees Generales", 1) == 1;

			_strCheminExportUSer = FormPrincipale.M_iniParam.GetValue("ExportZIP", "Chemin", "");
			if (string.IsNullOrEmpty(_strCheminExportUSer))
			{
				_strCheminExportUSer = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (string.IsNullOrEmpty(_strCheminExportUSer))
				{
					_strCheminExportUSer = @"C:";
				}
			}
			// The saved value comes from Path.GetDirectoryName in buttonOK_Click and has no
			// trailing separator, so one is added here before names are appended.
			_strCheminExportUSer += @"\";

			// Le nom de fichier par defaut est en principe dans le répertoire data.

			// Récupère le répertoire projet 
			string strRepData = FormPrincipale.PontTalteNex.RepertoireDonnees();
			// The trailing separator (a backslash, or a slash under Mono) is dropped so GetParent
			// returns the folder above the data folder, e.g. "D:\Proj\Data\" gives "D:\Proj".
			strRepData = strRepData.EndsWith(@"\") || strRepData.EndsWith("/") ? strRepData.Substring(0, strRepData.Length - 1) : strRepData;

			// A path with no separator, such as "C:", has no parent to take, so the ini value is
			// used instead.
			if (strRepData.IndexOfAny(new char[] { '\\', '/' }) > -1)
			{
				_strCheminProjet = Directory.GetParent(strRepData).FullName;
			}
			
			// Reached when the data folder had no separator or its parent gave an empty name.
			if(string.IsNullOrEmpty(_strCheminProjet))
			{
				_strCheminProjet = FormPrincipale.M_iniParam.GetValue("Repertoire", "Destination REL", "");
				if (string.IsNullOrEmpty(_strCheminProjet))
				{
					_strCheminProjet = @"C:";
				}
			}
			_strCheminProjet = _strCheminProjet.EndsWith(@"\") ? _strCheminProjet : _strCheminProjet + @"\";

			// Only the base name is kept; for a project file "Site.viza" the box starts as
			// "Site.zip".
			_strNomDefaut = Path.GetFileNameWithoutExtension(FormPrincipale.PontTalteNex.NomFichier());
			if (string.IsNullOrEmpty(_strNomDefaut))
			{
				_strNomDefaut = ResourceLoader.LoadString("IDS_EXPORT");
			}

			// The box has no folder yet. Checking a radio button below raises its CheckedChanged
			// handler, which adds the folder in front of the name.
			textBoxFile.Text = _strNomDefaut + ".zip";
			if (FormPrincipale.M_iniParam.GetValue("ExportZIP", "Repertoire Projet", 1) == 1)
			{
				radioButtonProjet.Checked = true;
			}
			else
			{
				radioButtonLastRep.Checked = true;
			}
			buttonOK.Focus();
		}

		private void radioButtonProjet_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			// CheckedChanged also fires when the button is cleared; the Checked test leaves the
			// text alone in that case.
			if (rb != null && rb.Checked)
			{
				// Only the base name survives a folder change, e.g. "D:\Old\Site.zip" becomes
				// "Site". An empty box falls back to the default name.
				String strName = Path.GetFileNameWithoutExtension(textBoxFile.Text);
				if (string.IsNullOrEmpty(strName))
				{
					strName = _strNomDefaut;
				}
				textBoxFile.Text = _strCheminProjet + strName + ".zip";
			}
		}

		private void radioButtonLastRep_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rb = sender as RadioButton;
			if (rb != null && rb.Checked)
			{
				String strName = Path.GetFileNameWithoutExtension(textBoxFile.Text);
				if (string.IsNullOrEmpty(strName))
				{
					strName = _strNomDefaut;
				}
				textBoxFile.Text = _strCheminExportUSer + strName + ".zip";
			}
		}

		private void buttonFile_Click(object sender, EventArgs e)
		{
			// The browser opens on the folder currently typed in the box.
			folderBrowserDialog.SelectedPath = Path.GetDirectoryName(textBoxFile.Text);
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				String strName = Path.GetFileNameWithoutExtension(textBoxFile.Text);
				if (string.IsNullOrEmpty(strName))
				{
					strName = _strNomDefaut;
				}
				string strNewName = folderBrowserDialog.SelectedPath.EndsWith(@"\") ? folderBrowserDialog.SelectedPath : folderBrowserDialog.SelectedPath + @"\";
				textBoxFile.Text = strNewName + strName + ".zip";

				// Both sides end with a backslash, so the match is exact apart from case. Setting
				// a radio button raises its handler, which rewrites the text with the same folder.
				if (String.Compare(strNewName, _strCheminExportUSer, StringComparison.OrdinalIgnoreCase) == 0)
				{
					radioButtonLastRep.Checked = true;
					radioButtonProjet.Checked = false;
					radioButtonCustom.Checked = false;
				}
				else if (String.Compare( strNewName, _strCheminProjet, StringComparison.OrdinalIgnoreCase) == 0)
				{
					radioButtonLastRep.Checked = false;
					radioButtonProjet.Checked = true;
					radioButtonCustom.Checked = false;
				}
				else
				{
					// radioButtonCustom is disabled in the designer, so only this branch can check
					// it.
					radioButtonLastRep.Checked = false;
					radioButtonProjet.Checked = false;
					radioButtonCustom.Checked = true;
				}
			}
		}
		#region Fonctions statiques

		/// <summary>
		/// The folder and the name are joined as strings, so strRepOrigine and strRepDest must end
		/// with a separator. The copy does not overwrite, so an existing file or any other error
		/// gives false. That file is then not listed and is not deleted afterwards.
		/// </summary>
		private static bool CopierFichierConfig(string strRepOrigine, string strFile, string strRepDest)
		{
			try
			{
				File.Copy(strRepOrigine + strFile, strRepDest + strFile, false);
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		public static bool CompresserProjet(string strZipFile, bool bDonneesGenerales, ProgressBar maProgressBar)
		{
			List<String> listFile = new List<String>();
			try
			{
				maProgressBar.Minimum = 0;
				// Six copy steps, the archive and the project entry make 8 steps, plus at most 6
				// deleted copies, which stays within Maximum.
				maProgressBar.Maximum = 14;
				maProgressBar.Step = 1;


				#region Copier les fichiers de configuration dans le répertoire de données

				string strRepData = FormPrincipale.PontTalteNex.RepertoireDonnees();
				// The trailing backslash is dropped so the XML path below has a single separator.
				strRepData = strRepData.EndsWith(@"\") ? strRepData.Substring(0, strRepData.Length - 1) : strRepData;
				// Copies go under the data folder so the archive made from that folder includes
				// them.
				string strTempDataPath = strRepData + @"\XML\";
				if (!Directory.Exists(strTempDataPath))
				{
					Directory.CreateDirectory(strTempDataPath);
				}

				string strMyAppDataPath = FormPrincipale.GetAllUsersPath(true) + @"\Config\";

				if (CopierFichierConfig(strMyAppDataPath, "Viza.xml", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"Viza.xml");
				}
				maProgressBar.PerformStep();

				if (CopierFichierConfig(strMyAppDataPath, "Equipements.xml", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"Equipements.xml");
				}
				maProgressBar.PerformStep();

				if (CopierFichierConfig(strMyAppDataPath, "Symboles.txt", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"Symboles.txt");
				}
				maProgressBar.PerformStep();

				// The two general data files are copied only when bDonneesGenerales is set.
				if (bDonneesGenerales && CopierFichierConfig(strMyAppDataPath, "DataTalteNex.xml", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"DataTalteNex.xml");
				}
				// The bar steps whether or not a copy succeeded, so the copy phase always adds six
				// steps.
				maProgressBar.PerformStep();

				if (bDonneesGenerales && CopierFichierConfig(strMyAppDataPath, "ResData.xml", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"ResData.xml");
				}
				maProgressBar.PerformStep();

				if (CopierFichierConfig(strMyAppDataPath, "DataProjet.xml", strTempDataPath))
				{
					listFile.Add(strTempDataPath + @"DataProjet.xml");
				}
				maProgressBar.PerformStep();
				#endregion

				#region Sauvegarder les bases et les fichiers de liaison dans un zip

				// buttonOK_Click deletes any existing file at strZipFile before this call.
				ZipFile.CreateFromDirectory(strRepData, strZipFile, CompressionLevel.Fastest, true);
				maProgressBar.PerformStep();

				// Ajouter le fichier .viza dans le .zip
				using (ZipArchive zip = ZipFile.Open(strZipFile, ZipArchiveMode.Update))
				{
					// The project file is added at the archive root under its own file name.
					string strfile = FormPrincipale.PontTalteNex.NomFichier();
					ZipFile.CreateEntryFromFile(zip, strfile, Path.GetFileName(strfile));
					maProgressBar.PerformStep();
				}

				#endregion

				return true;
			}
			catch (Exception exc)
			{
				// On false, buttonOK_Click deletes the partial archive.
				FormPrincipale.GererException(exc);
				return false;
			}
			finally
			{
				// Supprimer les fichiers de configurations dans le répertoire de données
				foreach(string str in listFile)
				{
					// This runs after success and after failure. Only copies this call made are
					// listed, so files that already sat in the XML folder stay.
					File.Delete(str);
					maProgressBar.PerformStep();
				}
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
		    try
		    {
		        Cursor.Current = Cursors.WaitCursor;
		        string strDirectory = Path.GetDirectoryName(textBoxFile.Text);
		        string strName = Path.GetFileNameWithoutExtension(textBoxFile.Text);
		        // A bare name such as "Site.zip" has no folder and is refused here.
		        if (string.IsNullOrEmpty(strDirectory) || string.IsNullOrEmpty(strName))
		        {
		            FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ACCES_DOC"));
		            return;
		        }
		        // The extension is always forced to ".zip", e.g. "D:\Exp\Site.txt" becomes
		        // "D:\Exp\Site.zip".
		        string strFile = (strDirectory.EndsWith(@"\") ? strDirectory : strDirectory + @"\") + strName + ".zip";
		        if (File.Exists(strFile))
		        {
		            // "No" is the default button. Replacing deletes the old file before
		            // compressing.
		            if (FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_FILE_EXISTE_REMPLACE"), strName + ".zip"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
		            {
		                return;
		            }
		            File.Delete(strFile);
		        }

		        if (!CompresserProjet(strFile, checkBoxDonneesGenerales.Checked, progressBar))
		        {
		            File.Delete(strFile);
		            return;
		        }

		        // Choices are saved only after a successful export.
		        FormPrincipale.M_iniParam.SetValue("ExportZIP", "Donnees Generales", checkBoxDonneesGenerales.Checked ? 1 : 0);
		        FormPrincipale.M_iniParam.SetValue("ExportZIP", "Repertoire Projet", radioButtonProjet.Checked ? 1 : 0);
		        // Only a custom folder is saved; on the next load it becomes _strCheminExportUSer.
		        if (radioButtonCustom.Checked)
		        {
		            FormPrincipale.M_iniParam.SetValue("ExportZIP", "Chemin", strDirectory);
		        }

		        // Setting DialogResult closes the dialog when it is shown modally.
		        this.DialogResult = DialogResult.OK;
		    }
		    catch (Exception exc)
			{
				FormPrincipale.GererException(exc);
			}
			finally 
			{
				// The wait cursor is reset on every exit path, including the early returns above.
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxFile = new System.Windows.Forms.GroupBox();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonLastRep = new System.Windows.Forms.RadioButton();
            this.radioButtonProjet = new System.Windows.Forms.RadioButton();
            this.buttonFile = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxDonneesGenerales = new System.Windows.Forms.CheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxFile.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.radioButtonCustom);
            this.groupBoxFile.Controls.Add(this.radioButtonLastRep);
            this.groupBoxFile.Controls.Add(this.radioButtonProjet);
            this.groupBoxFile.Controls.Add(this.buttonFile);
            this.groupBoxFile.Controls.Add(this.textBoxFile);
            this.groupBoxFile.Location = new System.Drawing.Point(12, 67);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.Size = new System.Drawing.Size(468, 118);
            this.groupBoxFile.TabIndex = 1;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "Fichier";
            // 
            // radioButtonCustom
            // 
            this.radioButtonCustom.Enabled = false;
            this.radioButtonCustom.Location = new System.Drawing.Point(24, 64);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new System.Drawing.Size(421, 18);
            this.radioButtonCustom.TabIndex = 2;
            this.radioButtonCustom.TabStop = true;
            this.radioButtonCustom.Text = "Personnalisé";
            this.radioButtonCustom.UseVisualStyleBackColor = true;
            // 
            // radioButtonLastRep
            // 
            this.radioButtonLastRep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonLastRep.Location = new System.Drawing.Point(24, 42);
            this.radioButtonLastRep.Name = "radioButtonLastRep";
            this.helpProvider1.SetShowHelp(this.radioButtonLastRep, true);
            this.radioButtonLastRep.Size = new System.Drawing.Size(421, 18);
            this.radioButtonLastRep.TabIndex = 1;
            this.radioButtonLastRep.TabStop = true;
            this.radioButtonLastRep.Text = "Dans le dernier répertoire d\'export ZIP";
            this.radioButtonLastRep.UseVisualStyleBackColor = true;
            this.radioButtonLastRep.CheckedChanged += new System.EventHandler(this.radioButtonLastRep_CheckedChanged);
            // 
            // radioButtonProjet
            // 
            this.radioButtonProjet.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonProjet.Location = new System.Drawing.Point(24, 20);
            this.radioButtonProjet.Name = "radioButtonProjet";
            this.helpProvider1.SetShowHelp(this.radioButtonProjet, true);
            this.radioButtonProjet.Size = new System.Drawing.Size(421, 18);
            this.radioButtonProjet.TabIndex = 0;
            this.radioButtonProjet.TabStop = true;
            this.radioButtonProjet.Text = "Dans le répertoire des projets";
            this.radioButtonProjet.UseVisualStyleBackColor = true;
            this.radioButtonProjet.CheckedChanged += new System.EventHandler(this.radioButtonProjet_CheckedChanged);
            // 
            // buttonFile
            // 
            this.buttonFile.Location = new System.Drawing.Point(426, 86);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(28, 23);
            this.buttonFile.TabIndex = 4;
            this.buttonFile.Text = "...";
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(22, 88);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new System.Drawing.Size(401, 20);
            this.textBoxFile.TabIndex = 3;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(152, 233);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "Exporter";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 233);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxDonneesGenerales);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(468, 49);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            // 
            // checkBoxDonneesGenerales
            // 
            this.checkBoxDonneesGenerales.AutoSize = true;
            this.checkBoxDonneesGenerales.Location = new System.Drawing.Point(22, 21);
            this.checkBoxDonneesGenerales.Name = "checkBoxDonneesGenerales";
            this.checkBoxDonneesGenerales.Size = new System.Drawing.Size(168, 17);
            this.checkBoxDonneesGenerales.TabIndex = 0;
            this.checkBoxDonneesGenerales.Text = "Ajouter les données générales";
            this.checkBoxDonneesGenerales.UseVisualStyleBackColor = true;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 194);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(468, 19);
            this.progressBar.TabIndex = 2;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Sélection du répertoire d\'export";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // ExportZip
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(491, 279);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Web_ExportZIP.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportZip";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export ZIP";
            this.Load += new System.EventHandler(this.ExportZIP_Load);
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
