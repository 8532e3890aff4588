using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
	/// <summary>
	/// Imports a project archive made by the ZIP export: the project file at the root of the
	/// archive goes to the chosen projects folder, and the data folder beside it (the bases, the
	/// linked files and the XML configuration copies) into the data folder of the engine. The
	/// main form then opens the project file GetProjectName gives.
	/// </summary>
	public partial class ImportZip : Form
	{
		#region Fields (1) 

		private string m_strProjectName = "";

		#endregion Fields 

		#region Constructors (1) 

		public ImportZip()
		{
			InitializeComponent();

			tbRepertoire.Text = FormPrincipale.THIS != null ? FormPrincipale.THIS.RepertoireDesProjets(true) : "";
			btnOk.Enabled = false;
		}

		#endregion Constructors 

		#region Methods (5) 

		/// <summary>
		/// The imported project file, empty when the archive held none.
		/// </summary>
		public string GetProjectName()
		{
			return m_strProjectName;
		}

		private void btnFichier_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
			{
				openFileDialog1.Filter = "Zip (*.zip)|*.zip";
				openFileDialog1.CheckFileExists = true;
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					textBoxFile.Text = openFileDialog1.FileName;
				}
			}
			btnOk.Enabled = File.Exists(textBoxFile.Text) && tbRepertoire.Text.Length > 0;
		}

		private void btnRep_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
			{
				folderBrowserDialog1.SelectedPath = tbRepertoire.Text;
				folderBrowserDialog1.ShowNewFolderButton = true;
				if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
				{
					tbRepertoire.Text = folderBrowserDialog1.SelectedPath;
				}
			}
			btnOk.Enabled = File.Exists(textBoxFile.Text) && tbRepertoire.Text.Length > 0;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (DecompresserProjet(textBoxFile.Text, tbRepertoire.Text))
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exc)
			{
				FormPrincipale.GererException(exc);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Extracts the archive. Root entries that are project files go to strRepProjets, the
		/// entries of the archive's data folder to the folder of that name beside them, which the
		/// project file names. An existing project file is replaced only if the
		/// user agrees; otherwise nothing is extracted and false is returned.
		/// </summary>
		private bool DecompresserProjet(string strZipFile, string strRepProjets)
		{
			using (ZipArchive zip = ZipFile.OpenRead(strZipFile))
			{
				progressBar.Minimum = 0;
				progressBar.Maximum = zip.Entries.Count;
				progressBar.Step = 1;

				// The project files first, so a refusal to replace one leaves the data untouched.
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					if (EstFichierProjet(entry))
					{
						string strFichier = Path.Combine(strRepProjets, entry.Name);
						if (File.Exists(strFichier) &&
							FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_FILE_EXISTE_REMPLACE"), strFichier), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
						{
							return false;
						}
					}
				}

				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					if (EstFichierProjet(entry))
					{
						string strFichier = Path.Combine(strRepProjets, entry.Name);
						Directory.CreateDirectory(strRepProjets);
						entry.ExtractToFile(strFichier, true);
						if (m_strProjectName.Length == 0)
						{
							m_strProjectName = strFichier;
						}
					}
					else if (entry.Name.Length > 0)
					{
						// "<data folder>/<path>": the data folder goes beside the project file.
						string[] parts = entry.FullName.Split('/', '\\');
						if (parts.Length > 1)
						{
							parts[0] = Path.Combine(strRepProjets, parts[0]);
							string strFichier = Path.Combine(parts);
							parts[parts.Length - 1] = "";
							Directory.CreateDirectory(Path.Combine(parts));
							entry.ExtractToFile(strFichier, true);
						}
					}
					progressBar.PerformStep();
				}
			}
			return true;
		}

		private static bool EstFichierProjet(ZipArchiveEntry entry)
		{
			string strExt = Path.GetExtension(entry.Name).ToLowerInvariant();
			return entry.FullName == entry.Name && (strExt == ".rel" || strExt == ".vza");
		}

		#endregion Methods 
	}
}
