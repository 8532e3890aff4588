/*
 * Runs a modal dialog that chooses which kinds of building objects to export to an IFC file, and
 * where to write it. The constructor reads the last choices from the ini settings, builds the
 * default file path, and disables object types the project cannot supply. The CheckedChanged
 * handlers keep the dependent boxes and the OK button consistent, and the flag m_bOnModif silences
 * them during bulk updates. buttonOK_Click packs the chosen types into a bit mask, saves every
 * choice back to the ini settings, and passes the mask, the path and the extra options to
 * PontTalteNex.ExportIFC.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun;

namespace TalteNex.Forms.Export
{
	public class ExportIFC : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.GroupBox groupBoxObjet;
		private System.Windows.Forms.CheckBox checkBoxDalles;
		private System.Windows.Forms.CheckBox checkBoxPieces;
		private System.Windows.Forms.GroupBox groupBoxFile;
		private System.Windows.Forms.RadioButton radioButtonProjet;
		private System.Windows.Forms.RadioButton radioButtonLastRep;
		private System.Windows.Forms.Button buttonFile;
		private System.Windows.Forms.TextBox textBoxFile;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxMurs;
		private System.Windows.Forms.CheckBox checkBoxPlafond;
		private System.Windows.Forms.CheckBox checkBoxOuv;
		private System.Windows.Forms.CheckBox checkBoxPortesFenetres;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Folder of the last user export and the project folder. The constructor gives each a
		/// trailing backslash so that a bare file name can be appended directly.
		/// </summary>
		private String	m_strCheminExportUSer       = "";
		private String	m_strCheminProjet           = "";
		/// <summary>
		/// Set from PontTalteNex in the constructor. When false, the matching boxes are forced off
		/// and disabled.
		/// </summary>
		private bool	m_bAuMoinsUnContourExiste   = true;
		private bool	m_bAuMoinsUnMurExiste       = true;
		/// <summary>
		/// Ini state of these boxes before the availability checks clear them. buttonOK_Click uses
		/// them to keep a saved choice in the mask for an item that could not be shown.
		/// </summary>
		private bool	m_bCheckMursAvant			= false;	
		private bool	m_bCheckOuvAvant			= false;
		private bool	m_bCheckPortesFenetreAvant	= false;
		private bool	m_bCheckDallesAvant			= false;
		private String	m_strNomObjetExporter   = "";
		/// <summary>
		/// While true, every CheckedChanged handler does nothing, so programmatic changes do not
		/// cascade or rewrite the file path.
		/// </summary>
		private bool	m_bOnModif;
        /**
          * Les définition des options
          */
        private bool	m_bOption3D     = false;
        /// <summary>
        /// Item to export, passed on to PontTalteNex. IntPtr.Zero means the whole project, whose
        /// name then becomes the default file root.
        /// </summary>
        private IntPtr  m_DataItem;

        private System.Windows.Forms.CheckBox checkBoxNumeroterPieces;
        private System.Windows.Forms.CheckBox checkBoxPasDeLiaison;
		private System.Windows.Forms.GroupBox groupBoxOption;
		private System.Windows.Forms.CheckBox checkBoxAccent;
        private System.Windows.Forms.CheckBox checkBoxPorteParFace;
        private System.Windows.Forms.CheckBox checkBoxObj3D;
        private System.Windows.Forms.CheckBox checkBoxPoutres;
        /**
          * Constructeur
          */
        public ExportIFC(IntPtr dataItem)
		{
			InitializeComponent();

			m_bOnModif = false;
            m_DataItem = dataItem;

			// The 3D boxes are offered only in the complete version and only when the ini mode is
			// 2 or 3.
			int nMode = (int)FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1);
            m_bOption3D = FormPrincipale.PontTalteNex.EstVersionComplete() &&
                (nMode == 2 || 
                 nMode == 3);

			m_strCheminExportUSer = FormPrincipale.M_iniParam.GetValue("ExportIfc", "Chemin", "");
			// Fallback order for the export folder: ini path, then the user's Personal folder,
			// then "C:".
			if (m_strCheminExportUSer=="") {				
				m_strCheminExportUSer = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
				if (m_strCheminExportUSer=="") {
					m_strCheminExportUSer="C:";
				}
			}
			m_strCheminExportUSer = (m_strCheminExportUSer.EndsWith("\\")==true?m_strCheminExportUSer:m_strCheminExportUSer+"\\");
			m_strCheminProjet = FormPrincipale.PontTalteNex.RepertoireDonnees();
			if (m_strCheminProjet=="") {
                m_strCheminProjet = FormPrincipale.M_iniParam.GetValue("Repertoire", "Destination REL", "");
                if (m_strCheminProjet == "")
                {
					m_strCheminProjet="C:";
				}
			}
			m_strCheminProjet = (m_strCheminProjet.EndsWith("\\")==true?m_strCheminProjet:m_strCheminProjet+"\\");

			// m_strNomObjetExporter is shown in the title and is the default file root when the
			// text box holds no name.
			if (m_DataItem == IntPtr.Zero) {
				m_strNomObjetExporter = FormPrincipale.PontTalteNex.NomProjet();
			}else{
				m_strNomObjetExporter = FormPrincipale.PontTalteNex.GetTexte(m_DataItem);
			}
			this.Text += FormPrincipale.Langue_Ajouter2Points("");
			this.Text += m_strNomObjetExporter;

			// m_bOnModif is still false here, so setting a radio fires its handler and fills
			// textBoxFile. With project folder "D:\Proj\" and name "Maison", the text becomes
			// "D:\Proj\Maison.ifc".
			if(FormPrincipale.M_iniParam.GetValue("ExportIfc", "Repertoire Projet", true)) {
				radioButtonProjet.Checked = true;
			}else{
				radioButtonLastRep.Checked = true;
			}

			m_bOnModif = true;

			// Each bit of the saved mask checks one box. For example, 8705 = 8192 + 512 + 1 checks
			// Murs, Pieces and Ouv. The 3D bits 1024 and 64 are read only when the 3D option is
			// on; otherwise those boxes are hidden.
			uint objExp	= (uint)FormPrincipale.M_iniParam.GetValue("ExportIfc", "Objets", 140865d); 
			if ((objExp&512u) != 0) {
				checkBoxPieces.Checked = true;
			}
			if ((objExp&131072u)!= 0) {
				checkBoxDalles.Checked = true;
			}
			if ((objExp&8192u) != 0) {
				checkBoxMurs.Checked = true;
			}
			if ((objExp&4096u) != 0) {
				checkBoxPlafond.Checked = true;
			}
			if ((objExp&1u) != 0) {
				checkBoxOuv.Checked = true;
			}
            if (m_bOption3D)
            {
                if ((objExp & 1024u) != 0)
                {
                    checkBoxObj3D.Checked = true;
                }
                if ((objExp & 64u) != 0)
                {
                    checkBoxPoutres.Checked = true;
                }
            }
            else
            {
                checkBoxObj3D.Visible = false;
                checkBoxPoutres.Visible = false;
            }
			if ((objExp&262144u) != 0) {
				checkBoxPortesFenetres.Checked = true;
			}
			if ((objExp&256u) != 0) {
				checkBoxAccent.Checked = true;
			}
			// Captured before the availability checks below, which may clear these boxes.
			m_bCheckDallesAvant = checkBoxDalles.Checked;
			m_bCheckMursAvant = checkBoxMurs.Checked;
			m_bCheckOuvAvant = checkBoxOuv.Checked;
			m_bCheckPortesFenetreAvant = checkBoxPortesFenetres.Checked;

			checkBoxNumeroterPieces.Checked = FormPrincipale.M_iniParam.GetValue("ExportIfc", "NumeroPiece", false);
			checkBoxPasDeLiaison.Checked = FormPrincipale.M_iniParam.GetValue("ExportIfc", "PasDeLiaisonL", false);
            checkBoxPorteParFace.Checked = FormPrincipale.M_iniParam.GetValue("ExportIfc", "OuvrantParFace", false);

			m_bAuMoinsUnContourExiste = FormPrincipale.PontTalteNex.AuMoinsUnContourExiste();
			if (!m_bAuMoinsUnContourExiste) {
				checkBoxDalles.Checked	= false;
				checkBoxDalles.Enabled = false;
			}

			m_bAuMoinsUnMurExiste = FormPrincipale.PontTalteNex.AuMoinsUnMurExiste();
			// Without walls, openings and doors or windows have no host, so all the wall-dependent
			// boxes are cleared and disabled.
			if (!m_bAuMoinsUnMurExiste) {
				checkBoxMurs.Checked	= false;
				checkBoxMurs.Enabled = false;    
				checkBoxOuv.Checked		= false;
				checkBoxOuv.Enabled		= false;
				checkBoxPortesFenetres.Checked	= false;
				checkBoxPortesFenetres.Enabled	= false;
                checkBoxPorteParFace.Enabled = false;
			}

			// The handlers were silenced during loading. Calling them now applies the enabled
			// states and the OK button state once, cascading from walls to openings to doors and
			// windows.
			m_bOnModif = false;

			checkBoxMurs_CheckedChanged(null, null);
			checkBoxPieces_CheckedChanged(null, null);
			buttonOK.Focus();
		}

		/// <summary>
		/// OK is enabled only while at least one object type is checked. checkBoxAccent is an
		/// option, not a type, so it does not count. The 3D boxes count only when the 3D option is
		/// on.
		/// </summary>
		private void checkBoxDivers_CheckedChanged(object bidon1, System.EventArgs bidon2) {
			if(!m_bOnModif) {
				if (m_bOption3D) {
					buttonOK.Enabled =	checkBoxPieces.Checked 
						|| checkBoxDalles.Checked 
						|| checkBoxMurs.Checked 
						|| checkBoxPlafond.Checked 
						|| checkBoxOuv.Checked 
						|| checkBoxPortesFenetres.Checked 
                        || checkBoxObj3D.Checked 
                        || checkBoxPoutres.Checked;
				}else{
					buttonOK.Enabled =	checkBoxPieces.Checked 
						|| checkBoxDalles.Checked 
						|| checkBoxMurs.Checked 
						|| checkBoxPlafond.Checked 
						|| checkBoxOuv.Checked 
						|| checkBoxPortesFenetres.Checked;
				}
			}
		}

		/// <summary>
		/// checkBoxDivers_CheckedChanged is called before the guard but checks m_bOnModif itself.
		/// Room numbering is offered only while rooms are exported.
		/// </summary>
		private void checkBoxPieces_CheckedChanged(object sender, System.EventArgs e) {
			checkBoxDivers_CheckedChanged(null, null);
			if(!m_bOnModif) {
				if(checkBoxPieces.Checked) {
					checkBoxNumeroterPieces.Enabled = true;
				}else{
					checkBoxNumeroterPieces.Enabled = false;
				}
			}
		}

		private void checkBoxPortesFenetres_CheckedChanged(object sender, System.EventArgs e) {
			if(!m_bOnModif) {
				checkBoxDivers_CheckedChanged(null, null);
                if (checkBoxPortesFenetres.Checked)
                {
                    checkBoxPorteParFace.Enabled = true;
                }
                else
                {
                    checkBoxPorteParFace.Enabled = false;
                }
			}
		}

		/// <summary>
		/// End of the dependency chain: walls enable openings, and openings enable doors and
		/// windows. Unchecking a level disables everything below it but leaves their Checked values
		/// unchanged.
		/// </summary>
		private void checkBoxMurs_CheckedChanged(object bidon1, System.EventArgs bidon2) {
			if(!m_bOnModif) {
				checkBoxDivers_CheckedChanged(null, null);
				if(checkBoxMurs.Checked) {
					checkBoxPasDeLiaison.Enabled = true;
					checkBoxOuv.Enabled	= true;
					checkBoxTrous_CheckedChanged(null, null);
				}else{
					checkBoxPasDeLiaison.Enabled = false;
					checkBoxOuv.Enabled	= false;
					checkBoxPortesFenetres.Enabled = false;
                    checkBoxPorteParFace.Enabled = false;
				}
			}
		}

		private void checkBoxTrous_CheckedChanged(object bidon1, System.EventArgs bidon2) {
			if(!m_bOnModif) {
				checkBoxDivers_CheckedChanged(null, null);
				if(checkBoxOuv.Checked) {
					checkBoxPortesFenetres.Enabled	= true;
					checkBoxPortesFenetres_CheckedChanged(null, null);
				}else{
					checkBoxPortesFenetres.Enabled	= false;
                    checkBoxPorteParFace.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Keeps the file name the user typed and moves it into the project folder. An empty name
		/// falls back to the object name.
		/// </summary>
		private void radioButtonProjet_CheckedChanged(object sender, System.EventArgs e) {
			if(!m_bOnModif) {
				if(radioButtonProjet.Checked) {
					String strRoot = Path.GetFileNameWithoutExtension(textBoxFile.Text);
					if (strRoot == "") {
						strRoot = m_strNomObjetExporter;
					}
					textBoxFile.Text = m_strCheminProjet + strRoot + ".ifc";
				}
			}
		}

		/// <summary>
		/// Same as radioButtonProjet_CheckedChanged, but uses the last export folder.
		/// </summary>
		private void radioButtonLastRep_CheckedChanged(object sender, System.EventArgs e) {
			if(!m_bOnModif) {
				if(radioButtonLastRep.Checked) {
					String strRoot = Path.GetFileNameWithoutExtension(textBoxFile.Text);
					if (strRoot == "") {
						strRoot = m_strNomObjetExporter;
					}
					textBoxFile.Text = m_strCheminExportUSer + strRoot + ".ifc";
				}
			}
		}

		/// <summary>
		/// Opens the save dialog on the current name and folder. If the text box has no folder, the
		/// ini "Destination REL" entry is used, then the Personal folder.
		/// </summary>
		private void buttonFile_Click(object sender, System.EventArgs e) {
			String strRoot = Path.GetFileNameWithoutExtension(textBoxFile.Text);
			if (strRoot == "") {
				strRoot = m_strNomObjetExporter;
			}
			saveFileDialog.FileName = strRoot;
			String strChemin = Path.GetDirectoryName(textBoxFile.Text);
			if (strChemin == "") {
				strChemin = FormPrincipale.M_iniParam.GetValue("Repertoire", "Destination REL", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)); ;
			}
			saveFileDialog.InitialDirectory = strChemin;
			if(saveFileDialog.ShowDialog() == DialogResult.OK) {
				textBoxFile.Text = saveFileDialog.FileName;
				// m_bOnModif stops the radio handlers from replacing the path just chosen. The
				// radio is picked by a case-insensitive match of the folder against the project
				// folder.
				m_bOnModif = true;
				strChemin = Path.GetDirectoryName(textBoxFile.Text);
				if(FormPrincipale.CompareNoCase(strChemin, m_strCheminProjet)) {
					radioButtonLastRep.Checked = false;
					radioButtonProjet.Checked = true;
				}else{
					radioButtonLastRep.Checked = true;
					radioButtonProjet.Checked = false;
				}
				m_bOnModif = false;
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e) {
			try {
				Cursor.Current = Cursors.WaitCursor;

				// Every return below still goes through finally, so the wait cursor is always
				// reset.
				if(textBoxFile.Text == "") { 
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_NOM_INCORRECT"));
					return;
				}
				String chemin	 = Path.GetDirectoryName(textBoxFile.Text); 
				String rootIFC	 = Path.GetFileNameWithoutExtension(textBoxFile.Text); 
				if(rootIFC == "" || chemin == "") {
					FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_NOM_INCORRECT"));
					return;
				}

				// Any extension the user typed is replaced by "ifc". The overwrite question is
				// asked here because the dialog has OverwritePrompt set to false. The default
				// answer is No.
				String strIFC = Path.ChangeExtension(textBoxFile.Text, "ifc");

				// Le fichier existe déjà ?
				if (File.Exists(strIFC)) {
					if (FormPrincipale.ShowMessage(String.Format(ResourceLoader.LoadString("IDS_FILE_EXISTE_REMPLACE"), strIFC), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
						return;
					}
				}
                
                // Calcul des type d'objets à exporter
				uint  uiBobjExp = 0;
				if(checkBoxPieces.Checked == true) {
					uiBobjExp |= 512u;
				}
				// When contours exist, the checkbox alone decides. When none exist, the box was
				// forced off, and the saved ini choice is carried over so that it survives into
				// the next save.
				bool	bCheckDallesAvant = (m_bAuMoinsUnContourExiste?false:m_bCheckDallesAvant);
				if (bCheckDallesAvant || checkBoxDalles.Checked == true) {
					uiBobjExp |= 131072u;
				}
				bool	bCheckMursAvant = (m_bAuMoinsUnMurExiste?false:m_bCheckMursAvant);
				if (bCheckMursAvant || checkBoxMurs.Checked == true) {
					uiBobjExp |= 8192u;
				}
				if(checkBoxPlafond.Checked == true) {
					uiBobjExp |= 4096u;
				}
                if (m_bOption3D)
                {
                    if (checkBoxObj3D.Checked == true)
                    {
                        uiBobjExp |= 1024u;
                    }
                    if (checkBoxPoutres.Checked == true)
                    {
                        uiBobjExp |= 64u;
                    }
                }
                // Same carry-over for openings and doors or windows. It applies only when no wall
                // exists, since those boxes were disabled for that reason alone.
                bool	bCheckOuvAvant=(m_bAuMoinsUnMurExiste?false:m_bCheckOuvAvant);
				bool	bCheckPortesFenetreAvant = (m_bAuMoinsUnMurExiste?false:m_bCheckPortesFenetreAvant);
				// Pas de murs
				if(!m_bAuMoinsUnMurExiste) {
					if (bCheckOuvAvant) {
						uiBobjExp |= 1u;
					}
					if(bCheckPortesFenetreAvant) {
						uiBobjExp |= 262144u;
					}
				// Il existe des murs
				}else{
					if(checkBoxOuv.Checked == true) {
						uiBobjExp |= 1u;
					}
					if(checkBoxPortesFenetres.Checked == true) {
						uiBobjExp |= 262144u;
					}
				}
				if(checkBoxAccent.Checked == true) {
					uiBobjExp |= 256u;
				}

				// sauve les choix du dernier répertoire de l'export IFC
				if(FormPrincipale.CompareNoCase(chemin, m_strCheminProjet)) {
					FormPrincipale.M_iniParam.SetValue("ExportIfc", "Repertoire Projet", true);
				}else{
					FormPrincipale.M_iniParam.SetValue("ExportIfc", "Repertoire Projet", false);
					// The trailing backslash is removed before saving. The constructor adds it
					// back when the path is read.
					if(chemin.Length>0 && chemin.Substring(chemin.Length-1, 1) == "\\") {
						chemin = chemin.Substring(0, chemin.Length-1);
					}
					FormPrincipale.M_iniParam.SetValue("ExportIfc", "Chemin", chemin);
				}
				// Stored as a double, matching the double default that the constructor reads and
				// casts back to uint.
				FormPrincipale.M_iniParam.SetValue("ExportIfc", "Objets", (double)uiBobjExp);
				FormPrincipale.M_iniParam.SetValue("ExportIfc", "NumeroPiece", checkBoxNumeroterPieces.Checked);
				FormPrincipale.M_iniParam.SetValue("ExportIfc", "PasDeLiaisonL", checkBoxPasDeLiaison.Checked);
                FormPrincipale.M_iniParam.SetValue("ExportIfc", "OuvrantParFace", checkBoxPorteParFace.Checked);

				/// Export
				FormPrincipale.PontTalteNex.ExportIFC(m_DataItem, uiBobjExp, strIFC, checkBoxNumeroterPieces.Checked, checkBoxPasDeLiaison.Checked, checkBoxPorteParFace.Checked);
				// Setting DialogResult closes the modal form with OK. A failed export goes to the
				// catch block instead, so the form stays open.
				DialogResult = DialogResult.OK; ;
			}catch(Exception excep) {
				FormPrincipale.GererException(excep);
			}finally {
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer-owned components are released here. The base Form disposes its
			// child controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBoxObjet = new System.Windows.Forms.GroupBox();
            this.checkBoxPoutres = new System.Windows.Forms.CheckBox();
            this.checkBoxObj3D = new System.Windows.Forms.CheckBox();
            this.checkBoxPorteParFace = new System.Windows.Forms.CheckBox();
            this.checkBoxPasDeLiaison = new System.Windows.Forms.CheckBox();
            this.checkBoxNumeroterPieces = new System.Windows.Forms.CheckBox();
            this.checkBoxPortesFenetres = new System.Windows.Forms.CheckBox();
            this.checkBoxOuv = new System.Windows.Forms.CheckBox();
            this.checkBoxPlafond = new System.Windows.Forms.CheckBox();
            this.checkBoxMurs = new System.Windows.Forms.CheckBox();
			this.checkBoxDalles = new System.Windows.Forms.CheckBox();
			this.checkBoxPieces = new System.Windows.Forms.CheckBox();
			this.groupBoxFile = new System.Windows.Forms.GroupBox();
			this.buttonFile = new System.Windows.Forms.Button();
			this.textBoxFile = new System.Windows.Forms.TextBox();
			this.radioButtonLastRep = new System.Windows.Forms.RadioButton();
			this.radioButtonProjet = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.checkBoxAccent = new System.Windows.Forms.CheckBox();
			this.groupBoxOption = new System.Windows.Forms.GroupBox();
			this.groupBoxObjet.SuspendLayout();
			this.groupBoxFile.SuspendLayout();
			this.groupBoxOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.ifc";
			this.saveFileDialog.Filter = "Fichiers IFC (*.ifc)|*.ifc";
			this.saveFileDialog.OverwritePrompt = false;
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Fichier d\'export IFC";
			// 
			// groupBoxObjet
			// 
            this.groupBoxObjet.Controls.Add(this.checkBoxPoutres);
            this.groupBoxObjet.Controls.Add(this.checkBoxObj3D);
            this.groupBoxObjet.Controls.Add(this.checkBoxPorteParFace);
			this.groupBoxObjet.Controls.Add(this.checkBoxPasDeLiaison);
			this.groupBoxObjet.Controls.Add(this.checkBoxNumeroterPieces);
			this.groupBoxObjet.Controls.Add(this.checkBoxPortesFenetres);
			this.groupBoxObjet.Controls.Add(this.checkBoxOuv);
			this.groupBoxObjet.Controls.Add(this.checkBoxPlafond);
			this.groupBoxObjet.Controls.Add(this.checkBoxMurs);
			this.groupBoxObjet.Controls.Add(this.checkBoxDalles);
			this.groupBoxObjet.Controls.Add(this.checkBoxPieces);
			this.groupBoxObjet.Location = new System.Drawing.Point(12, 6);
			this.groupBoxObjet.Name = "groupBoxObjet";
			this.groupBoxObjet.Size = new System.Drawing.Size(468, 268);
			this.groupBoxObjet.TabIndex = 0;
			this.groupBoxObjet.TabStop = false;
			this.groupBoxObjet.Text = "Type d\'objets";
			// 
            // checkBoxPoutres
            // 
            this.checkBoxPoutres.ImeMode = ImeMode.NoControl;
            this.checkBoxPoutres.Location = new System.Drawing.Point(30, 220);
            this.checkBoxPoutres.Name = "checkBoxPoutres";
            this.helpProvider1.SetShowHelp(this.checkBoxPoutres, true);
            this.checkBoxPoutres.Size = new System.Drawing.Size(426, 17);
            this.checkBoxPoutres.TabIndex = 12;
            this.checkBoxPoutres.Text = "Les poutres";
            this.checkBoxPoutres.UseVisualStyleBackColor = true;
            this.checkBoxPoutres.CheckedChanged += new System.EventHandler(this.checkBoxDivers_CheckedChanged);
			// 
            // checkBoxObj3D
            // 
            this.checkBoxObj3D.ImeMode = ImeMode.NoControl;
            this.checkBoxObj3D.Location = new System.Drawing.Point(30, 242);
            this.checkBoxObj3D.Name = "checkBoxObj3D";
            this.helpProvider1.SetShowHelp(this.checkBoxObj3D, true);
            this.checkBoxObj3D.Size = new System.Drawing.Size(426, 17);
            this.checkBoxObj3D.TabIndex = 13;
            this.checkBoxObj3D.Text = "Les autres objets 3D";
            this.checkBoxObj3D.UseVisualStyleBackColor = true;
            this.checkBoxObj3D.CheckedChanged += new System.EventHandler(this.checkBoxDivers_CheckedChanged);
            // 
			// checkBoxPorteParFace
			// 
			this.checkBoxPorteParFace.ImeMode = ImeMode.NoControl;
			this.checkBoxPorteParFace.Location = new System.Drawing.Point(97, 108);
			this.checkBoxPorteParFace.Name = "checkBoxPorteParFace";
			this.helpProvider1.SetShowHelp(this.checkBoxPorteParFace, true);
			this.checkBoxPorteParFace.Size = new System.Drawing.Size(359, 17);
			this.checkBoxPorteParFace.TabIndex = 7;
			this.checkBoxPorteParFace.Text = "Ouvertures par des faces (Revit, Nemetschek Ifc Viewer...)";
			this.checkBoxPorteParFace.UseVisualStyleBackColor = true;
			// 
			// checkBoxPasDeLiaison
			// 
			this.checkBoxPasDeLiaison.ImeMode = ImeMode.NoControl;
			this.checkBoxPasDeLiaison.Location = new System.Drawing.Point(64, 41);
			this.checkBoxPasDeLiaison.Name = "checkBoxPasDeLiaison";
			this.helpProvider1.SetShowHelp(this.checkBoxPasDeLiaison, true);
			this.checkBoxPasDeLiaison.Size = new System.Drawing.Size(392, 17);
			this.checkBoxPasDeLiaison.TabIndex = 1;
			this.checkBoxPasDeLiaison.Text = "Ne pas exporter les liaisons (Revit...)";
			this.checkBoxPasDeLiaison.UseVisualStyleBackColor = true;
			// 
			// checkBoxNumeroterPieces
			// 
			this.checkBoxNumeroterPieces.ImeMode = ImeMode.NoControl;
			this.checkBoxNumeroterPieces.Location = new System.Drawing.Point(64, 197);
			this.checkBoxNumeroterPieces.Name = "checkBoxNumeroterPieces";
			this.helpProvider1.SetShowHelp(this.checkBoxNumeroterPieces, true);
			this.checkBoxNumeroterPieces.Size = new System.Drawing.Size(392, 17);
			this.checkBoxNumeroterPieces.TabIndex = 11;
			this.checkBoxNumeroterPieces.Text = "Numéroter les pièces (Revit, Archicad...)";
			this.checkBoxNumeroterPieces.UseVisualStyleBackColor = true;
			// 
			// checkBoxPortesFenetres
			// 
			this.checkBoxPortesFenetres.ImeMode = ImeMode.NoControl;
			this.checkBoxPortesFenetres.Location = new System.Drawing.Point(64, 86);
			this.checkBoxPortesFenetres.Name = "checkBoxPortesFenetres";
			this.checkBoxPortesFenetres.Size = new System.Drawing.Size(392, 17);
			this.checkBoxPortesFenetres.TabIndex = 5;
			this.checkBoxPortesFenetres.Text = "Les portes et les fenêtres";
			this.checkBoxPortesFenetres.UseVisualStyleBackColor = true;
			this.checkBoxPortesFenetres.CheckedChanged += new System.EventHandler(this.checkBoxPortesFenetres_CheckedChanged);
			// 
			// checkBoxOuv
			// 
			this.checkBoxOuv.ImeMode = ImeMode.NoControl;
			this.checkBoxOuv.Location = new System.Drawing.Point(30, 64);
			this.checkBoxOuv.Name = "checkBoxOuv";
			this.checkBoxOuv.Size = new System.Drawing.Size(426, 17);
			this.checkBoxOuv.TabIndex = 2;
			this.checkBoxOuv.Text = "Les trous des ouvertures dans les murs";
			this.checkBoxOuv.UseVisualStyleBackColor = true;
			this.checkBoxOuv.CheckedChanged += new System.EventHandler(this.checkBoxTrous_CheckedChanged);
			// 
			// checkBoxPlafond
			// 
			this.checkBoxPlafond.ImeMode = ImeMode.NoControl;
			this.checkBoxPlafond.Location = new System.Drawing.Point(30, 131);
			this.checkBoxPlafond.Name = "checkBoxPlafond";
			this.checkBoxPlafond.Size = new System.Drawing.Size(426, 17);
			this.checkBoxPlafond.TabIndex = 8;
			this.checkBoxPlafond.Text = "Les dalles des plafonds de chaque pièce";
			this.checkBoxPlafond.UseVisualStyleBackColor = true;
			this.checkBoxPlafond.CheckedChanged += new System.EventHandler(this.checkBoxDivers_CheckedChanged);
			// 
			// checkBoxMurs
			// 
			this.checkBoxMurs.ImeMode = ImeMode.NoControl;
			this.checkBoxMurs.Location = new System.Drawing.Point(30, 19);
			this.checkBoxMurs.Name = "checkBoxMurs";
			this.checkBoxMurs.Size = new System.Drawing.Size(426, 17);
			this.checkBoxMurs.TabIndex = 0;
			this.checkBoxMurs.Text = "Les murs";
			this.checkBoxMurs.UseVisualStyleBackColor = true;
			this.checkBoxMurs.CheckedChanged += new System.EventHandler(this.checkBoxMurs_CheckedChanged);
			// 
			// checkBoxDalles
			// 
			this.checkBoxDalles.ImeMode = ImeMode.NoControl;
			this.checkBoxDalles.Location = new System.Drawing.Point(30, 153);
			this.checkBoxDalles.Name = "checkBoxDalles";
			this.checkBoxDalles.Size = new System.Drawing.Size(426, 17);
			this.checkBoxDalles.TabIndex = 9;
			this.checkBoxDalles.Text = "Les dalles de plancher et du contour extérieur de chaque niveau";
			this.checkBoxDalles.UseVisualStyleBackColor = true;
			this.checkBoxDalles.CheckedChanged += new System.EventHandler(this.checkBoxDivers_CheckedChanged);
			// 
			// checkBoxPieces
			// 
			this.checkBoxPieces.ImeMode = ImeMode.NoControl;
			this.checkBoxPieces.Location = new System.Drawing.Point(30, 175);
			this.checkBoxPieces.Name = "checkBoxPieces";
			this.checkBoxPieces.Size = new System.Drawing.Size(426, 17);
			this.checkBoxPieces.TabIndex = 10;
			this.checkBoxPieces.Text = "Les espaces occupés par les pièces";
			this.checkBoxPieces.UseVisualStyleBackColor = true;
			this.checkBoxPieces.CheckedChanged += new System.EventHandler(this.checkBoxPieces_CheckedChanged);
			// 
			// groupBoxFile
			// 
			this.groupBoxFile.Controls.Add(this.buttonFile);
			this.groupBoxFile.Controls.Add(this.textBoxFile);
			this.groupBoxFile.Controls.Add(this.radioButtonLastRep);
			this.groupBoxFile.Controls.Add(this.radioButtonProjet);
			this.groupBoxFile.Location = new System.Drawing.Point(12, 330);
			this.groupBoxFile.Name = "groupBoxFile";
			this.groupBoxFile.Size = new System.Drawing.Size(468, 95);
			this.groupBoxFile.TabIndex = 2;
			this.groupBoxFile.TabStop = false;
			this.groupBoxFile.Text = "Fichier";
			// 
			// buttonFile
			// 
			this.buttonFile.Location = new System.Drawing.Point(426, 64);
			this.buttonFile.Name = "buttonFile";
			this.buttonFile.Size = new System.Drawing.Size(28, 23);
			this.buttonFile.TabIndex = 3;
			this.buttonFile.Text = "...";
			this.buttonFile.UseVisualStyleBackColor = true;
			this.buttonFile.Click += new System.EventHandler(this.buttonFile_Click);
			// 
			// textBoxFile
			// 
			this.textBoxFile.Location = new System.Drawing.Point(22, 66);
			this.textBoxFile.Name = "textBoxFile";
			this.textBoxFile.Size = new System.Drawing.Size(401, 20);
			this.textBoxFile.TabIndex = 2;
			// 
			// radioButtonLastRep
			// 
			this.radioButtonLastRep.Location = new System.Drawing.Point(26, 41);
			this.radioButtonLastRep.Name = "radioButtonLastRep";
			this.radioButtonLastRep.Size = new System.Drawing.Size(421, 18);
			this.radioButtonLastRep.TabIndex = 1;
			this.radioButtonLastRep.TabStop = true;
			this.radioButtonLastRep.Text = "Dans le dernier répertoire d\'export IFC";
			this.radioButtonLastRep.UseVisualStyleBackColor = true;
			this.radioButtonLastRep.CheckedChanged += new System.EventHandler(this.radioButtonLastRep_CheckedChanged);
			// 
			// radioButtonProjet
			// 
			this.radioButtonProjet.Location = new System.Drawing.Point(26, 19);
			this.radioButtonProjet.Name = "radioButtonProjet";
			this.radioButtonProjet.Size = new System.Drawing.Size(421, 18);
			this.radioButtonProjet.TabIndex = 0;
			this.radioButtonProjet.TabStop = true;
			this.radioButtonProjet.Text = "Dans le répertoire du projet";
			this.radioButtonProjet.UseVisualStyleBackColor = true;
			this.radioButtonProjet.CheckedChanged += new System.EventHandler(this.radioButtonProjet_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(154, 443);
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
			this.buttonCancel.Location = new System.Drawing.Point(265, 442);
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
            // checkBoxAccent
            // 
            this.checkBoxAccent.ImeMode = ImeMode.NoControl;
            this.checkBoxAccent.Location = new System.Drawing.Point(30, 21);
            this.checkBoxAccent.Name = "checkBoxAccent";
            this.helpProvider1.SetShowHelp(this.checkBoxAccent, true);
            this.checkBoxAccent.Size = new System.Drawing.Size(426, 17);
            this.checkBoxAccent.TabIndex = 0;
            this.checkBoxAccent.Text = "Ne pas exporter les accents";
            this.checkBoxAccent.UseVisualStyleBackColor = true;
            // 
			// groupBoxOption
			// 
			this.groupBoxOption.Controls.Add(this.checkBoxAccent);
			this.groupBoxOption.Location = new System.Drawing.Point(12, 280);
			this.groupBoxOption.Name = "groupBoxOption";
			this.groupBoxOption.Size = new System.Drawing.Size(468, 45);
			this.groupBoxOption.TabIndex = 1;
			this.groupBoxOption.TabStop = false;
			this.groupBoxOption.Text = "Option";
			// 
			// ExportIFC
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(491, 488);
			this.Controls.Add(this.groupBoxOption);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBoxFile);
			this.Controls.Add(this.groupBoxObjet);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_ExportIFC.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportIFC";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export IFC";
			this.groupBoxObjet.ResumeLayout(false);
			this.groupBoxFile.ResumeLayout(false);
			this.groupBoxFile.PerformLayout();
			this.groupBoxOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
