/*
 * Runs a room-creation command on one drawing view: the user picks wall elements to build a
 * contour, names the room, sets a ceiling height and optional descriptions, then validates. Every
 * selection, click and drawing callback that comes from the command's own View is routed to a
 * single ListeMurs, which holds the contour being built. After each change, MAJTexteContour sets
 * the buttons and the label from the contour state. Validating closes an open contour first, then
 * requires a name before calling NouvellePiece and ending the command. Cancelling asks for
 * confirmation when something is already picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GenericEngine;
using Commun;
using Commun.MyDrawing;
using Commun.MyMath;
using D2Engine;
using Convertisseur.Composants;
using Convertisseur.Main;
using Donnees = Convertisseur.Forms.TalteNex.Donnees;

namespace Convertisseur.Forms.TalteNex
{
    public partial class CreationPiece : CommandeTalteNex
    {
        /// <summary>
        /// Wall contour being built. All selection callbacks for View read or update it, and it is
        /// set to null once the command ends through either button.
        /// </summary>
        private ListeMurs m_lstMursPiece;
        /// <summary>
        /// Descriptions attached to the room. It stays null until the description dialog is
        /// confirmed once, and it is passed unchanged to NouvellePiece.
        /// </summary>
        private Donnees.DesDescriptions m_descripPiece;

        public CreationPiece(PanelView laView, Donnees donnees)
            :
            base(laView, donnees)
        {
            InitializeComponent();

            // For each of the three button images, the colour of the top-left pixel becomes
            // transparent.
            if (buttonAnnuler.Image is System.Drawing.Bitmap btm)
                btm.MakeTransparent(btm.GetPixel(0, 0));

            if (buttonSuivant.Image is System.Drawing.Bitmap btm1)
                btm1.MakeTransparent(btm1.GetPixel(0, 0));

            if (btnDeselect.Image is System.Drawing.Bitmap btm2)
                btm2.MakeTransparent(btm2.GetPixel(0, 0));

            Donnees.RemplirParXml(comboPiece, true);

            // IdPiece1 later receives the id returned by NouvellePiece when the user validates.
            IdPiece1 = -1;
            IdPiece2 = -1;
            // unIgnore is only needed for the ref parameter, and the value written back into it is
            // discarded.
            double unIgnore = 0.0;
            numEditHauteur.SetChiffresApresVirgule(LesDonnees.Unités.NbChiffresApresVirgule(ref unIgnore));
            numEditHauteur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
            numEditHauteur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);
			// The default height is 2.5 converted to project units. When the level already has
			// rooms, the height of the last room in its list replaces it, so the next room reuses
			// that value.
			double val = LesDonnees.ConvertirEnUniteProjet(2.5);
            if (LesDonnees.InfosDuNiveau.ListeDesPieces != null && LesDonnees.InfosDuNiveau.ListeDesPieces.Count > 0)
                val = LesDonnees.InfosDuNiveau.ListeDesPieces[LesDonnees.InfosDuNiveau.ListeDesPieces.Count - 1].Hauteur;

            numEditHauteur.Text = LesDonnees.Unités.ChiffreSuivantUnite(val);

            // The list starts empty, so MAJTexteContour puts the form in its VIDE state, with
            // Valider, Fermer and Annuler sélection disabled.
            m_lstMursPiece = new ListeMurs(LesDonnees.Unités, View.D2EngineFile, false, null);
            MAJTexteContour();
            Program.FormPrincipale.MajTexteAideTooTips(null,
                                                       null,
                                                       GetTexteAideSelection(EnumTypeSelection.Tout));

            // With the designer sizes, delta is 250 - (100 + 100) = 50, so each button is
            // registered with a factor of 0.5 and an offset of -25.
            int delta = Width - (buttonSuivant.Width + buttonAnnuler.Width);
            AddCtrlDynamicWidth(buttonSuivant, 0.5, -0.5 * delta);
            AddCtrlDynamicWidth(buttonAnnuler, 0.5, -0.5 * delta);
            comboPiece.Focus();
        }

        // Lance la commande suivante si besoin est, renvoie false si on a pu lancer la commande suivante
        public override bool FinDialog(bool bValider)
        {   //Lance la commande suivante
            // Returns false only when the user validated and the switch to the TaltenexActions
            // step succeeded. It returns true otherwise, including on cancel.
            if (bValider && Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
                return false;
            return true;
        }

        public override bool AutoriserSelection(PanelView currentView,
                                       ElementRef elt,
                                       Vect2D click,
                                       bool bDejaSelectionne)
        {
            // In View, the wall list decides both removals and additions. In any other view, an
            // element may only be selected if it is not selected yet.
            if (currentView != null && currentView == View)
            {
                if (bDejaSelectionne)
                    return m_lstMursPiece.PeutOnRetirerElement(View, elt, false, null);

                D2ElementType type = currentView.D2EngineFile.GetElementType(elt);
                // Text and TrueType elements skip the wall checks, because ChangementSelection
                // only reads their text and never adds them to the contour.
                if (type == D2ElementType.Text || type == D2ElementType.TrueType)
                    return true;// On autorise le txt mais mais il faut pas le vérifier si on le peut comme un mur

                return m_lstMursPiece.PeutOnAjouterElement(View, elt, false, null);
            }
            return !bDejaSelectionne;
        }

        public override bool EstSelectionne(PanelView currentView, ElementRef elt)
        {
            if (currentView != null && currentView == View && elt != null)
                return m_lstMursPiece.RechercheSiSelectionne(elt) > -1;

            return false;
        }

        /// <summary>
        /// Returns true when the selection changed: after a clear, or when the wall list reports a
        /// change.
        /// </summary>
        public override bool ChangementSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            if (currentView != null && currentView == View)
            {
                // A null element means clearing everything, so the wall list is reset.
                if (elt == null)
                {   // clear all
                    m_lstMursPiece.Initialiser();
                    MAJTexteContour();
                    return true;
                }
                else
                {   // special case for texts
                    if (currentView.D2EngineFile != null)
                    {
                        D2ElementType type = currentView.D2EngineFile.GetElementType(elt);
                        if (type == D2ElementType.Text)
                        {
                            // Only a label picked while the name box is empty fills the name, so a
                            // typed or earlier name is never overwritten. It returns false because
                            // the label does not join the contour.
                            if (bAdd && comboPiece.Text == "")
                            {
                                D2TextStruct struc = currentView.D2EngineFile.GetElementParams(elt) as D2TextStruct;
                                comboPiece.Text = struc.Text;
                            }
                            return false;
                        }
                        if (type == D2ElementType.TrueType)
                        {
                            if (bAdd && comboPiece.Text == "")
                            {
                                D2TrueTypeStruct struc = currentView.D2EngineFile.GetElementParams(elt) as D2TrueTypeStruct;
                                comboPiece.Text = struc.Text;
                            }
                            return false;
                        }
                        // otherwise someting else
                        bool bRes = m_lstMursPiece.ChangerSelection(currentView, elt, bAdd, ptClick);
                        // The view's selection colours are rebuilt after every wall change.
                        View.InitialiserLesSelectionnes(); // when we remove some of the walls the color of others must change
                        MAJTexteContour();
                        return bRes;
                    }
                }
            }
            return false;
        }

        public override bool SelectionPoint(PanelView currentView, Vect2D click)
        {
            if (currentView != null && currentView == View)
            {
                // A click on an empty point is handed to the wall list, which may extend the
                // contour.
                bool bRes = m_lstMursPiece.ClickPosition(View, true, click);
                MAJTexteContour();
                return bRes;
            }
            return false;
        }

        public override void Dessiner(PanelView currentView)
        {
            if (currentView != null && currentView == View)
                m_lstMursPiece.DessinerlaTete(currentView);
        }

        public override void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
        {
            // The null check matters because m_lstMursPiece is set to null once the command has
            // ended. Each element from the wall list comes with a double that updates its view
            // attribute before the element is appended to the caller's list.
            if (currentView != null && currentView == View && collecEltStruct != null && m_lstMursPiece != null)
            {
                Dictionary<D2ElementStruct, double> dico = new Dictionary<D2ElementStruct, double>();
                m_lstMursPiece.DonnerElements(ref dico);
                foreach (KeyValuePair<D2ElementStruct, double> elt in dico)
                {
                    currentView.MAJAttributStructEltSelect(elt.Key, false, elt.Value);
                    collecEltStruct.Add(elt.Key);
                }
            }
        }

        #region privé

        protected void MAJTexteContour()
        {
            // Valider is enabled for FERME and OUVERT only. Fermer is enabled only for OUVERT.
            // Point hovering is turned off only once the contour is closed.
            switch (m_lstMursPiece.TypeContour)
            {
                case ListeMurs.enumContour.FERME:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = true;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_FERME");
                    View.AutoriserSurvolPts = false;
                    break;
                case ListeMurs.enumContour.OUVERT:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = true;
                    btnFermerContour.Enabled = true;
                    labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_OUVERT");
                    View.AutoriserSurvolPts = true;
                    break;
                case ListeMurs.enumContour.INCOMPLET:
                    btnDeselect.Enabled = true;
                    buttonSuivant.Enabled = false;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_INCOMPLET");
                    View.AutoriserSurvolPts = true;
                    break;
                case ListeMurs.enumContour.VIDE:
                default:
                    btnDeselect.Enabled = false;
                    buttonSuivant.Enabled = false;
                    btnFermerContour.Enabled = false;
                    labelContour.Text = ResourceLoader.LoadString("IDS_CONTOUR_VIDE");
                    // Any unknown contour value is forced back to VIDE, so later checks against
                    // VIDE treat it as empty.
                    m_lstMursPiece.TypeContour = ListeMurs.enumContour.VIDE;
                    View.AutoriserSurvolPts = true;
                    break;
            }
        }

        private void btnDescriptionPiece_Click(object sender, EventArgs e)
        {
            // The screen point at the top-right corner of the description button, so the dialog
            // opens beside it.
            var location = groupBoxPiece.PointToScreen(new System.Drawing.Point(btnDescriptionPiece.Location.X + btnDescriptionPiece.Width, btnDescriptionPiece.Location.Y));

            var descrLoc = new List<Donnees.UneDescription>();
            // Descriptions change only when the dialog returns true. The set is created on first
            // use or emptied by Init, then refilled from descrLoc, so the dialog's list replaces
            // the old one.
            if (AffichageBoiteDescriptions(Donnees.enumTypeDescription.DESCR_SUR_PIECE, location, m_descripPiece, ref descrLoc))
            {
                if (m_descripPiece == null)
                    m_descripPiece = new Donnees.DesDescriptions(Donnees.enumTypeDescription.DESCR_SUR_PIECE);
                else
                    m_descripPiece.Init();

                foreach (var descr in descrLoc)
                    m_descripPiece.Add(descr);
            }
        }

        void btnDeselect_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                // Undoes the last contour step, then refreshes the colours and the form state.
                m_lstMursPiece.Undo();
                View.InitialiserLesSelectionnes();
                MAJTexteContour();
            }
        }

        void btnFermerContour_Click(object bidon1, EventArgs bidon2)
        {
            if (View != null)
            {
                // Closes the open contour in View. MAJTexteContour then moves the form to the
                // closed state.
                m_lstMursPiece.Fermer(View);
                View.InitialiserLesSelectionnes();
                MAJTexteContour();
            }
        }
        

        void buttonAnnuler_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when walls are picked, with No as the default button.
            // Answering No keeps the command running.
            if (m_lstMursPiece.TypeContour != ListeMurs.enumContour.VIDE)
            {
                if (MessageBox.Show(ResourceLoader.LoadString("IDS_ANNULER_PIECE"), Program.FormPrincipale.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            Program.FormPrincipale.FinCommande(true, null);
            m_lstMursPiece = null;
        }

        void buttonSuivant_Click(object sender, EventArgs e)
        {
            // While the contour is open, Valider only closes it and returns, so a second click is
            // needed to create the room.
            if (m_lstMursPiece.TypeContour == ListeMurs.enumContour.OUVERT)
            {
                btnFermerContour_Click(null, null);
                return;
            }

            if (comboPiece.Text == "")
            {
                MessageBox.Show(ResourceLoader.LoadString("IDS_NOM_PIECE_VIDE"));
                comboPiece.Focus();
                return;
            }
            // The name is trimmed before it is stored.
            comboPiece.Text = comboPiece.Text.Trim();
            try
            {
                double hauteur;
                // The height is optional, and -1 is passed when no value can be read.
                if (!numEditHauteur.GetValue(out hauteur))//on fait comme si on avait aucune valeur car elle n'est pas obligatoire
                    hauteur = -1;

                // If creation throws, the exception is handled and the command stays open with its
                // contour intact.
                IdPiece1 = LesDonnees.NouvellePiece(m_lstMursPiece, comboPiece.Text, hauteur,m_descripPiece);
                Program.FormPrincipale.FinCommande(true, null);
                m_lstMursPiece = null;
            }
            catch (Exception exc)
            {
                Program.GererException(exc);
            }
        }

        #endregion
    }
}
