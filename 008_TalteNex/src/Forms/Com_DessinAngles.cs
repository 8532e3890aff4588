/*
 * A borderless side panel drives an angle-drawing command in the main window and tracks the piece
 * whose handle it receives at construction. Clicks in the drawing view call
 * virtualModificationCommande, which refreshes the shared buttons and the action label and can
 * validate on its own when automatic exit is on. Validating ends the command through the main form
 * and, on success, redraws that piece's thumbnail in the project tree. FinDialog can then chain
 * straight into the measure-completion command, and the Delete key and the context menu both issue
 * the same delete action.
 */
namespace TalteNex.Forms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Commun;
    using Commun.Various.AppSettings.Profile;
    using VizaLien;

    public class Com_DessinAngles : Com_Generic
    {
        /// <summary>
        /// Kept only to be passed to MajImagesPieces once a validation succeeds.
        /// </summary>
        private nint m_dataPiece;
        private Label labelAction;
        private Button btnUndo;
        private Button btnAnnulerTout;
        private Button btnValider;
        private HelpProvider helpProvider1;
        private Container components = null;

        public Com_DessinAngles(nint dataPiece)
        {
            InitializeComponent();

            m_dataPiece = dataPiece;

            // rendre fond transparent pour images boutons et boutons exit
            Bitmap bmap;
            bmap = btnUndo.Image as Bitmap;
            // The as cast yields null when a button has no image or a non-bitmap one, and that
            // button is then skipped.
            if (bmap != null) bmap.MakeTransparent(System.Drawing.Color.Magenta);
            bmap = btnValider.Image as Bitmap;
            if (bmap != null) bmap.MakeTransparent(System.Drawing.Color.Magenta);
            bmap = btnAnnulerTout.Image as Bitmap;
            if (bmap != null) bmap.MakeTransparent(System.Drawing.Color.Magenta);
            MAJModificationCommande(false);

            // With the designer sizes (214 wide, two 96-pixel buttons) this is 214 - 192 = 22, so
            // each of the two buttons below gets a factor of 0.5 and an offset of -11.
            int widthboutons = this.Width - (btnValider.Width + btnAnnulerTout.Width);
            AddCtrlDynamicWidth(btnValider, 0.5, -widthboutons * 0.5);
            AddCtrlDynamicWidth(btnAnnulerTout, 0.5, -widthboutons * 0.5);

            // initialiser les infobulles
            SetLabelForTooltips(labelAction);
        }

        /// <summary>
        /// EntreeAutoMesure defaults to 1, so chaining happens unless the setting is 0; a cancel,
        /// or no measure command in progress, returns 1.
        /// </summary>
        public override short FinDialog(bool bValider)
        {
            // En mode entrée mesures automatique: boucler directement sur un nouveau DebutCommande
            // Ceci afin d'évier de cliquer 2x pour obtenir une nouvelle cotation
            if (bValider && FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() &&
                FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0)
            {
                // Automatic entry goes straight on to the measure-completion command, so the user
                // does not need a second click to enter the measures.
                FormPrincipale.THIS.DebutCommande(VizaPont.enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
                return 0; // indiquer du main: ne pas poursuivre en sortie du dialog
            }
            return 1;
        } // FinDialog

        // gérer le titre et l'activation des boutons lors d'une modif par clic dans la vue
        protected override bool virtualModificationCommande(bool bClicDansVue)
        {
            // soit bClicDansVue (False depecré)
            MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);

            // le label d'action
            m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
            // The text is kept in m_strAction as well as shown, so the label and the field hold
            // the same string after every view click.
            labelAction.Text = m_strAction;

            // En mode sortie mesures automatique: sortir sur clic dans la vue
            if (FormPrincipale.PontTalteNex.SortieAutoCommandeEnCours() &&
                FormPrincipale.M_iniParam.GetValue("General", "SortieAutoMesure", 0) != 0)
            {
                // SortieAutoMesure defaults to 0, so this automatic exit is opt-in; PerformClick
                // runs btnValider_Click, which includes the thumbnail refresh.
                btnValider.PerformClick();
            }
            return true;
        } // virtualModificationCommande

        // contextuel: retirer parent qui permet de mettre un angle en asso cote et ne pas faire meme fonction
        public override ContextMenuStrip ObtenirLeMenuContextuel()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // utiliser police dimensionnée
            int TaillePolice = FormPrincipale.M_iniParam.GetValue("Interface", "TailleTexte", 8);
            // The menu font is rebuilt with the configured size, 8 points when TailleTexte is
            // absent.
            menu.Font = new Font(menu.Font.Name, TaillePolice);

            int nbitems = this.RemplirMenuContextuel(ref menu,
                ResourceLoader.LoadString("IDS_SUPPRIMER"), ResourceLoader.LoadString("IDS_BTN_SUPP_OBJET"),
                btnSupprimer_Click, VizaPont.enumAction.SUPPRIMER);

            // A null result when no item was added means the caller never gets an empty menu.
            if (nbitems > 0)
                return menu;
            else
                return null;

        } // ObtenirLeMenuContextuel

        // ========================================================================================

        private void Com_DessinAngles_KeyDown(object sender, KeyEventArgs e)
        {
            // equivalent a clic sur delete object
            if (e.KeyCode == Keys.Delete)
            {
                bool bEnabled, bCheck;
                // Delete goes through the same enabled check as the menu item, so the key does
                // nothing while deleting is not allowed.
                GetEnableAndCheck(VizaPont.enumAction.SUPPRIMER, out bEnabled, out bCheck);
                if (bEnabled)
                {
                    btnSupprimer_Click(sender, e);
                }
            } // Touche Delete
        } // Com_DessinAngles_KeyDown

        private void btnSupprimer_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.SUPPRIMER);
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            FormPrincipale.PontTalteNex.SetActionCommande(VizaPont.enumAction.UNDO_ACTION);
        }

        private void btnAnnulerTout_Click(object sender, EventArgs e)
        {
            FinCommandeOuUndo(btnUndo_Click, btnUndo.Text);
        }

        /// <summary>
        /// Any FinCommande result above -1 counts as success; on -1 or lower the command's outcome
        /// is not followed by a thumbnail refresh, and a missing project tree is skipped.
        /// </summary>
        private void btnValider_Click(object sender, EventArgs e)
        {
            // fin commande valide
            if (FormPrincipale.THIS.FinCommande(true, false) > -1)
            {
                // Lancer le dessin de l'image miniature du croquis modifié sur l'arbre du projet
                TreeProjet trProjet = FormPrincipale.THIS.GetTreeProjet();
                if (trProjet != null)
                    trProjet.MajImagesPieces(m_dataPiece);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose; base.Dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ========================================================================================
        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Com_DessinAngles));
            this.labelAction = new System.Windows.Forms.Label();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnAnnulerTout = new System.Windows.Forms.Button();
            this.btnValider = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            //
            // labelAction
            //
            this.labelAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAction.BackColor = System.Drawing.Color.DodgerBlue;
            this.labelAction.ForeColor = System.Drawing.Color.White;
            this.labelAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.labelAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelAction.Location = new System.Drawing.Point(6, 9);
            this.labelAction.Name = "labelAction";
            this.helpProvider1.SetShowHelp(this.labelAction, false);
            this.labelAction.Size = new System.Drawing.Size(200, 42);
            this.labelAction.TabIndex = 3;
            //
            // btnUndo
            //
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnUndo.Image")));
            this.btnUndo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUndo.Location = new System.Drawing.Point(6, 57);
            this.btnUndo.Name = "btnUndo";
            this.helpProvider1.SetShowHelp(this.btnUndo, false);
            this.btnUndo.Size = new System.Drawing.Size(200, 32);
            this.btnUndo.TabIndex = 6;
            this.btnUndo.Text = "Annuler dernière action";
            this.btnUndo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            //
            // btnAnnulerTout
            //
            this.btnAnnulerTout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnnulerTout.Image = ((System.Drawing.Image)(resources.GetObject("btnAnnulerTout.Image")));
            this.btnAnnulerTout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnulerTout.Location = new System.Drawing.Point(110, 93);
            this.btnAnnulerTout.Name = "btnAnnulerTout";
            this.helpProvider1.SetShowHelp(this.btnAnnulerTout, false);
            this.btnAnnulerTout.Size = new System.Drawing.Size(96, 32);
            this.btnAnnulerTout.TabIndex = 5;
            this.btnAnnulerTout.Text = "   Annuler";
            this.btnAnnulerTout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAnnulerTout.Click += new System.EventHandler(this.btnAnnulerTout_Click);
            //
            // btnValider
            //
            this.btnValider.Image = ((System.Drawing.Image)(resources.GetObject("btnValider.Image")));
            this.btnValider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnValider.Location = new System.Drawing.Point(6, 93);
            this.btnValider.Name = "btnValider";
            this.helpProvider1.SetShowHelp(this.btnValider, false);
            this.btnValider.Size = new System.Drawing.Size(96, 32);
            this.btnValider.TabIndex = 4;
            this.btnValider.Text = "   Valider";
            this.btnValider.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValider.Click += new System.EventHandler(this.btnValider_Click);
            //
            // helpProvider1
            //
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            //
            // Com_DessinAngles
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(214, 540);
            this.ControlBox = false;
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnAnnulerTout);
            this.Controls.Add(this.btnValider);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Angles.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Com_DessinAngles";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Les angles droits";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Com_DessinAngles_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
