/*
 * Shows a modal dialog that exports one data item or zone to an Excel file built from a chosen
 * template. On load it fills the template list, works out two candidate destination folders, the
 * project data folder and the last export folder, and proposes a file name. The radio buttons, the
 * template list and the folder browser each rebuild the destination path from those folders and
 * the selected template's extension. On OK it saves the options to the profile and runs the
 * export, either through ExportXls for .xlsx/.xlsm templates or through
 * PontTalteNex.ExportVersExcel. Both export paths report progress through the same callback.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using VizaLien;
using System.Runtime.InteropServices;
using Commun;
using VizaExt.Export;
using Commun.Various.AppSettings.Profile;

namespace TalteNex.Forms.Export
{
    /// <summary>
    /// Summary description for ExportExcel.
    /// </summary>
    public class ExportExcel : Form
    {
        private IContainer components;
        /// <summary>
        /// Chooses the default file name in GetNomDefaut. When nonzero, Load disables the
        /// outside-contour, zone-sort and label options. It is passed unchanged to both export
        /// paths.
        /// </summary>
        private short m_siTypeData;
        /// <summary>
        /// Handle of the item or zone. It is passed to the PontTalteNex queries and to the export.
        /// </summary>
        private nint m_dataItemOuZone;
        /// <summary>
        /// Created once in the constructor and given to both export paths, so that every progress
        /// report goes through cbProgressBar.
        /// </summary>
        private VizaPont.CallBackDelegate3 m_delegateProgressBar;
        /// <summary>
        /// Project data folder. After Load it always ends with a backslash, so a file name can be
        /// appended directly.
        /// </summary>
        private string m_strCheminProjet = "";
        /// <summary>
        /// Export folder read from the profile key "Chemin", with the Personal folder and then "C:"
        /// as fallbacks. After Load it always ends with a backslash.
        /// </summary>
        private string m_strCheminExportUser = "";
        private string m_strNomDefaut = "";
        /// <summary>
        /// Folder of the templates. Only the first template kept in the list sets it, and
        /// buttonOK_Click joins it with the selected template's file name.
        /// </summary>
        private string m_strCheminProjets = "";
        // Export direct avec des fichiers .xlsx ou xlsm
        private bool m_bExportParTelerik = FormPrincipale.M_iniParam.GetValue("General", "ExcelLocal", 1) == 0;

        private GroupBox groupBoxFile;
        private Button buttonFile;
        private TextBox textBoxFile;
        private Button buttonOK;
        private Button buttonCancel;
        private HelpProvider helpProvider1;
        private GroupBox groupBoxOptions;
        private CheckBox checkBoxAvecExterieur;
        private RadioButton radioButtonLastRep;
        private RadioButton radioButtonProjet;
        private FolderBrowserDialog folderBrowserDialog;
        private RadioButton radioButtonCustom;
        private CheckBox checkBoxOuvrir;
        private CheckBox checkBoxSuppLgnRegroup;
        private CheckBox checkBoxTrieZone;
        private CheckBox checkBoxLiees;
        private Label labelLibelle;
        private TextBox textBoxLibelleContour;
        private GroupBox groupBoxChoix;
        private ListBox listBoxModeles;
        private ProgressBar progressBar;

        /// <summary>
        /// Only stores the arguments and builds the form here; the lists, paths and options are
        /// filled in ExportExcel_Load.
        /// </summary>
        public ExportExcel(nint dataItemOuZone, short siTypeData)
        {
            m_dataItemOuZone = dataItemOuZone;
            m_siTypeData = siTypeData;
                        
            m_delegateProgressBar = new VizaPont.CallBackDelegate3(cbProgressBar);

            InitializeComponent();
        }

        /// <summary>
        /// Adds the increment to the bar and clamps it at Maximum. For example, Value 98 plus siVal
        /// 5 gives Min(103, 100) = 100, so an overshooting exporter cannot throw. It always returns
        /// 0.
        /// </summary>
        private int cbProgressBar(short siVal)
        {
            progressBar.Value = Math.Min(progressBar.Value + siVal, progressBar.Maximum);
            return 0;
        }
        private void ExportExcel_Load(object sender, EventArgs e)
        {
            // In direct mode only templates whose extension is .xlsx or .xlsm are listed, compared
            // ignoring case. "Bilan.XLSM" is kept and "Bilan.xls" is skipped.
            foreach (string strModele in FormPrincipale.PontTalteNex.GetListeModelesXls())
            {
                if (m_bExportParTelerik)
                {
                    // Export direct avec des fichiers .xlsx ou xlsm
                    string strExtModele = Path.GetExtension(strModele);
                    if (string.Compare(strExtModele, ".xlsm", true) != 0 && string.Compare(strExtModele, ".xlsx", true) != 0)
                        continue; // ne pas ajouter dans la liste
                }
                if (string.IsNullOrEmpty(m_strCheminProjets))
                {
                    m_strCheminProjets = System.IO.Path.GetDirectoryName(strModele);
                }
                listBoxModeles.Items.Add(Path.GetFileName(strModele));
            }
            // This fires listBoxModeles_SelectedIndexChanged, but textBoxFile is still empty here,
            // so that handler changes nothing.
            if (listBoxModeles.Items.Count > 0)
                listBoxModeles.SelectedIndex = 0;
            
            m_strCheminExportUser = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Chemin", "");
            if (string.IsNullOrEmpty(m_strCheminExportUser))
            {
                m_strCheminExportUser = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                if (string.IsNullOrEmpty(m_strCheminExportUser))
                {
                    m_strCheminExportUser = "C:";
                }
            }
            // Adds the trailing backslash when it is missing, so "D:\Exports" becomes
            // "D:\Exports\".
            m_strCheminExportUser = m_strCheminExportUser.EndsWith("\\") ? m_strCheminExportUser : m_strCheminExportUser + "\\";

            // The bridge's data folder comes first, then the profile value "Destination REL", then
            // "C:".
            m_strCheminProjet = FormPrincipale.PontTalteNex.RepertoireDonnees();
            if (string.IsNullOrEmpty(m_strCheminProjet))
            {
                m_strCheminProjet = ((Profile)(FormPrincipale.M_iniParam)).GetValue("Repertoire", "Destination REL", "");
                if (string.IsNullOrEmpty(m_strCheminProjet))
                {
                    m_strCheminProjet = "C:";
                }
            }
            m_strCheminProjet = m_strCheminProjet.EndsWith("\\") ? m_strCheminProjet : m_strCheminProjet + "\\";

            string strFichier;
            // The profile key "Repertoire Projet" (default 1) picks the starting folder. Checking
            // a radio button here fires its handler, but the text box is still empty, so the path
            // is built here instead. For example, "D:\Projets\", name "Salle" and template
            // "Bilan.xlsx" give "D:\Projets\Salle_Bilan.xlsx".
            if (((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Repertoire Projet", 1) == 1)
            {
                radioButtonProjet.Checked = true;
                strFichier = m_strCheminProjet + GetNomDefaut() + "_" + listBoxModeles.SelectedItem;
            }
            else
            {
                radioButtonLastRep.Checked = true;
                strFichier = m_strCheminExportUser + GetNomDefaut() + "_" + listBoxModeles.SelectedItem;
            }
            string strExt = Path.GetExtension(Convert.ToString(listBoxModeles.SelectedItem));
            strFichier = Path.ChangeExtension(strFichier, strExt);
            textBoxFile.Text = strFichier;

            // The resource text is the fallback both when the profile key is absent and when it
            // holds an empty string.
            string strDefaut = ResourceLoader.LoadString("IDS_CONTOUR_EXT");
            textBoxLibelleContour.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Label Exterieur", strDefaut);
            if (string.IsNullOrEmpty(textBoxLibelleContour.Text))
                textBoxLibelleContour.Text = strDefaut;

            // Nonzero types keep only the linked-pieces and regroup options. For type 0, a library
            // item disables every option, and other items read all four from the profile. A
            // disabled box matters later, because buttonOK_Click neither saves it nor passes it as
            // true.
            if (m_siTypeData != 0)
            {
                checkBoxLiees.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Pieces Liees", 0) == 1;
                checkBoxAvecExterieur.Checked = false;
                checkBoxAvecExterieur.Enabled = false;
                checkBoxTrieZone.Checked = false;
                checkBoxTrieZone.Enabled = false;
                labelLibelle.Enabled = false;
                textBoxLibelleContour.Enabled = false;
                checkBoxSuppLgnRegroup.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Supp Regroupement", 1) == 1;
            }
            else
            {
                if ((VizaPont.enumTypeObjet)FormPrincipale.PontTalteNex.GetTypeDataItem(m_dataItemOuZone) == VizaPont.enumTypeObjet.BIBLIOTHEQUE)
                {
                    checkBoxLiees.Checked = false;
                    checkBoxLiees.Enabled = false;
                    checkBoxAvecExterieur.Checked = false;
                    checkBoxAvecExterieur.Enabled = false;
                    checkBoxTrieZone.Checked = false;
                    checkBoxTrieZone.Enabled = false;
                    labelLibelle.Enabled = false;
                    textBoxLibelleContour.Enabled = false;
                    checkBoxSuppLgnRegroup.Checked = false;
                    checkBoxSuppLgnRegroup.Enabled = false;
                }
                else
                {
                    checkBoxLiees.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Pieces Liees", 0) == 1;
                    checkBoxAvecExterieur.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Avec Exterieur", 0) == 1;
                    checkBoxTrieZone.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Trier Par Zone", 0) == 1;
                    checkBoxSuppLgnRegroup.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Supp Regroupement", 1) == 1;
                }
            }

            // Applies to every type. The default 1 opens the file after export.
            checkBoxOuvrir.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue("ExportXls", "Ouvrir Fichier", 1) == 1;

            buttonOK.Focus();
        }

        /// <summary>
        /// Type 2 uses the IDS_SANS_ZONE resource text, type 1 the zone text and any other value
        /// the item text. The result is prefixed to the template name, as in "Salle_Bilan.xlsx".
        /// </summary>
        private string GetNomDefaut()
        {
            string strNom;
            if (m_siTypeData == 2)
                strNom = ResourceLoader.LoadString("IDS_SANS_ZONE");
            else if (m_siTypeData == 1)
                strNom = FormPrincipale.PontTalteNex.GetTexteZone(m_dataItemOuZone);
            else
                strNom = FormPrincipale.PontTalteNex.GetTexte(m_dataItemOuZone);
            return strNom;
        }

        /// <summary>
        /// Rebuilds the name in the current folder from the default name and the newly selected
        /// template, so any name typed by the user is replaced. It does nothing while the text box
        /// is empty.
        /// </summary>
        private void listBoxModeles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxFile.Text))
            {
                string strRepertoire = System.IO.Path.GetDirectoryName(textBoxFile.Text);
                string strFichier = strRepertoire + "\\" + GetNomDefaut() + "_" + listBoxModeles.SelectedItem;
                textBoxFile.Text = strFichier;
            }
        }
        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so only the button becoming checked
        /// acts. It keeps the file name, moves it to the project folder and gives it the template's
        /// extension: "E:\Autre\Salle_Bilan.xlsx" becomes "D:\Projets\Salle_Bilan.xlsx".
        /// </summary>
        private void radioButtonProjet_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rboutton = sender as RadioButton;
            if (rboutton != null && rboutton.Checked && !string.IsNullOrEmpty(textBoxFile.Text))
            {
                string strNomFichier = Path.GetFileName(textBoxFile.Text);
                string strExt = Path.GetExtension(Convert.ToString(listBoxModeles.SelectedItem));
                string strFichier = m_strCheminProjet + strNomFichier;
                strFichier = Path.ChangeExtension(strFichier, strExt);
                textBoxFile.Text = strFichier;
            }
        }

        /// <summary>
        /// Same as radioButtonProjet_CheckedChanged, but it moves the file into the last export
        /// folder.
        /// </summary>
        private void radioButtonLastRep_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rboutton = sender as RadioButton;
            if (rboutton != null && rboutton.Checked && !string.IsNullOrEmpty(textBoxFile.Text))
            {
                string strNomFichier = Path.GetFileName(textBoxFile.Text);
                string strExt = Path.GetExtension(Convert.ToString(listBoxModeles.SelectedItem));
                string strFichier = m_strCheminExportUser + strNomFichier;
                strFichier = Path.ChangeExtension(strFichier, strExt);
                textBoxFile.Text = strFichier;
            }
        }
        /// <summary>
        /// The browser opens on the current folder. On OK, the current name without its extension
        /// is put in the chosen folder with the template's extension.
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(textBoxFile.Text);
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                string strFichier = System.IO.Path.GetFileNameWithoutExtension(textBoxFile.Text);
                if (string.IsNullOrEmpty(strFichier))
                    strFichier = m_strNomDefaut;

                string strRepertoire = folderBrowserDialog.SelectedPath.EndsWith("\\") ? folderBrowserDialog.SelectedPath : folderBrowserDialog.SelectedPath + "\\";
                string strExt = Path.GetExtension(Convert.ToString(listBoxModeles.SelectedItem));
                textBoxFile.Text = strRepertoire + strFichier + strExt;

                // Compares the folder with the two known folders, ignoring case, to pick the
                // matching radio button. radioButtonCustom is disabled, so only this code can
                // check it. Checking radioButtonLastRep or radioButtonProjet fires its handler,
                // which rebuilds the same path.
                if (string.Compare(strRepertoire, m_strCheminExportUser, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    radioButtonLastRep.Checked = true;
                    radioButtonProjet.Checked = false;
                    radioButtonCustom.Checked = false;
                }
                else if (string.Compare(strRepertoire, m_strCheminProjet, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    radioButtonLastRep.Checked = false;
                    radioButtonProjet.Checked = true;
                    radioButtonCustom.Checked = false;
                }
                else
                {
                    radioButtonLastRep.Checked = false;
                    radioButtonProjet.Checked = false;
                    radioButtonCustom.Checked = true;
                }
            }
        }

        /// <summary>
        /// Checks the path, builds the template and output paths, saves the options, then runs one
        /// of the two exports. The form closes only when DialogResult is set. The finally block
        /// restores the cursor, including after the early returns.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
           try
            {
                Cursor.Current = Cursors.WaitCursor;

                if (string.IsNullOrEmpty(textBoxFile.Text))
                {
                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ACCES_DOC"));
                    return;
                }

                // The template is looked up in the templates folder under the name shown in the
                // list.
                string strFichierModele = m_strCheminProjets + "\\" + listBoxModeles.SelectedItem;
                string strRep = Path.GetDirectoryName(textBoxFile.Text) + "\\";
                string strNomFichier = Path.GetFileName(textBoxFile.Text);
                if (string.IsNullOrEmpty(strRep) || string.IsNullOrEmpty(strNomFichier))
                {
                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ACCES_DOC"));
                    return;
                }

                string strFichier = strRep + strNomFichier;
                string strExtModele = Path.GetExtension(strFichierModele);
                // The output always takes the template's extension, so a .xlsm template yields a
                // .xlsm file.
                strFichier = Path.ChangeExtension(strFichier, strExtModele);

                // Only enabled options are saved, so a value hidden in this context keeps its
                // stored setting for the next export.
                if (checkBoxLiees.Enabled)
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Pieces Liees", checkBoxLiees.Checked ? 1 : 0);
                if (checkBoxAvecExterieur.Enabled)
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Avec Exterieur", checkBoxAvecExterieur.Checked ? 1 : 0);
                if (checkBoxTrieZone.Enabled)
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Trier Par Zone", checkBoxTrieZone.Checked ? 1 : 0);
                if (checkBoxSuppLgnRegroup.Enabled)
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Supp Regroupement", checkBoxSuppLgnRegroup.Checked ? 1 : 0);

                ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Ouvrir Fichier", checkBoxOuvrir.Checked ? 1 : 0);

                ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Label Exterieur", textBoxLibelleContour.Text);

                // Both strings end with a backslash, so they compare directly, ignoring case. Only
                // a folder other than the project folder is saved as "Chemin", which becomes
                // m_strCheminExportUser next time.
                if (string.Compare(strRep, m_strCheminProjet, true) == 0)
                {
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Repertoire Projet", 1);
                }
                else
                {
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Repertoire Projet", 0);
                    ((Profile)(FormPrincipale.M_iniParam)).SetValue("ExportXls", "Chemin", strRep);
                }

                // Resets the bar to 1 out of 100. The exporters then add to it through
                // cbProgressBar.
                progressBar.Maximum = 100;
                progressBar.Value = 1; // mettre en rouge
                progressBar.Step = 1;

                bool bExport = false;

                if (m_bExportParTelerik)
                {
                    // Export direct avec des fichiers .xlsx ou xlsm

                    try
                    {
                        // An existing file must be confirmed, with No as the default. Answering No
                        // returns without setting DialogResult, so the dialog stays open for
                        // another name. A deletion failure is reported and the dialog is
                        // cancelled.
                        if (File.Exists(strFichier))
                        {
                            if (FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_CONFIRME_REMPLACE_FICHIERS"), strFichier),
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                                File.Delete(strFichier);
                            else
                                return;
                        }
                    }
                    catch (Exception ex)
                    {
                        FormPrincipale.GererException(ex);
                        DialogResult = DialogResult.Cancel;
                        return;
                    }

                    // Each option is passed as Enabled && Checked, so a disabled box counts as
                    // false even if it is checked.
                    ExportXls export = new ExportXls(m_dataItemOuZone, m_siTypeData, checkBoxLiees.Enabled && checkBoxLiees.Checked,
                        checkBoxAvecExterieur.Enabled && checkBoxAvecExterieur.Checked, textBoxLibelleContour.Text,
                        checkBoxTrieZone.Enabled && checkBoxTrieZone.Checked, checkBoxSuppLgnRegroup.Enabled && checkBoxSuppLgnRegroup.Checked, m_delegateProgressBar);

                    bExport = export.Exporter(strFichierModele, strFichier, checkBoxOuvrir.Checked);
                }
                else // utilise le dll et donc Excel
                {
                    bExport = FormPrincipale.PontTalteNex.ExportVersExcel(m_dataItemOuZone, m_siTypeData, strFichierModele, strFichier,
                        checkBoxLiees.Enabled && checkBoxLiees.Checked, checkBoxAvecExterieur.Enabled && checkBoxAvecExterieur.Checked,
                        textBoxLibelleContour.Text, checkBoxTrieZone.Enabled && checkBoxTrieZone.Checked, checkBoxSuppLgnRegroup.Enabled && checkBoxSuppLgnRegroup.Checked,
                        checkBoxOuvrir.Checked, m_delegateProgressBar);
                }

                // Fills the bar once the export returns, whether it succeeded or not.
                progressBar.Value = progressBar.Maximum;

                // A false result from either export closes the dialog as Cancel.
                if (bExport)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                // Any other exception is reported, and DialogResult stays unset, so the form
                // remains open.
                FormPrincipale.GererException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the components container when it exists, then the base form with its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.labelLibelle = new System.Windows.Forms.Label();
            this.textBoxLibelleContour = new System.Windows.Forms.TextBox();
            this.checkBoxSuppLgnRegroup = new System.Windows.Forms.CheckBox();
            this.checkBoxTrieZone = new System.Windows.Forms.CheckBox();
            this.checkBoxLiees = new System.Windows.Forms.CheckBox();
            this.checkBoxAvecExterieur = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxOuvrir = new System.Windows.Forms.CheckBox();
            this.groupBoxChoix = new System.Windows.Forms.GroupBox();
            this.listBoxModeles = new System.Windows.Forms.ListBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxFile.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxChoix.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.radioButtonCustom);
            this.groupBoxFile.Controls.Add(this.radioButtonLastRep);
            this.groupBoxFile.Controls.Add(this.radioButtonProjet);
            this.groupBoxFile.Controls.Add(this.buttonFile);
            this.groupBoxFile.Controls.Add(this.textBoxFile);
            this.groupBoxFile.Location = new System.Drawing.Point(12, 293);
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
            this.radioButtonLastRep.Text = "Dans le dernier répertoire d\'export Excel";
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
            this.buttonOK.Location = new System.Drawing.Point(152, 493);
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
            this.buttonCancel.Location = new System.Drawing.Point(263, 493);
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
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.labelLibelle);
            this.groupBoxOptions.Controls.Add(this.textBoxLibelleContour);
            this.groupBoxOptions.Controls.Add(this.checkBoxSuppLgnRegroup);
            this.groupBoxOptions.Controls.Add(this.checkBoxTrieZone);
            this.groupBoxOptions.Controls.Add(this.checkBoxLiees);
            this.groupBoxOptions.Controls.Add(this.checkBoxAvecExterieur);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 124);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(468, 162);
            this.groupBoxOptions.TabIndex = 0;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // labelLibelle
            // 
            this.labelLibelle.AutoSize = true;
            this.labelLibelle.Location = new System.Drawing.Point(53, 46);
            this.labelLibelle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLibelle.Name = "labelLibelle";
            this.labelLibelle.Size = new System.Drawing.Size(46, 13);
            this.labelLibelle.TabIndex = 5;
            this.labelLibelle.Text = "Libellé : ";
            // 
            // textBoxLibelleContour
            // 
            this.textBoxLibelleContour.Location = new System.Drawing.Point(100, 44);
            this.textBoxLibelleContour.Name = "textBoxLibelleContour";
            this.textBoxLibelleContour.Size = new System.Drawing.Size(322, 20);
            this.textBoxLibelleContour.TabIndex = 4;
            // 
            // checkBoxSuppLgnRegroup
            // 
            this.checkBoxSuppLgnRegroup.AutoSize = true;
            this.checkBoxSuppLgnRegroup.Location = new System.Drawing.Point(22, 132);
            this.checkBoxSuppLgnRegroup.Name = "checkBoxSuppLgnRegroup";
            this.checkBoxSuppLgnRegroup.Size = new System.Drawing.Size(331, 17);
            this.checkBoxSuppLgnRegroup.TabIndex = 3;
            this.checkBoxSuppLgnRegroup.Text = "Supprimer les lignes des pièces avec regroupement des surfaces";
            this.checkBoxSuppLgnRegroup.UseVisualStyleBackColor = true;
            // 
            // checkBoxTrieZone
            // 
            this.checkBoxTrieZone.Location = new System.Drawing.Point(22, 94);
            this.checkBoxTrieZone.Name = "checkBoxTrieZone";
            this.checkBoxTrieZone.Size = new System.Drawing.Size(440, 32);
            this.checkBoxTrieZone.TabIndex = 2;
            this.checkBoxTrieZone.Text = "Trier les tableaux de pièces par zone (Attention : si une pièce appartient à 2 zo" +
                "nes, elle va apparaitre 2 fois dans le tableau)";
            this.checkBoxTrieZone.UseVisualStyleBackColor = true;
            // 
            // checkBoxLiees
            // 
            this.checkBoxLiees.AutoSize = true;
            this.checkBoxLiees.Location = new System.Drawing.Point(22, 72);
            this.checkBoxLiees.Name = "checkBoxLiees";
            this.checkBoxLiees.Size = new System.Drawing.Size(190, 17);
            this.checkBoxLiees.TabIndex = 1;
            this.checkBoxLiees.Text = "Exporter seulement les pièces liées";
            this.checkBoxLiees.UseVisualStyleBackColor = true;
            // 
            // checkBoxAvecExterieur
            // 
            this.checkBoxAvecExterieur.AutoSize = true;
            this.checkBoxAvecExterieur.Location = new System.Drawing.Point(22, 21);
            this.checkBoxAvecExterieur.Name = "checkBoxAvecExterieur";
            this.checkBoxAvecExterieur.Size = new System.Drawing.Size(236, 17);
            this.checkBoxAvecExterieur.TabIndex = 0;
            this.checkBoxAvecExterieur.Text = "Traiter le contour extérieur comme une pièce";
            this.checkBoxAvecExterieur.UseVisualStyleBackColor = true;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Sélection du répertoire d\'export";
            this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // checkBoxOuvrir
            // 
            this.checkBoxOuvrir.AutoSize = true;
            this.checkBoxOuvrir.Location = new System.Drawing.Point(13, 454);
            this.checkBoxOuvrir.Name = "checkBoxOuvrir";
            this.checkBoxOuvrir.Size = new System.Drawing.Size(157, 17);
            this.checkBoxOuvrir.TabIndex = 1;
            this.checkBoxOuvrir.Text = "Ouvrir le fichier après export";
            this.checkBoxOuvrir.UseVisualStyleBackColor = true;
            // 
            // groupBoxChoix
            // 
            this.groupBoxChoix.Controls.Add(this.listBoxModeles);
            this.groupBoxChoix.Location = new System.Drawing.Point(12, 5);
            this.groupBoxChoix.Name = "groupBoxChoix";
            this.groupBoxChoix.Size = new System.Drawing.Size(468, 112);
            this.groupBoxChoix.TabIndex = 5;
            this.groupBoxChoix.TabStop = false;
            this.groupBoxChoix.Text = "Choix du modèle XLS";
            // 
            // listBoxModeles
            // 
            this.listBoxModeles.FormattingEnabled = true;
            this.listBoxModeles.Location = new System.Drawing.Point(15, 21);
            this.listBoxModeles.Margin = new System.Windows.Forms.Padding(2);
            this.listBoxModeles.Name = "listBoxModeles";
            this.listBoxModeles.Size = new System.Drawing.Size(439, 82);
            this.listBoxModeles.TabIndex = 0;
            this.listBoxModeles.SelectedIndexChanged += new System.EventHandler(this.listBoxModeles_SelectedIndexChanged);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 420);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(468, 23);
            this.progressBar.TabIndex = 6;
            // 
            // ExportExcel
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(491, 542);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.groupBoxChoix);
            this.Controls.Add(this.checkBoxOuvrir);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxFile);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Web_ExportExcel.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportExcel";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Excel";
            this.Load += new System.EventHandler(this.ExportExcel_Load);
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxChoix.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
