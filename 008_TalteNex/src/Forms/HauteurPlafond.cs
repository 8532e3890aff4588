/*
 * Dialog for editing one room's ceiling height. The constructor reads the stored height through
 * FormPrincipale.PontTalteNex and picks a mode from its sign. Flat mode takes a typed, telemetre
 * or 3D-device height; complex mode stores -1 or closes the dialog so a complex ceiling can be
 * defined. Device callbacks are hooked in the constructor and unhooked in FormClosing. OK converts
 * the typed value to the default unit, writes it back and saves the checkbox choice to the ini
 * file. A caller that gets OK reads m_bDefinirPlafComplexe to tell Définir apart from a plain
 * validation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Commun;
using static VizaLien.VizaPont;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;


namespace TalteNex.Forms
{
	// CPT243 18/10/2002 Nouvelle boite de dialogue STD

	public class HauteurPlafond : System.Windows.Forms.Form
		{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDefinir;
        private System.Windows.Forms.Label labelComplexe;
        private ValidatedNumericEdit tbHauteur;
        private System.Windows.Forms.RadioButton radioPlat;
        private System.Windows.Forms.Label labelHauteur;
        private System.Windows.Forms.RadioButton radioComplexe;
        private System.Windows.Forms.GroupBox groupBoxNiveau;
        private System.Windows.Forms.Button btnRemplaceNiveau;
        private System.Windows.Forms.Label labelHNiveau;
        private System.Windows.Forms.CheckBox checkBoxAskAuto;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle buttonBluetooth;

        /// <summary>
        /// Opaque handles for the room and its level. They are only passed on to PontTalteNex calls
        /// and never read here.
        /// </summary>
        private nint m_dataPiece;
        private nint m_dataNiveau;
        /// <summary>
        /// Height in the default unit as last computed by OK or Définir. -1 stands for no valid
        /// flat height, which also marks a complex ceiling.
        /// </summary>
        private double m_dValeur ;
        /// <summary>
        /// Read by radioComplexe_CheckedChanged to choose between offering Définir and showing the
        /// explanatory label.
        /// </summary>
        private bool m_bMiseAEchelle;
        /// <summary>
        /// Set only in btnDefinir_Click, and left false when the dialog closes through OK or
        /// Annuler.
        /// </summary>
        public bool m_bDefinirPlafComplexe;

        // Pour les telemetres
        public delegateTelemetreReception m_delegateReceptionMesureTelemetre;
        /// <summary>
        /// The delegates are kept in fields so FormClosing can tell whether this dialog registered
        /// a 3D callback and can drop both references.
        /// </summary>
        public delegateAppareil3DReception m_delegateReceptionMesureLeica3D;

        private System.ComponentModel.Container components = null;

	    public HauteurPlafond(nint dataPiece, nint dataNiveau)
			{
			InitializeComponent();
			m_dataPiece = dataPiece ;
			m_dataNiveau = dataNiveau ;
			m_dValeur = - 1 ;

            // Any nonzero value of AfficherClavierNumerique turns on the numeric keyboard for the
            // height field.
            bool bModeClavier = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0) != 0;
            // The height field accepts doubles with three decimals and rejects negative values;
            // zero is allowed.
            tbHauteur.SetChiffresApresVirgule(3);
            tbHauteur.SetInputType(NumericEdit.NumericEditType.Double);
            tbHauteur.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
            tbHauteur.SetNumericKeyboard(bModeClavier);
            // Magenta pixels become transparent only when the button image is a Bitmap; other
            // image types are left as they are.
            System.Drawing.Bitmap bmp = buttonBluetooth.Image as System.Drawing.Bitmap;
            if (bmp != null)
                bmp.MakeTransparent(System.Drawing.Color.Magenta);

            // The stored height is negative for a complex ceiling; for example, -1 selects
            // radioComplexe below.
            double dHauteur = FormPrincipale.PontTalteNex.GetHauteurPlafond(m_dataPiece);
            
            // CPT224 27/11/2007 Met a jour avec l'unité courante
            Com_Generic.SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, dHauteur);
            // The level's default height is shown next to this room's height so the user can
            // compare them.
            MAJNiveau();
            
            // This must be read before the radio buttons are set, because checking radioComplexe
            // fires its handler, which reads m_bMiseAEchelle.
            m_bMiseAEchelle = FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(m_dataPiece);
            if (dHauteur < 0)
                {
                radioPlat.Checked = false;
                radioComplexe.Checked = true;
                }
            else
                {
                radioPlat.Checked = true;
                radioComplexe.Checked = false;
                }

            // CPT245
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
                checkBoxAskAuto.Checked = (FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoHauteur", 1) == 0) ;
            else
                checkBoxAskAuto.Visible = false ;

            // Telemetre Bluetooth
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
                {
                // The toggle is visible only when AppareilMesure is 0. Its pushed state then
                // mirrors whether the main form's telemetre is active.
                buttonBluetooth.Visible = (FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 0);
                if (FormPrincipale.AncienTelemetre != null)
                    {
                    m_delegateReceptionMesureTelemetre = new delegateTelemetreReception(ReceptionValeurTelemetre);
                    // Every distance the telemetre sends now reaches ReceptionValeurTelemetre
                    // until FormClosing cancels the receptions.
                    FormPrincipale.AncienTelemetre.AttenteDeReceptionDistance(m_delegateReceptionMesureTelemetre);
                    buttonBluetooth.Pushed = FormPrincipale.THIS.TelemetreEstActive();
                    }
                // Appareil 3D
                if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(1) && FormPrincipale.LeDisto3D != null)
                    {
                    // A 3D callback is registered only when a device is active and connected, so
                    // FormClosing checks the field before restoring the main form's handler.
                    m_delegateReceptionMesureLeica3D = new delegateAppareil3DReception(ReceptionValeurLeica3D);
                    FormPrincipale.LeDisto3D.AttenteDeReceptionInfos(m_delegateReceptionMesureLeica3D);
                    }
                }
            else
                buttonBluetooth.Visible = false;
            }

        // CPT244 07/08/2008 Pour entrer directement la valeur
        private void HauteurPlafond_Load(object sender, EventArgs e)
            {
            // Focus goes to the height field only in flat mode, so a height can be typed right
            // away.
            if (radioPlat.Checked)
                tbHauteur.Focus();
            }

        private void HauteurPlafond_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
            {
            // This cancels every pending telemetre reception, not only the one registered by this
            // dialog.
            if (FormPrincipale.AncienTelemetre != null)
                FormPrincipale.AncienTelemetre.AnnuleToutesReceptions();
            m_delegateReceptionMesureTelemetre = null;

            if (FormPrincipale.LeDisto3D != null && m_delegateReceptionMesureLeica3D != null)
                FormPrincipale.THIS.PositionnerDelegateReceptionLeica3D();
            m_delegateReceptionMesureLeica3D = null;
            }

        // ---------------------------------------------------------------
        protected void ReceptionValeurTelemetre(double dValeur, int iDistance)
            {
            // A reading is accepted only when the toggle is pushed, the value is non-negative,
            // iDistance is 0 and the field is visible and enabled, which means flat mode.
            if (buttonBluetooth.Pushed && (dValeur >= 0) && (iDistance == 0) && tbHauteur.Visible && tbHauteur.Enabled)
                {
                Com_Generic.SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, dValeur);
                }
            }
        // ---------------------------------------------------------------
        protected void ReceptionValeurLeica3D(InfosLeica3D infosLeica3D)
            {
            if (FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(1) && infosLeica3D != null)
                {
                // CPT : mesure valide
                if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
                    {
                    double X = 0, Y = 0, Z = 0;
                    // CPT : mesure relative à la station
                    FormPrincipale.PontTalteNex.GetPositionStation3D_Reelle(ref X, ref Y, ref Z);
                    // The target Z is added to the station's real Z. For example, a station Z of
                    // 1.2 and a target Z of 1.3 fill in 2.5.
                    double d = (double)infosLeica3D.ZCible + Z;

                    // Rempli la case de hauteur sous plafond
                    Com_Generic.SetNumeric(tbHauteur, enumTypeUnite.LONGUEUR, d);
                    }
                else
                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));

                // A new measurement is requested after every callback while the device is
                // connected, including after an invalid one.
                InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
                }
            }
        // ---------------------------------------------------------------
        private void MAJNiveau()
            {
            // Builds text such as "2.5 m" from the level's default height, formatted in the
            // current unit with its symbol.
            double dHauteur = FormPrincipale.PontTalteNex.GetHauteurPlafondDefautNiveau(m_dataNiveau);
            
            // CPT224 27/11/2007 Met a jour avec l'unité courante
            string sH = string.Format("{0} {1}", Unites.GetNombreFormate(dHauteur, enumTypeUnite.LONGUEUR, false), Unites.GetSymboleUnite(enumTypeUnite.LONGUEUR));

            labelHNiveau.Text = sH;
            }

        private void buttonBluetooth_Click(object sender, EventArgs e)
            {
            // The main form's menu handler does the toggling; the button then re-reads the real
            // state instead of trusting its own toggle.
            FormPrincipale.THIS.menuBluetooth_Click(null, null);
            buttonBluetooth.Pushed = FormPrincipale.THIS.TelemetreEstActive();
            }

        private void radioPlat_CheckedChanged(object sender, System.EventArgs e)
            {
            if ((sender as RadioButton).Checked)
                {
                btnDefinir.Visible = false;
                labelComplexe.Visible = false;
                labelHauteur.Visible = true;
                tbHauteur.Visible = true;
                // In flat mode the toggle's visibility depends only on the full version, not on
                // the AppareilMesure value checked in the constructor.
                buttonBluetooth.Visible = FormPrincipale.PontTalteNex.EstVersionComplete() ;
                btnRemplaceNiveau.Visible = true;
                tbHauteur.Focus();
                }
            }

        private void radioComplexe_CheckedChanged(object sender, System.EventArgs e)
            {
            if ((sender as RadioButton).Checked)
                {
                // Définir is offered only for a scaled room. Otherwise the label asks for the room
                // to be measured first.
                if (m_bMiseAEchelle)
                    {
                    btnDefinir.Visible = true;
                    labelComplexe.Visible = false;
                    btnDefinir.Focus();
                    }
                else
                    {
                    btnDefinir.Visible = false;
                    labelComplexe.Visible = true;
                    }
                labelHauteur.Visible = false;
                tbHauteur.Visible = false;
                buttonBluetooth.Visible = false;
                btnRemplaceNiveau.Visible = false;
                }
            }

        private void btnDefinir_Click(object sender, System.EventArgs e)
            {
            // Replacing an existing complex ceiling needs confirmation, and No is the default
            // button.
            if (FormPrincipale.PontTalteNex.PlafondComplexeEstDefini(m_dataPiece))
                {
                if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_SUPP_PLAFOND_COMPLEXE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                }
            m_dValeur = -1 ;
            m_bDefinirPlafComplexe = true ;
            // Setting DialogResult closes the modal dialog with OK without running btnOk_Click, so
            // neither the height nor the checkbox setting is saved here.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        private void btnRemplaceNiveau_Click(object sender, System.EventArgs e) 
            {
            double dHauteur;
            // Zero, negative or unreadable input is rejected here, while btnOk_Click accepts zero.
            // The accepted value is converted to the default unit before it is stored, and the
            // label is then refreshed.
            if (tbHauteur.GetValue(out dHauteur) && dHauteur > 0)
                {
                dHauteur = Unites.UniteCouranteVersDefaut(dHauteur, enumTypeUnite.LONGUEUR);
                FormPrincipale.PontTalteNex.SetHauteurPlafondDefautNiveau(m_dataNiveau, dHauteur);
                MAJNiveau();
                }
            else
                FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_UNE_HAUTEUR"));
            }

        private void btnOk_Click(object sender, System.EventArgs e)
            {
            m_dValeur = -1;
            // Complex mode writes -1 straight away, with no confirmation.
            if (!this.radioPlat.Checked)
                {
                FormPrincipale.PontTalteNex.SetHauteurPlafond(m_dataPiece, -1);
                }
            else
                {
                double value;
                // If GetValue fails, m_dValeur stays at -1 and the message below is shown; a
                // negative value is turned into -1 in the same way.
                if (tbHauteur.GetValue(out value))
                    {
                    m_dValeur = value;
                    if (m_dValeur < 0)
                        m_dValeur = -1;
                    else
                        m_dValeur = Unites.UniteCouranteVersDefaut(m_dValeur, enumTypeUnite.LONGUEUR);
                    }

                if (m_dValeur < 0)
                    {
                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_UNE_HAUTEUR"));
                    return;
                    }

                // Switching to a flat height removes an existing complex ceiling, so the user must
                // confirm first.
                if (FormPrincipale.PontTalteNex.PlafondComplexeEstDefini(m_dataPiece))
                    {
                    if (FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_SUPP_PLAFOND_COMPLEXE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        return;
                    }

                FormPrincipale.PontTalteNex.SetHauteurPlafond(m_dataPiece, m_dValeur);
                }

            // CPT245 Version complète
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
                FormPrincipale.M_iniParam.SetValue("General", "EntreeAutoHauteur", checkBoxAskAuto.Checked ? 0 : 1);

            DialogResult = System.Windows.Forms.DialogResult.OK;
            }

        /// <summary>
        /// Builds the layout and wires the events. Annuler closes with Cancel through its
        /// DialogResult, while OK has none, so btnOk_Click decides whether the dialog closes.
        /// </summary>
        private void InitializeComponent()
            {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HauteurPlafond));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.btnDefinir = new System.Windows.Forms.Button();
            this.labelComplexe = new System.Windows.Forms.Label();
            this.tbHauteur = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.radioPlat = new System.Windows.Forms.RadioButton();
            this.labelHauteur = new System.Windows.Forms.Label();
            this.radioComplexe = new System.Windows.Forms.RadioButton();
            this.labelHNiveau = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonBluetooth = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.groupBoxNiveau = new System.Windows.Forms.GroupBox();
            this.btnRemplaceNiveau = new System.Windows.Forms.Button();
            this.checkBoxAskAuto = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBoxNiveau.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(66, 253);
            this.btnOk.Name = "btnOk";
            this.helpProvider1.SetShowHelp(this.btnOk, false);
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(180, 253);
            this.btnAnnuler.Name = "btnAnnuler";
            this.helpProvider1.SetShowHelp(this.btnAnnuler, false);
            this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
            this.btnAnnuler.TabIndex = 4;
            this.btnAnnuler.Text = "Annuler";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // btnDefinir
            // 
            this.btnDefinir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDefinir.Location = new System.Drawing.Point(79, 45);
            this.btnDefinir.Name = "btnDefinir";
            this.helpProvider1.SetShowHelp(this.btnDefinir, false);
            this.btnDefinir.Size = new System.Drawing.Size(72, 24);
            this.btnDefinir.TabIndex = 4;
            this.btnDefinir.Text = "Définir";
            this.btnDefinir.Click += new System.EventHandler(this.btnDefinir_Click);
            // 
            // labelComplexe
            // 
            this.labelComplexe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelComplexe.Location = new System.Drawing.Point(9, 51);
            this.labelComplexe.Name = "labelComplexe";
            this.helpProvider1.SetShowHelp(this.labelComplexe, false);
            this.labelComplexe.Size = new System.Drawing.Size(216, 18);
            this.labelComplexe.TabIndex = 5;
            this.labelComplexe.Text = "A définir APRES la mesure de la pièce";
            this.labelComplexe.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbHauteur
            // 
            this.tbHauteur.Location = new System.Drawing.Point(131, 46);
            this.tbHauteur.Name = "tbHauteur";
            this.helpProvider1.SetShowHelp(this.tbHauteur, false);
            this.tbHauteur.Size = new System.Drawing.Size(62, 20);
            this.tbHauteur.TabIndex = 2;
            // 
            // radioPlat
            // 
            this.radioPlat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioPlat.Location = new System.Drawing.Point(63, 19);
            this.radioPlat.Name = "radioPlat";
            this.helpProvider1.SetShowHelp(this.radioPlat, false);
            this.radioPlat.Size = new System.Drawing.Size(74, 18);
            this.radioPlat.TabIndex = 0;
            this.radioPlat.Text = "Oui";
            this.radioPlat.CheckedChanged += new System.EventHandler(this.radioPlat_CheckedChanged);
            // 
            // labelHauteur
            // 
            this.labelHauteur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHauteur.Location = new System.Drawing.Point(47, 49);
            this.labelHauteur.Name = "labelHauteur";
            this.helpProvider1.SetShowHelp(this.labelHauteur, false);
            this.labelHauteur.Size = new System.Drawing.Size(72, 18);
            this.labelHauteur.TabIndex = 6;
            this.labelHauteur.Text = "Hauteur :";
            this.labelHauteur.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioComplexe
            // 
            this.radioComplexe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioComplexe.Location = new System.Drawing.Point(157, 19);
            this.radioComplexe.Name = "radioComplexe";
            this.helpProvider1.SetShowHelp(this.radioComplexe, false);
            this.radioComplexe.Size = new System.Drawing.Size(74, 18);
            this.radioComplexe.TabIndex = 1;
            this.radioComplexe.Text = "Non";
            this.radioComplexe.CheckedChanged += new System.EventHandler(this.radioComplexe_CheckedChanged);
            // 
            // labelHNiveau
            // 
            this.labelHNiveau.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHNiveau.Location = new System.Drawing.Point(131, 21);
            this.labelHNiveau.Name = "labelHNiveau";
            this.helpProvider1.SetShowHelp(this.labelHNiveau, false);
            this.labelHNiveau.Size = new System.Drawing.Size(100, 17);
            this.labelHNiveau.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonBluetooth);
            this.groupBox1.Controls.Add(this.btnDefinir);
            this.groupBox1.Controls.Add(this.labelComplexe);
            this.groupBox1.Controls.Add(this.tbHauteur);
            this.groupBox1.Controls.Add(this.radioPlat);
            this.groupBox1.Controls.Add(this.labelHauteur);
            this.groupBox1.Controls.Add(this.radioComplexe);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Le plafond est plat : ";
            // 
            // buttonBluetooth
            // 
            this.buttonBluetooth.BackColor = System.Drawing.Color.Transparent;
            this.buttonBluetooth.ButtonStyle = Crownwood.DotNetMagic.Common.ButtonStyle.ToggleButton;
            this.buttonBluetooth.ForeColor = System.Drawing.Color.Transparent;
            this.buttonBluetooth.Image = ((System.Drawing.Image)(resources.GetObject("buttonBluetooth.Image")));
            this.buttonBluetooth.Location = new System.Drawing.Point(14, 35);
            this.buttonBluetooth.Name = "buttonBluetooth";
            this.buttonBluetooth.Selectable = false;
            this.buttonBluetooth.Size = new System.Drawing.Size(30, 30);
            this.buttonBluetooth.TabIndex = 3;
            this.buttonBluetooth.Click += new System.EventHandler(this.buttonBluetooth_Click);
            // 
            // groupBoxNiveau
            // 
            this.groupBoxNiveau.Controls.Add(this.btnRemplaceNiveau);
            this.groupBoxNiveau.Controls.Add(this.labelHNiveau);
            this.groupBoxNiveau.Location = new System.Drawing.Point(12, 101);
            this.groupBoxNiveau.Name = "groupBoxNiveau";
            this.groupBoxNiveau.Size = new System.Drawing.Size(294, 78);
            this.groupBoxNiveau.TabIndex = 1;
            this.groupBoxNiveau.TabStop = false;
            this.groupBoxNiveau.Text = "Hauteur par défaut du niveau : ";
            // 
            // btnRemplaceNiveau
            // 
            this.btnRemplaceNiveau.Location = new System.Drawing.Point(14, 42);
            this.btnRemplaceNiveau.Name = "btnRemplaceNiveau";
            this.btnRemplaceNiveau.Size = new System.Drawing.Size(261, 23);
            this.btnRemplaceNiveau.TabIndex = 1;
            this.btnRemplaceNiveau.Text = "Remplacer par la hauteur de cette pièce";
            this.btnRemplaceNiveau.UseVisualStyleBackColor = true;
            this.btnRemplaceNiveau.Click += new System.EventHandler(this.btnRemplaceNiveau_Click);
            // 
            // checkBoxAskAuto
            // 
            this.checkBoxAskAuto.Location = new System.Drawing.Point(28, 197);
            this.checkBoxAskAuto.Name = "checkBoxAskAuto";
            this.checkBoxAskAuto.Size = new System.Drawing.Size(261, 36);
            this.checkBoxAskAuto.TabIndex = 2;
            this.checkBoxAskAuto.Text = "Demander la hauteur seulement pour la première pièce du niveau";
            this.checkBoxAskAuto.UseVisualStyleBackColor = true;
            // 
            // HauteurPlafond
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new System.Drawing.Size(324, 301);
            this.Controls.Add(this.checkBoxAskAuto);
            this.Controls.Add(this.groupBoxNiveau);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Web_HauteurPlaf.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HauteurPlafond";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Hauteur du plafond";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HauteurPlafond_FormClosing);
            this.Load += new System.EventHandler(this.HauteurPlafond_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxNiveau.ResumeLayout(false);
            this.ResumeLayout(false);

            }

            /**
            * Release the resources used by the component.
            */
            protected override void Dispose( bool disposing )
            {
            // Disposes the designer container only for an explicit Dispose call, not when running
            // from a finalizer.
            if( disposing )
                {
                if(components != null)
                    {
                    components.Dispose();
                    }
                }
            base.Dispose( disposing );
            }
		}
	}
