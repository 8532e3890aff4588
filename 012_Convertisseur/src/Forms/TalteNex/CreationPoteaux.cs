/*
 * Provides the side panel where the user traces interior walls or posts inside one room, building
 * a ListeMurs from that room's outline. View callbacks (AutoriserSelection, ChangementSelection,
 * SelectionPoint, EstSelectionne, Dessiner, ElementsAjoutes) each act only for the panel's own
 * View and pass the work to m_lstMursInt. After every change, MAJTexteContour reads the contour
 * state back to enable or disable the buttons. Valider closes an open contour first, and on a
 * later click finishes the entry, stores it with LesDonnees.NouveauMurInt and ends the command.
 * Both Valider and Annuler save the outline colour and checkbox to the ini preferences before
 * ending the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.MyMath;
using Convertisseur.Main;
using D2Engine;
using GenericEngine;
using static Commun.ResourceLoader;

namespace Convertisseur.Forms.TalteNex
{
    public class CreationPoteaux : CommandeTalteNex
    {
        /// <summary>
        /// Contour being entered for IdPiece1. It is set to null once FinCommande has run, and
        /// Dessiner and ElementsAjoutes check for null before using it.
        /// </summary>
        private ListeMurs m_lstMursInt;

        public CreationPoteaux(Composants.PanelView laView, Donnees donnees, int idPiece)
            : base(laView, donnees)
        {
            InitializeComponent();

            // Rendre le fond transparent.
            Bitmap bmp;
            // Each image is handled only if it is a Bitmap, and the colour of its top-left pixel
            // becomes the transparent colour.
            if ((bmp = buttonAnnuler.Image as Bitmap) != null)
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
            if ((bmp = buttonSuivant.Image as Bitmap) != null)
                bmp.MakeTransparent(bmp.GetPixel(0, 0));
            if ((bmp = btnDeselect.Image as Bitmap) != null)
                bmp.MakeTransparent(bmp.GetPixel(0, 0));

            // Only IdPiece1 is read in this class; IdPiece2 is simply set to -1.
            IdPiece1 = idPiece;
            IdPiece2 = -1;

            Donnees.InfosPiece infosPiece = LesDonnees.DonnerInfosPiece(IdPiece1);
            labelPiece.Text += infosPiece.Nom;

            // The wall list starts from the chosen room's outline elements, so the selection
            // checks below are made against that room.
            m_lstMursInt = new ListeMurs(LesDonnees.Unités, View.D2EngineFile, true, infosPiece.ListeEltsContourPiece);

            // These ini keys are the same ones written back in buttonAnnuler_Click and
            // buttonSuivant_Click, so the colour and checkbox persist between uses; Tomato and
            // true are used when no value is stored yet.
            this.btnColorContour.BackColor = Color.FromArgb(Program.IniParam.GetValue("Couleur", "PieceEnCreerObjet", Color.Tomato.ToArgb()));
            this.checkBoxContour.Checked = Program.IniParam.GetValue("Couleur", "AffPieceEnCreerObjet", true);
            // Must run after m_lstMursInt is created, since it reads TypeContour to set the
            // initial button states.
            this.MAJTexteContour();

            Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.Tout));

            // Ajuster les boutons au redimensionnement de la boite de dialogue
            int espacementCtrl = this.Width - (buttonSuivant.Width + buttonAnnuler.Width);
            // For example, with a 250-pixel-wide form and two 100-pixel buttons, espacementCtrl is
            // 50 and each button gets a factor of 0.5 and an offset of -25.
            AddCtrlDynamicWidth(this.buttonSuivant, 0.5, -0.5 * espacementCtrl);
            AddCtrlDynamicWidth(this.buttonAnnuler, 0.5, -0.5 * espacementCtrl);
        }

        public override bool FinDialog(bool bValider)
        {
            // Returns false only when validating and ChangerEtape accepts the switch to
            // TaltenexActions; cancelling or a refused step change returns true.
            if (bValider && Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
                return false;

            return true;
        }

        public override bool AutoriserSelection(Composants.PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
        {
            // On this panel's view, selecting or deselecting is allowed only if ListeMurs accepts
            // adding or removing that element. On any other view, new selections are allowed but
            // deselections are refused.
            if (currentView != null && currentView == View)
            {
                      if (bDejaSelectionne)
                          return m_lstMursInt.PeutOnRetirerElement(View, elt, false, null);
                      else
                          return m_lstMursInt.PeutOnAjouterElement(View, elt, false, null);
            }
            else
                return !bDejaSelectionne;
        }

        public override bool EstSelectionne(Composants.PanelView currentView, ElementRef elt)
        {
            // RechercheSiSelectionne returns an index, so any value above -1 means the element is
            // already part of the contour.
            return currentView != null && currentView == View && elt != null &&
                m_lstMursInt.RechercheSiSelectionne(elt) > -1;
        }

        /// <summary>
        /// getion du changement de selection d'un elt du plan
        /// </summary>
        /// <param name="currentView">vue en cours</param>
        /// <param name="elt">element a selectionner/deselctionner</param>
        /// <param name="bAdd">vrai si on ajoute l'objet a la selection, faux sinon</param>
        /// <param name="ptClick">position du click dans le monde 2D de D2E</param>
        /// <returns>retourne vrai si la selection a ete prise en compte</returns>
        public override bool ChangementSelection(Composants.PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            if (currentView != null && currentView == this.View)
            {
                // si le click sur le plan ne trouve pas d'elements a selectionner
                if (elt == null)
                {
                    // A click that hits no element clears the whole contour, not just the last
                    // step.
                    m_lstMursInt.Initialiser();
                    this.MAJTexteContour();

                    return true;
                }
                // s'il il y a un plan charge
                else if(currentView.D2EngineFile!=null)
                {
                    // The view's selection is reset after the change so it is redrawn from
                    // EstSelectionne and ElementsAjoutes. When no plan file is loaded, nothing
                    // happens and false is returned.
                    bool bRes = m_lstMursInt.ChangerSelection(currentView, elt, bAdd, ptClick);

                    this.View.InitialiserLesSelectionnes();

                    this.MAJTexteContour();

                    return bRes;
                }
            }

            return false;
        }

        public override bool SelectionPoint(Composants.PanelView currentView, Vect2D click)
        {
            if (currentView != null && currentView == View)
            {
                // A click on a free position can add a point to the contour; the return value
                // tells whether a point was actually added.
                bool bPointAjoute = m_lstMursInt.ClickPosition(this.View, true, click);
                this.MAJTexteContour();

                return bPointAjoute;
            }
            return false;
        }

        public override void Dessiner(Composants.PanelView currentView)
        {
            if (currentView != null && currentView == this.View && m_lstMursInt != null)
            {
                m_lstMursInt.DessinerlaTete(currentView);
            }
        }

        public override void ElementsAjoutes(Composants.PanelView currentView, ref List<D2Engine.D2ElementStruct> collecEltStruct)
        {
            // The room outline is added only when the checkbox is checked. The segments of the
            // contour being entered are added below for this view whether or not it is checked.
            if (currentView != null && currentView == View && collecEltStruct != null && this.checkBoxContour.Checked)
                LesDonnees.ElementsAjoutes(View, ref collecEltStruct, IdPiece1, this.btnColorContour.BackColor);
            if (currentView == null || currentView != View || m_lstMursInt == null)
                return;
            // DonnerElements fills a map from each contour segment to a number that is passed to
            // MAJAttributStructEltSelect when the segment is coloured.
            Dictionary<D2Engine.D2ElementStruct, double> dicoResultatsDeptrack = new Dictionary<D2Engine.D2ElementStruct, double>();
            m_lstMursInt.DonnerElements(ref dicoResultatsDeptrack);

            // ajout des pts du contour a l'appli Convertisseur
            foreach(KeyValuePair<D2Engine.D2ElementStruct, double> kvp in dicoResultatsDeptrack)
            {
                // colorie le segment
                currentView.MAJAttributStructEltSelect(kvp.Key, false, kvp.Value);
                // Contour segments are appended after the room outline, so they are added even
                // when the outline checkbox is unchecked.
                collecEltStruct.Add(kvp.Key);
            }
        }

        #region Gestion des controles
        protected void MAJTexteContour()
        {
            // Valider is enabled for FERME and OUVERT, and Fermer only for OUVERT. Point hovering
            // is turned off only once the contour is closed, and Annuler sélection is disabled
            // only when the contour is empty.
            switch (m_lstMursInt.TypeContour)
            {
                case ListeMurs.enumContour.FERME:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = true;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = LoadString("IDS_CONTOUR_FERME");
                    View.AutoriserSurvolPts = false;
                    break;
                case ListeMurs.enumContour.OUVERT:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = true;
                    btnFermerContour.Enabled = true;
                    labelContour.Text = LoadString("IDS_CONTOUR_OUVERT");
                    View.AutoriserSurvolPts = true;
                    break;
                case ListeMurs.enumContour.INCOMPLET:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = false;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = LoadString("IDS_CONTOUR_INCOMPLET");
                    View.AutoriserSurvolPts = true;
                    break;
                case ListeMurs.enumContour.VIDE:
                default:
                    btnDeselect.Enabled = false;
                    buttonSuivant.Enabled = false;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = LoadString("IDS_CONTOUR_VIDE");
                    // Any unexpected state falls into this branch and is reset to VIDE, so the
                    // buttons and the stored state agree.
                    m_lstMursInt.TypeContour = ListeMurs.enumContour.VIDE;
                    View.AutoriserSurvolPts = true;
                    break;
            }

        }
        private void btnDeselect_Click(object sender, EventArgs e)
        {
            if (this.View != null)
            {
                // Déselectionner
                m_lstMursInt.Undo();

                // Rafraichir l'affichage
                this.View.InitialiserLesSelectionnes();

                this.MAJTexteContour();
            }
        }

        private void btnFermerContour_Click(object bidon1, EventArgs bidon2)
        {
            if (this.View != null)
            {
                // Closes the open contour. MAJTexteContour then switches the state to FERME, so
                // Valider becomes a true validation.
                m_lstMursInt.Fermer(View);

                // Rafraichir l'affichage
                this.View.InitialiserLesSelectionnes();

                this.MAJTexteContour();
            }
        }
        #endregion

        private void btnColorContour_Click(object sender, EventArgs e)
        {
            // Only btnColorContour uses this handler, so sender is that button and its BackColor
            // is the colour used by ElementsAjoutes.
            Button btn = sender as Button;
            this.colorDialog.Color = btn.BackColor;
            if (this.colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                btn.BackColor = this.colorDialog.Color;
                // The view's selection is reset so the room outline is drawn again in the new
                // colour.
                this.View.InitialiserLesSelectionnes();
            }
        }

        private void checkBoxContour_CheckedChanged(object sender, EventArgs e)
        {
            // The view's selection is reset so ElementsAjoutes adds or drops the room outline
            // according to the checkbox.
            this.View.InitialiserLesSelectionnes();
        }

        private void buttonAnnuler_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when something has been entered; the default button is
            // No, and answering No keeps the panel open.
            if (m_lstMursInt.TypeContour != ListeMurs.enumContour.VIDE)
                if (MessageBox.Show(LoadString("IDS_ANNULER_POTEAU"), Program.FormPrincipale.Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

            // Enregistre la couleur du contour dans les prefs
            Program.IniParam.SetValue("Couleur", "PieceEnCreerObjet", this.btnColorContour.BackColor.ToArgb());
            Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", this.checkBoxContour.Checked);

            // The command ends before the list is dropped; nothing is stored in LesDonnees on this
            // path.
            Program.FormPrincipale.FinCommande(true, null);
            m_lstMursInt = null;
        }
        private void buttonSuivant_Click(object sender, EventArgs e)
        {
            // dans le cas ou le contour est ouvert 
            if (m_lstMursInt.TypeContour == ListeMurs.enumContour.OUVERT)
            {
                // on ferme le contour 
                this.btnFermerContour_Click(null, null);
            }
            else
            {
                // The steps run in order: save preferences, TerminerSaisie, store via
                // NouveauMurInt, then FinCommande. If any step throws, GererException handles it
                // and m_lstMursInt is not cleared, so the panel stays usable.
                try
                {
                    // Enregistre la couleur du contour dans les prefs
                    Program.IniParam.SetValue("Couleur", "PieceEnCreerObjet", this.btnColorContour.BackColor.ToArgb());
                    Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", this.checkBoxContour.Checked);

                    m_lstMursInt.TerminerSaisie();


                    // Modifier les données pour indiquer le changement.
                    LesDonnees.NouveauMurInt(m_lstMursInt, IdPiece1);

                    Program.FormPrincipale.FinCommande(true, null);
                    m_lstMursInt = null;
                }
                catch (Exception ex)
                {
                    Program.GererException(ex);
                }
            }
        }

        #region  Generated            
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when called from Dispose rather than
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationPoteaux));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.buttonSuivant = new System.Windows.Forms.Button();
            this.labelPiece = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnFermerContour = new System.Windows.Forms.Button();
            this.labelContour = new System.Windows.Forms.Label();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.groupBoxAff = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColorContour = new System.Windows.Forms.Button();
            this.checkBoxContour = new System.Windows.Forms.CheckBox();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBoxAff.SuspendLayout();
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
            this.label1.Text = "Création de poteaux ou murs intérieurs";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
            this.buttonAnnuler.Location = new System.Drawing.Point(16, 241);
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
            this.buttonSuivant.Location = new System.Drawing.Point(132, 241);
            this.buttonSuivant.Name = "buttonSuivant";
            this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
            this.buttonSuivant.TabIndex = 3;
            this.buttonSuivant.Text = " Valider";
            this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSuivant.UseVisualStyleBackColor = true;
            this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
            // 
            // labelPiece
            // 
            this.labelPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPiece.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPiece.Location = new System.Drawing.Point(6, 30);
            this.labelPiece.Name = "labelPiece";
            this.labelPiece.Size = new System.Drawing.Size(237, 16);
            this.labelPiece.TabIndex = 5;
            this.labelPiece.Text = "Pièce : ";
            this.labelPiece.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnFermerContour);
            this.groupBox1.Controls.Add(this.labelContour);
            this.groupBox1.Controls.Add(this.btnDeselect);
            this.groupBox1.Location = new System.Drawing.Point(9, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Contour courant";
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
            // groupBoxAff
            // 
            this.groupBoxAff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxAff.Controls.Add(this.label2);
            this.groupBoxAff.Controls.Add(this.btnColorContour);
            this.groupBoxAff.Controls.Add(this.checkBoxContour);
            this.groupBoxAff.Location = new System.Drawing.Point(9, 161);
            this.groupBoxAff.Name = "groupBoxAff";
            this.groupBoxAff.Size = new System.Drawing.Size(229, 70);
            this.groupBoxAff.TabIndex = 1;
            this.groupBoxAff.TabStop = false;
            this.groupBoxAff.Text = "Affichage";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Couleur :";
            // 
            // btnColorContour
            // 
            this.btnColorContour.BackColor = System.Drawing.Color.Tomato;
            this.btnColorContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnColorContour.Location = new System.Drawing.Point(79, 38);
            this.btnColorContour.Name = "btnColorContour";
            this.btnColorContour.Size = new System.Drawing.Size(69, 25);
            this.btnColorContour.TabIndex = 0;
            this.btnColorContour.UseVisualStyleBackColor = false;
            this.btnColorContour.Click += new System.EventHandler(this.btnColorContour_Click);
            // 
            // checkBoxContour
            // 
            this.checkBoxContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxContour.AutoSize = true;
            this.checkBoxContour.Location = new System.Drawing.Point(14, 18);
            this.checkBoxContour.Name = "checkBoxContour";
            this.checkBoxContour.Size = new System.Drawing.Size(189, 17);
            this.checkBoxContour.TabIndex = 1;
            this.checkBoxContour.Text = "Contour de pièce et murs intérieurs";
            this.checkBoxContour.UseVisualStyleBackColor = true;
            this.checkBoxContour.CheckedChanged += new System.EventHandler(this.checkBoxContour_CheckedChanged);
            // 
            // CreationPoteaux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuler;
            this.ClientSize = new System.Drawing.Size(250, 500);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxAff);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelPiece);
            this.Controls.Add(this.buttonSuivant);
            this.Controls.Add(this.buttonAnnuler);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreationPoteaux";
            this.ShowInTaskbar = false;
            this.Text = "Projet Viz\'All";
            this.AcceptButton = this.buttonSuivant;
            this.groupBox1.ResumeLayout(false);
            this.groupBoxAff.ResumeLayout(false);
            this.groupBoxAff.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Designer-created controls; MAJTexteContour sets their Enabled and Text at run time
        /// depending on the contour state.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAnnuler;
        private System.Windows.Forms.Button buttonSuivant;
        private System.Windows.Forms.Label labelPiece;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.Label labelContour;
        private System.Windows.Forms.GroupBox groupBoxAff;
        private System.Windows.Forms.CheckBox checkBoxContour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnColorContour;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnFermerContour;
		#endregion
	}
        
}
