/*
 * Lets the user view and change which measuring device the application uses. The device is kept as
 * an integer code under General/AppareilMesure in FormPrincipale.M_iniParam. The constructor reads
 * that code, shows it on the wizard's welcome page and presets the radio buttons. Next from the
 * survey-type page rewrites the model-page captions; Next from the model page turns the two radio
 * choices into a new code and shows it on the completion page. Finish writes the code back and
 * calls FormPrincipale.PontTalteNex, while every other exit only closes the dialog with
 * DialogResult.OK.
 */
namespace TalteNex.Forms
{
    using System;
    using Commun.Various.AppSettings.Profile;
    using Crownwood.DotNetMagic.Common;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    /// <summary>
    /// Device codes used throughout are 0 for the older Bluetooth distance meter, 1 for the smart
    /// distance meter (also the fallback), 2 for the smart meter with 3D data and 3 for the Leica
    /// 3D Disto. Codes 0 and 1 mean a triangulation survey, and codes 2 and 3 mean a 3D points
    /// survey.
    /// </summary>
    public class ConfigAppareil3D : RadForm
    {
        #region Attributs

        /// <summary>
        /// Code of the device being chosen. It starts as the saved code, or 1 when none is saved,
        /// and only RadWizard_Finish writes it to the settings.
        /// </summary>
        private int m_iNouvelAppareil;

        private IContainer components;
        private LinkLabel linkLabelConnexion;
        private Label labelConnexion;
        private Label label6;
        private RadButton radButtonConfigurer;
        private Label labelReseau;
        private Label label5;
        private PictureBox pictureBoxActuelle;
        private Label label3;
        private Label labelAppareilMesure;
        private Label labelModeLeve;
        private Label label2;
        private Label label1;
        private Panel panel2b;
        private Label label2c;
        private Label label2b;
        private Label label2a;
        private RadioButton radioButtonTelemetre2;
        private Label label1c;
        private Label label1b;
        private Label label1a;
        private RadioButton radioButtonTelemetre1;
        private Panel panel2;
        private Label label20;
        private RadioButton radioButtonPoints3D;
        private Label label17;
        private Label label16;
        private Label label15;
        private RadioButton radioButtonTriangulation;
        private Panel panelFinish;
        private LinkLabel linkLabelConnexion2;
        private Label labelConnexion2;
        private Label label7;
        private RadButton radButtonConfigurer2;
        private Label labelReseau2;
        private Label label9;
        private PictureBox pictureBox2;
        private Label label10;
        private Label labelAppareilMesure2;
        private Label labelModeLeve2;
        private Label label13;
        private Label label14;
        private Panel panel1;
        private RadWizard radWizard;
        private WizardCompletionPage wizardCompletionPage1;
        private WizardWelcomePage wizardWelcomePage1;
        private WizardPage wizardPage1;
        private Label label19;
        private Label label18;
        private WizardPage wizardPage2;
        private HelpProvider helpProvider1;
        #endregion

        /// <summary>
        /// The wizard buttons are relabelled for the welcome page, where Next means change and
        /// Cancel means close. RadWizard_Next and RadWizard_Previous switch these captions as the
        /// user moves between pages.
        /// </summary>
        public ConfigAppareil3D()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            this.InitializeComponent();
            ((RadItem)this.radWizard.NextButton).Text = "Changer";
            ((RadItem)this.radWizard.BackButton).Text = "< Précédent";
            ((RadItem)this.radWizard.CancelButton).Text = "Fermer";
            ((RadItem)this.radWizard.FinishButton).Text = "Enregistrer";
            ((RadElement)this.radWizard.HelpButton).Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
            this.radWizard.Cancel += new EventHandler(RadWizard_Cancel);
            this.radWizard.Next += new WizardCancelEventHandler(RadWizard_Next);
            this.radWizard.Previous += new WizardCancelEventHandler(RadWizard_Previous);
            this.radWizard.Finish += new EventHandler(RadWizard_Finish);

            // Affichage de la config actu        
            if (!FormPrincipale.M_iniParam.HasEntry("General", "AppareilMesure"))
            {
                // With no saved entry, the new-device code defaults to 1, but the welcome page is
                // filled with -1 so it reads "A définir" and its Configurer button is disabled.
                m_iNouvelAppareil = 1;
                this.PutActualConfig(-1, this.labelModeLeve, this.labelAppareilMesure, this.labelReseau, this.labelConnexion, this.radButtonConfigurer, this.pictureBoxActuelle);
            }
            else
            {
                // The default of 1 matches the fallback used by the other readers of this key in
                // the form.
                m_iNouvelAppareil = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1);
                this.PutActualConfig(m_iNouvelAppareil, this.labelModeLeve, this.labelAppareilMesure, this.labelReseau, this.labelConnexion, this.radButtonConfigurer, this.pictureBoxActuelle);
            }
            // Presets the choices to match the code: codes 2 and 3 pick the 3D points survey, and
            // codes 0 and 3 pick the second model. Checking one radio button clears the other in
            // the same panel, so triangulation and the first model stay checked otherwise. For
            // example, code 0 gives triangulation plus the second model, which RadWizard_Next maps
            // back to 0.
            this.radioButtonPoints3D.Checked = (m_iNouvelAppareil == 2 
                || m_iNouvelAppareil == 3);
            this.radioButtonTelemetre2.Checked = (m_iNouvelAppareil == 0 
                || m_iNouvelAppareil == 3);
        }

        /// <summary>
        /// Fills one panel's labels, picture and Configurer button from a device code; the
        /// constructor targets the welcome panel and RadWizard_Next targets the completion panel. A
        /// negative code disables the button and sets only the mode label, leaving the other labels
        /// and the picture as they were.
        /// </summary>
        void PutActualConfig(int iAppMesure, Label mode, Label appareil, Label reseau, Label connexion, RadButton config, PictureBox image)
        {
            if (iAppMesure >= 0)
            {
                config.Enabled = true;
                // The survey mode depends only on whether the code is 2 or 3. The switch below
                // then picks the device, link and connection texts and an embedded image, loaded
                // by resource name relative to this type.
                if (iAppMesure == 2 || iAppMesure == 3)
                {
                    mode.Text = "Par points 3D";
                }
                else
                {
                    mode.Text = "Par triangulation (mesure de distances)";
                }
                switch (iAppMesure)
                {
                    case 0:
                        appareil.Text = "Télémètre ancienne génération (D3aBT, D8...)";
                        reseau.Text = "Bluetooth";
                        connexion.Text = "Directement dans Viz'All";
                        image.Image = ResourceHelper.LoadBitmap(this.GetType(), "TalteNex.Resource_Files.Images.BluetoothOld.jpg");
                        break;
                    case 2:
                        appareil.Text = "X3, X4 (avec DST360) ou S910";
                        reseau.Text = "Bluetooth ou Wifi";
                        connexion.Text = "Avec logiciel 'Disto Transfer PC'";
                        image.Image = ResourceHelper.LoadBitmap(this.GetType(), "TalteNex.Resource_Files.Images.Telemetre3d.jpg");
                        break;
                    case 3:
                        appareil.Text = "Leica 3D Disto";
                        reseau.Text = "Wifi ou USB";
                        connexion.Text = "Logiciel 'Leica 3D Disto'";
                        image.Image = ResourceHelper.LoadBitmap(this.GetType(), "TalteNex.Resource_Files.Images.Disto3d.jpg");
                        break;
                    // Covers code 1 and any unknown non-negative code, so 7, for instance, is
                    // shown as a smart distance meter.
                    default:
                        appareil.Text = "Télémètre smart";
                        reseau.Text = "Bluetooth ou Wifi";
                        connexion.Text = "Avec logiciel 'Disto Transfer PC'";
                        image.Image = ResourceHelper.LoadBitmap(this.GetType(), "TalteNex.Resource_Files.Images.BluetoothSmart.jpg");
                        break;
                }
            }
            else
            {
                config.Enabled = false;
                mode.Text = "A définir";
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, while the base call
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Four panels overlap inside the wizard, each set as the content area of one page: panel1
        /// for the welcome page (current device), panel2 for the survey type, panel2b for the model
        /// and panelFinish for the completion page (new device). The two radio pairs sit in
        /// separate panels, so they act as independent groups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigAppareil3D));
            this.radWizard = new Telerik.WinControls.UI.RadWizard();
            this.wizardCompletionPage1 = new Telerik.WinControls.UI.WizardCompletionPage();
            this.panelFinish = new System.Windows.Forms.Panel();
            this.linkLabelConnexion2 = new System.Windows.Forms.LinkLabel();
            this.labelConnexion2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.radButtonConfigurer2 = new Telerik.WinControls.UI.RadButton();
            this.labelReseau2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.labelAppareilMesure2 = new System.Windows.Forms.Label();
            this.labelModeLeve2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabelConnexion = new System.Windows.Forms.LinkLabel();
            this.labelConnexion = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radButtonConfigurer = new Telerik.WinControls.UI.RadButton();
            this.labelReseau = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBoxActuelle = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelAppareilMesure = new System.Windows.Forms.Label();
            this.labelModeLeve = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.radioButtonPoints3D = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.radioButtonTriangulation = new System.Windows.Forms.RadioButton();
            this.panel2b = new System.Windows.Forms.Panel();
            this.label2c = new System.Windows.Forms.Label();
            this.label2b = new System.Windows.Forms.Label();
            this.label2a = new System.Windows.Forms.Label();
            this.radioButtonTelemetre2 = new System.Windows.Forms.RadioButton();
            this.label1c = new System.Windows.Forms.Label();
            this.label1b = new System.Windows.Forms.Label();
            this.label1a = new System.Windows.Forms.Label();
            this.radioButtonTelemetre1 = new System.Windows.Forms.RadioButton();
            this.wizardWelcomePage1 = new Telerik.WinControls.UI.WizardWelcomePage();
            this.wizardPage1 = new Telerik.WinControls.UI.WizardPage();
            this.wizardPage2 = new Telerik.WinControls.UI.WizardPage();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.radWizard)).BeginInit();
            this.radWizard.SuspendLayout();
            this.panelFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonConfigurer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonConfigurer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuelle)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel2b.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radWizard
            // 
            this.radWizard.CompletionPage = this.wizardCompletionPage1;
            this.radWizard.Controls.Add(this.panel1);
            this.radWizard.Controls.Add(this.panel2);
            this.radWizard.Controls.Add(this.panelFinish);
            this.radWizard.Controls.Add(this.panel2b);
            this.radWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radWizard.Location = new System.Drawing.Point(0, 0);
            this.radWizard.Name = "radWizard";
            this.radWizard.PageHeaderIcon = ((System.Drawing.Image)(resources.GetObject("radWizard.PageHeaderIcon")));
            this.radWizard.Pages.Add(this.wizardWelcomePage1);
            this.radWizard.Pages.Add(this.wizardPage1);
            this.radWizard.Pages.Add(this.wizardPage2);
            this.radWizard.Pages.Add(this.wizardCompletionPage1);
            this.radWizard.Size = new System.Drawing.Size(557, 527);
            this.radWizard.TabIndex = 0;
            this.radWizard.WelcomePage = this.wizardWelcomePage1;
            // 
            // wizardCompletionPage1
            // 
            this.wizardCompletionPage1.ContentArea = this.panelFinish;
            this.wizardCompletionPage1.Header = "";
            this.wizardCompletionPage1.Name = "wizardCompletionPage1";
            this.wizardCompletionPage1.Title = "Votre nouvel appareil de mesure";
            // 
            // panelFinish
            // 
            this.panelFinish.BackColor = System.Drawing.Color.White;
            this.panelFinish.Controls.Add(this.linkLabelConnexion2);
            this.panelFinish.Controls.Add(this.labelConnexion2);
            this.panelFinish.Controls.Add(this.label7);
            this.panelFinish.Controls.Add(this.radButtonConfigurer2);
            this.panelFinish.Controls.Add(this.labelReseau2);
            this.panelFinish.Controls.Add(this.label9);
            this.panelFinish.Controls.Add(this.pictureBox2);
            this.panelFinish.Controls.Add(this.label10);
            this.panelFinish.Controls.Add(this.labelAppareilMesure2);
            this.panelFinish.Controls.Add(this.labelModeLeve2);
            this.panelFinish.Controls.Add(this.label13);
            this.panelFinish.Controls.Add(this.label14);
            this.panelFinish.Location = new System.Drawing.Point(150, 56);
            this.panelFinish.Name = "panelFinish";
            this.panelFinish.Size = new System.Drawing.Size(407, 423);
            this.panelFinish.TabIndex = 2;
            // 
            // linkLabelConnexion2
            // 
            this.linkLabelConnexion2.AutoSize = true;
            this.linkLabelConnexion2.Location = new System.Drawing.Point(274, 101);
            this.linkLabelConnexion2.Name = "linkLabelConnexion2";
            this.linkLabelConnexion2.Size = new System.Drawing.Size(108, 13);
            this.linkLabelConnexion2.TabIndex = 23;
            this.linkLabelConnexion2.TabStop = true;
            this.linkLabelConnexion2.Text = "Aide à la connexion";
            this.linkLabelConnexion2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelConnexion2_LinkClicked);
            // 
            // labelConnexion2
            // 
            this.labelConnexion2.Location = new System.Drawing.Point(149, 75);
            this.labelConnexion2.Name = "labelConnexion2";
            this.labelConnexion2.Size = new System.Drawing.Size(227, 16);
            this.labelConnexion2.TabIndex = 22;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(127, 16);
            this.label7.TabIndex = 21;
            this.label7.Text = "Connexion : ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radButtonConfigurer2
            // 
            this.radButtonConfigurer2.Location = new System.Drawing.Point(152, 97);
            this.radButtonConfigurer2.Name = "radButtonConfigurer2";
            this.radButtonConfigurer2.Size = new System.Drawing.Size(110, 22);
            this.radButtonConfigurer2.TabIndex = 20;
            this.radButtonConfigurer2.Text = "Configurer...";
            this.radButtonConfigurer2.Click += new System.EventHandler(this.radButtonConfigurer2_Click);
            // 
            // labelReseau2
            // 
            this.labelReseau2.Location = new System.Drawing.Point(149, 54);
            this.labelReseau2.Name = "labelReseau2";
            this.labelReseau2.Size = new System.Drawing.Size(227, 16);
            this.labelReseau2.TabIndex = 19;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(127, 16);
            this.label9.TabIndex = 18;
            this.label9.Text = "Réseau : ";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox2.Location = new System.Drawing.Point(0, 125);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(407, 298);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(19, 100);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(127, 16);
            this.label10.TabIndex = 16;
            this.label10.Text = "Paramètres avancées : ";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAppareilMesure2
            // 
            this.labelAppareilMesure2.Location = new System.Drawing.Point(149, 33);
            this.labelAppareilMesure2.Name = "labelAppareilMesure2";
            this.labelAppareilMesure2.Size = new System.Drawing.Size(227, 16);
            this.labelAppareilMesure2.TabIndex = 15;
            // 
            // labelModeLeve2
            // 
            this.labelModeLeve2.Location = new System.Drawing.Point(149, 12);
            this.labelModeLeve2.Name = "labelModeLeve2";
            this.labelModeLeve2.Size = new System.Drawing.Size(227, 16);
            this.labelModeLeve2.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(16, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(127, 16);
            this.label13.TabIndex = 13;
            this.label13.Text = "Appareil de mesure : ";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(19, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 16);
            this.label14.TabIndex = 12;
            this.label14.Text = "Mode de levé : ";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.linkLabelConnexion);
            this.panel1.Controls.Add(this.labelConnexion);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.radButtonConfigurer);
            this.panel1.Controls.Add(this.labelReseau);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pictureBoxActuelle);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelAppareilMesure);
            this.panel1.Controls.Add(this.labelModeLeve);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(150, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(407, 423);
            this.panel1.TabIndex = 0;
            // 
            // linkLabelConnexion
            // 
            this.linkLabelConnexion.AutoSize = true;
            this.linkLabelConnexion.Location = new System.Drawing.Point(274, 101);
            this.linkLabelConnexion.Name = "linkLabelConnexion";
            this.linkLabelConnexion.Size = new System.Drawing.Size(108, 13);
            this.linkLabelConnexion.TabIndex = 12;
            this.linkLabelConnexion.TabStop = true;
            this.linkLabelConnexion.Text = "Aide à la connexion";
            this.linkLabelConnexion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelConnexion_LinkClicked);
            // 
            // labelConnexion
            // 
            this.labelConnexion.Location = new System.Drawing.Point(149, 75);
            this.labelConnexion.Name = "labelConnexion";
            this.labelConnexion.Size = new System.Drawing.Size(227, 16);
            this.labelConnexion.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(127, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "Connexion : ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radButtonConfigurer
            // 
            this.radButtonConfigurer.Location = new System.Drawing.Point(152, 97);
            this.radButtonConfigurer.Name = "radButtonConfigurer";
            this.radButtonConfigurer.Size = new System.Drawing.Size(110, 22);
            this.radButtonConfigurer.TabIndex = 9;
            this.radButtonConfigurer.Text = "Configurer...";
            this.radButtonConfigurer.Click += new System.EventHandler(this.radButtonConfigurer_Click);
            // 
            // labelReseau
            // 
            this.labelReseau.Location = new System.Drawing.Point(149, 54);
            this.labelReseau.Name = "labelReseau";
            this.labelReseau.Size = new System.Drawing.Size(227, 16);
            this.labelReseau.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(127, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Réseau : ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBoxActuelle
            // 
            this.pictureBoxActuelle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBoxActuelle.Location = new System.Drawing.Point(0, 125);
            this.pictureBoxActuelle.Name = "pictureBoxActuelle";
            this.pictureBoxActuelle.Size = new System.Drawing.Size(407, 298);
            this.pictureBoxActuelle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxActuelle.TabIndex = 6;
            this.pictureBoxActuelle.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(19, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Paramètres avancées : ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAppareilMesure
            // 
            this.labelAppareilMesure.Location = new System.Drawing.Point(149, 33);
            this.labelAppareilMesure.Name = "labelAppareilMesure";
            this.labelAppareilMesure.Size = new System.Drawing.Size(227, 16);
            this.labelAppareilMesure.TabIndex = 3;
            // 
            // labelModeLeve
            // 
            this.labelModeLeve.Location = new System.Drawing.Point(149, 12);
            this.labelModeLeve.Name = "labelModeLeve";
            this.labelModeLeve.Size = new System.Drawing.Size(227, 16);
            this.labelModeLeve.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Appareil de mesure : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(124, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Mode de levé : ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.radioButtonPoints3D);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.radioButtonTriangulation);
            this.panel2.Location = new System.Drawing.Point(0, 81);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(557, 398);
            this.panel2.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(61, 225);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(397, 13);
            this.label18.TabIndex = 7;
            this.label18.Text = "Le relevé est plus rapide et plus est facile, même dans les pièces encombrées";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(61, 203);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(362, 13);
            this.label19.TabIndex = 6;
            this.label19.Text = "Le croquis apparaît à l\'écran au fur et à mesure des prises de mesures";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(61, 181);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(347, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "Il n\'est plus nécessaire de faire un schéma de la pièce au préalable";
            // 
            // radioButtonPoints3D
            // 
            this.radioButtonPoints3D.AutoSize = true;
            this.radioButtonPoints3D.Location = new System.Drawing.Point(29, 152);
            this.radioButtonPoints3D.Name = "radioButtonPoints3D";
            this.radioButtonPoints3D.Size = new System.Drawing.Size(421, 17);
            this.radioButtonPoints3D.TabIndex = 4;
            this.radioButtonPoints3D.Text = "Levé par points 3D (le télémètre fourni également des coordonnées spatiales)";
            this.radioButtonPoints3D.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(61, 101);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(309, 13);
            this.label17.TabIndex = 3;
            this.label17.Text = "Viz\'All redimensionne les pièces par calcul de triangulation";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(61, 79);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(314, 13);
            this.label16.TabIndex = 2;
            this.label16.Text = "Les distances sont affectées automatiquement au croquis";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(61, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(332, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "Vous tracez à main levée le croquis de la pièce sur l’écran tactile";
            // 
            // radioButtonTriangulation
            // 
            this.radioButtonTriangulation.AutoSize = true;
            this.radioButtonTriangulation.Checked = true;
            this.radioButtonTriangulation.Location = new System.Drawing.Point(29, 28);
            this.radioButtonTriangulation.Name = "radioButtonTriangulation";
            this.radioButtonTriangulation.Size = new System.Drawing.Size(380, 17);
            this.radioButtonTriangulation.TabIndex = 0;
            this.radioButtonTriangulation.TabStop = true;
            this.radioButtonTriangulation.Text = "Levé par triangulation (le télémètre fourni uniquement des distances)";
            this.radioButtonTriangulation.UseVisualStyleBackColor = true;
            // 
            // panel2b
            // 
            this.panel2b.BackColor = System.Drawing.Color.White;
            this.panel2b.Controls.Add(this.label2c);
            this.panel2b.Controls.Add(this.label2b);
            this.panel2b.Controls.Add(this.label2a);
            this.panel2b.Controls.Add(this.radioButtonTelemetre2);
            this.panel2b.Controls.Add(this.label1c);
            this.panel2b.Controls.Add(this.label1b);
            this.panel2b.Controls.Add(this.label1a);
            this.panel2b.Controls.Add(this.radioButtonTelemetre1);
            this.panel2b.Location = new System.Drawing.Point(0, 81);
            this.panel2b.Name = "panel2b";
            this.panel2b.Size = new System.Drawing.Size(557, 398);
            this.panel2b.TabIndex = 3;
            // 
            // label2c
            // 
            this.label2c.AutoSize = true;
            this.label2c.Location = new System.Drawing.Point(66, 227);
            this.label2c.Name = "label2c";
            this.label2c.Size = new System.Drawing.Size(12, 13);
            this.label2c.TabIndex = 15;
            this.label2c.Text = "c";
            // 
            // label2b
            // 
            this.label2b.AutoSize = true;
            this.label2b.Location = new System.Drawing.Point(66, 205);
            this.label2b.Name = "label2b";
            this.label2b.Size = new System.Drawing.Size(14, 13);
            this.label2b.TabIndex = 14;
            this.label2b.Text = "b";
            // 
            // label2a
            // 
            this.label2a.AutoSize = true;
            this.label2a.Location = new System.Drawing.Point(66, 183);
            this.label2a.Name = "label2a";
            this.label2a.Size = new System.Drawing.Size(13, 13);
            this.label2a.TabIndex = 13;
            this.label2a.Text = "a";
            // 
            // radioButtonTelemetre2
            // 
            this.radioButtonTelemetre2.AutoSize = true;
            this.radioButtonTelemetre2.Location = new System.Drawing.Point(34, 154);
            this.radioButtonTelemetre2.Name = "radioButtonTelemetre2";
            this.radioButtonTelemetre2.Size = new System.Drawing.Size(83, 17);
            this.radioButtonTelemetre2.TabIndex = 12;
            this.radioButtonTelemetre2.Text = "Télémètre 2";
            this.radioButtonTelemetre2.UseVisualStyleBackColor = true;
            // 
            // label1c
            // 
            this.label1c.AutoSize = true;
            this.label1c.Location = new System.Drawing.Point(66, 103);
            this.label1c.Name = "label1c";
            this.label1c.Size = new System.Drawing.Size(12, 13);
            this.label1c.TabIndex = 11;
            this.label1c.Text = "c";
            // 
            // label1b
            // 
            this.label1b.AutoSize = true;
            this.label1b.Location = new System.Drawing.Point(66, 81);
            this.label1b.Name = "label1b";
            this.label1b.Size = new System.Drawing.Size(14, 13);
            this.label1b.TabIndex = 10;
            this.label1b.Text = "b";
            // 
            // label1a
            // 
            this.label1a.AutoSize = true;
            this.label1a.Location = new System.Drawing.Point(66, 59);
            this.label1a.Name = "label1a";
            this.label1a.Size = new System.Drawing.Size(13, 13);
            this.label1a.TabIndex = 9;
            this.label1a.Text = "a";
            // 
            // radioButtonTelemetre1
            // 
            this.radioButtonTelemetre1.AutoSize = true;
            this.radioButtonTelemetre1.Checked = true;
            this.radioButtonTelemetre1.Location = new System.Drawing.Point(34, 30);
            this.radioButtonTelemetre1.Name = "radioButtonTelemetre1";
            this.radioButtonTelemetre1.Size = new System.Drawing.Size(83, 17);
            this.radioButtonTelemetre1.TabIndex = 8;
            this.radioButtonTelemetre1.TabStop = true;
            this.radioButtonTelemetre1.Text = "Télémètre 1";
            this.radioButtonTelemetre1.UseVisualStyleBackColor = true;
            // 
            // wizardWelcomePage1
            // 
            this.wizardWelcomePage1.ContentArea = this.panel1;
            this.wizardWelcomePage1.Header = "";
            this.wizardWelcomePage1.HeaderVisibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.wizardWelcomePage1.Name = "wizardWelcomePage1";
            this.wizardWelcomePage1.Title = "Votre appareil de mesure";
            // 
            // wizardPage1
            // 
            this.wizardPage1.ContentArea = this.panel2;
            this.wizardPage1.Header = "Choisissez parmis les 2 types de levés proposés par Viz\'All";
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Title = "Type de levé";
            // 
            // wizardPage2
            // 
            this.wizardPage2.ContentArea = this.panel2b;
            this.wizardPage2.Header = "Choisissez le modèle de votre appareil de levé Leica";
            this.wizardPage2.Name = "wizardPage2";
            this.wizardPage2.Title = "Modèle d\'appareil Leica";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // ConfigAppareil3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 527);
            this.Controls.Add(this.radWizard);
            this.helpProvider1.SetHelpKeyword(this, "Web_AppareilMesure.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigAppareil3D";
            this.RootElement.ApplyShapeToControl = true;
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Définir l\'appareil de mesure";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConfigAppareil3D_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.radWizard)).EndInit();
            this.radWizard.ResumeLayout(false);
            this.panelFinish.ResumeLayout(false);
            this.panelFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonConfigurer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButtonConfigurer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActuelle)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel2b.ResumeLayout(false);
            this.panel2b.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Actions IHM

        private void radButtonConfigurer_Click(object sender, System.EventArgs e)
        {
            // The welcome-page button configures the saved device, reading it again from settings
            // (default 1) rather than from m_iNouvelAppareil.
            this.LancerConfig(FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1));
        }

        private void radButtonConfigurer2_Click(object sender, System.EventArgs e)
        {
            // The completion-page button configures the newly chosen device even though it has not
            // been saved yet.
            this.LancerConfig(m_iNouvelAppareil);
        }

        /// <summary>
        /// Opens the options dialog matching the code modally and disposes of it once it closes.
        /// Code 1 and unknown codes fall through to the default smart Bluetooth options.
        /// </summary>
        void LancerConfig(int iAppMesure)
        {
            switch (iAppMesure)
            {
                case 0:
                    OptionsOldBluetooth optionsOldBT = new OptionsOldBluetooth();
                    optionsOldBT.ShowDialog();
                    optionsOldBT.Dispose();
                    break;
                case 2:
                    OptionsTelemetre3D optionsTel3D = new OptionsTelemetre3D();
                    optionsTel3D.ShowDialog();
                    optionsTel3D.Dispose();
                    break;
                case 3:
                    OptionsDisto3D optionsLeica3d = new OptionsDisto3D();
                    optionsLeica3d.ShowDialog();
                    optionsLeica3d.Dispose();
                    break;
                default:
                    OptionsNewBluetooth optionsNewBT = new OptionsNewBluetooth();
                    optionsNewBT.ShowDialog();
                    optionsNewBT.Dispose();
                    break;
            }
        }

        private void linkLabelConnexion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any failure to launch the help page shows a message instead of propagating.
            try
            {
                this.VisitLink(FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1));
            }
            catch (Exception)
            {
                MessageBox.Show("Impossible d'ouvrir le lien web !");
            }
        }

        private void linkLabelConnexion2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.VisitLink(m_iNouvelAppareil);
            }
            catch (Exception)
            {
                MessageBox.Show("Impossible d'ouvrir le lien web !");
            }
        }

        /// <summary>
        /// Resets the visited mark of the welcome-page link, then launches the help page through
        /// Process.Start, which throws if it cannot be opened; both callers catch that.
        /// </summary>
        void VisitLink(int iAppMesure)
        {
            this.linkLabelConnexion.LinkVisited = false;

            Process.Start("https://support.example/tutoriels.php");
        }
        #endregion

        #region Actions Wizard

        /// <summary>
        /// Once the user leaves the welcome page, the buttons become ordinary Suivant and Annuler.
        /// Each branch compares SelectedPage with the page whose choices it reads, so its work runs
        /// for the page being left.
        /// </summary>
        void RadWizard_Next(object sender, WizardCancelEventArgs e)
        {
            ((RadItem)this.radWizard.NextButton).Text = "Suivant >";
            ((RadItem)this.radWizard.CancelButton).Text = "Annuler";
            if (this.radWizard.SelectedPage == this.wizardPage1)
            {
                // From the survey-type page, rewrites the model-page captions so the same two
                // radio buttons stand for either 3D devices or triangulation devices. Empty
                // strings blank the description lines that the chosen group does not use.
                if (!this.radioButtonTriangulation.Checked)
                {
                    // choix d'un télémètre 3D
                    this.radioButtonTelemetre1.Text = "Télémètre smart avec infos 3D";
                    this.label1a.Text = "S910 par connexion wifi";
                    this.label1b.Text = "X3 ou X4 sur DST360 et connexion Bluetooth";
                    this.label1c.Text = "Remarque : nécessite l'installation du logiciel de Leica 'Disto Transfer PC'";
                    radioButtonTelemetre2.Text = "Leica 3D Disto";
                    label2a.Text = "Connexion wifi ou USB";
                    label2b.Text = "Remarque : nécessite l'installation du logiciel 'Leica 3D Disto'";
                    label2c.Text = "";
                }
                else
                {
                    // choix d'un télémètre de triangulation
                    this.radioButtonTelemetre1.Text = "Télémètre smart nouvelle génération";
                    this.label1a.Text = "Exemples : D110, D2, D510, D810, S910...";
                    this.label1b.Text = "Remarque : nécessite l'installation du logiciel de Leica 'Disto Transfer PC'";
                    this.label1c.Text = "";
                    this.radioButtonTelemetre2.Text = "Télémètre Bluetooth ancienne génération";
                    this.label2a.Text = "Exemples : D3aBT, D8, A6, Disto Plus...";
                    this.label2b.Text = "";
                    this.label2c.Text = "";
                }
            }
            else if (this.radWizard.SelectedPage == this.wizardPage2)
            {
                // Maps the two choices to a code: 3D with the first model gives 2, 3D with the
                // second gives 3, triangulation with the first gives 1 and triangulation with the
                // second gives 0.
                if (!this.radioButtonTriangulation.Checked)
                {
                    // choix d'un télémètre 3D
                    if (radioButtonTelemetre1.Checked)
                        m_iNouvelAppareil = 2;
                    else
                        m_iNouvelAppareil = 3;
                }
                else
                {
                    // choix d'un télémètre de triangulation
                    if (radioButtonTelemetre1.Checked)
                        m_iNouvelAppareil = 1;
                    else
                        m_iNouvelAppareil = 0;
                }
                // Shows the new choice on the completion page before anything is saved.
                PutActualConfig(m_iNouvelAppareil, this.labelModeLeve2, this.labelAppareilMesure2, this.labelReseau2, this.labelConnexion2, this.radButtonConfigurer2, this.pictureBox2);
            }
        }

        void RadWizard_Previous(object sender, WizardCancelEventArgs e)
        {
            // Going back from the survey-type page returns to the welcome page, so its Changer and
            // Fermer captions are restored.
            if (this.radWizard.SelectedPage == this.wizardPage1)
            {
                ((RadItem)this.radWizard.NextButton).Text = "Changer";
                ((RadItem)this.radWizard.CancelButton).Text = "Fermer";
            }
        }

        private void ConfigAppareil3D_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the dialog with OK, as Cancel does, and leaves the settings untouched.
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
        #endregion

        void RadWizard_Cancel(object sender, EventArgs e)
        {
            // Closing through Cancel saves nothing, so the chosen code is dropped with the form.
            this.DialogResult = DialogResult.OK;
        }

        void RadWizard_Finish(object sender, EventArgs e)
        {
            // The code is stored before MAJOption3D is called, and only then is the dialog closed.
            FormPrincipale.M_iniParam.SetValue("General", "AppareilMesure", m_iNouvelAppareil);
            FormPrincipale.PontTalteNex.MAJOption3D();
            this.DialogResult = DialogResult.OK;
        }
    }
}
