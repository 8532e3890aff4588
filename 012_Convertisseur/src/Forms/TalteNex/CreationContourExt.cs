/*
 * Lets the user build an exterior wall contour by picking elements in one PanelView, keeping the
 * picked walls in a ListeMurs that the selection, click and drawing callbacks all pass through.
 * The first constructor builds its own Donnees from a file and level number and shows a
 * length-unit choice. The second reuses shared Donnees and hides that choice. After each change to
 * the wall list, MajTexteContour reads the contour state and sets the buttons, the status label
 * and point hovering to match. On validation, an open contour is first closed; otherwise the unit
 * is applied (first constructor only), the contour is created from the list and the command ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Convertisseur.Composants;
using Convertisseur.Main;
using D2Engine;
using GenericEngine;
using Commun;
using System.Drawing;
using Commun.MyMath;

namespace Convertisseur.Forms.TalteNex
{
    public class CreationContourExt : CommandeTalteNex
    {
        // generaux
        private ListeMurs m_lstMursExt;
        /// <summary>
        /// Set to true only by the first constructor and left false by the second; it decides
        /// whether the unit choice is applied, which path FinDialog takes and the argument passed
        /// to FinCommande on cancel.
        /// </summary>
        private readonly bool m_bContourExtSeul;
        private IContainer components;
        private Label label1;
        private Button buttonAnnuler;
        private Button buttonSuivant;
        private GroupBox groupBox1;
        private Button btnDeselect;
        private Label labelContour;
        private Button btnFermerContour;
        private GroupBox groupBox3;
        private ComboBox comboBoxUnite;

        public CreationContourExt(PanelView laView, string strFichierRel, int iNumeroNiveau)
            : base(laView, null)
        {
            m_bContourExtSeul = true;
            LesDonnees = new Donnees();
            // Must run before InternalConstruct, which reads LesDonnees.Unités to build the wall
            // list.
            LesDonnees.InitialiserLeProjetPourContourExterieursSeul(strFichierRel, iNumeroNiveau);

            InternalConstruct();

            // par défaut, unité en mètres (car bug : le texte dans la combobox
            // ne correspondait pas au texte du controle)
            comboBoxUnite.SelectedIndex = 0;
        }

        /// <summary>
        /// The caller supplies the Donnees, so m_bContourExtSeul keeps its default false.
        /// </summary>
        public CreationContourExt(PanelView laView, Donnees donnees)
            : base(laView, donnees)
        {
            InternalConstruct();

            // pas d'unité (dans les ZC)
            groupBox3.Visible = false;
            // With the unit group hidden, both buttons move up to its top so no empty gap is left.
            buttonAnnuler.Top = groupBox3.Top;
            buttonSuivant.Top = groupBox3.Top;
        }

        /// <summary>
        /// InitializeComponent must come first so the controls exist, and the wall list must exist
        /// before MajTexteContour reads its TypeContour.
        /// </summary>
        protected void InternalConstruct()
        {
            InitializeComponent();

            // dessin des boutons
            Bitmap bitmap = buttonAnnuler.Image as Bitmap;
            // Every pixel with the colour of the top-left pixel becomes transparent; the null
            // check skips a button whose image is not a Bitmap.
            if (bitmap != null)
                bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            Bitmap bitmap2 = buttonSuivant.Image as Bitmap;
            if (bitmap2 != null)
                bitmap2.MakeTransparent(bitmap2.GetPixel(0, 0));
            Bitmap bitmap3 = btnDeselect.Image as Bitmap;
            if (bitmap3 != null)
                bitmap3.MakeTransparent(bitmap3.GetPixel(0, 0));

            // Starts empty, so the MajTexteContour call that follows shows the empty-contour
            // state.
            m_lstMursExt = new ListeMurs(LesDonnees.Unités, View.D2EngineFile, false, null);

            MajTexteContour();

            Program.FormPrincipale.MajTexteAideTooTips(null, null, this.GetTexteAideSelection(EnumTypeSelection.Tout));

            // renversement des boutons (les resize renverseront)
            int widthSurplus = this.Width - (buttonSuivant.Width + buttonAnnuler.Width);
            // At the designer width of 250 with two 100-wide buttons, widthSurplus is 50, so each
            // button is registered with factor 0.5 and offset -25.
            AddCtrlDynamicWidth(buttonSuivant, 0.5, -1.0 * 0.5 * widthSurplus);
            AddCtrlDynamicWidth(buttonAnnuler, 0.5, -1.0 * 0.5 * widthSurplus);
        }


        /// <summary>
        /// Cancelling always returns true. When validating, the first constructor's case returns
        /// the result of writing the files; otherwise it returns the negation of ChangerEtape's
        /// result.
        /// </summary>
        public override bool FinDialog(bool bValider)
        {
            if (bValider)
            {
                if (m_bContourExtSeul)
                {
                    return LesDonnees.TerminerEtEcrireLesFichiers(View.FileName);
                }
                else
                {
                    return (!Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions));
                }
            }

            return true;
        }


        /// <summary>
        /// In this form's view, the wall list decides whether an element may be removed or added.
        /// In any other view, new selections are allowed and deselections refused.
        /// </summary>
        public override bool AutoriserSelection(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
        {
            if ((currentView != null) && (currentView == View))
            {
                if (bDejaSelectionne)
                {
                    return m_lstMursExt.PeutOnRetirerElement(View, elt, false, null);
                }
                return m_lstMursExt.PeutOnAjouterElement(View, elt, false, null);
            }
            return !bDejaSelectionne;
        }


        public override bool EstSelectionne(PanelView currentView, ElementRef elt)
        {
            // RechercheSiSelectionne returns -1 when the element is not in the list.
            return ((currentView != null) && (currentView == View) && (elt != null) &&
                      (m_lstMursExt.RechercheSiSelectionne(elt) > -1));
        }


        public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            if ((currentView != null) && (currentView == View))
            {
                // A null element clears the whole list and refreshes the state. This returns true
                // even though nothing was picked.
                if (elt == null)
                {
                    m_lstMursExt.Initialiser();
                    MajTexteContour();
                    return true;
                }
                else if (currentView.D2EngineFile != null)
                {
                    // The view's selection markers are reset after each change, so the wall list
                    // is what marks the selected elements.
                    bool bResul = m_lstMursExt.ChangerSelection(currentView, elt, bAdd, ptClick);
                    View.InitialiserLesSelectionnes();
                    MajTexteContour();
                    return bResul;
                }
            }
            return false;
        }


        public override bool SelectionPoint(PanelView currentView, Vect2D click)
        {
            if ((currentView != null) && (currentView == View))
            {
                // A click on an empty position goes to the wall list, then the label and buttons
                // are refreshed from the resulting state.
                bool bResult = m_lstMursExt.ClickPosition(View, true, click);
                MajTexteContour();
                return bResult;
            }
            return false;
        }

        public override void Dessiner(PanelView currentView)
        {
            if ((currentView != null) && (currentView == View))
            {
                m_lstMursExt.DessinerlaTete(currentView);
            }
        }

        /// <summary>
        /// Renvoi la liste des éléments ajoutés (pour annuler par exemple)
        /// </summary>
        public override void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
        {
            // Does nothing for another view or a null list. Otherwise, each element held by the
            // wall list is updated in the view with its associated value and added to the caller's
            // list.
            if ((currentView != null) && (currentView == View) && (collecEltStruct != null))
            {
                Dictionary<D2ElementStruct, double> dicAddEltStruct = new Dictionary<D2ElementStruct, double>();
                m_lstMursExt.DonnerElements(ref dicAddEltStruct);

                foreach (KeyValuePair<D2ElementStruct, double> keyvalue in dicAddEltStruct)
                {
                    View.MAJAttributStructEltSelect(keyvalue.Key, false, keyvalue.Value);
                    collecEltStruct.Add(keyvalue.Key);
                }
            }
        }

        protected void MajTexteContour()
        {
            // texte mur
            switch (m_lstMursExt.TypeContour)
            {
                // A closed contour can be validated but not closed again, and point hovering is
                // turned off.
                case ListeMurs.enumContour.FERME:
                    {
                        btnDeselect.Enabled = true;
                        buttonSuivant.Enabled = true;
                        btnFermerContour.Enabled = false;
                        labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_FERME");
                        // le snap y est moins aactif sur les points apve l'overide
                        View.AutoriserSurvolPts = false;
                    }
                    break;
                // Valider stays enabled here, but buttonSuivant_Click closes the contour instead
                // of validating it.
                case ListeMurs.enumContour.OUVERT:
                    {
                        btnDeselect.Enabled = true;
                        buttonSuivant.Enabled = true;
                        btnFermerContour.Enabled = true;
                        labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_OUVERT");
                        View.AutoriserSurvolPts = true;
                    }
                    break;
                // Only undo is possible until the contour becomes open or closed.
                case ListeMurs.enumContour.INCOMPLET:
                    {
                        btnDeselect.Enabled = true;
                        buttonSuivant.Enabled = false;
                        btnFermerContour.Enabled = false;
                        labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_INCOMPLET");
                        View.AutoriserSurvolPts = true;
                    }
                    break;
                default:
                // Any unexpected state is shown as empty, and the list is forced back to VIDE so
                // later checks agree with the display.
                case ListeMurs.enumContour.VIDE:
                    {
                        btnDeselect.Enabled = false;
                        buttonSuivant.Enabled = false;
                        btnFermerContour.Enabled = false;
                        labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_VIDE");
                        m_lstMursExt.TypeContour = ListeMurs.enumContour.VIDE;
                        View.AutoriserSurvolPts = true;
                    }
                    break;
            }
        }


        private void btnDeselect_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                // Undo reverts the last change to the list rather than clearing it; the
                // empty-state branch of MajTexteContour disables this button once nothing is left.
                m_lstMursExt.Undo();
                View.InitialiserLesSelectionnes();
                MajTexteContour();
            }
        }

        /// <summary>
        /// The arguments are unused, which lets buttonSuivant_Click call this handler with nulls.
        /// </summary>
        private void btnFermerContour_Click(object bidon1, System.EventArgs bidon2)
        {
            if (View != null)
            {
                m_lstMursExt.Fermer(View);
                View.InitialiserLesSelectionnes();
                MajTexteContour();
            }
        }

        private void buttonAnnuler_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when something has been picked. The default button is the
            // second one (No), so pressing Enter keeps the work.
            if ((m_lstMursExt.TypeContour != ListeMurs.enumContour.VIDE) && (MessageBox.Show(ResourceLoader.LoadString("IDS_ANNULER_CONTOUR"),
                                          Program.FormPrincipale.Text,
                                          MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question,
                                          MessageBoxDefaultButton.Button2) == DialogResult.No))
            {
                return;
            }
            // The first constructor's case ends the command with false, the shared-data case with
            // true.
            if (m_bContourExtSeul)
            {
                Program.FormPrincipale.FinCommande(false, null);
            }
            else
            {
                Program.FormPrincipale.FinCommande(true, null);
            }
            // nullage de la memoire
            this.m_lstMursExt = null;
        }

        private void buttonSuivant_Click(object sender, EventArgs e)
        {
            // For an open contour, the first press only closes it; a second press, now in the
            // closed state, validates.
            if (m_lstMursExt.TypeContour == ListeMurs.enumContour.OUVERT)
            {
                btnFermerContour_Click(null, null);
                return;
            }
            if (m_bContourExtSeul)
            {
                // positionnement de l'unité des longueurs des murs
                if (comboBoxUnite.SelectedIndex == 1)
                {
                    LesDonnees.ModifierUnitesLongueur(EnumUnite.Centimetre);
                }
                else if (comboBoxUnite.SelectedIndex == 2)
                {
                    LesDonnees.ModifierUnitesLongueur(EnumUnite.Millimetre);
                }
                else if (comboBoxUnite.SelectedIndex == 3)
                {
                    LesDonnees.ModifierUnitesLongueur(EnumUnite.Pied);
                }
                else if (comboBoxUnite.SelectedIndex == 4)
                {
                    LesDonnees.ModifierUnitesLongueur(EnumUnite.Pouce);
                }
                else
                {
                    LesDonnees.ModifierUnitesLongueur(EnumUnite.Metre);
                }
            }

            // afin d'éviter les exception sur les nuplpointeur si le CL1
            // n'a pas encore établit le contour dans le panel view
            try
            {
                // creation du contour
                LesDonnees.NouveauContourExt(m_lstMursExt);

                // sortie du formulaire
                Program.FormPrincipale.FinCommande(true, null);

                // nullage de la memoire
                this.m_lstMursExt = null;
            }
            catch (Exception ex)
            {
                // If NouveauContourExt or FinCommande throws, the exception goes to the shared
                // handler and m_lstMursExt is not cleared, so the form keeps its list.
                Program.GererException(ex);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it exists and the call comes from Dispose rather
            // than a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationContourExt));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.buttonSuivant = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFermerContour = new System.Windows.Forms.Button();
            this.labelContour = new System.Windows.Forms.Label();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxUnite = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(237, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Création du contour extérieur ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
            this.buttonAnnuler.Location = new System.Drawing.Point(16, 206);
            this.buttonAnnuler.Name = "buttonAnnuler";
            this.buttonAnnuler.Size = new System.Drawing.Size(100, 37);
            this.buttonAnnuler.TabIndex = 2;
            this.buttonAnnuler.Text = " Annuler";
            this.buttonAnnuler.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAnnuler.UseVisualStyleBackColor = true;
            this.buttonAnnuler.Click += new System.EventHandler(this.buttonAnnuler_Click);
            // 
            // buttonSuivant
            // 
            this.buttonSuivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSuivant.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuivant.Image")));
            this.buttonSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSuivant.Location = new System.Drawing.Point(132, 206);
            this.buttonSuivant.Name = "buttonSuivant";
            this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
            this.buttonSuivant.TabIndex = 3;
            this.buttonSuivant.Text = " Valider";
            this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSuivant.UseVisualStyleBackColor = true;
            this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnFermerContour);
            this.groupBox1.Controls.Add(this.labelContour);
            this.groupBox1.Controls.Add(this.btnDeselect);
            this.groupBox1.Location = new System.Drawing.Point(9, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contour extérieur";
            // 
            // btnFermerContour
            // 
            this.btnFermerContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermerContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFermerContour.Location = new System.Drawing.Point(9, 72);
            this.btnFermerContour.Name = "btnFermerContour";
            this.btnFermerContour.Size = new System.Drawing.Size(210, 29);
            this.btnFermerContour.TabIndex = 2;
            this.btnFermerContour.Text = "Fermer le contour";
            this.btnFermerContour.UseVisualStyleBackColor = true;
            this.btnFermerContour.Click += new System.EventHandler(this.btnFermerContour_Click);
            // 
            // labelContour
            // 
            this.labelContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelContour.Location = new System.Drawing.Point(6, 17);
            this.labelContour.Name = "labelContour";
            this.labelContour.Size = new System.Drawing.Size(210, 17);
            this.labelContour.TabIndex = 0;
            this.labelContour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnDeselect
            // 
            this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeselect.Image = ((System.Drawing.Image)(resources.GetObject("btnDeselect.Image")));
            this.btnDeselect.Location = new System.Drawing.Point(9, 37);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(210, 29);
            this.btnDeselect.TabIndex = 1;
            this.btnDeselect.Text = "  Annuler sélection";
            this.btnDeselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeselect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeselect.UseVisualStyleBackColor = true;
            this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.comboBoxUnite);
            this.groupBox3.Location = new System.Drawing.Point(11, 145);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 43);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Unité";
            // 
            // comboBoxUnite
            // 
            this.comboBoxUnite.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxUnite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnite.FormattingEnabled = true;
            this.comboBoxUnite.Items.AddRange(new object[] {
            "m",
            "cm",
            "mm",
            "pied",
            "pouce"});
            this.comboBoxUnite.Location = new System.Drawing.Point(85, 15);
            this.comboBoxUnite.Name = "comboBoxUnite";
            this.comboBoxUnite.Size = new System.Drawing.Size(131, 21);
            this.comboBoxUnite.TabIndex = 0;
            // 
            // CreationContourExt
            // 
            this.AcceptButton = this.buttonSuivant;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuler;
            this.ClientSize = new System.Drawing.Size(250, 500);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSuivant);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreationContourExt";
            this.ShowInTaskbar = false;
            this.Text = "Projet Viz\'All";
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
