/*
 * Collects building, heating, ventilation, joinery and orientation answers for one drawing item in
 * a tabbed dialog, keeps them between openings as ISO-8859-1 XML named after the drawing number,
 * and writes a BBS building document to a .VizCw file. The constructor picks an export folder,
 * sets the defaults and reloads any saved answers. The change handlers rebuild dependent lists and
 * toggle visibility. The OK handler saves the answers under m_iMagicCourant, asks for the target
 * file and calls EcrireFichierBBS, which serializes the tree that ConstruireDocumentBBS builds
 * from the model's levels, rooms, walls and openings. Dialog list indexes are stored and exported
 * as codes, so the order of every list matters to both sides.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Text;
using VizaLien;
using Commun;
using VizaExt.Export;
using VizaExt.Export.BBSBridavio;
using TalteNex.Forms;
using XD2Components = Commun.XD2Components;

namespace TalteNex.Forms.Export
{
    /// <summary>
    /// Class pour l'export des données vers le BBS
    /// </summary>
    public partial class ExportBBS : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Target file picker; its OverwritePrompt is off, so buttonOK_Click asks before replacing
        /// a file.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Lowest-level radio buttons: ground is saved as 1, basement as 2, crawl space as 3 and
        /// another room as 0.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonInfVideSanit;
        private System.Windows.Forms.RadioButton radioButtonInfSol;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonSupDalle;
        /// <summary>
        /// When ticked, the ceiling of the top level is written with CONTACT_TOIT; a slab leaves it
        /// local.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonSupToit;
        private System.Windows.Forms.RadioButton radioButtonInfAutreLocal;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButtonInfSousSol;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Year of construction. The constructor lowers its Maximum to the current year, so a saved
        /// year above that fails to reload.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1AnneeConstruction;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Department list; the first two characters of each entry are the stored code, such as
        /// "2A" or "75".
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDepartement;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Altitude in metres; the constructor restricts it to integers.
        /// </summary>
        private Commun.XD2Components.Controls.NumericEdit numericEditAltitude;
        private System.Windows.Forms.TabControl tabControBBS;
        private System.Windows.Forms.TabPage tabPageBatiment;
        private System.Windows.Forms.TabPage tabPageChauffage;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Main heating type: 0 electric, 1 gas boiler, 2 fuel-oil boiler, 3 heat pump. It decides
        /// the contents of comboBoxSysteme and whether the emitter is shown.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTypeChauffage;
        private System.Windows.Forms.ComboBox comboBoxSysteme;
        /// <summary>
        /// Emitter list, shown only for boilers and for the water-based heat pumps; its index is
        /// saved even while it is hidden.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxChaudiere;
        private System.Windows.Forms.Label labelChaudiere;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox comboBoxSystemeECS;
        private System.Windows.Forms.ComboBox comboBoxTypeChauffageECS;
        /// <summary>
        /// Separate hot-water system; ticked and disabled whenever electric heating is chosen.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxECSIndependant;
        private System.Windows.Forms.CheckBox checkBoxSolaire;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label labelSurface;
        /// <summary>
        /// Photovoltaic surface in square metres, shown only while checkBoxVolt is ticked.
        /// </summary>
        private Commun.XD2Components.Controls.NumericEdit numericEditSurface;
        private System.Windows.Forms.Label labelM2;
        private System.Windows.Forms.CheckBox checkBoxVolt;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox comboBoxMarqueVentil;
        private System.Windows.Forms.ComboBox comboBoxVentilation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageOrientation;
        /// <summary>
        /// North direction picker; its Orientation stays in radians whatever unit it displays.
        /// </summary>
        private XD2Components.UserControls.UCSoleilNord ucSoleilNord;
        private System.Windows.Forms.TabPage tabPageMenuiserie;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// Double-glazing gap, enabled only for the three double-glazing entries of comboBoxVitrage
        /// (indexes 3 to 5).
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxDoubleVitrage;
        private System.Windows.Forms.ComboBox comboBoxVitrage;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox comboBoxMatiereOuv;
        private System.Windows.Forms.Label labelDoubleVitrage;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox checkBoxFermeture;

        // conserver l'item de donnee à exporter
        private IntPtr m_dataItem = IntPtr.Zero;

        // répertoire pour l'export
        private string m_strRepertoireExport = "";

        // indice de Magic courant
        public int m_iMagicCourant = 1;

        /// <summary>
        /// Stores the drawing item, resolves and creates the export folder, and sets the defaults.
        /// It then reloads the saved answers, so those answers override the defaults.
        /// </summary>
        public ExportBBS(IntPtr dataToExport)
        {
            InitializeComponent();

            // Conserver le pointeur de données
            m_dataItem = dataToExport;

            // Répertoire de travail
            string strUserPath = FormPrincipale.PontTalteNex.RepertoireDonnees();
            // With a data folder such as D:\Data the answers go to D:\Data\Fichier\Temp\. The
            // fallbacks below skip the Fichier level and use the all-users path followed by Temp\,
            // or C:\Temp\.
            if (strUserPath != "")
                strUserPath = Path.Combine(strUserPath, "Fichier" + "\\");

            if (strUserPath == "")
            {
                // là c'est qu'on vient d'un réseau
                strUserPath = FormPrincipale.GetAllUsersPath(true);
                // Last resort when no all-users path is returned either.
                if (strUserPath == "")
                {
                    strUserPath = "C:\\";
                }
            }
            m_strRepertoireExport = Path.Combine(strUserPath, "Temp\\");

            // CreateDirectory also builds missing parent folders, so both the answers file and the
            // save dialog have an existing folder.
            if (Directory.Exists(m_strRepertoireExport) == false)
            {
                Directory.CreateDirectory(m_strRepertoireExport);
            }

            // année de construction par défaut
            numericUpDown1AnneeConstruction.Maximum = DateTime.Now.Year;
            // 75 paris par défaut
            comboBoxDepartement.SelectedIndex = 75;

            // numeric edits
            numericEditAltitude.SetInputType(XD2Components.Controls.NumericEdit.NumericEditType.Integer);
            numericEditAltitude.SetIntervalValue(XD2Components.Controls.NumericEdit.IntervalEditType.All);

            // choix par défaut des combobox
            comboBoxTypeChauffage.SelectedIndex = 0;
            // Assigning comboBoxTypeChauffage just above already raised its handler, which filled
            // comboBoxSysteme and, for electric heating, ticked and disabled
            // checkBoxECSIndependant.
            comboBoxChaudiere.SelectedIndex = 0;
            // Raises the hot-water type handler. With the box ticked, it fills comboBoxSystemeECS
            // with a single electric entry and keeps the list hidden.
            comboBoxTypeChauffageECS.SelectedIndex = 0;
            // The designer leaves this box ticked, so unticking it here raises
            // checkBoxVolt_CheckedChanged and hides the surface field and its labels.
            checkBoxVolt.Checked = false;
            comboBoxVentilation.SelectedIndex = 0;
            comboBoxMarqueVentil.SelectedIndex = 8; // autre
            comboBoxMatiereOuv.SelectedIndex = 0;
            // Raises comboBoxVitrage_SelectedIndexChanged; index 0 disables the double-glazing
            // choice.
            comboBoxVitrage.SelectedIndex = 0;
            comboBoxDoubleVitrage.SelectedIndex = 0;
            checkBoxFermeture.Checked = true;

            // Shows the north angle in the model's current angle unit; any unit other than radian
            // or grade falls back to degrees.
            VizaPont.enumUnite u = FormPrincipale.PontTalteNex.UniteCourante(VizaPont.enumTypeUnite.ANGLE);
            if (u == VizaPont.enumUnite.RADIAN)
            {
                ucSoleilNord.UniteAngle = XD2Components.UserControls.UniteDessin.radian;
            }
            else if (u == VizaPont.enumUnite.GRADE)
            {
                ucSoleilNord.UniteAngle = XD2Components.UserControls.UniteDessin.grade;
            }
            else
            {
                ucSoleilNord.UniteAngle = XD2Components.UserControls.UniteDessin.degre;
            }
            // π/2 radians points north up. The value stays in radians, since ConstruireDocumentBBS
            // converts it with 180/π.
            ucSoleilNord.Orientation = Math.PI / 2.0;
            ucSoleilNord.TexteAngle = ResourceLoader.LoadString("IDS_ANGLE");

            // Runs last. When an answers file with the same magic exists, its values replace the
            // defaults above; otherwise the defaults stay.
            LireEtRenseignerLesControles();

            // set le focus sur le OK par défaut
            buttonOK.Focus();
        }

        /// <summary>
        /// Changement du type de chauffage
        /// </summary>
        private void comboBoxTypeChauffage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the system list for the chosen type. Gas and fuel-oil boilers share six age
            // or technology entries, the heat pump has five, and electric or any other index gets
            // five emitter kinds.
            comboBoxSysteme.Items.Clear();
            switch (comboBoxTypeChauffage.SelectedIndex)
            {
                case 1:
                case 2:
                    comboBoxSysteme.Items.Add("Avant 1988");
                    comboBoxSysteme.Items.Add("< 1988 avec changement bruleur");
                    comboBoxSysteme.Items.Add("Entre 1989 et 2000");
                    comboBoxSysteme.Items.Add("Après 2001");
                    comboBoxSysteme.Items.Add("Basse température");
                    comboBoxSysteme.Items.Add("Condensation");
                    break;
                case 3:
                    comboBoxSysteme.Items.Add("Divisé, type split");
                    comboBoxSysteme.Items.Add("Air/Air");
                    comboBoxSysteme.Items.Add("Air/Eau");
                    comboBoxSysteme.Items.Add("Eau/Eau");
                    comboBoxSysteme.Items.Add("Géothermie");
                    break;
                default:
                    comboBoxSysteme.Items.Add("Convecteur");
                    comboBoxSysteme.Items.Add("Panneau rayonnant");
                    comboBoxSysteme.Items.Add("Plancher rayonnant");
                    comboBoxSysteme.Items.Add("Plafond rayonnant");
                    comboBoxSysteme.Items.Add("Radiateur à accumulation");
                    break;
            }
            // After Clear the selection is -1, so this also raises
            // comboBoxSysteme_SelectedIndexChanged; the explicit VisibleChaudiere call below
            // repeats the same check.
            comboBoxSysteme.SelectedIndex = 0;
            // Sur le chauffage électrique le Emetteur n'existe pas est mis à aucun
            VisibleChaudiere();
            // si Elec
            if (comboBoxTypeChauffage.SelectedIndex == 0)
            {
                // Setting Checked to its current value raises no CheckedChanged. Clearing it first
                // makes the next line raise the handler, which refreshes the hot-water controls.
                checkBoxECSIndependant.Checked = false;
                // simuler cela pour éviter la propagation des erreurs
                checkBoxECSIndependant.Checked = true;
                // With electric heating the user cannot turn off the separate hot-water choice.
                checkBoxECSIndependant.Enabled = false;
            }
            else
            {
                // Other types leave the box as it was and let the user change it.
                checkBoxECSIndependant.Enabled = true;
            }
        }

        /// <summary>
        /// Changement du système de chauffage
        /// </summary>
        private void comboBoxSysteme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sur le chauffage électrique le Emetteur n'existe pas est mis à aucun
            VisibleChaudiere();
        }

        /// <summary>
        /// Visibilité de la liste déroulante Emetteur
        /// </summary>
        private void VisibleChaudiere()
        {
            // The emitter is shown for gas or fuel-oil boilers, and for a heat pump only past
            // index 1 of its list (Air/Eau, Eau/Eau, Géothermie). Split and Air/Air systems hide
            // it.
            if ((comboBoxTypeChauffage.SelectedIndex == 1) || (comboBoxTypeChauffage.SelectedIndex == 2)
                ||
                ((comboBoxTypeChauffage.SelectedIndex == 3) && (comboBoxSysteme.SelectedIndex > 1)))
            {
                comboBoxChaudiere.Visible = true;
                labelChaudiere.Visible = true;
            }
            else
            {
                comboBoxChaudiere.Visible = false;
                labelChaudiere.Visible = false;
            }
        }

        /// <summary>
        /// Checkbox Système independant ou non pour l'ECS
        /// </summary>
        private void checkBoxECSIndependant_CheckedChanged(object sender, EventArgs e)
        {
            // The type list is shown only for a separate system.
            this.comboBoxTypeChauffageECS.Visible = checkBoxECSIndependant.Checked;

            // électrique ou pompe à chaleur = pas de système
            if (comboBoxTypeChauffageECS.SelectedIndex == 0 || comboBoxTypeChauffageECS.SelectedIndex == 3)
            {
                // Electric (0) and heat-pump (3) hot water have no system choice, so their list
                // stays hidden whether or not the box is ticked.
                comboBoxSystemeECS.Visible = false;
            }
            else
            {
                // For boilers the list follows the box and is refilled whenever it becomes
                // visible.
                comboBoxSystemeECS.Visible = checkBoxECSIndependant.Checked;
                if (comboBoxSystemeECS.Visible)
                {
                    // Refills the system list for the current type. The handler reads neither
                    // argument, so null is passed.
                    comboBoxTypeChauffageECS_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Changement du type de chauffage ECS
        /// </summary>
        private void comboBoxTypeChauffageECS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a separate system the list is hidden and left unfilled.
            if (!checkBoxECSIndependant.Checked)
            {
                comboBoxSystemeECS.Visible = false;
                return;
            }

            // Boilers get six entries and a visible list. The heat-pump and electric cases get one
            // entry each and stay hidden, so 0 is the index saved for them.
            comboBoxSystemeECS.Items.Clear();
            switch (comboBoxTypeChauffageECS.SelectedIndex)
            {
                case 1:
                case 2:
                    comboBoxSystemeECS.Items.Add("Avant 1988");
                    comboBoxSystemeECS.Items.Add("< 1988 avec changement bruleur");
                    comboBoxSystemeECS.Items.Add("Entre 1989 et 2000");
                    comboBoxSystemeECS.Items.Add("Après 2001");
                    comboBoxSystemeECS.Items.Add("Basse température");
                    comboBoxSystemeECS.Items.Add("Condensation");
                    comboBoxSystemeECS.Visible = true;
                    break;
                case 3:
                    comboBoxSystemeECS.Items.Add("PAC");
                    comboBoxSystemeECS.Visible = false;
                    break;
                default:
                    comboBoxSystemeECS.Items.Add("Electrique");
                    comboBoxSystemeECS.Visible = false;
                    break;
            }
            // Selects the first entry of the rebuilt list so that a valid index is saved.
            comboBoxSystemeECS.SelectedIndex = 0;
        }

        /// <summary>
        /// Check box du photovoltaïque
        /// </summary>
        private void checkBoxVolt_CheckedChanged(object sender, EventArgs e)
        {
            // The surface field and both labels follow the tick.
            labelSurface.Visible = checkBoxVolt.Checked;
            numericEditSurface.Visible = checkBoxVolt.Checked;
            labelM2.Visible = checkBoxVolt.Checked;
        }

        /// <summary>
        /// Visibilité du comboBoxDoubleVitrage selon le vitrage
        /// </summary>
        private void comboBoxVitrage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 3, 4 and 5 are the double-glazing entries. ConstruireDocumentBBS writes the
            // gap for the same range, so both tests must change together.
            if (comboBoxVitrage.SelectedIndex > 2 && comboBoxVitrage.SelectedIndex < 6)
            {
                labelDoubleVitrage.Enabled = true;
                comboBoxDoubleVitrage.Enabled = true;
            }
            else
            {
                labelDoubleVitrage.Enabled = false;
                comboBoxDoubleVitrage.Enabled = false;
            }
        }

        /// <summary>
        /// Lire et renseigner les données
        /// </summary>
        private void LireEtRenseignerLesControles()
        {
            // Reads the drawing number followed by _InfoBBS.xml (drawing 12 gives 12_InfoBBS.xml)
            // and pushes its values into the controls. Any exception in the try is swallowed, so
            // controls set before the failure keep their new value and the rest keep the defaults.
            int iNumeroDessin = 0;
            iNumeroDessin = FormPrincipale.PontTalteNex.GetNumeroData(m_dataItem);
            try
            {
                // Nom du fichier
                string strFile = Path.Combine(m_strRepertoireExport, iNumeroDessin.ToString() + "_InfoBBS.xml");
                // With no saved answers, the defaults stay.
                if (!File.Exists(strFile))
                    return;
                // Same encoding that RenseignerLaClasseEtEcrire writes with.
                Encoding enc = Encoding.GetEncoding("ISO-8859-1");

                // tag des informations
                XmlSerializer xmlser = new XmlSerializer(typeof(DonneesBBS));

                // lecture en ISO-8859-1
                StreamReader st = new StreamReader(strFile, enc);
                DonneesBBS donnees = xmlser.Deserialize(st) as DonneesBBS;
                st.Close();

                // ne pas lire de données qui ne sont pas de même type de magic
                if (donnees.m_iMagic != m_iMagicCourant)
                    return;

                // lecture
                this.radioButtonInfSol.Checked = false;
                // All four buttons are cleared before one is set, so exactly one ends up checked.
                // Codes 1, 2 and 3 select ground, basement and crawl space; any other value
                // selects another room.
                this.radioButtonInfSousSol.Checked = false;
                this.radioButtonInfVideSanit.Checked = false;
                this.radioButtonInfAutreLocal.Checked = false;
                if (donnees.m_iNiveauInfDessous == 1)
                    this.radioButtonInfSol.Checked = true;
                else if (donnees.m_iNiveauInfDessous == 2)
                    this.radioButtonInfSousSol.Checked = true;
                else if (donnees.m_iNiveauInfDessous == 3)
                    this.radioButtonInfVideSanit.Checked = true;
                else
                    this.radioButtonInfAutreLocal.Checked = true;
                // Both radio buttons are set explicitly from the one flag.
                this.radioButtonSupToit.Checked = donnees.m_bNiveauSupSousToit;
                this.radioButtonSupDalle.Checked = !donnees.m_bNiveauSupSousToit;

                // NumericUpDown throws when the value lies outside Minimum and Maximum (here the
                // current year). That ends the reload, and the remaining fields keep their
                // defaults.
                this.numericUpDown1AnneeConstruction.Value = donnees.m_iAnneeConstruction;
                numericEditAltitude.Text = donnees.m_iAltitude.ToString();
                int i = 0;
                // Compares the saved code with the first two characters of each entry, ignoring
                // case. "2a" selects "2A (20) Corse-du-Sud" and "75" selects "75 Paris"; without a
                // match the default selection stays.
                foreach (string strDepartementType in comboBoxDepartement.Items)
                {
                    if (string.Compare(strDepartementType.Substring(0, 2), donnees.m_strDepartement, true) == 0)
                    {
                        this.comboBoxDepartement.SelectedIndex = i;
                        break;
                    }
                    i++;
                }
                // A saved -1 means nothing was selected and is not restored. The type is set first
                // because its handler clears comboBoxSysteme and selects 0; the saved system index
                // then goes into the rebuilt list, and an index past its end throws into the
                // catch.
                if (donnees.m_iIndexTypeChauffage > -1)
                    this.comboBoxTypeChauffage.SelectedIndex = donnees.m_iIndexTypeChauffage;
                if (donnees.m_iIndexSystemeChauffage > -1)
                    this.comboBoxSysteme.SelectedIndex = donnees.m_iIndexSystemeChauffage;
                if (donnees.m_iIndexChaudiere > -1)
                    this.comboBoxChaudiere.SelectedIndex = donnees.m_iIndexChaudiere;
                // The hot-water box is set before its type, and the type handler then rebuilds
                // comboBoxSystemeECS.
                this.checkBoxECSIndependant.Checked = donnees.m_bECSIndependant;
                if (donnees.m_iIndexTypeChauffageECS > -1)
                    this.comboBoxTypeChauffageECS.SelectedIndex = donnees.m_iIndexTypeChauffageECS;
                // Bounded by the rebuilt list, whose size depends on the type: six entries for a
                // boiler and one otherwise. A saved 4 with a heat pump is therefore skipped.
                if (donnees.m_iIndexSystemeChauffageECS > -1 && donnees.m_iIndexSystemeChauffageECS < this.comboBoxSystemeECS.Items.Count)
                    this.comboBoxSystemeECS.SelectedIndex = donnees.m_iIndexSystemeChauffageECS;
                this.checkBoxSolaire.Checked = donnees.m_bAppointSolaire;
                // Raises checkBoxVolt_CheckedChanged, which shows or hides the surface field.
                this.checkBoxVolt.Checked = donnees.m_bPhotovoltaique;
                // A surface of 0 or less leaves the field empty.
                if (donnees.m_iSurfaceVolt > 0)
                    numericEditSurface.Text = donnees.m_iSurfaceVolt.ToString();
                else
                    numericEditSurface.Text = "";
                if (donnees.m_iIndexVentilation > -1)
                    this.comboBoxVentilation.SelectedIndex = donnees.m_iIndexVentilation;
                if (donnees.m_iIndexMarqueVentilation > -1)
                    this.comboBoxMarqueVentil.SelectedIndex = donnees.m_iIndexMarqueVentilation;
                if (donnees.m_iMatiere > -1)
                    this.comboBoxMatiereOuv.SelectedIndex = donnees.m_iMatiere;
                // Its handler enables the double-glazing choice for indexes 3 to 5 before that
                // choice is restored.
                if (donnees.m_iVitrage > -1)
                    this.comboBoxVitrage.SelectedIndex = donnees.m_iVitrage;
                if (donnees.m_iDoubleVitrage > -1)
                    this.comboBoxDoubleVitrage.SelectedIndex = donnees.m_iDoubleVitrage;
                this.checkBoxFermeture.Checked = donnees.m_bFermetureFen;

                // Radians, as written by RenseignerLaClasseEtEcrire.
                ucSoleilNord.Orientation = donnees.m_dOrientationNord;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renseigner la classe contenant les données puis écrire
        /// </summary>
        private void RenseignerLaClasseEtEcrire(ref DonneesBBS donnees)
        {
            // dessus
            donnees.m_bNiveauSupSousToit = radioButtonSupToit.Checked;

            // année de construction
            donnees.m_iAnneeConstruction = System.Decimal.ToInt32(numericUpDown1AnneeConstruction.Value);

            // Stays 0 (another room) unless one of the other three buttons is checked;
            // LireEtRenseignerLesControles maps the codes back the same way.
            donnees.m_iNiveauInfDessous = 0;
            if (radioButtonInfSol.Checked)
                donnees.m_iNiveauInfDessous = 1;
            else if (radioButtonInfSousSol.Checked)
                donnees.m_iNiveauInfDessous = 2;
            else if (radioButtonInfVideSanit.Checked)
                donnees.m_iNiveauInfDessous = 3;

            // altitude
            numericEditAltitude.GetValue(out donnees.m_iAltitude);

            // département
            donnees.m_strDepartement = "75";
            // Two-character code taken from the selected entry, such as "2B" for "2B (20)
            // Haute-Corse". Entry text shorter than two characters keeps "75".
            if (comboBoxDepartement.Text.Length > 1)
                donnees.m_strDepartement = comboBoxDepartement.Text.Substring(0, 2);

            // chauffage
            donnees.m_iIndexTypeChauffage = this.comboBoxTypeChauffage.SelectedIndex;
            // Indexes are stored even for hidden or disabled lists, and as -1 when a list has no
            // selection.
            donnees.m_iIndexSystemeChauffage = this.comboBoxSysteme.SelectedIndex;
            donnees.m_iIndexChaudiere = this.comboBoxChaudiere.SelectedIndex;
            donnees.m_bECSIndependant = this.checkBoxECSIndependant.Checked;
            donnees.m_iIndexTypeChauffageECS = this.comboBoxTypeChauffageECS.SelectedIndex;
            donnees.m_iIndexSystemeChauffageECS = this.comboBoxSystemeECS.SelectedIndex;
            donnees.m_bAppointSolaire = this.checkBoxSolaire.Checked;
            donnees.m_bPhotovoltaique = this.checkBoxVolt.Checked;
            numericEditSurface.GetValue(out donnees.m_iSurfaceVolt);
            donnees.m_iIndexVentilation = this.comboBoxVentilation.SelectedIndex;
            donnees.m_iIndexMarqueVentilation = this.comboBoxMarqueVentil.SelectedIndex;
            // menuiseries
            donnees.m_iMatiere = comboBoxMatiereOuv.SelectedIndex;
            donnees.m_iVitrage = comboBoxVitrage.SelectedIndex;
            donnees.m_iDoubleVitrage = comboBoxDoubleVitrage.SelectedIndex;
            donnees.m_bFermetureFen = checkBoxFermeture.Checked;

            // orientation
            donnees.m_dOrientationNord = ucSoleilNord.Orientation;


            // écrire
            try
            {

                // Nom de la donnée
                string strFile = Path.Combine(m_strRepertoireExport, FormPrincipale.PontTalteNex.GetNumeroData(m_dataItem).ToString() + "_InfoBBS.xml");

                // Espaces de noms
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Declares the xsi prefix on the root element.
                ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                Encoding enc = Encoding.GetEncoding("ISO-8859-1");

                // tag des informations
                XmlSerializer xmlser = new XmlSerializer(typeof(DonneesBBS));

                // écriture en ISO-8859-1
                StreamWriter sw = new StreamWriter(strFile, false, enc);
                // Append is false, so the previous answers are replaced. Any failure here is
                // ignored and the export carries on.
                xmlser.Serialize(sw, donnees, ns);
                sw.Close();
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Bouton Afficher : enregistre les réponses, demande le fichier .VizCw puis l'écrit
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The answers are saved first, under the magic of this dialog, so they come back
                // at the next opening even when the file choice is cancelled.
                DonneesBBS donnees = new DonneesBBS();
                // Stamped before writing so that LireEtRenseignerLesControles accepts the file at
                // the next opening.
                donnees.m_iMagic = m_iMagicCourant;
                RenseignerLaClasseEtEcrire(ref donnees);

                saveFileDialog.InitialDirectory = m_strRepertoireExport;
                // Proposes the drawing item's text as the file name, in the export folder.
                saveFileDialog.FileName = FormPrincipale.PontTalteNex.GetTexte(m_dataItem) + ".VizCw";
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                // Forces the extension whatever the user typed: "maison.xml" becomes
                // "maison.VizCw".
                string strFichier = Path.ChangeExtension(saveFileDialog.FileName, "VizCw");
                // The dialog has OverwritePrompt off, so this is the only overwrite confirmation.
                if (File.Exists(strFichier) && FormPrincipale.ShowMessage(string.Format(ResourceLoader.LoadString("IDS_FILE_EXISTE_REMPLACE"), strFichier),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                // Reached only after the file is confirmed. The finally block restores the cursor
                // on every path, including the early returns.
                Cursor.Current = Cursors.WaitCursor;
                EcrireFichierBBS(strFichier, donnees);
                // Setting DialogResult closes the modal dialog, and only after the file is
                // written. On an exception the error is reported and the dialog stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Reports the error through the main form's handler.
                FormPrincipale.GererException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Ecrire le document BBS du bâtiment, en ISO-8859-1 comme les réponses
        /// </summary>
        public void EcrireFichierBBS(string strFichier, DonneesBBS donnees)
        {
            // The whole document is built before the file is opened, so a failure while walking
            // the model leaves any existing file as it was.
            ALLSYSTEM2BBS document = ConstruireDocumentBBS(donnees);
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            XmlSerializer xmlser = new XmlSerializer(typeof(ALLSYSTEM2BBS));
            // Truncates an existing file; using closes the writer even when serialization throws.
            using (StreamWriter sw = new StreamWriter(strFichier, false, Encoding.GetEncoding("ISO-8859-1")))
            {
                xmlser.Serialize(sw, document, ns);
            }
        }

        // Natures of an envelope element, and contacts of a wall, floor or ceiling. The floor of
        // the lowest level takes m_iNiveauInfDessous (1 ground, 2 basement, 3 crawl space, 0
        // another room), the ceiling of the top level CONTACT_TOIT when it is under the roofs.
        private const int NATURE_MUR = 0;
        private const int NATURE_PLANCHER = 1;
        private const int NATURE_PLAFOND = 2;
        private const int CONTACT_LOCAL = 0;
        private const int CONTACT_EXTERIEUR = 1;
        /// <summary>
        /// CONTACT_TOIT shares the value 1 with CONTACT_EXTERIEUR. Because the lowest floor takes
        /// m_iNiveauInfDessous directly, ground (1) is written with that same code.
        /// </summary>
        private const int CONTACT_TOIT = 1;
        // Natures of a heating or hot-water system
        private const int SYSTEME_CHAUFFAGE_ET_ECS = 0;
        private const int SYSTEME_CHAUFFAGE = 1;
        private const int SYSTEME_ECS = 2;

        /// <summary>
        /// Construire le document BBS : les niveaux du bâtiment, leurs pièces avec leurs murs,
        /// planchers, plafonds et menuiseries, les catalogues de ces éléments et les systèmes
        /// décrits par les réponses. Codes are the dialog's list indexes.
        /// </summary>
        private ALLSYSTEM2BBS ConstruireDocumentBBS(DonneesBBS donnees)
        {
            // Walks the model once: levels from bottom to top, then for each level its wall, floor
            // and ceiling groups and its rooms, then for each room its walls with their openings,
            // floor and ceiling. The grouping lists span all levels, so catalogue ids such as
            // MUR3, PL1 or MEN2 are 1-based positions in those lists.
            VizaPont pont = FormPrincipale.PontTalteNex;
            List<CMursEtNiveau> lstMurs = new List<CMursEtNiveau>();
            List<CUneCaractParoi> lstParois = new List<CUneCaractParoi>();
            List<CUneCaractParoi> lstPlanchers = new List<CUneCaractParoi>();
            List<CUneCaractParoi> lstPlafonds = new List<CUneCaractParoi>();
            List<CUneCaractOuverture> lstOuvertures = new List<CUneCaractOuverture>();
            List<CUneCaractPiece> lstPieces = new List<CUneCaractPiece>();

            // épaisseur des dalles du projet
            double d0 = 0, d1 = 0, d2 = 0, d3 = 0, d4 = 0, d5 = 0, dEpDalle = 0, d7 = 0, d8 = 0;
            // Only the seventh output, the slab thickness, is used; every floor and ceiling group
            // gets that one thickness.
            pont.GetEpaisseurMurDuProjet(ref d0, ref d1, ref d2, ref d3, ref d4, ref d5, ref dEpDalle, ref d7, ref d8);

            // systèmes du bâtiment
            string strIdChauffage = "CH1";
            // Without a separate hot-water system, levels point their hot water at the heating
            // system CH1.
            string strIdECS = donnees.m_bECSIndependant ? "ECS1" : strIdChauffage;
            List<TSystemeChauffageECS> lstSystemes = new List<TSystemeChauffageECS>();
            // The heating system is heating-only when hot water is separate and combined
            // otherwise; it carries the solar flag only in the combined case.
            lstSystemes.Add(ConstruireSysteme(strIdChauffage, TexteListe(comboBoxTypeChauffage, donnees.m_iIndexTypeChauffage), donnees.m_bECSIndependant ? SYSTEME_CHAUFFAGE : SYSTEME_CHAUFFAGE_ET_ECS,
                donnees.m_iIndexTypeChauffage, donnees.m_iIndexSystemeChauffage, donnees.ChaudiereOuChaudierePAC(false), donnees.m_iIndexChaudiere,
                !donnees.m_bECSIndependant && donnees.m_bAppointSolaire));
            if (donnees.m_bECSIndependant)
            {
                // The separate hot-water system carries the solar flag and reuses the heating
                // emitter index.
                lstSystemes.Add(ConstruireSysteme(strIdECS, TexteListe(comboBoxTypeChauffageECS, donnees.m_iIndexTypeChauffageECS), SYSTEME_ECS,
                    donnees.m_iIndexTypeChauffageECS, donnees.m_iIndexSystemeChauffageECS, donnees.ChaudiereOuChaudierePAC(true), donnees.m_iIndexChaudiere,
                    donnees.m_bAppointSolaire));
            }

            // niveaux de bas en haut
            IntPtr[] tabNiveaux = pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, m_dataItem) ?? new IntPtr[0];
            // Array.Sort reorders tabNiveaux by ascending stacking number, so index 0 is the
            // lowest level and the last index the top one. The floor and ceiling contacts chosen
            // below rely on that order.
            int[] tabEmpilement = new int[tabNiveaux.Length];
            for (int i = 0; i < tabNiveaux.Length; i++)
                tabEmpilement[i] = pont.GetNoEmpilementNiveau(tabNiveaux[i]);
            Array.Sort(tabEmpilement, tabNiveaux);

            // Calculation context for the width, height and surface queries. The finally block
            // releases it with FinCalculParam even when building throws.
            IntPtr param = pont.InitCalculParam(true, false, false, "", false);
            try
            {
                List<TBatimentNiveau> lstNiveaux = new List<TBatimentNiveau>();
                // Sum of room ceiling heights over every level, averaged at the end: rooms of 2.5
                // and 2.7 give 2.6.
                double dHauteurs = 0.0;
                for (int iNiv = 0; iNiv < tabNiveaux.Length; iNiv++)
                {
                    IntPtr niveau = tabNiveaux[iNiv];
                    TBatimentNiveau niv = new TBatimentNiveau();
                    // Level ids follow the sorted order, so NIV1 is the lowest level.
                    niv.ID = "NIV" + (iNiv + 1).ToString();
                    niv.Nom = pont.GetTexte(niveau);
                    niv.SystemeECS = new TNiveauSystemeECS();
                    niv.SystemeECS.Id_Systeme = strIdECS;
                    niv.SystemeECS.Nature = donnees.m_bECSIndependant ? SYSTEME_ECS : SYSTEME_CHAUFFAGE_ET_ECS;

                    // les murs du niveau, regroupés par épaisseur, contact et type
                    foreach (IntPtr mur in ListeMursDe(niveau))
                    {
                        // lstMurs keeps walls from every level visited so far, which is why the
                        // next loop filters on the level.
                        lstMurs.Add(new CMursEtNiveau(niveau, mur));
                    }
                    foreach (CMursEtNiveau murNiv in lstMurs)
                    {
                        if (murNiv.dataNiveau != niveau)
                            continue;
                        double dEp = pont.GetEpaisseurMur(murNiv.objMur);
                        int iContact = pont.MurEstExterieur(murNiv.objMur) ? CONTACT_EXTERIEUR : CONTACT_LOCAL;
                        string strType = pont.GetTypeMur(murNiv.objMur) ?? "";
                        // A wall joins an existing group when EstIdentique accepts its level,
                        // thickness, contact and type. Otherwise it opens a new group numbered
                        // after the existing ones.
                        CUneCaractParoi paroi = lstParois.Find(p => p.EstIdentique(niveau, dEp, iContact, strType));
                        if (paroi != null)
                            paroi.Ajouter(murNiv.objMur);
                        else
                        {
                            paroi = new CUneCaractParoi(niveau, lstParois.Count + 1, murNiv.objMur, dEp, iContact, strType);
                            // Named after the wall type, or Mur when the type is empty.
                            paroi.strNom = strType != "" ? strType : "Mur";
                            lstParois.Add(paroi);
                        }
                    }

                    // contact du plancher et du plafond suivant la position du niveau
                    int iContactPlancher = iNiv == 0 ? donnees.m_iNiveauInfDessous : CONTACT_LOCAL;
                    // With a single level, index 0 is both lowest and top: its floor takes
                    // m_iNiveauInfDessous and its ceiling the roof contact.
                    int iContactPlafond = (iNiv == tabNiveaux.Length - 1 && donnees.m_bNiveauSupSousToit) ? CONTACT_TOIT : CONTACT_LOCAL;
                    // Floor and ceiling groups are shared across levels, so identical slabs on
                    // several levels end up in one catalogue entry.
                    CUneCaractParoi plancher = CaractDalle(lstPlanchers, niveau, dEpDalle, iContactPlancher, "PL");
                    CUneCaractParoi plafond = CaractDalle(lstPlafonds, niveau, dEpDalle, iContactPlafond, "PF");

                    List<TPiece> lstPiecesNiv = new List<TPiece>();
                    foreach (IntPtr dataPiece in pont.GetListeItems(VizaPont.enumTypeObjet.PIECE, niveau) ?? new IntPtr[0])
                    {
                        // Room numbers continue across levels, giving P1, P2 and so on through the
                        // whole building.
                        CUneCaractPiece caractPiece = new CUneCaractPiece(lstPieces.Count + 1, dataPiece, pont.GetTexte(dataPiece));
                        lstPieces.Add(caractPiece);
                        TPiece piece = new TPiece();
                        piece.ID = "P" + caractPiece.iID_BBS.ToString();
                        piece.Nom = caractPiece.strNom;
                        piece.Hauteur = (float)pont.GetHauteurPlafond(dataPiece);
                        dHauteurs += piece.Hauteur;
                        piece.SystemeChauffage = new TPieceSystemeChauffage();
                        piece.SystemeChauffage.IdSystemeBat = strIdChauffage;
                        // The emitter index is always assigned; by the XmlSerializer Specified
                        // convention, the flag decides whether it is written.
                        piece.SystemeChauffage.EmetteurSpecified = donnees.ChaudiereOuChaudierePAC(false);
                        piece.SystemeChauffage.Emetteur = donnees.m_iIndexChaudiere;

                        List<TParoiEnveloppe> lstEnveloppes = new List<TParoiEnveloppe>();
                        IntPtr[] tabOuvertures = pont.GetListeItems(VizaPont.enumTypeObjet.OUVERTURE, dataPiece) ?? new IntPtr[0];
                        foreach (IntPtr mur in ListeMursDe(dataPiece))
                        {
                            // Finds the group that holds this wall. A wall found in no group gets
                            // an empty catalogue id and local adjacency.
                            CUneCaractParoi paroi = lstParois.Find(p => p.lstObjTalteNex.Contains(mur));
                            double dHauteur = 0.0, dLongueur = 0.0;
                            bool bHauteurFixe = true;
                            // Fills the wall's height and length as seen from this room.
                            pont.GetValeursMur(dataPiece, mur, ref dHauteur, ref bHauteurFixe, ref dLongueur);

                            TParoiEnveloppe env = new TParoiEnveloppe();
                            env.ID = piece.ID + "_E" + (lstEnveloppes.Count + 1).ToString();
                            env.Nature = NATURE_MUR;
                            env.ID_Catalogue = paroi != null ? "MUR" + paroi.iID_BBS.ToString() : "";
                            env.Nom = pont.GetTexte(mur);
                            env.Adjacence = paroi != null ? paroi.iContact : CONTACT_LOCAL;
                            // Azimuth of the outward normal, clockwise from north; the dialog gives the
                            // direction of north from the x axis (π/2: north up).
                            double dNord = donnees.m_dOrientationNord * 180.0 / Math.PI;
                            // Worked case: north at π/2 gives dNord 90, and an outward angle of
                            // 180 gives -90, which the double modulo brings to 270. The final %
                            // 360 turns a value rounded up to 360, such as 359.6, into 0.
                            env.Orientation = (int)Math.Round(((dNord - pont.GetAngleVersExterieurPiece(dataPiece, mur)) % 360.0 + 360.0) % 360.0) % 360;
                            env.OrientationSpecified = true;

                            // les menuiseries posées sur ce mur
                            double dSurfaceBaies = 0.0;
                            List<TMenuiserieEnveloppe> lstMenuiseries = new List<TMenuiserieEnveloppe>();
                            foreach (IntPtr ouv in tabOuvertures)
                            {
                                // Keeps only the openings whose wall, as returned by
                                // GetParoiOuverture, is this wall.
                                if (pont.GetParoiOuverture(ouv, true) != mur)
                                    continue;
                                bool bPorte = pont.OuvertureEstUnePorte(ouv);
                                bool bExt = env.Adjacence == CONTACT_EXTERIEUR;
                                // Opening groups depend only on door or window and on whether the
                                // wall is exterior; sizes are kept per element below, not in the
                                // catalogue.
                                CUneCaractOuverture caractOuv = lstOuvertures.Find(o => o.EstIdentique(bPorte, bExt));
                                if (caractOuv != null)
                                    caractOuv.Ajouter(ouv);
                                else
                                {
                                    caractOuv = new CUneCaractOuverture(lstOuvertures.Count + 1, ouv, bPorte, bExt);
                                    lstOuvertures.Add(caractOuv);
                                }
                                TMenuiserieEnveloppe men = new TMenuiserieEnveloppe();
                                men.ID = env.ID + "_M" + (lstMenuiseries.Count + 1).ToString();
                                men.ID_Catalogue = "MEN" + caractOuv.iID_BBS.ToString();
                                men.Nom = pont.GetTexte(ouv);
                                // Width and height come from the calculation context; a 1.2 by
                                // 1.35 window gives a surface of 1.62.
                                men.Largeur = (float)VizaExt.Main.DonnerDouble(pont.CalculParamObjet(param, dataPiece, ouv, false, "LARGEUR"));
                                men.Hauteur = (float)VizaExt.Main.DonnerDouble(pont.CalculParamObjet(param, dataPiece, ouv, false, "HAUTEUR"));
                                men.Surface = men.Largeur * men.Hauteur;
                                men.LargeurSpecified = men.HauteurSpecified = men.SurfaceSpecified = true;
                                men.NbIdentiques = 1;
                                men.Nature = bPorte ? 1 : 0;
                                dSurfaceBaies += men.Surface;
                                lstMenuiseries.Add(men);
                            }
                            // Net wall area: a 4 by 2.5 wall holding that window gives 10 − 1.62 =
                            // 8.38. The result is floored at 0 when the openings exceed the wall.
                            env.Surface = (float)Math.Max(0.0, dLongueur * dHauteur - dSurfaceBaies);
                            // A wall without openings gets null instead of an empty array.
                            env.Menuiserie = lstMenuiseries.Count > 0 ? lstMenuiseries.ToArray() : null;
                            lstEnveloppes.Add(env);
                        }

                        // plancher et plafond de la pièce
                        float fSurfaceSol = (float)VizaExt.Main.DonnerDouble(pont.CalculParamData(param, dataPiece, false, "SURFACE_SOL"));
                        lstEnveloppes.Add(EnveloppeDalle(piece.ID + "_PL", NATURE_PLANCHER, "PL" + plancher.iID_BBS.ToString(), plancher, fSurfaceSol));
                        lstEnveloppes.Add(EnveloppeDalle(piece.ID + "_PF", NATURE_PLAFOND, "PF" + plafond.iID_BBS.ToString(), plafond, fSurfaceSol));
                        piece.Enveloppe = lstEnveloppes.ToArray();
                        lstPiecesNiv.Add(piece);
                    }
                    niv.Piece = lstPiecesNiv.ToArray();
                    lstNiveaux.Add(niv);
                }

                ALLSYSTEM2BBS document = new ALLSYSTEM2BBS();
                document.Logiciel = Application.ProductName;
                document.Date = DateTime.Today;

                // bâtiment
                document.Batiment = new ALLSYSTEM2BBSBatiment();
                document.Batiment.Nom = pont.GetTexte(m_dataItem);
                document.Batiment.AnneeConstruction = donnees.m_iAnneeConstruction;
                // Rounded to whole square metres.
                document.Batiment.SurfaceHabitable = (int)Math.Round(VizaExt.Main.DonnerDouble(pont.CalculParamData(param, m_dataItem, false, "SURFACE_HABITABLE")));
                // Guards the average against a building with no rooms.
                document.Batiment.HspMoyenne = lstPieces.Count > 0 ? (float)(dHauteurs / lstPieces.Count) : 0f;
                document.Batiment.Site = new TBatimentSite();
                document.Batiment.Site.Nom = pont.NomProjet();
                document.Batiment.Site.Departement = donnees.m_strDepartement;
                document.Batiment.Site.Altitude = donnees.m_iAltitude;
                document.Batiment.SystemesChauffageECS = lstSystemes.ToArray();
                // The particular systems stay unset unless photovoltaic is ticked.
                if (donnees.m_bPhotovoltaique)
                {
                    TSystemeParticulier volt = new TSystemeParticulier();
                    volt.ID = "SP1";
                    volt.Surface_PV = donnees.m_iSurfaceVolt;
                    document.Batiment.SystemesParticuliers = new TSystemeParticulier[] { volt };
                }
                TSystemeVentilation ventil = new TSystemeVentilation();
                ventil.ID = "VE1";
                ventil.TypeVentilation = donnees.m_iIndexVentilation;
                ventil.Fabricant = donnees.m_iIndexMarqueVentilation;
                // The manufacturer index is written in every case, the Autre entry included.
                ventil.FabricantSpecified = true;
                document.Batiment.SystemesVentilation = new TSystemeVentilation[] { ventil };
                document.Batiment.Niveaux = lstNiveaux.ToArray();

                // catalogues
                string strFichierBible = FormPrincipale.GetPathLanguage("Modeles\\MIAO", "Bible.ini");
                if (!File.Exists(strFichierBible))
                    strFichierBible = "";
                document.Catalogues = new ALLSYSTEM2BBSCatalogues();
                document.Catalogues.Murs = CatalogueParois(lstParois, "MUR", strFichierBible);
                document.Catalogues.Planchers = CatalogueParois(lstPlanchers, "PL", "");
                document.Catalogues.Plafonds = CatalogueParois(lstPlafonds, "PF", "");
                List<TCaractMenuiserie> lstMenuiseriesCat = new List<TCaractMenuiserie>();
                foreach (CUneCaractOuverture caractOuv in lstOuvertures)
                {
                    TCaractMenuiserie men = new TCaractMenuiserie();
                    men.ID = "MEN" + caractOuv.iID_BBS.ToString();
                    men.Nom = caractOuv.bPorte ? "Porte" : "Fenêtre";
                    men.Nature = caractOuv.bPorte ? 1 : 0;
                    men.Matiere = donnees.m_iMatiere;
                    men.MatiereSpecified = true;
                    men.Categorie = donnees.m_iVitrage;
                    // Doors carry nature and material only; glazing category, gap and closure are
                    // written for windows.
                    men.CategorieSpecified = !caractOuv.bPorte;
                    // the gap exists only for the three double-glazing entries
                    men.DoubleVitrage = donnees.m_iDoubleVitrage;
                    // Same 3-to-5 range that enables the gap list in
                    // comboBoxVitrage_SelectedIndexChanged.
                    men.DoubleVitrageSpecified = !caractOuv.bPorte && donnees.m_iVitrage > 2 && donnees.m_iVitrage < 6;
                    men.Fermeture = donnees.m_bFermetureFen;
                    // Closure is written only for windows on exterior walls.
                    men.FermetureSpecified = !caractOuv.bPorte && caractOuv.bSurExterieur;
                    lstMenuiseriesCat.Add(men);
                }
                document.Catalogues.Menuiseries = lstMenuiseriesCat.ToArray();
                return document;
            }
            finally
            {
                pont.FinCalculParam(param);
            }
        }

        /// <summary>
        /// Le texte d'une liste déroulante à l'index donné, vide hors de la liste
        /// </summary>
        private static string TexteListe(ComboBox combo, int iIndex)
        {
            // An index of -1 or past the end gives an empty name instead of throwing.
            return iIndex >= 0 && iIndex < combo.Items.Count ? combo.Items[iIndex].ToString() : "";
        }

        /// <summary>
        /// Les murs d'un niveau ou d'une pièce : ses murs et ses parois
        /// </summary>
        private static List<IntPtr> ListeMursDe(IntPtr dataItem)
        {
            // MUR items come before SEGMENT items, which sets the order, and so the E numbers, of
            // a room's wall elements.
            List<IntPtr> lstMurs = new List<IntPtr>();
            lstMurs.AddRange(FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.MUR, dataItem) ?? new IntPtr[0]);
            lstMurs.AddRange(FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.SEGMENT, dataItem) ?? new IntPtr[0]);
            return lstMurs;
        }

        /// <summary>
        /// Le groupe de planchers ou de plafonds de même épaisseur et même contact, tous niveaux
        /// confondus
        /// </summary>
        private static CUneCaractParoi CaractDalle(List<CUneCaractParoi> lstDalles, IntPtr niveau, double dEp, int iContact, string strType)
        {
            // Matches on thickness, contact and type only, so one group can span several levels.
            CUneCaractParoi dalle = lstDalles.Find(d => d.EstIdentique(dEp, iContact, strType));
            if (dalle == null)
            {
                // The level handle stands as the group's first object.
                dalle = new CUneCaractParoi(niveau, lstDalles.Count + 1, niveau, dEp, iContact, strType);
                dalle.strNom = strType == "PL" ? "Plancher" : "Plafond";
                lstDalles.Add(dalle);
            }
            else if (!dalle.lstObjTalteNex.Contains(niveau))
                dalle.Ajouter(niveau);
            return dalle;
        }

        /// <summary>
        /// Floor or ceiling element of a room. Its name and adjacency come from the slab group, and
        /// it has no orientation or openings.
        /// </summary>
        private static TParoiEnveloppe EnveloppeDalle(string strID, int iNature, string strIdCatalogue, CUneCaractParoi dalle, float fSurface)
        {
            TParoiEnveloppe env = new TParoiEnveloppe();
            env.ID = strID;
            env.Nature = iNature;
            env.ID_Catalogue = strIdCatalogue;
            env.Nom = dalle.strNom;
            env.Adjacence = dalle.iContact;
            env.Surface = fSurface;
            return env;
        }

        /// <summary>
        /// Catalogue des murs, planchers ou plafonds, avec leurs couches
        /// </summary>
        private static TCaractParoi[] CatalogueParois(List<CUneCaractParoi> lstParois, string strPrefixe, string strFichierBible)
        {
            // Builds one catalogue entry per group, with ids made of the prefix and group number,
            // such as MUR2, and layer ids such as MUR2_C1.
            List<TCaractParoi> lstCatalogue = new List<TCaractParoi>();
            foreach (CUneCaractParoi paroi in lstParois)
            {
                // Only walls have layers; a floor or ceiling stays one layer as thick as the slab.
                if (strPrefixe == "MUR")
                    paroi.RenseignerCouches(strFichierBible);
                TCaractParoi caract = new TCaractParoi();
                caract.ID = strPrefixe + paroi.iID_BBS.ToString();
                caract.Nom = paroi.strNom;
                caract.Contact = paroi.iContact;
                caract.ContactSpecified = true;
                caract.Epaisseur = (float)paroi.dEpaisseurTotale;
                caract.EpaisseurSpecified = true;
                // The layer array is sized by iNbCouches, and the layer name and thickness arrays
                // are read up to that count.
                caract.Couche = new TCaractParoiCouche[paroi.iNbCouches];
                for (int i = 0; i < paroi.iNbCouches; i++)
                {
                    caract.Couche[i] = new TCaractParoiCouche();
                    caract.Couche[i].ID = caract.ID + "_C" + (i + 1).ToString();
                    caract.Couche[i].Nom = paroi.strNomCouche[i];
                    caract.Couche[i].Epaisseur = (float)paroi.dEpaisseurCouche[i];
                    caract.Couche[i].EpaisseurSpecified = true;
                }
                lstCatalogue.Add(caract);
            }
            return lstCatalogue.ToArray();
        }

        /// <summary>
        /// Un système de chauffage ou d'eau chaude : le type de la liste, puis le système de ce
        /// type (électrique 0, chaudière gaz 1 ou fuel 2, pompe à chaleur 3)
        /// </summary>
        private static TSystemeChauffageECS ConstruireSysteme(string strID, string strNom, int iNature, int iType, int iSysteme, bool bEmetteur, int iEmetteur, bool bSolaire)
        {
            // The type index chooses which subtype field is filled: 0 the electric one, 3 the
            // heat-pump one, and any other value, -1 included, the boiler one. For example, type 2
            // with system 5 sets TypeSysteme_Chaudiere to 5.
            TSystemeChauffageECS systeme = new TSystemeChauffageECS();
            systeme.ID = strID;
            systeme.Nom = strNom;
            systeme.Nature = iNature;
            systeme.TypeSysteme = iType;
            if (iType == 0)
            {
                systeme.TypeSysteme_Elec = iSysteme;
                systeme.TypeSysteme_ElecSpecified = true;
            }
            else if (iType == 3)
            {
                systeme.TypeSysteme_PAC = iSysteme;
                systeme.TypeSysteme_PACSpecified = true;
            }
            else
            {
                systeme.TypeSysteme_Chaudiere = iSysteme;
                systeme.TypeSysteme_ChaudiereSpecified = true;
            }
            systeme.TypeEmetteur_ChaudierePAC = iEmetteur;
            // The emitter index is assigned in every case but written only when bEmetteur is true.
            systeme.TypeEmetteur_ChaudierePACSpecified = bEmetteur;
            systeme.Appoint_Solaire_ECS = bSolaire ? 1 : 0;
            // The solar flag is written for combined and hot-water systems and left out for a
            // heating-only one.
            systeme.Appoint_Solaire_ECSSpecified = iNature != SYSTEME_CHAUFFAGE;
            return systeme;
        }

        /// <summary>
        /// Releases the designer container before the base form disposes.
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

        #region DÉTAIL
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radioButtonInfVideSanit = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonSupDalle = new System.Windows.Forms.RadioButton();
            this.radioButtonSupToit = new System.Windows.Forms.RadioButton();
            this.radioButtonInfAutreLocal = new System.Windows.Forms.RadioButton();
            this.radioButtonInfSousSol = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonInfSol = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBoxSolaire = new System.Windows.Forms.CheckBox();
            this.checkBoxECSIndependant = new System.Windows.Forms.CheckBox();
            this.comboBoxSystemeECS = new System.Windows.Forms.ComboBox();
            this.comboBoxTypeChauffageECS = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.numericEditSurface = new Commun.XD2Components.Controls.NumericEdit();
            this.labelM2 = new System.Windows.Forms.Label();
            this.checkBoxVolt = new System.Windows.Forms.CheckBox();
            this.labelSurface = new System.Windows.Forms.Label();
            this.comboBoxSysteme = new System.Windows.Forms.ComboBox();
            this.comboBoxTypeChauffage = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxMarqueVentil = new System.Windows.Forms.ComboBox();
            this.comboBoxVentilation = new System.Windows.Forms.ComboBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.labelDoubleVitrage = new System.Windows.Forms.Label();
            this.comboBoxDoubleVitrage = new System.Windows.Forms.ComboBox();
            this.comboBoxVitrage = new System.Windows.Forms.ComboBox();
            this.comboBoxMatiereOuv = new System.Windows.Forms.ComboBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBoxFermeture = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown1AnneeConstruction = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericEditAltitude = new Commun.XD2Components.Controls.NumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxDepartement = new System.Windows.Forms.ComboBox();
            this.tabControBBS = new System.Windows.Forms.TabControl();
            this.tabPageBatiment = new System.Windows.Forms.TabPage();
            this.tabPageChauffage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboBoxChaudiere = new System.Windows.Forms.ComboBox();
            this.labelChaudiere = new System.Windows.Forms.Label();
            this.tabPageMenuiserie = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.tabPageOrientation = new System.Windows.Forms.TabPage();
            this.ucSoleilNord = new XD2Components.UserControls.UCSoleilNord();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1AnneeConstruction)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabControBBS.SuspendLayout();
            this.tabPageBatiment.SuspendLayout();
            this.tabPageChauffage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageMenuiserie.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.tabPageOrientation.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "*.xml";
            this.saveFileDialog.Filter = "Viz\'All vers BBS (*.VizCw)|*.VizCw";
            this.saveFileDialog.OverwritePrompt = false;
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "Fichier d\'export BBS";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(87, 388);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Afficher";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(196, 388);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // radioButtonInfVideSanit
            // 
            this.radioButtonInfVideSanit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonInfVideSanit.Location = new System.Drawing.Point(22, 73);
            this.radioButtonInfVideSanit.Name = "radioButtonInfVideSanit";
            this.helpProvider1.SetShowHelp(this.radioButtonInfVideSanit, true);
            this.radioButtonInfVideSanit.Size = new System.Drawing.Size(248, 20);
            this.radioButtonInfVideSanit.TabIndex = 3;
            this.radioButtonInfVideSanit.Text = "un vide sanitaire";
            this.radioButtonInfVideSanit.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonSupDalle);
            this.groupBox2.Controls.Add(this.radioButtonSupToit);
            this.groupBox2.Location = new System.Drawing.Point(13, 148);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, true);
            this.groupBox2.Size = new System.Drawing.Size(276, 71);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "L\'étage supérieur est sous :";
            // 
            // radioButtonSupDalle
            // 
            this.radioButtonSupDalle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSupDalle.Location = new System.Drawing.Point(22, 42);
            this.radioButtonSupDalle.Name = "radioButtonSupDalle";
            this.helpProvider1.SetShowHelp(this.radioButtonSupDalle, true);
            this.radioButtonSupDalle.Size = new System.Drawing.Size(248, 20);
            this.radioButtonSupDalle.TabIndex = 1;
            this.radioButtonSupDalle.Text = "une dalle";
            this.radioButtonSupDalle.UseVisualStyleBackColor = true;
            // 
            // radioButtonSupToit
            // 
            this.radioButtonSupToit.Checked = true;
            this.radioButtonSupToit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonSupToit.Location = new System.Drawing.Point(22, 19);
            this.radioButtonSupToit.Name = "radioButtonSupToit";
            this.helpProvider1.SetShowHelp(this.radioButtonSupToit, true);
            this.radioButtonSupToit.Size = new System.Drawing.Size(248, 20);
            this.radioButtonSupToit.TabIndex = 0;
            this.radioButtonSupToit.TabStop = true;
            this.radioButtonSupToit.Text = "les toits";
            this.radioButtonSupToit.UseVisualStyleBackColor = true;
            // 
            // radioButtonInfAutreLocal
            // 
            this.radioButtonInfAutreLocal.Checked = true;
            this.radioButtonInfAutreLocal.Cursor = System.Windows.Forms.Cursors.Default;
            this.radioButtonInfAutreLocal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonInfAutreLocal.Location = new System.Drawing.Point(22, 19);
            this.radioButtonInfAutreLocal.Name = "radioButtonInfAutreLocal";
            this.helpProvider1.SetShowHelp(this.radioButtonInfAutreLocal, true);
            this.radioButtonInfAutreLocal.Size = new System.Drawing.Size(248, 20);
            this.radioButtonInfAutreLocal.TabIndex = 0;
            this.radioButtonInfAutreLocal.TabStop = true;
            this.radioButtonInfAutreLocal.Text = "un autre local";
            this.radioButtonInfAutreLocal.UseVisualStyleBackColor = true;
            // 
            // radioButtonInfSousSol
            // 
            this.radioButtonInfSousSol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonInfSousSol.Location = new System.Drawing.Point(22, 55);
            this.radioButtonInfSousSol.Name = "radioButtonInfSousSol";
            this.helpProvider1.SetShowHelp(this.radioButtonInfSousSol, true);
            this.radioButtonInfSousSol.Size = new System.Drawing.Size(248, 20);
            this.radioButtonInfSousSol.TabIndex = 2;
            this.radioButtonInfSousSol.Text = "un sous-sol ou local non chauffé";
            this.radioButtonInfSousSol.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonInfSousSol);
            this.groupBox1.Controls.Add(this.radioButtonInfAutreLocal);
            this.groupBox1.Controls.Add(this.radioButtonInfVideSanit);
            this.groupBox1.Controls.Add(this.radioButtonInfSol);
            this.groupBox1.Location = new System.Drawing.Point(13, 45);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(276, 98);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "L\'étage inférieur est sur : ";
            // 
            // radioButtonInfSol
            // 
            this.radioButtonInfSol.Location = new System.Drawing.Point(22, 37);
            this.radioButtonInfSol.Name = "radioButtonInfSol";
            this.radioButtonInfSol.Size = new System.Drawing.Size(248, 20);
            this.radioButtonInfSol.TabIndex = 1;
            this.radioButtonInfSol.Text = "le sol";
            this.radioButtonInfSol.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(11, 23);
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, true);
            this.label2.Size = new System.Drawing.Size(134, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Département :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(11, 53);
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp(this.label3, true);
            this.label3.Size = new System.Drawing.Size(134, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "Altitude :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBoxSolaire);
            this.groupBox6.Controls.Add(this.checkBoxECSIndependant);
            this.groupBox6.Controls.Add(this.comboBoxSystemeECS);
            this.groupBox6.Controls.Add(this.comboBoxTypeChauffageECS);
            this.groupBox6.Location = new System.Drawing.Point(6, 98);
            this.groupBox6.Name = "groupBox6";
            this.helpProvider1.SetShowHelp(this.groupBox6, true);
            this.groupBox6.Size = new System.Drawing.Size(308, 103);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Eau chaude sanitaire";
            // 
            // checkBoxSolaire
            // 
            this.checkBoxSolaire.Location = new System.Drawing.Point(13, 77);
            this.checkBoxSolaire.Name = "checkBoxSolaire";
            this.checkBoxSolaire.Size = new System.Drawing.Size(280, 18);
            this.checkBoxSolaire.TabIndex = 5;
            this.checkBoxSolaire.Text = "Appoint solaire";
            this.checkBoxSolaire.UseVisualStyleBackColor = true;
            // 
            // checkBoxECSIndependant
            // 
            this.checkBoxECSIndependant.Location = new System.Drawing.Point(13, 22);
            this.checkBoxECSIndependant.Name = "checkBoxECSIndependant";
            this.checkBoxECSIndependant.Size = new System.Drawing.Size(280, 18);
            this.checkBoxECSIndependant.TabIndex = 0;
            this.checkBoxECSIndependant.Text = "Système eau chaude indépendant du chauffage";
            this.checkBoxECSIndependant.UseVisualStyleBackColor = true;
            this.checkBoxECSIndependant.CheckedChanged += new System.EventHandler(this.checkBoxECSIndependant_CheckedChanged);
            // 
            // comboBoxSystemeECS
            // 
            this.comboBoxSystemeECS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSystemeECS.FormattingEnabled = true;
            this.comboBoxSystemeECS.Location = new System.Drawing.Point(130, 48);
            this.comboBoxSystemeECS.Name = "comboBoxSystemeECS";
            this.helpProvider1.SetShowHelp(this.comboBoxSystemeECS, true);
            this.comboBoxSystemeECS.Size = new System.Drawing.Size(170, 21);
            this.comboBoxSystemeECS.TabIndex = 2;
            // 
            // comboBoxTypeChauffageECS
            // 
            this.comboBoxTypeChauffageECS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeChauffageECS.FormattingEnabled = true;
            this.comboBoxTypeChauffageECS.Items.AddRange(new object[] {
            "Electrique",
            "Chaudière gaz",
            "Chaudière fuel",
            "Pompe à Chaleur"});
            this.comboBoxTypeChauffageECS.Location = new System.Drawing.Point(13, 48);
            this.comboBoxTypeChauffageECS.Name = "comboBoxTypeChauffageECS";
            this.helpProvider1.SetShowHelp(this.comboBoxTypeChauffageECS, true);
            this.comboBoxTypeChauffageECS.Size = new System.Drawing.Size(111, 21);
            this.comboBoxTypeChauffageECS.TabIndex = 1;
            this.comboBoxTypeChauffageECS.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeChauffageECS_SelectedIndexChanged);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numericEditSurface);
            this.groupBox7.Controls.Add(this.labelM2);
            this.groupBox7.Controls.Add(this.checkBoxVolt);
            this.groupBox7.Controls.Add(this.labelSurface);
            this.groupBox7.Location = new System.Drawing.Point(6, 206);
            this.groupBox7.Name = "groupBox7";
            this.helpProvider1.SetShowHelp(this.groupBox7, true);
            this.groupBox7.Size = new System.Drawing.Size(308, 53);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Système particulier";
            // 
            // numericEditSurface
            // 
            this.numericEditSurface.Location = new System.Drawing.Point(218, 21);
            this.numericEditSurface.Name = "numericEditSurface";
            this.helpProvider1.SetShowHelp(this.numericEditSurface, true);
            this.numericEditSurface.Size = new System.Drawing.Size(53, 20);
            this.numericEditSurface.TabIndex = 1;
            // 
            // labelM2
            // 
            this.labelM2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelM2.Location = new System.Drawing.Point(277, 24);
            this.labelM2.Name = "labelM2";
            this.helpProvider1.SetShowHelp(this.labelM2, true);
            this.labelM2.Size = new System.Drawing.Size(23, 17);
            this.labelM2.TabIndex = 3;
            this.labelM2.Text = "m2";
            // 
            // checkBoxVolt
            // 
            this.checkBoxVolt.Checked = true;
            this.checkBoxVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxVolt.Location = new System.Drawing.Point(13, 22);
            this.checkBoxVolt.Name = "checkBoxVolt";
            this.helpProvider1.SetShowHelp(this.checkBoxVolt, true);
            this.checkBoxVolt.Size = new System.Drawing.Size(111, 18);
            this.checkBoxVolt.TabIndex = 0;
            this.checkBoxVolt.Text = "Photovoltaïque";
            this.checkBoxVolt.UseVisualStyleBackColor = true;
            this.checkBoxVolt.CheckedChanged += new System.EventHandler(this.checkBoxVolt_CheckedChanged);
            // 
            // labelSurface
            // 
            this.labelSurface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSurface.Location = new System.Drawing.Point(148, 24);
            this.labelSurface.Name = "labelSurface";
            this.helpProvider1.SetShowHelp(this.labelSurface, true);
            this.labelSurface.Size = new System.Drawing.Size(65, 18);
            this.labelSurface.TabIndex = 2;
            this.labelSurface.Text = "Surface :";
            this.labelSurface.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxSysteme
            // 
            this.comboBoxSysteme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSysteme.FormattingEnabled = true;
            this.comboBoxSysteme.Location = new System.Drawing.Point(130, 24);
            this.comboBoxSysteme.Name = "comboBoxSysteme";
            this.helpProvider1.SetShowHelp(this.comboBoxSysteme, true);
            this.comboBoxSysteme.Size = new System.Drawing.Size(170, 21);
            this.comboBoxSysteme.TabIndex = 1;
            this.comboBoxSysteme.SelectedIndexChanged += new System.EventHandler(this.comboBoxSysteme_SelectedIndexChanged);
            // 
            // comboBoxTypeChauffage
            // 
            this.comboBoxTypeChauffage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTypeChauffage.FormattingEnabled = true;
            this.comboBoxTypeChauffage.Items.AddRange(new object[] {
            "Electrique",
            "Chaudière gaz",
            "Chaudière fuel",
            "Pompe à Chaleur"});
            this.comboBoxTypeChauffage.Location = new System.Drawing.Point(13, 24);
            this.comboBoxTypeChauffage.Name = "comboBoxTypeChauffage";
            this.helpProvider1.SetShowHelp(this.comboBoxTypeChauffage, true);
            this.comboBoxTypeChauffage.Size = new System.Drawing.Size(111, 21);
            this.comboBoxTypeChauffage.TabIndex = 0;
            this.comboBoxTypeChauffage.SelectedIndexChanged += new System.EventHandler(this.comboBoxTypeChauffage_SelectedIndexChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.comboBoxMarqueVentil);
            this.groupBox8.Controls.Add(this.comboBoxVentilation);
            this.groupBox8.Location = new System.Drawing.Point(6, 265);
            this.groupBox8.Name = "groupBox8";
            this.helpProvider1.SetShowHelp(this.groupBox8, true);
            this.groupBox8.Size = new System.Drawing.Size(308, 55);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Ventilation";
            // 
            // label5
            // 
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(132, 27);
            this.label5.Name = "label5";
            this.helpProvider1.SetShowHelp(this.label5, true);
            this.label5.Size = new System.Drawing.Size(56, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "Marque :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboBoxMarqueVentil
            // 
            this.comboBoxMarqueVentil.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarqueVentil.FormattingEnabled = true;
            this.comboBoxMarqueVentil.Items.AddRange(new object[] {
            "Aldes",
            "Anjos",
            "Atlantic",
            "France Air",
            "Lindab",
            "TCA",
            "VIM",
            "Unelvent",
            "Autre"});
            this.comboBoxMarqueVentil.Location = new System.Drawing.Point(194, 24);
            this.comboBoxMarqueVentil.MaxDropDownItems = 9;
            this.comboBoxMarqueVentil.Name = "comboBoxMarqueVentil";
            this.helpProvider1.SetShowHelp(this.comboBoxMarqueVentil, true);
            this.comboBoxMarqueVentil.Size = new System.Drawing.Size(106, 21);
            this.comboBoxMarqueVentil.TabIndex = 1;
            // 
            // comboBoxVentilation
            // 
            this.comboBoxVentilation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVentilation.FormattingEnabled = true;
            this.comboBoxVentilation.Items.AddRange(new object[] {
            "Double flux",
            "Auto-réglable",
            "Hygro A",
            "Hygro B"});
            this.comboBoxVentilation.Location = new System.Drawing.Point(13, 24);
            this.comboBoxVentilation.Name = "comboBoxVentilation";
            this.helpProvider1.SetShowHelp(this.comboBoxVentilation, true);
            this.comboBoxVentilation.Size = new System.Drawing.Size(111, 21);
            this.comboBoxVentilation.TabIndex = 0;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.labelDoubleVitrage);
            this.groupBox9.Controls.Add(this.comboBoxDoubleVitrage);
            this.groupBox9.Controls.Add(this.comboBoxVitrage);
            this.groupBox9.Location = new System.Drawing.Point(6, 66);
            this.groupBox9.Name = "groupBox9";
            this.helpProvider1.SetShowHelp(this.groupBox9, true);
            this.groupBox9.Size = new System.Drawing.Size(308, 80);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Vitrage";
            // 
            // labelDoubleVitrage
            // 
            this.labelDoubleVitrage.Location = new System.Drawing.Point(13, 52);
            this.labelDoubleVitrage.Name = "labelDoubleVitrage";
            this.labelDoubleVitrage.Size = new System.Drawing.Size(108, 15);
            this.labelDoubleVitrage.TabIndex = 2;
            this.labelDoubleVitrage.Text = "Double vitrage :";
            // 
            // comboBoxDoubleVitrage
            // 
            this.comboBoxDoubleVitrage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDoubleVitrage.FormattingEnabled = true;
            this.comboBoxDoubleVitrage.Items.AddRange(new object[] {
            "4/6/4",
            "4/8/4",
            "4/10/4",
            "4/12/4",
            "4/15/4 ou plus"});
            this.comboBoxDoubleVitrage.Location = new System.Drawing.Point(136, 49);
            this.comboBoxDoubleVitrage.Name = "comboBoxDoubleVitrage";
            this.helpProvider1.SetShowHelp(this.comboBoxDoubleVitrage, true);
            this.comboBoxDoubleVitrage.Size = new System.Drawing.Size(135, 21);
            this.comboBoxDoubleVitrage.TabIndex = 1;
            // 
            // comboBoxVitrage
            // 
            this.comboBoxVitrage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVitrage.FormattingEnabled = true;
            this.comboBoxVitrage.Items.AddRange(new object[] {
            "Simple vitrage",
            "Avec survitrage",
            "Double fenêtre",
            "Double vitrage",
            "Double vitrage, isolation renforcée",
            "Double vitrage, isolation renforcée, remplissage argon",
            "Triple vitrage ou plus"});
            this.comboBoxVitrage.Location = new System.Drawing.Point(13, 19);
            this.comboBoxVitrage.Name = "comboBoxVitrage";
            this.helpProvider1.SetShowHelp(this.comboBoxVitrage, true);
            this.comboBoxVitrage.Size = new System.Drawing.Size(258, 21);
            this.comboBoxVitrage.TabIndex = 0;
            this.comboBoxVitrage.SelectedIndexChanged += new System.EventHandler(this.comboBoxVitrage_SelectedIndexChanged);
            // 
            // comboBoxMatiereOuv
            // 
            this.comboBoxMatiereOuv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMatiereOuv.FormattingEnabled = true;
            this.comboBoxMatiereOuv.Items.AddRange(new object[] {
            "Bois",
            "PVC",
            "Métallique simple",
            "Métallique isolée"});
            this.comboBoxMatiereOuv.Location = new System.Drawing.Point(13, 20);
            this.comboBoxMatiereOuv.Name = "comboBoxMatiereOuv";
            this.helpProvider1.SetShowHelp(this.comboBoxMatiereOuv, true);
            this.comboBoxMatiereOuv.Size = new System.Drawing.Size(126, 21);
            this.comboBoxMatiereOuv.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBoxFermeture);
            this.groupBox11.Location = new System.Drawing.Point(8, 151);
            this.groupBox11.Name = "groupBox11";
            this.helpProvider1.SetShowHelp(this.groupBox11, true);
            this.groupBox11.Size = new System.Drawing.Size(308, 53);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Fermeture";
            // 
            // checkBoxFermeture
            // 
            this.checkBoxFermeture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxFermeture.Location = new System.Drawing.Point(13, 22);
            this.checkBoxFermeture.Name = "checkBoxFermeture";
            this.helpProvider1.SetShowHelp(this.checkBoxFermeture, true);
            this.checkBoxFermeture.Size = new System.Drawing.Size(277, 18);
            this.checkBoxFermeture.TabIndex = 0;
            this.checkBoxFermeture.Text = "Fermeture sur fenêtres extérieures";
            this.checkBoxFermeture.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numericUpDown1AnneeConstruction);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Location = new System.Drawing.Point(6, 91);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(308, 231);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Construction";
            // 
            // numericUpDown1AnneeConstruction
            // 
            this.numericUpDown1AnneeConstruction.Location = new System.Drawing.Point(151, 17);
            this.numericUpDown1AnneeConstruction.Maximum = new decimal(new int[] {
            3000,
            0,
            0,
            0});
            this.numericUpDown1AnneeConstruction.Name = "numericUpDown1AnneeConstruction";
            this.numericUpDown1AnneeConstruction.Size = new System.Drawing.Size(53, 20);
            this.numericUpDown1AnneeConstruction.TabIndex = 0;
            this.numericUpDown1AnneeConstruction.Value = new decimal(new int[] {
            1980,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "Année :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numericEditAltitude);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboBoxDepartement);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(308, 80);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " Situation géographique";
            // 
            // numericEditAltitude
            // 
            this.numericEditAltitude.Location = new System.Drawing.Point(151, 49);
            this.numericEditAltitude.Name = "numericEditAltitude";
            this.numericEditAltitude.Size = new System.Drawing.Size(53, 20);
            this.numericEditAltitude.TabIndex = 1;
            this.numericEditAltitude.Text = "50";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(210, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "m";
            // 
            // comboBoxDepartement
            // 
            this.comboBoxDepartement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepartement.FormattingEnabled = true;
            this.comboBoxDepartement.Items.AddRange(new object[] {
            "01 Ain",
            "02 Aisne",
            "03 Allier",
            "04 Alpes-de-Haute-Provence",
            "05 Hautes-Alpes",
            "06 Alpes-Maritimes",
            "07 Ardèche",
            "08 Ardennes",
            "09 Ariège",
            "10 Aube",
            "11 Aude",
            "12 Aveyron",
            "13 Bouches-du-Rhône",
            "14 Calvados",
            "15 Cantal",
            "16 Charente",
            "17 Charente-Maritime",
            "18 Cher",
            "19 Corrèze",
            "2A (20) Corse-du-Sud",
            "2B (20) Haute-Corse",
            "21 Côte-d\'Or",
            "22 Côtes-d\'Armor",
            "23 Creuse",
            "24 Dordogne",
            "25 Doubs",
            "26 Drôme",
            "27 Eure",
            "28 Eure-et-Loir",
            "29 Finistère",
            "30 Gard",
            "31 Haute-Garonne",
            "32 Gers",
            "33 Gironde",
            "34 Hérault",
            "35 Ille-et-Vilaine",
            "36 Indre",
            "37 Indre-et-Loire",
            "38 Isère",
            "39 Jura",
            "40 Landes",
            "41 Loir-et-Cher",
            "42 Loire",
            "43 Haute-Loire",
            "44 Loire-Atlantique",
            "45 Loiret",
            "46 Lot",
            "47 Lot-et-Garonne",
            "48 Lozère",
            "49 Maine-et-Loire",
            "50 Manche",
            "51 Marne",
            "52 Haute-Marne",
            "53 Mayenne",
            "54 Meurthe-et-Moselle",
            "55 Meuse",
            "56 Morbihan",
            "57 Moselle",
            "58 Nièvre",
            "59 Nord",
            "60 Oise",
            "61 Orne",
            "62 Pas-de-Calais",
            "63 Puy-de-Dôme",
            "64 Pyrénées-Atlantiques",
            "65 Hautes-Pyrénées",
            "66 Pyrénées-Orientales",
            "67 Bas-Rhin",
            "68 Haut-Rhin",
            "69 Rhône",
            "70 Haute-Saône",
            "71 Saône-et-Loire",
            "72 Sarthe",
            "73 Savoie",
            "74 Haute-Savoie",
            "75 Paris",
            "76 Seine-Maritime",
            "77 Seine-et-Marne",
            "78 Yvelines",
            "79 Deux-Sèvres",
            "80 Somme",
            "81 Tarn",
            "82 Tarn-et-Garonne",
            "83 Var",
            "84 Vaucluse",
            "85 Vendée",
            "86 Vienne",
            "87 Haute-Vienne",
            "88 Vosges",
            "89 Yonne",
            "90 Territoire de Belfort",
            "91 Essonne",
            "92 Hauts-de-Seine",
            "93 Seine-Saint-Denis",
            "94 Val-de-Marne",
            "95 Val-d\'Oise"});
            this.comboBoxDepartement.Location = new System.Drawing.Point(151, 20);
            this.comboBoxDepartement.Name = "comboBoxDepartement";
            this.comboBoxDepartement.Size = new System.Drawing.Size(148, 21);
            this.comboBoxDepartement.TabIndex = 0;
            // 
            // tabControBBS
            // 
            this.tabControBBS.Controls.Add(this.tabPageBatiment);
            this.tabControBBS.Controls.Add(this.tabPageChauffage);
            this.tabControBBS.Controls.Add(this.tabPageMenuiserie);
            this.tabControBBS.Controls.Add(this.tabPageOrientation);
            this.tabControBBS.ItemSize = new System.Drawing.Size(53, 25);
            this.tabControBBS.Location = new System.Drawing.Point(12, 12);
            this.tabControBBS.Name = "tabControBBS";
            this.tabControBBS.SelectedIndex = 0;
            this.tabControBBS.Size = new System.Drawing.Size(333, 357);
            this.tabControBBS.TabIndex = 0;
            // 
            // tabPageBatiment
            // 
            this.tabPageBatiment.Controls.Add(this.groupBox3);
            this.tabPageBatiment.Controls.Add(this.groupBox4);
            this.tabPageBatiment.Location = new System.Drawing.Point(4, 29);
            this.tabPageBatiment.Name = "tabPageBatiment";
            this.tabPageBatiment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBatiment.Size = new System.Drawing.Size(325, 324);
            this.tabPageBatiment.TabIndex = 0;
            this.tabPageBatiment.Text = "Bâtiment";
            this.tabPageBatiment.UseVisualStyleBackColor = true;
            // 
            // tabPageChauffage
            // 
            this.tabPageChauffage.Controls.Add(this.groupBox8);
            this.tabPageChauffage.Controls.Add(this.groupBox7);
            this.tabPageChauffage.Controls.Add(this.groupBox6);
            this.tabPageChauffage.Controls.Add(this.groupBox5);
            this.tabPageChauffage.Location = new System.Drawing.Point(4, 22);
            this.tabPageChauffage.Name = "tabPageChauffage";
            this.tabPageChauffage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChauffage.Size = new System.Drawing.Size(325, 331);
            this.tabPageChauffage.TabIndex = 1;
            this.tabPageChauffage.Text = "Chauffage et ventilation";
            this.tabPageChauffage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboBoxChaudiere);
            this.groupBox5.Controls.Add(this.labelChaudiere);
            this.groupBox5.Controls.Add(this.comboBoxSysteme);
            this.groupBox5.Controls.Add(this.comboBoxTypeChauffage);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(308, 86);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Principal moyen de chauffage";
            // 
            // comboBoxChaudiere
            // 
            this.comboBoxChaudiere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChaudiere.FormattingEnabled = true;
            this.comboBoxChaudiere.Items.AddRange(new object[] {
            "Radiateur",
            "Radiateur basse température",
            "Plancher",
            "Plafond"});
            this.comboBoxChaudiere.Location = new System.Drawing.Point(130, 54);
            this.comboBoxChaudiere.Name = "comboBoxChaudiere";
            this.comboBoxChaudiere.Size = new System.Drawing.Size(170, 21);
            this.comboBoxChaudiere.TabIndex = 2;
            // 
            // labelChaudiere
            // 
            this.labelChaudiere.Location = new System.Drawing.Point(11, 57);
            this.labelChaudiere.Name = "labelChaudiere";
            this.labelChaudiere.Size = new System.Drawing.Size(114, 18);
            this.labelChaudiere.TabIndex = 3;
            this.labelChaudiere.Text = "Emetteur :";
            this.labelChaudiere.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tabPageMenuiserie
            // 
            this.tabPageMenuiserie.Controls.Add(this.groupBox11);
            this.tabPageMenuiserie.Controls.Add(this.groupBox9);
            this.tabPageMenuiserie.Controls.Add(this.groupBox10);
            this.tabPageMenuiserie.Location = new System.Drawing.Point(4, 22);
            this.tabPageMenuiserie.Name = "tabPageMenuiserie";
            this.tabPageMenuiserie.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMenuiserie.Size = new System.Drawing.Size(325, 331);
            this.tabPageMenuiserie.TabIndex = 3;
            this.tabPageMenuiserie.Text = "Menuiserie";
            this.tabPageMenuiserie.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.comboBoxMatiereOuv);
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(308, 54);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Matière";
            // 
            // tabPageOrientation
            // 
            this.tabPageOrientation.Controls.Add(this.ucSoleilNord);
            this.tabPageOrientation.Location = new System.Drawing.Point(4, 22);
            this.tabPageOrientation.Name = "tabPageOrientation";
            this.tabPageOrientation.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOrientation.Size = new System.Drawing.Size(325, 331);
            this.tabPageOrientation.TabIndex = 2;
            this.tabPageOrientation.Text = "Orientation";
            this.tabPageOrientation.UseVisualStyleBackColor = true;
            // 
            // ucSoleilNord
            // 
            this.ucSoleilNord.Location = new System.Drawing.Point(15, 15);
            this.ucSoleilNord.Name = "ucSoleilNord";
            this.ucSoleilNord.Orientation = 1.5707963267948966D;
            this.ucSoleilNord.Plongee = 0;
            this.ucSoleilNord.Size = new System.Drawing.Size(294, 274);
            this.ucSoleilNord.TabIndex = 0;
            this.ucSoleilNord.TexteAngle = "Angle :";
            this.ucSoleilNord.TextePlongee = "Angle :";
            this.ucSoleilNord.TypeDeDessin = XD2Components.UserControls.TypeDessin.dessin_Nord;
            this.ucSoleilNord.UniteAngle = XD2Components.UserControls.UniteDessin.degre;
            // 
            // ExportBBS
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(359, 432);
            this.Controls.Add(this.tabControBBS);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Web_ExportBBS.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportBBS";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Performance énergétique";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1AnneeConstruction)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControBBS.ResumeLayout(false);
            this.tabPageBatiment.ResumeLayout(false);
            this.tabPageChauffage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.tabPageMenuiserie.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.tabPageOrientation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
