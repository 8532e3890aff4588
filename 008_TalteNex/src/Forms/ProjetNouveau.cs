using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
	/// <summary>
	/// Asks for a new project: its file (name and folder), its description and the names of its
	/// first site, building and level. The main form creates the project from these.
	/// </summary>
	public partial class ProjetNouveau : Form
	{
		#region Constructors (1) 

		public ProjetNouveau(string strRepertoire)
		{
			InitializeComponent();

			tbRepertoire.Text = strRepertoire;
			tbSite.Text = ResourceLoader.LoadString("IDS_SITE");
			tbBat.Text = ResourceLoader.LoadString("IDS_BATIMENT");
			// The level names come from the dictionary of the configuration; the first one is
			// offered, else the plain word.
			RemplirParXml(comboNiv, false);
			comboNiv.Text = comboNiv.Items.Count > 0 ? (string)comboNiv.Items[0] : ResourceLoader.LoadString("IDS_NIVEAU");
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// The project file: the folder, the name and the .rel extension.
		/// </summary>
		public string FileWithPath
		{
			get
			{
				return Path.Combine(tbRepertoire.Text, tbNom.Text.Trim() + ".rel");
			}
		}

		#endregion Properties 

		#region Methods (3) 

		/// <summary>
		/// Fills a combo with the words of the level dictionary (or the room dictionary when
		/// bPiece) of Config\Viza.xml. A missing file or dictionary leaves the combo empty.
		/// </summary>
		public static void RemplirParXml(ComboBox combo, bool bPiece)
		{
			combo.Items.Clear();
			try
			{
				string strXmlFile = FormPrincipale.GetAllUsersPath(true) + "\\Config\\Viza.xml";
				if (File.Exists(strXmlFile))
				{
					XmlDocument doc = new XmlDocument();
					doc.XmlResolver = null;
					doc.Load(strXmlFile);
					XmlNodeList lstXmlNode = doc.SelectNodes(bPiece ? "/PARAMETRES/DICTIONNAIRE_PIECE/MOT" : "/PARAMETRES/DICTIONNAIRE_NIVEAU/MOT");
					foreach (XmlNode xmlNode in lstXmlNode)
					{
						foreach (XmlAttribute xmlAttrib in xmlNode.Attributes)
						{
							combo.Items.Add(xmlAttrib.InnerText);
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnRep_Click(object sender, System.EventArgs e)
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
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// The dialog stays open while the name is empty, not a file name, or names a project
			// that already exists.
			string strNom = tbNom.Text.Trim();
			if (strNom.Length == 0)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_NOM_PROJ_VIDE"));
				tbNom.Focus();
				return;
			}
			if (strNom.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || strNom.IndexOfAny(new char[] { '\\', '/', ':' }) >= 0)
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_NOM_INCORRECT"));
				tbNom.Focus();
				return;
			}
			if (File.Exists(FileWithPath))
			{
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_FILE_EXISTE"));
				tbNom.Focus();
				return;
			}
			if (!Directory.Exists(tbRepertoire.Text))
			{
				Directory.CreateDirectory(tbRepertoire.Text);
			}

			this.DialogResult = DialogResult.OK;
		}

		#endregion Methods 
	}
}
