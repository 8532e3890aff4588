/*
 * Runs the facade-contour command panel. Each button sends one action to the engine through
 * FormPrincipale.PontTalteNex, and virtualModificationCommande reads back which actions are
 * allowed or active, updating the buttons and the status label to match. The status label shows a
 * hover hint for each tool button and goes back to the cached engine text when the pointer leaves.
 * Measurements from the 3D device arrive in ReceptionLeica3D, are converted to TalteNex
 * coordinates and are handed to the engine. The openings button ends the command with a flag set,
 * so FinDialog starts the openings drawing command instead of asking for the end-of-command
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VizaExt;
using VizaLien;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Summary description for Com_CreerFacade.
	/// </summary>
	public class Com_CreerFacade : Com_Generic
	{
        /// <summary>
        /// Re-entrancy guard for virtualModificationCommande: true only while a refresh is running.
        /// </summary>
        private bool m_bInMAJModificationCommande;
        /// <summary>
        /// Set to true only by btnOuvertures_Click and read by FinDialog to decide whether to chain
        /// into the openings command.
        /// </summary>
        private bool m_bSaisieOuverture;

		private System.Windows.Forms.Label labelAction;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnAnnulerTout;
        private System.Windows.Forms.Button btnValider;
        private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFermerContour;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInverserParcours;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnHorizontal;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnVertical;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnOuvertures;

        // pointeur sur la donnee propre a la facade
        private IntPtr m_dataFacade = IntPtr.Zero; 
	
		/// <summary>
		/// Stores the facade handle as given; ObtenirFacade returns it unchanged.
		/// </summary>
		public Com_CreerFacade(IntPtr dataFacade)
		{
			InitializeComponent();
            m_bSaisieOuverture = false;
            
            m_dataFacade = dataFacade;
            m_bInMAJModificationCommande = false;

            // Sur l'appareil, les transparences (couleur magenta) ne sont pas prises en compte.
            Bitmap bmp;
            bmp = btnUndo.Image as Bitmap;
            if (bmp != null)
                bmp.MakeTransparent(Color.Magenta);
            bmp = btnValider.Image as Bitmap;
            if (bmp != null)
                bmp.MakeTransparent(Color.Magenta);
            bmp = btnAnnulerTout.Image as Bitmap;
            if (bmp != null)
                bmp.MakeTransparent(Color.Magenta);

            // met a jour le contenu de la boite en fonction de l'etat de la commande
            MAJModificationCommande(false);

            // With the designer sizes (form 214 wide, Valider 96, Annuler 92), deltaMax is 214 -
            // 188 = 26, so both buttons are registered with factor 0.5 and offset -13.
            int deltaMax = this.Width - (btnValider.Width + btnAnnulerTout.Width);

            AddCtrlDynamicWidth(btnValider, 0.5, -0.5 * deltaMax);
            AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -0.5 * deltaMax);

            // Same split for the pair of direction buttons: 214 - (84 + 84) = 46, giving each an
            // offset of -23.
            deltaMax = this.Width - (btnHorizontal.Width + btnVertical.Width);
            AddCtrlDynamicWidth(btnHorizontal, 0.5, -0.5 * deltaMax);
            AddCtrlDynamicWidth(btnVertical, 0.5, -0.5 * deltaMax);

            SetLabelForTooltips(labelAction);
        }

        /// <summary>
        /// Returns the handle passed to the constructor, so callers can reach the facade data this
        /// panel edits.
        /// </summary>
        public IntPtr ObtenirFacade()
        {
            return m_dataFacade; 
        }

		/// <summary>
		/// appele par le form principale lorsqu'il y a une modification du contour actif
		/// </summary>
        protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// A nested call made while a refresh is running returns false at once, without
			// touching any control.
			if(m_bInMAJModificationCommande)
				return false; // pour eviter du re-entrant

			m_bInMAJModificationCommande = true;

			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

            // Each tool button is tied to the same engine action that its Click handler sends, so
            // the button state follows what the engine allows for that action.
            EnableAndCheck(btnFermerContour, VizaPont.enumAction.VALIDE_FERME);
            EnableAndCheck(btnInverserParcours, VizaPont.enumAction.INVERSER_SENS);
            EnableAndCheck(btnHorizontal, VizaPont.enumAction.HORZ_VERT);
            EnableAndCheck(btnVertical, VizaPont.enumAction.MODE_VERT);
            EnableAndCheck(btnOuvertures, VizaPont.enumAction.OUVERTURE);
            
			// The text is cached in m_strAction so that all_MouseLeave can restore it after a
			// hover hint has replaced it.
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            labelAction.Text = m_strAction; // on met a jour l'affichage

			m_bInMAJModificationCommande = false;
            return true;
		}

 		/// <summary>
 		/// Only forwards to the base class resize handling.
 		/// </summary>
 		private void Com_CreerFacade_SizeChanged(object sender, System.EventArgs e)
		{
			Com_Generic_SizeChanged(sender, e);
		}


        /// <summary>
        /// Methode appelee par le form principal juste avant de libérer la feuille courante
        /// </summary>
        public override short FinDialog(bool bValider)
        {
            // Both conditions are needed: cancelling the command never chains, even after the
            // openings button was pressed.
            if (bValider && m_bSaisieOuverture)
            {
                // On ouvre la feuille de saisie des ouvertures si besoin
                FormPrincipale.THIS.DebutCommande(VizaPont.enumCommande.DESSIN_OUVERTURES_FACADE, IntPtr.Zero, 0);

                // On n'affiche pas le dialogbox
                return 0;
            }

            // Reached on any plain validation or cancel, including Valider, because the flag stays
            // false unless the openings button was used.
            return 1; // pour que le form principal affiche le dialog box de fin de commande
        }

        /// <summary>
        /// Shared MouseLeave handler for the five tool buttons.
        /// </summary>
        private void all_MouseLeave(object sender, EventArgs e)
        {
            labelAction.Text = m_strAction;
        }

        /// <summary>
        /// Each MouseEnter handler shows the hint string loaded under its resource key.
        /// </summary>
        private void btnFermerContour_MouseEnter(object sender, EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FACADE_FERMER");
        }

        private void btnInverserParcours_MouseEnter(object sender, EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FACADE_INVERSER");
        }

        private void btnHorizontal_MouseEnter(object sender, EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FACADE_HORZ");
        }

        private void btnVertical_MouseEnter(object sender, EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FACADE_VERT");
        }

        private void btnOuvertures_MouseEnter(object sender, EventArgs e)
        {
            labelAction.Text = ResourceLoader.LoadString("IDS_BTN_FACADE_OUV");
        }

        /// <summary>
        /// Détermine s'il existe d'autres commandes que la commande courante pouvant être activée avec l'appareil 3D
        /// </summary>
        public override bool EstUneCommandePourAppareil3D()
        {
            // Always true for this command.
            return true;
        }

        /// <summary>
        /// Détermine s'il s'agit de la commande "Positionner appareil 3D"
        /// </summary>
        public override bool EstUneCommandeAppareil3DPositionneDansUnePiece()
        {
            // Always false, because this command is not the 3D-device positioning command.
            return false;
        }

        /// <summary>
        /// Active l'action de mesure des points à définir avec l'appareil 3D
        /// </summary>
        /// <returns>Retourne vrai si la mesure peut être activée</returns>
        public override bool EnableMesureAppareil3D()
        {
            // The engine returns a long state for the action: any value above zero allows the
            // measurement, while zero or a negative value refuses it.
            long lEtatActionMesureAppareil3D = FormPrincipale.PontTalteNex.ActionAutorisee(VizaPont.enumAction.VALEUR_3D);
            if (lEtatActionMesureAppareil3D > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Active l'action de déplacement des points à définir avec l'appareil 3D
        /// </summary>
        /// <returns>Retourne vrai si le déplacement peut être activé</returns>
        public override bool EnableDeplaceAppareil3D()
        {
            // Moving points with the device is always allowed here.
            return true;
        }

        /// <summary>
        /// Execute le code permettant d'activer les commandes spécifiques à l'appareil 3D
        /// </summary>
        public override void ActivationAppareil3D()
        {
            //On indique dans VizaLien que l'action qui est en attente de la mesure avec l'appareil 3D
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.ACTIVE_3D);
        }

        /// <summary>
        /// Méthode appelée par l'appli ou par la feuille de saisie de commande courante.
        /// Elle est appelée quand l'utilisateur a finit de lire une coordonnées avec de l'applis
        /// </summary>
        /// <param name="infosLeica3D">Mesure reçue de l'appareil 3D</param>
        public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
        {
            // A null measurement sends nothing to the engine; it only re-arms the request for the
            // next reading.
            if (null == infosLeica3D)
            {
                InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
                return;
            }
            // Both the XY and the Z parts of the target must be valid; if either is missing, an
            // error message is shown and no coordinates are sent.
            if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
            {
                double xTalteNex, yTalteNex, zTalteNex;
                //Cependant, le point envoyé à TalteNex est en coordonnées TalteNex, il faut donc convertir les coordonnées
                InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible,
                                                    out xTalteNex, out yTalteNex, out zTalteNex);

                // Slots 10, 11 and 12 carry x, y and z in TalteNex coordinates. They must be set
                // before SetActionCommande below, which tells the engine to read them for the
                // contour measurement.
                FormPrincipale.PontTalteNex.SetDoubleCommande(10, xTalteNex);
                FormPrincipale.PontTalteNex.SetDoubleCommande(11, yTalteNex);
                FormPrincipale.PontTalteNex.SetDoubleCommande(12, zTalteNex);
                //On indique au moteur TalteNex que l'action VALEUR_3D doit prendre en compte les coordonnées
                // envoyées par l'appareil 3D
                FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALEUR_3D);
            }
            else
                FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));

            // Runs after both the success path and the error path, so a new reading can always be
            // requested.
            InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
        }


        /// <summary>
        /// This handler and the three that follow each send a single engine action, with no local
        /// state change.
        /// </summary>
        private void btnFermerContour_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.VALIDE_FERME);
        }

        private void btnInverserParcours_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.INVERSER_SENS);
        }

        private void btnHorizontal_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.HORZ_VERT);
        }

        private void btnVertical_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.MODE_VERT);
        }

        private void btnOuvertures_Click(object sender, EventArgs e)
        {
            // The flag is set before ending the command because FinDialog reads it to choose
            // between the openings command and the end dialog.
            m_bSaisieOuverture = true;
            FormPrincipale.THIS.FinCommande(true, false);
        }

        /// <summary>
        /// Asks the engine to undo its last action.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
        }

        private void btnAnnulerTout_Click(object sender, EventArgs e)
        {
            // Hands the base class the undo handler and the undo button caption; the base class
            // decides between ending the command and undoing.
            FinCommandeOuUndo(new EventHandler(btnUndo_Click), btnUndo.Text);
        }

        private void btnValider_Click(object sender, EventArgs e)
        {
            // Makes the same call as the openings button, but without setting the flag, so
            // FinDialog returns 1.
            FormPrincipale.THIS.FinCommande(true,false);
        }

        /// <summary>
        /// Designer layout: the four direction and contour buttons sit in groupBox1, while the
        /// openings, undo and validation buttons sit on the form itself; the form is borderless,
        /// scrollable and linked to a help topic.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_CreerFacade));
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnVertical = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnInverserParcours = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnFermerContour = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnHorizontal = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnOuvertures = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAction
            // 
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 176);
            this.labelAction.Name = "labelAction";
            this.helpProvider1.SetShowHelp(this.labelAction, false);
            this.labelAction.Size = new System.Drawing.Size(196, 42);
            this.labelAction.TabIndex = 1;
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUndo.Location = new System.Drawing.Point(6, 226);
            this.btnUndo.Name = "btnUndo";
            this.helpProvider1.SetShowHelp(this.btnUndo, false);
            this.btnUndo.Size = new System.Drawing.Size(196, 32);
            this.btnUndo.TabIndex = 4;
            this.btnUndo.Text = "Annuler dernière action";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnAnnulerTout
            // 
            this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
            this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 265);
            this.btnAnnulerTout.Name = "btnAnnulerTout";
            this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
            this.btnAnnulerTout.Size = new System.Drawing.Size(92, 32);
            this.btnAnnulerTout.TabIndex = 3;
            this.btnAnnulerTout.Text = "   Annuler";
            this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
            // 
            // btnValider
            // 
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(6, 265);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 2;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnVertical);
            this.groupBox1.Controls.Add(this.btnInverserParcours);
            this.groupBox1.Controls.Add(this.btnFermerContour);
            this.groupBox1.Controls.Add(this.btnHorizontal);
            this.groupBox1.Location = new System.Drawing.Point(6, 1);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, false);
            this.groupBox1.Size = new System.Drawing.Size(196, 126);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Facçade";
            // 
            // btnVertical
            // 
            this.btnVertical.AlwaysDrawBorder = true;
            this.btnVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVertical.Location = new System.Drawing.Point(101, 52);
            this.btnVertical.Name = "btnVertical";
            this.btnVertical.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnVertical, false);
            this.btnVertical.Size = new System.Drawing.Size(84, 27);
            this.btnVertical.TabIndex = 3;
            this.btnVertical.Text = "Vertical";
            this.btnVertical.Click += new System.EventHandler(this.btnVertical_Click);
            this.btnVertical.MouseEnter += new System.EventHandler(this.btnVertical_MouseEnter);
            this.btnVertical.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnInverserParcours
            // 
            this.btnInverserParcours.AlwaysDrawBorder = true;
            this.btnInverserParcours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInverserParcours.Location = new System.Drawing.Point(12, 19);
            this.btnInverserParcours.Name = "btnInverserParcours";
            this.btnInverserParcours.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnInverserParcours, false);
            this.btnInverserParcours.Size = new System.Drawing.Size(173, 27);
            this.btnInverserParcours.TabIndex = 0;
            this.btnInverserParcours.Text = "Inverser le côté de début de mesure";
            this.btnInverserParcours.Click += new System.EventHandler(this.btnInverserParcours_Click);
            this.btnInverserParcours.MouseEnter += new System.EventHandler(this.btnInverserParcours_MouseEnter);
            this.btnInverserParcours.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnFermerContour
            // 
            this.btnFermerContour.AlwaysDrawBorder = true;
            this.btnFermerContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermerContour.Location = new System.Drawing.Point(12, 85);
            this.btnFermerContour.Name = "btnFermerContour";
            this.btnFermerContour.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnFermerContour, false);
            this.btnFermerContour.Size = new System.Drawing.Size(173, 27);
            this.btnFermerContour.TabIndex = 2;
            this.btnFermerContour.Text = "Fermer le parcours";
            this.btnFermerContour.Click += new System.EventHandler(this.btnFermerContour_Click);
            this.btnFermerContour.MouseEnter += new System.EventHandler(this.btnFermerContour_MouseEnter);
            this.btnFermerContour.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnHorizontal
            // 
            this.btnHorizontal.AlwaysDrawBorder = true;
            this.btnHorizontal.Location = new System.Drawing.Point(12, 52);
            this.btnHorizontal.Name = "btnHorizontal";
            this.btnHorizontal.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnHorizontal, false);
            this.btnHorizontal.Size = new System.Drawing.Size(84, 27);
            this.btnHorizontal.TabIndex = 1;
            this.btnHorizontal.Text = "Horizontal";
            this.btnHorizontal.Click += new System.EventHandler(this.btnHorizontal_Click);
            this.btnHorizontal.MouseEnter += new System.EventHandler(this.btnHorizontal_MouseEnter);
            this.btnHorizontal.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // btnOuvertures
            // 
            this.btnOuvertures.AlwaysDrawBorder = true;
            this.btnOuvertures.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOuvertures.Location = new System.Drawing.Point(6, 133);
            this.btnOuvertures.Name = "btnOuvertures";
            this.btnOuvertures.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnOuvertures, false);
            this.btnOuvertures.Size = new System.Drawing.Size(196, 27);
            this.btnOuvertures.TabIndex = 4;
            this.btnOuvertures.Text = "Ajouter ouvertures";
            this.btnOuvertures.Click += new System.EventHandler(this.btnOuvertures_Click);
            this.btnOuvertures.MouseEnter += new System.EventHandler(this.btnOuvertures_MouseEnter);
            this.btnOuvertures.MouseLeave += new System.EventHandler(this.all_MouseLeave);
            // 
            // Com_CreerFacade
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.btnOuvertures);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_DistoCreerFacade.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_CreerFacade";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Les façades";
            this.SizeChanged += new System.EventHandler(this.Com_CreerFacade_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on explicit disposal, then always lets the base
			// form release its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
