using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using D2Engine;
using Convertisseur.Forms;
using Convertisseur.Main;
using Commun;
using Commun.MyMath;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Keeps the picking state between calls from the view: the first construction
    /// (m_ptStruct1SurPiece1, m_ptStruct1SurPiece2, m_lineStruct1), the second construction (the
    /// m_ptStruct2_ fields and m_lineStruct2) and the segment numbers they sit on, all cleared
    /// together by AnnulerTout. A construction is complete when both of its points exist. The
    /// second construction is only started once the first is complete, and once it is complete
    /// PeutOnCliquerDansLaVue refuses any further pick until something is deselected.
    /// </summary>
    public class CreationOuvertures : CommandeTalteNex
	{
        /// <summary>
        /// Returns the first construction's point on the first contour in project units, as the
        /// click handlers store it. It returns (0,0) while no point is picked, so a caller cannot
        /// tell an unset point from one at the origin.
        /// </summary>
        internal Vect2D VectASur1
        {
            get
            {
                if (m_ptStruct1SurPiece1 != null)
                    return m_ptStruct1SurPiece1.Position;
                else
                    return new Vect2D(0, 0);
            }
        }

        /// <summary>
        /// Returns the second construction's point on the first contour, or (0,0) while unset. This
        /// point is only set after the first construction is complete, either by a later click or
        /// by CreationParAxe in axis mode.
        /// </summary>
        internal Vect2D VectBSur1
        {
            get
            {
                if (m_ptStruct2_SurPiece1 != null)
                    return m_ptStruct2_SurPiece1.Position;
                else
                    return new Vect2D(0, 0);
            }
        }

        /// <summary>
        /// Returns the first construction's point on the second contour. For an opening inside a
        /// single room it equals VectASur1, because the handlers copy the first point instead of
        /// searching a second contour.
        /// </summary>
        internal Vect2D VectASur2
        {
            get
            {
                if (m_ptStruct1SurPiece2 != null)
                    return m_ptStruct1SurPiece2.Position;
                else
                    return new Vect2D(0, 0);
            }
        }

        /// <summary>
        /// Returns the second construction's point on the second contour, or (0,0) while unset. It
        /// equals VectBSur1 when there is no second contour.
        /// </summary>
        internal Vect2D VectBSur2
        {
            get
            {
                if (m_ptStruct2_SurPiece2 != null)
                    return m_ptStruct2_SurPiece2.Position;
                else
                    return new Vect2D(0, 0);
            }
        }

        /// <summary>
        /// Returns the segment number on the first contour that both constructions use, or -1
        /// before any pick. See m_iSeg1 for how it indexes the contour list.
        /// </summary>
        internal int NumeroSeg1
        {
            get { return m_iSeg1; }
        }

        /// <summary>
        /// Returns the segment number on the second contour. It is -1 before a pick and also for an
        /// opening inside a single room, where CreerLigne is always given -1.
        /// </summary>
        internal int NumeroSeg2
        {
            get { return m_iSeg2; }
        }
        
        #region Champs prives
		
		/// <summary>
		/// The first construction's point on the first contour, null until picked. Together with
		/// m_ptStruct1SurPiece2 it decides which branch of ClickPosition and ClickDirection a click
		/// takes.
		/// </summary>
		private D2PointStruct m_ptStruct1SurPiece1 = null;
        /// <summary>
        /// The first construction's point on the second contour. It can be set while
        /// m_ptStruct1SurPiece1 is still null, when a click fitted only the second contour; the
        /// next click then fills in the first-contour side.
        /// </summary>
        private D2PointStruct m_ptStruct1SurPiece2 = null;
        /// <summary>
        /// The line drawn between the two first-construction points. CreerLigne leaves it null when
        /// both points coincide, as happens inside a single room.
        /// </summary>
        private D2LineStruct m_lineStruct1 = null;
        /// <summary>
        /// A 1-based segment number on m_lstContour1. A straight segment runs from element iSeg-1
        /// to element iSeg; when element iSeg-1 is an ARC, the arc is given by elements iSeg-2,
        /// iSeg-1 and iSeg. For example, straight segment 3 uses list entries 2 and 3.
        /// Second-construction points are searched only on this segment or on m_iSeg1Bis, which
        /// keeps both edges of the opening on the same wall.
        /// </summary>
        private int m_iSeg1 = -1;
        /// <summary>
        /// A value below 1 means there is no alternate. Whenever only the alternate fits a new
        /// point, the code swaps the two, so m_iSeg1 always holds the segment actually in use.
        /// </summary>
        private int m_iSeg1Bis = -1; // si on peut le sélectionner sur un point commun entre deux vecteurs
        /// <summary>
        /// The segment number on m_lstContour2, indexed as for m_iSeg1. It is stored by CreerLigne
        /// for the first construction and reused as the only segment allowed for the second
        /// construction.
        /// </summary>
        private int m_iSeg2 = -1;
        /// <summary>
        /// This is swapped with m_iSeg2 in the same way as m_iSeg1Bis is with m_iSeg1.
        /// </summary>
        private int m_iSeg2Bis = -1; // si on peut le sélectionner sur un point commun entre deux vecteurs

        /// <summary>
        /// The second construction's point on the first contour. Once both second-construction
        /// points are set, Suivant becomes enabled and PeutOnCliquerDansLaVue refuses further
        /// picks.
        /// </summary>
        private D2PointStruct m_ptStruct2_SurPiece1 = null;
        /// <summary>
        /// The second construction's point on the second contour. It can be set without its
        /// first-contour partner when a second-construction click only fits the second contour.
        /// </summary>
        private D2PointStruct m_ptStruct2_SurPiece2 = null;
        /// <summary>
        /// The second construction's line, rebuilt by CreerLigne. It is null when its two points
        /// coincide.
        /// </summary>
        private D2LineStruct m_lineStruct2 = null;

        /// <summary>
        /// Contours as VectTalteNex lists. They are matched against values from ConvertirEnMetre and
        /// go through ConvertirEnUniteProjet before being compared with stored positions.
        /// m_lstContour2 is null when the opening is inside a single room.
        /// </summary>
        private List<Donnees.VectTalteNex> m_lstContour1 = null;
        private List<Donnees.VectTalteNex> m_lstContour2 = null;

        /// <summary>
        /// True when the second id has no room info and the level's exterior contour is used
        /// instead. In that case the inside-a-room tests skip the second contour, so a click inside
        /// the exterior contour can still be projected onto it.
        /// </summary>
        private bool m_b2EstContourExt = false;
        
        /// <summary>
        /// The length tolerance in the project's unit, read once in the constructor and passed to
        /// every intersection, projection and arc search in this class.
        /// </summary>
        private double m_dTolExact = 0;
        /// <summary>
        /// Set by the Suivant button and cleared by Annuler. FinDialog reads it to choose between
        /// the opening-attributes step and the actions step.
        /// </summary>
        private bool m_bSuivant = false;

        #endregion

        #region Constructeurs et initialisations

        /// <summary>
        /// Builds the contour list for each side, fills the room label, restores the display
        /// settings and prepares the width box. idPiece1 must name a room with info, since its
        /// infos are used without a null check. An iIDPiece2 of 0 or less means an opening inside
        /// that room, while a positive id with no room info selects the level's exterior contour.
        /// </summary>
        public CreationOuvertures(Composants.PanelView laView, Donnees donnees, int idPiece1, int iIDPiece2)
            : base(laView, donnees)
		{
            InitializeComponent();
            // Each button image gets its top-left pixel colour made transparent, so the bitmap
            // background disappears. An image that is not a Bitmap is left as it is.
            Bitmap image = buttonAnnuler.Image as Bitmap;
            if (image != null)
                image.MakeTransparent(image.GetPixel(0, 0));
            image = buttonSuivant.Image as Bitmap;
            if (image != null)
                image.MakeTransparent(image.GetPixel(0, 0));
            image = btnDeselect.Image as Bitmap;
            if (image != null)
                image.MakeTransparent(image.GetPixel(0, 0));

            // These ids are read again by ElementsAjoutes to draw the room outlines.
            IdPiece1 = idPiece1;
            IdPiece2 = iIDPiece2;
            
            // AnnulerTout touches only the picking fields, so calling it before the contours and
            // tolerance are set is enough to start with no construction.
            AnnulerTout();

            m_dTolExact = LesDonnees.ToleranceLongueurSelonUnite();
            m_bSuivant = false;

            Donnees.InfosPiece infosPiece1 = LesDonnees.DonnerInfosPiece(IdPiece1);
            // The first room's outline is turned into the list of points and arc markers that
            // every segment search in this class indexes through m_iSeg1.
            m_lstContour1 = MathTalteNex.CreerListeVectTalteNex(infosPiece1.ListeEltsContourPiece, true, LesDonnees.Unités);
            if (IdPiece2 > 0)
            {
               Donnees.InfosPiece infosPiece2 = LesDonnees.DonnerInfosPiece(IdPiece2);
               // A positive second id without room info is read as the level's exterior contour.
               // The label then shows the exterior contour's resource name after the first room's
               // name.
               if (infosPiece2 == null)
               {
                   m_lstContour2 = MathTalteNex.CreerListeVectTalteNex(LesDonnees.InfosDuNiveau.ListeEltsContourExterieur, true, LesDonnees.Unités);
                   // This appends to the prefix set on labelPiece in the designer, so the label
                   // shows that prefix followed by both names.
                   labelPiece.Text += infosPiece1.Nom + " / " + ResourceLoader.LoadString("IDS_CONTOUR_EXT");
                   m_b2EstContourExt = true;
               }
               else
               {
                   m_lstContour2 = MathTalteNex.CreerListeVectTalteNex(infosPiece2.ListeEltsContourPiece, true, LesDonnees.Unités);
                   labelPiece.Text += infosPiece1.Nom + " / " + infosPiece2.Nom;
                   m_b2EstContourExt = false;
               }
            }
            else
            {
                // There is no second contour. Later code tests m_lstContour2 for null and copies
                // the first-contour point instead of searching, and here the label text is
                // replaced rather than appended to.
                m_lstContour2 = null;
                labelPiece.Text = ResourceLoader.LoadString("IDS_DANS") + " " + infosPiece1.Nom;
            }

            // The outline colour and its visibility come from the ini file, with Tomato and
            // visible as defaults. The Annuler and Suivant handlers write both values back.
            btnColorContour.BackColor = Color.FromArgb(Program.IniParam.GetValue("Couleur", "PieceEnCreerObjet", Color.Tomato.ToArgb()));
            checkBoxContour.Checked = Program.IniParam.GetValue("Couleur", "AffPieceEnCreerObjet", true);

            short iChiffreApresVirgule = 0;
            double dValueDef = 0.0;
            // The number of decimals shown in the width box follows the project units.
            iChiffreApresVirgule = LesDonnees.Unités.NbChiffresApresVirgule(ref dValueDef);

            numEditLargeur.SetChiffresApresVirgule(iChiffreApresVirgule);
            numEditLargeur.SetInputType(Commun.XD2Components.Controls.NumericEdit.NumericEditType.Double);
            // The width box accepts positive decimal numbers only. PeutOnCliquerDansLaVue and
            // CreationParAxe still reject an empty, unreadable or zero value.
            numEditLargeur.SetIntervalValue(Commun.XD2Components.Controls.NumericEdit.IntervalEditType.Positive);

            // Turns on point hovering in the view for the duration of this command.
            View.AutoriserSurvolPts = true;
            // Applies the control state for "nothing picked": both mode buttons are enabled, the
            // width box follows the axis choice, and Suivant and Deselect are disabled.
            MAJTexteContour();

            // Shows the help text for the PtDteEtPlus selection type in the main form's tooltip
            // area.
            Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.PtDteEtPlus));

            // Gestion des largeurs en fonction de la largeur du text box
            int iWidthDif = this.Width - (buttonSuivant.Width + buttonAnnuler.Width);
            // At design size (a 250-wide borderless form and two 100-wide buttons), iWidthDif is
            // 50. Each button is therefore registered with AddCtrlDynamicWidth with factor 0.5 and
            // offset -25.
            AddCtrlDynamicWidth(buttonSuivant, 0.5, -0.5 * iWidthDif);
            AddCtrlDynamicWidth(buttonAnnuler, 0.5, -0.5 * iWidthDif);
		}

		/// <summary>
		/// Clears both constructions and every segment number, including the alternates. It leaves
		/// the contours, the tolerance and m_bSuivant unchanged. It is called on an empty
		/// selection, at the start of every fresh first pick, when CreationParAxe cannot place the
		/// opening, and by the Deselect, Annuler and Suivant buttons.
		/// </summary>
		private void AnnulerTout()
		{
            // premiere ouverture que l'on dessine
            m_ptStruct1SurPiece1 = null;
            m_ptStruct1SurPiece2 = null;
            m_lineStruct1 = null;
            m_iSeg1 = -1;
            m_iSeg1Bis = -1;
            m_iSeg2 = -1;
            m_iSeg2Bis = -1;
            
            // deuxième ouverture que l'on dessine, si besoin
            m_ptStruct2_SurPiece1 = null;
            m_ptStruct2_SurPiece2 = null;
            m_lineStruct2 = null;
		}

		#endregion

		#region Implémentation Commandes

        /// <summary>
        /// Called when the command ends. When validating, it asks the main form to switch to the
        /// attributes step if Suivant was pressed, or to the actions step otherwise, and returns
        /// false when the switch is accepted. A cancel or a refused switch returns true.
        /// </summary>
        public override bool FinDialog(bool bValider)
        {
            if (bValider)
            {
                if(m_bSuivant)
                {
                    if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexAttributsouverture))
                        return false;
                }
                else
                {
                    if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexActions))
                        return false;
                }                
            }
            return true;
        }

        //---------------------------------------------
        public override bool AutoriserSelection(Composants.PanelView currentView, GenericEngine.ElementRef elt, Vect2D click, bool bDejaSelectionne)
        {
            // In this command's view, an element not yet selected is accepted only if it is text
            // (its string can fill the width box) or a point or a line (a pick); null is refused.
            // For any other view, every element not yet selected is accepted.
            if (currentView != null && currentView == View && !bDejaSelectionne)
            {
                if (elt == null)
                    return false;

                D2ElementType eltType = currentView.D2EngineFile.GetElementType(elt);
                if(eltType == D2ElementType.TrueType || eltType == D2ElementType.Text)
                    return true;
                else
                {
                    D2ElementType eltTypeSuiv = View.D2EngineFile.GetElementType(elt);
                    if(eltTypeSuiv != D2ElementType.Point && eltTypeSuiv != D2ElementType.Line)
                        return false;
                    return true;
                }
            }
            else
            {
                return !bDejaSelectionne;
            }
        }

        //---------------------------------------------
		public override bool EstSelectionne(Composants.PanelView currentView, GenericEngine.ElementRef elt)
		{
			// Always returns false, so no drawing element is marked as selected by this command.
			// The picks are instead drawn as the temporary structures that ElementsAjoutes adds.
			return false;
		}
        
        //---------------------------------------------
        private bool PeutOnCliquerDansLaVue()
        {
            // This is the guard run before every pick. A pick is refused once the second
            // construction is complete.
            if (m_ptStruct2_SurPiece1 != null && m_ptStruct2_SurPiece2 != null)
                return false;

            // Axis mode also needs a positive width before any pick, because CreationParAxe builds
            // both edges from it right after the first construction is complete. The user is told
            // when the width is missing. Two-point mode needs no width.
            if (radioButtonAxe.Checked)
            {
                double dR;
                if (!numEditLargeur.GetValue(out dR) || dR <= 0)
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_SAISIR_LARGEUR"));
                    return false;
                }
            }
            return true;
        }

        //---------------------------------------------
        public override bool ChangementSelection(Composants.PanelView currentView, GenericEngine.ElementRef elt, bool bAdd, Commun.MyMath.Vect2D? ptClick)
        {
            // A null element resets the picking. A text element's string may fill the width box
            // and is otherwise ignored. A point goes to ClickPosition and a line to
            // ClickDirection, with the click and the line ends converted to metres so they match
            // the contour lists.
            if (currentView != null && currentView == View)
            {
                // An empty selection clears both constructions and returns true. This is the only
                // path here that returns true, because ClickPosition and ClickDirection return
                // false on every path.
                if (elt == null)	// aucun élmt sélectionné, on reboot
                {
                    AnnulerTout();
                    MAJTexteContour();
                    return true;
                }

                // Without ptClick there is no position to search with, so the element is ignored.
                if (currentView.D2EngineFile != null && ptClick != null)
                {
                    // pour ne pas géré le clic sur le texte pour la création d'une piece
                    D2ElementType eltType = currentView.D2EngineFile.GetElementType(elt);
                    if (eltType == D2ElementType.TrueType || eltType == D2ElementType.Text)
                    {
                        string sText = "";

                        if (eltType == D2ElementType.Text)
                            sText = ((D2TextStruct)currentView.D2EngineFile.GetElementParams(elt)).Text;
                        else
                            sText = ((D2TrueTypeStruct)currentView.D2EngineFile.GetElementParams(elt)).Text;

                        // The text is copied only into a box that is empty and enabled. A width
                        // already typed is kept, and nothing is written once picking has disabled
                        // the box.
                        if (numEditLargeur.Text == "" && numEditLargeur.Enabled)
                        {
                            numEditLargeur.Text = sText;
                        }
                        return false;
                    }

                    // The contours are searched in metres, so the click is converted first;
                    // positions are converted back to project units when they are stored.
                    Vect2D pt = LesDonnees.ConvertirEnMetre(ptClick.Value);
                    D2ElementType elementType = View.D2EngineFile.GetElementType(elt);
                    if (elementType == D2ElementType.Point)
                    {
                        return ClickPosition(currentView, pt);
                    }
                    else if (elementType == D2ElementType.Line)
                    {
                        // Only the two defining points of the picked line are used; ClickDirection
                        // crosses the line they define with the contours.
                        Vect2D ptBegin = LesDonnees.ConvertirEnMetre(currentView.D2EngineFile.ParameterPointElement(elt, 0));
                        Vect2D ptEnd = LesDonnees.ConvertirEnMetre(currentView.D2EngineFile.ParameterPointElement(elt, 1));
                        return ClickDirection(currentView, pt, ptBegin, ptEnd);
                    }
                }
            }
            return false;
        }

        //---------------------------------------------
        public override bool SelectionPoint(Composants.PanelView currentView, Vect2D click)
        {
            // Handles a click in this command's view; the position is converted to metres and
            // handled like a point pick by ClickPosition.
            if (currentView != null && currentView == View)
            {
                click = LesDonnees.ConvertirEnMetre(click); 
                return ClickPosition(View, click);
            }
            return false;
        }

        //---------------------------------------------
        public override void ElementsAjoutes(Composants.PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
		{
            // When the checkbox is on, the outline of each room is added in the chosen colour. The
            // second room is drawn only for a positive id, the same test the constructor uses to
            // decide there is a second side.
            if (currentView != null && currentView == View && collecEltStruct != null)
            {
                if (checkBoxContour.Checked)
                {
                    LesDonnees.ElementsAjoutes(View, ref collecEltStruct, IdPiece1, btnColorContour.BackColor);
                    if (IdPiece2 > 0)
                        LesDonnees.ElementsAjoutes(View, ref collecEltStruct, IdPiece2, btnColorContour.BackColor);
                }
            }

            // The picks are added after the outlines, first the first construction's points and
            // line and then the second construction's. Each one goes through
            // MAJAttributStructEltSelect with false before being added.
            if (m_ptStruct1SurPiece1 != null)
            {
                currentView.MAJAttributStructEltSelect(m_ptStruct1SurPiece1, false);
                collecEltStruct.Add(m_ptStruct1SurPiece1);
            }

            if (m_ptStruct1SurPiece2 != null)
            {
                currentView.MAJAttributStructEltSelect(m_ptStruct1SurPiece2, false);
                collecEltStruct.Add(m_ptStruct1SurPiece2);
            }
            if (m_lineStruct1 != null)
            {
                currentView.MAJAttributStructEltSelect(m_lineStruct1, false);
                collecEltStruct.Add(m_lineStruct1);
            }

            if (m_ptStruct2_SurPiece1 != null)
            {
                currentView.MAJAttributStructEltSelect(m_ptStruct2_SurPiece1, false);
                collecEltStruct.Add(m_ptStruct2_SurPiece1);
            }

            if (m_ptStruct2_SurPiece2 != null)
            {
                currentView.MAJAttributStructEltSelect(m_ptStruct2_SurPiece2, false);
                collecEltStruct.Add(m_ptStruct2_SurPiece2);
            }
            if (m_lineStruct2 != null)
            {
                currentView.MAJAttributStructEltSelect(m_lineStruct2, false);
                collecEltStruct.Add(m_lineStruct2);
            }
		}
				
		#endregion

        #region Gestion des selections 
        /// <summary>
        /// Click direction, le point click correspond à une direction
        /// soit dans le sens des aiguilles d'une montres, ou dans l'autre
        /// sens, la direction étant représenté par la droite formée par 
        /// le click et le projeté d'un pt du segment pt1, pt2
        /// </summary>
        /// <param name="currentView"></param>
        /// <param name="click"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        public bool ClickDirection(Composants.PanelView currentView, Vect2D click, Vect2D pt1, Vect2D pt2)
        {
            // Places the next point from a picked drawing line: the line through pt1 and pt2 (in
            // metres) is crossed with a contour with RechercheIntersection, and the current state
            // decides which point is placed. A fresh first pick places the whole first
            // construction. If the first construction has only one side, the other side is placed.
            // Once the first construction is complete, the second construction is searched only on
            // m_iSeg1 and m_iSeg2 or their alternates.
            if (!PeutOnCliquerDansLaVue())
                return false;

            // The first construction is incomplete. Three cases follow: nothing picked yet, only
            // the second-contour point known, or only the first-contour point known.
            if (m_ptStruct1SurPiece1 == null || m_ptStruct1SurPiece2 == null)
            {
                // premiere ouverture sur 2 pieces differentes ou pas
                if (m_ptStruct1SurPiece1 == null && m_ptStruct1SurPiece2 == null)
                {
                    // A fresh first pick also drops any earlier second construction.
                    AnnulerTout();
                    // on prend donc le premier des 2 points
                    Vect2D pt1Bis = pt1;
                    int iSegBis = -1;
                    // Searches the whole first contour. The returned segment number is below 1
                    // when the line misses the contour, and iSegBis receives a second segment when
                    // the crossing lies on a vertex shared by two segments.
                    int iSeg = MathTalteNex.RechercheIntersection(LesDonnees.Unités, m_lstContour1, ref pt1Bis, pt2, click, m_dTolExact, ref iSegBis);
                    if (iSeg < 1)
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                        return false;
                    }
                    // Axis mode refuses a crossing on a shared vertex without a message, because
                    // CreationParAxe shifts along m_iSeg1 alone and has no alternate to fall back
                    // on.
                    if (radioButtonAxe.Checked && iSegBis > 0)
                        return false;

                    // With two sides, the same line is also crossed with the second contour. Both
                    // crossings must exist before anything is stored, so a miss on either side
                    // leaves the state empty.
                    if (m_lstContour2 != null)
                    {
                        Vect2D pt1Suiv = pt1;
                        int iSegBisSuiv = -1;
                        int iSegSuiv = MathTalteNex.RechercheIntersection(LesDonnees.Unités, m_lstContour2, ref pt1Suiv, pt2, click, m_dTolExact, ref iSegBisSuiv);
                        if (iSegSuiv < 1)
                        {
                            MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                            return false;
                        }
                        if (radioButtonAxe.Checked && iSegBisSuiv > 0)
                            return false;

                        // on initialise les données pour la premiere ouverture
                        m_iSeg1 = iSeg;
                        m_iSeg1Bis = iSegBis;
                        m_ptStruct1SurPiece1 = new D2PointStruct();
                        // The point is stored in project units. CreerLigne then adds the
                        // second-contour point, m_iSeg2 and the line between the two points.
                        m_ptStruct1SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(pt1Bis);

                        // m_iSeg2Bis is set here because CreerLigne stores only the main segment
                        // number.
                        m_iSeg2Bis = iSegBisSuiv;
                        CreerLigne(true, false, LesDonnees.ConvertirEnUniteProjet(pt1Suiv), iSegSuiv);
                    }
                    else
                    {
                        // on initialise les données pour la premiere ouverture
                        m_iSeg1 = iSeg;
                        m_iSeg1Bis = iSegBis;
                        
                        m_ptStruct1SurPiece1 = new D2PointStruct();
                        m_ptStruct1SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(pt1Bis);
                        m_iSeg2Bis = -1;

                        // Inside a single room, the second point is the first point itself with
                        // segment -1, so no line is made.
                        CreerLigne(true, false, m_ptStruct1SurPiece1.Position, -1);
                    }
                    // In axis mode this turns the new first construction into both edges at once.
                    // In two-point mode it returns immediately.
                    CreationParAxe();
                }
                // deuxieme ouverture de la premiere construction sur la premiere piece
                else if (m_ptStruct1SurPiece1 == null)
                {
                    // Only the second-contour point is known, left by a click that fitted only
                    // that contour. The first-contour side and any second construction are
                    // recomputed from this line.
                    m_lineStruct1 = null;
                    m_iSeg1 = -1;
                    m_iSeg1Bis = -1;

                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;

                    Vect2D pt1Bis = pt1;
                    int iSegBis = -1;
                    int iSeg = MathTalteNex.RechercheIntersection(LesDonnees.Unités, m_lstContour1, ref pt1Bis, pt2, click, m_dTolExact, ref iSegBis);
                    if (iSeg < 1)
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                        return false;
                    }
                    if (radioButtonAxe.Checked && iSegBis > 0)
                        return false;

                    m_iSeg1Bis = iSegBis;
                    // With bDansPiece1 true, CreerLigne stores the point and m_iSeg1 and joins the
                    // point to the existing second-contour point.
                    CreerLigne(true, true, LesDonnees.ConvertirEnUniteProjet(pt1Bis), iSeg);
                    CreationParAxe();
                }
                // premiere ouverture sur la deuxieme piece
                else
                {
                    // Only the first-contour point is known. The second-contour side and any
                    // second construction are cleared before the line is crossed with the second
                    // contour.
                    m_ptStruct1SurPiece2 = null;
                    m_lineStruct1 = null;
                    m_iSeg2 = -1;
                    m_iSeg2Bis = -1;

                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;

                    if (m_lstContour2 != null)
                    {
                        Vect2D pt1Bis = pt1;
                        int iSegBis = -1;
                        int iSeg = MathTalteNex.RechercheIntersection(LesDonnees.Unités, m_lstContour2, ref pt1Bis, pt2, click,  m_dTolExact, ref iSegBis);
                        if (iSeg < 1)
                        {
                            MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                            return false;
                        }
                        if (radioButtonAxe.Checked && iSegBis > 0)
                            return false;

                        m_iSeg2Bis = iSegBis;
                        CreerLigne(true, false, LesDonnees.ConvertirEnUniteProjet(pt1Bis), iSeg);
                    }
                    else
                    {
                        m_iSeg2Bis = -1;
                        CreerLigne(true, false, m_ptStruct2_SurPiece1.Position, -1);
                    }
                    CreationParAxe();
                }
            }
            // DEUXIEME OUVERTURE
            // premiere ouverture sur 2 pieces differentes
            else if (m_ptStruct2_SurPiece1 == null && m_ptStruct2_SurPiece2 == null)
            {
                // The first construction is complete and the second is empty. The fixed-segment
                // overload of RechercheIntersection only reports whether the line crosses the
                // given segment, which keeps the second edge on the first edge's walls.
                m_lineStruct2 = null;

                // On commence par la premiere piece
                Vect2D pt1Bis = pt1;
                // si intersection impossible avec le m_iSeg1, on essaye sur le m_iSeg1Bis pt commun si existe
                if (!MathTalteNex.RechercheIntersection(m_lstContour1, m_iSeg1, ref pt1Bis, pt2,  m_dTolExact))
                {
                    // m_iSeg1 was missed, so the alternate is tried, but only when it exists (it
                    // is above 0).
                    if (m_iSeg1Bis < 1 || !MathTalteNex.RechercheIntersection(m_lstContour1, m_iSeg1Bis, ref pt1Bis, pt2,  m_dTolExact))
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                        return false;
                    }
                    else
                    {
                        // The alternate fitted, so it becomes m_iSeg1 and the old value becomes
                        // the alternate. Later searches for this opening then try the segment in
                        // use first.
                        int iSexTemp = m_iSeg1;
                        m_iSeg1 = m_iSeg1Bis;
                        m_iSeg1Bis = iSexTemp;
                    }
                }

                // The second contour is handled in the same way: m_iSeg2 first, then its alternate
                // with a swap.
                if (m_lstContour2 != null)
                {
                    Vect2D pt1Suiv = pt1;
                    // si intersection impossible avec le m_iSeg2, on essaye sur le m_iSeg2Bis pt commun si existe
                    if (!MathTalteNex.RechercheIntersection(m_lstContour2, m_iSeg2, ref pt1Suiv, pt2, m_dTolExact))
                    {
                        if (m_iSeg2Bis < 1 || !MathTalteNex.RechercheIntersection(m_lstContour2, m_iSeg2Bis, ref pt1Suiv, pt2,  m_dTolExact))
                        {
                            MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                            return false;
                        }
                        else
                        {
                            int iSexTemp = m_iSeg2;
                            m_iSeg2 = m_iSeg2Bis;
                            m_iSeg2Bis = iSexTemp;
                        }
                    }

                    // The first-contour point of the second construction is stored directly.
                    // CreerLigne then adds the second-contour side on m_iSeg2, which may just have
                    // been swapped.
                    m_ptStruct2_SurPiece1 = new D2PointStruct();
                    m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(pt1Bis);
                    CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(pt1Suiv), m_iSeg2);
                }
                else
                {
                    m_ptStruct2_SurPiece1 = new D2PointStruct();
                    m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(pt1Bis);
                    // Inside a single room, both second-construction points are the same, so there
                    // is no line.
                    CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);
                }
            }
            // deuxieme ouverture de la deuxieme construction sur la premiere piece
            else if (m_ptStruct2_SurPiece1 == null)
            {
                // The second construction has only its second-contour point, so its first-contour
                // side is found on m_iSeg1 or on its alternate.
                m_lineStruct2 = null;

                Vect2D pt1Bis = pt1;
                if (!MathTalteNex.RechercheIntersection(m_lstContour1, m_iSeg1, ref pt1Bis, pt2, m_dTolExact))
                {
                    if (m_iSeg1Bis < 1 || !MathTalteNex.RechercheIntersection(m_lstContour1, m_iSeg1Bis, ref pt1Bis, pt2, m_dTolExact))
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                        return false;
                    }
                    else
                    {
                        int iSexTemp = m_iSeg1;
                        m_iSeg1 = m_iSeg1Bis;
                        m_iSeg1Bis = iSexTemp;
                    }
                }

                // m_iSeg1 is passed back through CreerLigne, so it keeps the segment just used.
                CreerLigne(false, true, LesDonnees.ConvertirEnUniteProjet(pt1Bis), m_iSeg1);
            }
            // premiere ouverture sur la deuxieme piece
            else
            {
                // The second construction has only its first-contour point, so its second-contour
                // side is found on m_iSeg2 or on its alternate.
                m_lineStruct2 = null;

                if (m_lstContour2 != null)
                {
                    Vect2D pt1Bis = pt1;
                    if (!MathTalteNex.RechercheIntersection(m_lstContour2, m_iSeg2, ref pt1Bis, pt2,  m_dTolExact))
                    {
                        if (m_iSeg2Bis < 1 || !MathTalteNex.RechercheIntersection(m_lstContour2, m_iSeg2Bis, ref pt1Bis, pt2,  m_dTolExact))
                        {
                            MessageBox.Show(ResourceLoader.LoadString("IDS_NO_INTERSECTION"));
                            return false;
                        }
                        else
                        {
                            int iSexTemp = m_iSeg2;
                            m_iSeg2 = m_iSeg2Bis;
                            m_iSeg2Bis = iSexTemp;
                        }
                    }

                    CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(pt1Bis), m_iSeg2);
                }
                else
                {
                    CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);
                }
            }

            // Every placed point ends here: the view's selection is reinitialised and the controls
            // follow the new state. The early returns above skip this and leave the controls as
            // they were.
            View.InitialiserLesSelectionnes();
            MAJTexteContour();
            return false;
        }

        //---------------------------------------------
        public bool ClickPosition(Composants.PanelView currentView, Vect2D click)
        {
            // Places the next point from a position in metres. Each point is first sought with
            // RechercheContraintePosition, which also receives the view. When that finds no
            // segment and the click is outside the rooms, the click is projected onto the contour
            // instead. As in ClickDirection, the state decides which point is placed, and the
            // second construction is restricted to m_iSeg1 and m_iSeg2 or their alternates.
            if (!PeutOnCliquerDansLaVue())
                return false;

            // The first construction is incomplete.
            if (m_ptStruct1SurPiece1 == null || m_ptStruct1SurPiece2 == null)
            {
                // premiere ouverture sur 2 pieces differentes ou pas
                if (m_ptStruct1SurPiece1 == null && m_ptStruct1SurPiece2 == null)
                {
                    // A fresh first pick drops all earlier picks.
                    AnnulerTout();
                    Vect2D ptProj = click;
                    int iSegBis = -1;
                    // Searches the whole first contour. A result above 0 is a segment number, and
                    // ptProj, passed by ref, holds the position that gets stored.
                    int iSeg = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour1, ref ptProj, ref iSegBis);
                    if (iSeg > 0)
                    {
                        if (radioButtonAxe.Checked && iSegBis > 0)
                            return false;

                        m_iSeg1 = iSeg;
                        m_iSeg1Bis = iSegBis;
                        m_ptStruct1SurPiece1 = new D2PointStruct();
                        m_ptStruct1SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);

                        // With two sides, the second contour is searched again from the original
                        // click. If nothing is found there, the first construction keeps only its
                        // first-contour point and the next click completes it.
                        if (m_lstContour2 != null)
                        {
                            ptProj = click;
                            iSegBis = -1;
                            iSeg = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, ref ptProj, ref iSegBis);
                            if (iSeg > 0)
                            {
                                // Axis mode also refuses a shared vertex on the second contour,
                                // and it undoes the first-contour point just stored so the state
                                // is empty again.
                                if (radioButtonAxe.Checked && iSegBis > 0)
                                {
                                    m_ptStruct1SurPiece1 = null;
                                    m_iSeg1 = -1;
                                    m_iSeg1Bis = -1;
                                    return false;
                                }
                                m_iSeg2Bis = iSegBis;
                                CreerLigne(true, false, LesDonnees.ConvertirEnUniteProjet(ptProj), iSeg);
                                CreationParAxe();
                            }
                        }
                        else
                        {
                            m_iSeg2Bis = -1;
                            CreerLigne(true, false, m_ptStruct1SurPiece1.Position, -1);
                            CreationParAxe();
                        }
                    }
                    else
                    {
                        // Nothing was found on the first contour, so the second contour is tried
                        // alone; inside a single room there is nothing more to try.
                        if (m_lstContour2 != null)
                        {
                            ptProj = click;
                            iSegBis = -1;
                            iSeg = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, ref ptProj, ref iSegBis);
                        }
                        else
                        {
                            iSeg = -1;
                        }

                        if (iSeg > 0)
                        {
                            if (radioButtonAxe.Checked && iSegBis > 0)
                                return false;

                            // Only the second-contour point of the first construction is stored.
                            // The next click takes the branch that fills in the first-contour
                            // side.
                            m_iSeg2 = iSeg;
                            m_iSeg2Bis = iSegBis;
                            m_ptStruct1SurPiece2 = new D2PointStruct();
                            m_ptStruct1SurPiece2.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);
                        }
                        else
                        {
                            // on ne fait rien si le click est dans une piece
                            if (MathTalteNex.ClickDedans(m_lstContour1, click) ||
                                (!m_b2EstContourExt && m_lstContour2 != null && MathTalteNex.ClickDedans(m_lstContour2, click)))
                            {
                                // This test skips the exterior contour, because m_b2EstContourExt
                                // marks it as not being a room.
                                return false;
                            }

                            // The click is outside the rooms, so it is projected onto the first
                            // contour with RechercheProjection. That function returns a segment
                            // number above 0 on success, and an alternate when the projection lies
                            // on a shared vertex.
                            ptProj = click;
                            iSegBis = -1;
                            iSeg = MathTalteNex.RechercheProjection(LesDonnees.Unités, m_lstContour1, ref ptProj, m_dTolExact, ref iSegBis);
                            if (iSeg < 1)
                            {
                                MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                                return false;
                            }
                            if (radioButtonAxe.Checked && iSegBis > 0)
                                return false;

                            // With two sides, the same click is projected onto the second contour.
                            // Both projections must succeed before anything is stored.
                            if (m_lstContour2 != null)
                            {
                                Vect2D ptProjSuiv = click;
                                int iSegBisSuiv = -1;
                                int iSegSuiv = MathTalteNex.RechercheProjection(LesDonnees.Unités, m_lstContour2, ref ptProjSuiv, m_dTolExact, ref iSegBisSuiv);
                                if (iSegSuiv < 1)
                                {
                                    MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                                    return false;
                                }
                                if (radioButtonAxe.Checked && iSegBisSuiv > 0)
                                    return false;

                                Vect2D newPos1 = new Vect2D(0, 0);
                                Vect2D newPos2 = new Vect2D(0, 0);
                                // RechercheBonAxe moves both projections onto one axis line
                                // through the click, so the first construction crosses both walls
                                // along a single direction. The raw projections are kept when it
                                // returns false.
                                if (!RechercheBonAxe(click, iSeg, ptProj, iSegSuiv, ptProjSuiv, ref newPos1, ref newPos2))
                                {
                                    newPos1 = ptProj;
                                    newPos2 = ptProjSuiv;
                                }

                                m_iSeg1 = iSeg;
                                m_iSeg1Bis = iSegBis;
                                m_ptStruct1SurPiece1 = new D2PointStruct();
                                m_ptStruct1SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(newPos1);

                                m_iSeg2Bis = iSegBisSuiv;
                                CreerLigne(true, false, LesDonnees.ConvertirEnUniteProjet(newPos2), iSegSuiv);
                            }
                            else
                            {
                                m_iSeg1 = iSeg;
                                m_iSeg1Bis = iSegBis;
                                m_ptStruct1SurPiece1 = new D2PointStruct();
                                m_ptStruct1SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);
                                m_iSeg2Bis = -1;

                                CreerLigne(true, false, m_ptStruct1SurPiece1.Position, -1);
                            }
                            // Runs after either projection branch, for two sides or for a single
                            // room.
                            CreationParAxe();
                        }
                    }
                }
                // deuxieme point de la premiere construction sur la premiere piece
                else if (m_ptStruct1SurPiece1 == null)
                {
                    // Only the second-contour point is known. The second construction is cleared,
                    // and TrouveAutrePoint places the first-contour side anywhere on the first
                    // contour.
                    m_lineStruct1 = null;
                    m_iSeg1 = -1;

                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;

                    // A false result covers three cases: no fit, a click inside a room, or a
                    // shared vertex refused in axis mode. In each case the no-projection message
                    // is shown and the known second-contour point is left in place.
                    if (!TrouveAutrePoint(currentView, click, true, true))
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                        return false;
                    }
                    CreationParAxe();
                }
                // premiere construction sur la deuxieme piece
                else
                {
                    // Only the first-contour point is known. TrouveAutrePoint places the
                    // second-contour side, and copies the first point when there is no second
                    // contour.
                    m_ptStruct1SurPiece2 = null;
                    m_lineStruct1 = null;
                    m_iSeg2 = -1;
                    m_iSeg2Bis = -1;

                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;

                    if (!TrouveAutrePoint(currentView, click, true, false))
                    {
                        MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                        return false;
                    }
                    CreationParAxe();
                }
            }
            // DEUXIEME OUVERTURE
            else if (m_ptStruct2_SurPiece1 == null && m_ptStruct2_SurPiece2 == null)
            {
                // The second construction starts here. It is sought only on m_iSeg1 of the first
                // contour, with the overload that reports whether the click fits that one segment.
                m_ptStruct2_SurPiece1 = null;
                m_ptStruct2_SurPiece2 = null;
                m_lineStruct2 = null;

                Vect2D ptProj = click;
                if (MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour1, m_iSeg1, ref ptProj))
                {
                    m_ptStruct2_SurPiece1 = new D2PointStruct();
                    m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);

                    if (m_lstContour2 != null)
                    {
                        ptProj = click;
                        // The second-contour side is tried on m_iSeg2 and then on its alternate,
                        // with a swap. When neither fits, the second construction keeps only its
                        // first-contour point and the next click completes it.
                        if (MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2, ref ptProj))
                        {
                            CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(ptProj), m_iSeg2);
                        }
                        else if (m_iSeg2Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2Bis, ref ptProj))
                        {
                            int iSexTemp = m_iSeg2;
                            m_iSeg2 = m_iSeg2Bis;
                            m_iSeg2Bis = iSexTemp;
                            CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(ptProj), m_iSeg2);
                        }
                    }
                    else
                    {
                        CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);
                    }
                }
                else
                {
                    // m_iSeg1 did not fit, so the alternate is tried. On success it is swapped in
                    // before the second contour is searched the same way.
                    ptProj = click;
                    if (m_iSeg1Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour1, m_iSeg1Bis, ref ptProj))
                    {
                        int iSexTemp = m_iSeg1;
                        m_iSeg1 = m_iSeg1Bis;
                        m_iSeg1Bis = iSexTemp;

                        m_ptStruct2_SurPiece1 = new D2PointStruct();
                        m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);

                        if (m_lstContour2 != null)
                        {
                            ptProj = click;
                            if (MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2, ref ptProj))
                            {
                                CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(ptProj), m_iSeg2);
                            }
                            else if (m_iSeg2Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2Bis, ref ptProj))
                            {
                                iSexTemp = m_iSeg2;
                                m_iSeg2 = m_iSeg2Bis;
                                m_iSeg2Bis = iSexTemp;
                                CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(ptProj), m_iSeg2);
                            }
                        }
                        else
                        {
                            CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);
                        }
                    }
                    else
                    {
                        // Neither first-contour segment fits. The click may still fit the second
                        // contour, which gives a second construction with only its second-contour
                        // point.
                        ptProj = click;
                        if (m_lstContour2 != null && MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2, ref ptProj))
                        {
                            m_ptStruct2_SurPiece2 = new D2PointStruct();
                            m_ptStruct2_SurPiece2.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);
                        }
                        else if (m_iSeg2Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2Bis, ref ptProj))
                        {
                            int iSexTemp = m_iSeg2;
                            m_iSeg2 = m_iSeg2Bis;
                            m_iSeg2Bis = iSexTemp;

                            m_ptStruct2_SurPiece2 = new D2PointStruct();
                            m_ptStruct2_SurPiece2.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);
                        }
                        else
                        {
                            // on ne fait rien si le click est dans une piece
                            if (MathTalteNex.ClickDedans(m_lstContour1, click) ||
                                (!m_b2EstContourExt && m_lstContour2 != null && MathTalteNex.ClickDedans(m_lstContour2, click)))
                            {
                                return false;
                            }

                            // projeté du click sur le segment de la premiere piece
                            ptProj = click;
                            // The click is outside the rooms, so it is projected straight onto
                            // m_iSeg1. The type of element iSeg-1 decides the method: an arc
                            // through elements iSeg-2, iSeg-1 and iSeg, or a line between elements
                            // iSeg-1 and iSeg.
                            bool bProjOk = true;
                            if (m_lstContour1[m_iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                            {
                                if (!MathTalteNex.RechercheProjectionSurArc(m_lstContour1[m_iSeg1 - 2].m_Vect, m_lstContour1[m_iSeg1 - 1].m_Vect,
                                    m_lstContour1[m_iSeg1].m_Vect, ref ptProj, m_dTolExact))
                                    bProjOk = false;
                            }
                            else if (!MathTalteNex.RechercheProjectionSurLine(m_lstContour1[m_iSeg1 - 1].m_Vect, m_lstContour1[m_iSeg1].m_Vect,
                                ref ptProj, m_dTolExact))
                            {
                                bProjOk = false;
                            }

                            // on test le segment commun au point s'il existe
                            if (!bProjOk && m_iSeg1Bis > 0)
                            {
                                // m_iSeg1 rejected the projection, so the alternate is tried on a
                                // fresh copy of the click. Only a success swaps the segments and
                                // replaces ptProj.
                                Vect2D ptProjBis = click;
                                if (m_lstContour1[m_iSeg1Bis - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                                {
                                    if (MathTalteNex.RechercheProjectionSurArc(m_lstContour1[m_iSeg1Bis - 2].m_Vect, m_lstContour1[m_iSeg1Bis - 1].m_Vect,
                                        m_lstContour1[m_iSeg1Bis].m_Vect, ref ptProjBis, m_dTolExact))
                                    {
                                        int iSexTemp = m_iSeg1;
                                        m_iSeg1 = m_iSeg1Bis;
                                        m_iSeg1Bis = iSexTemp;
                                        ptProj = ptProjBis;
                                    }
                                }
                                else if (MathTalteNex.RechercheProjectionSurLine(m_lstContour1[m_iSeg1Bis - 1].m_Vect, m_lstContour1[m_iSeg1Bis].m_Vect,
                                    ref ptProjBis, m_dTolExact))
                                {
                                    int iSexTemp = m_iSeg1;
                                    m_iSeg1 = m_iSeg1Bis;
                                    m_iSeg1Bis = iSexTemp;
                                    ptProj = ptProjBis;
                                }
                            }

                            // The same projection and alternate fallback is applied on m_iSeg2 of
                            // the second contour. Both points then go through RechercheBonAxe, as
                            // for the first construction.
                            if (m_lstContour2 != null)
                            {
                                // projeté du click sur le segment de la deuxieme piece
                                Vect2D ptProjSuiv = click;
                                bProjOk = true;
                                if (m_lstContour2[m_iSeg2 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                                {
                                    if (!MathTalteNex.RechercheProjectionSurArc(m_lstContour2[m_iSeg2 - 2].m_Vect, m_lstContour2[m_iSeg2 - 1].m_Vect,
                                        m_lstContour2[m_iSeg2].m_Vect, ref ptProjSuiv, m_dTolExact))
                                        bProjOk = false;
                                }
                                else if (!MathTalteNex.RechercheProjectionSurLine(m_lstContour2[m_iSeg2 - 1].m_Vect, m_lstContour2[m_iSeg2].m_Vect,
                                    ref ptProjSuiv, m_dTolExact))
                                {
                                    bProjOk = false;
                                }

                                if (!bProjOk && m_iSeg2Bis > 0)
                                {
                                    Vect2D ptProjSuivBis = click;
                                    if (m_lstContour2[m_iSeg2Bis - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                                    {
                                        if (MathTalteNex.RechercheProjectionSurArc(m_lstContour2[m_iSeg2Bis - 2].m_Vect, m_lstContour2[m_iSeg2Bis - 1].m_Vect,
                                            m_lstContour2[m_iSeg2Bis].m_Vect, ref ptProjSuivBis, m_dTolExact))
                                        {
                                            int iSexTemp = m_iSeg2;
                                            m_iSeg2 = m_iSeg2Bis;
                                            m_iSeg2Bis = iSexTemp;
                                            ptProjSuiv = ptProjSuivBis;
                                        }
                                    }
                                    else if (MathTalteNex.RechercheProjectionSurLine(m_lstContour2[m_iSeg2Bis - 1].m_Vect, m_lstContour2[m_iSeg2Bis].m_Vect,
                                        ref ptProjSuivBis, m_dTolExact))
                                    {
                                        int iSexTemp = m_iSeg2;
                                        m_iSeg2 = m_iSeg2Bis;
                                        m_iSeg2Bis = iSexTemp;
                                        ptProjSuiv = ptProjSuivBis;
                                    }
                                }

                                Vect2D newPos1 = new Vect2D(0, 0);
                                Vect2D newPos2 = new Vect2D(0, 0);
                                if (!RechercheBonAxe(click, m_iSeg1, ptProj, m_iSeg2, ptProjSuiv, ref newPos1, ref newPos2))
                                {
                                    newPos1 = ptProj;
                                    newPos2 = ptProjSuiv;
                                }

                                // The first-contour point is stored directly. The second-contour
                                // point goes through CreerLigne, which also builds the second
                                // construction's line.
                                m_ptStruct2_SurPiece1 = new D2PointStruct();
                                m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(newPos1);
                                CreerLigne(false, false, LesDonnees.ConvertirEnUniteProjet(newPos2), m_iSeg2);
                            }
                            else
                            {
                                m_ptStruct2_SurPiece1 = new D2PointStruct();
                                m_ptStruct2_SurPiece1.Position = LesDonnees.ConvertirEnUniteProjet(ptProj);
                                CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);
                            }
                        }
                    }
                }
            }
            // deuxieme point de la deuxieme construction sur la premiere piece
            else if (m_ptStruct2_SurPiece1 == null)
            {
                // The second construction has only its second-contour point. TrouveAutrePoint
                // places its first-contour side on m_iSeg1 or its alternate.
                m_lineStruct2 = null;
                if (!TrouveAutrePoint(currentView, click, false, true))
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                    return false;
                }
            }
            // deuxieme construction sur la deuxieme piece
            else
            {
                // The second construction has only its first-contour point. TrouveAutrePoint
                // places its second-contour side on m_iSeg2 or its alternate.
                m_ptStruct2_SurPiece2 = null;
                m_lineStruct2 = null;
                if (!TrouveAutrePoint(currentView, click, false, false))
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_NO_PROJECTION"));
                    return false;
                }
            }

            // Like ClickDirection, this returns false on every path. ChangementSelection and
            // SelectionPoint pass that value back to the view.
            View.InitialiserLesSelectionnes();
            MAJTexteContour();
            return false;
        }

        //--------------------------------
        private bool RechercheBonAxe(Vect2D click, int iSeg1, Vect2D ptInters1, int iSeg2, Vect2D ptInters2,
                                        ref Vect2D newPos1, ref Vect2D newPos2)
        {
            // Puts the two raw projections ptInters1 and ptInters2 onto one axis line through the
            // click. First a direction dPente is chosen. Each side is then cut by the line through
            // the click in that direction; when a cut misses, the nearer end of that side's
            // segment or arc is used and the line is moved to pass through it. newPos1 and newPos2
            // receive the results in metres.
            bool bDeb1 = false;
            bool bDeb2 = false;

            Vect2D intersVect = new Vect2D();
            double dPente = 0.0;
            // dPente is an angle in radians, since it is fed to Math.Cos and Math.Sin. bDeb1 and
            // bDeb2 record which sides are arcs, because arcs are cut with IntersectionArcDroite
            // using three elements.
            if (m_lstContour1[iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC ||
                m_lstContour2[iSeg2 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
            {
                bDeb1 = (m_lstContour1[iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC);
                bDeb2 = (m_lstContour2[iSeg2 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC);
                // When either side is an arc, the axis simply runs from the first raw projection
                // toward the second.
                dPente = MathTalteNex.Pente(ptInters1, ptInters2);
            }
            else if (Geom2D.LinesIntersection(
                m_lstContour1[iSeg1 - 1].m_Vect,
                m_lstContour1[iSeg1].m_Vect,
                m_lstContour2[iSeg2 - 1].m_Vect,
                m_lstContour2[iSeg2].m_Vect,
                ref intersVect) != Intersec.CONCOURRENT_LINES_INTERSECT)
            {
                // The two straight walls do not cross, so the axis is perpendicular to the first
                // segment: its slope plus π/2.
                dPente = MathTalteNex.Pente(m_lstContour1[iSeg1 - 1].m_Vect, m_lstContour1[iSeg1].m_Vect) + Math.PI / 2;
            }
            else
            {
                // on recherche la bissectrice au deux segments que l'on prend en angle opposé 
                // en partant du deuxième segment
                double dPenteTemp1 = 0.0;
                double dPenteTemp2 = 0.0;
                double dPenteTemp = 0.0;

                // The two straight wall lines cross at intersVect. The axis direction is derived
                // from the angle between the rays from intersVect to element iSeg of each segment.
                dPenteTemp1 = MathTalteNex.Pente(intersVect, m_lstContour1[iSeg1].m_Vect);
                dPenteTemp2 = MathTalteNex.Pente(intersVect, m_lstContour2[iSeg2].m_Vect);
                // The magnitude of the angle difference is taken, and a value above π is replaced
                // by 2π minus it. Half the supplement, (π − angle)/2, is then added to or
                // subtracted from the slope from segment 1's element iSeg back to intersVect.
                // Example: an angle of π/2 gives an offset of (π − π/2)/2 = π/4.
                dPenteTemp = Math.Abs(MathTalteNex.DonneDiffAngles(dPenteTemp1, dPenteTemp2));
                if (dPenteTemp > Math.PI)
                {
                    dPenteTemp = (2 * Math.PI) - dPenteTemp;
                    dPenteTemp = (Math.PI - dPenteTemp) / 2;
                    dPenteTemp = MathTalteNex.Pente(m_lstContour1[iSeg1].m_Vect, intersVect) + dPenteTemp;
                }
                else
                {
                    dPenteTemp = (Math.PI - dPenteTemp) / 2;
                    dPenteTemp = MathTalteNex.Pente(m_lstContour1[iSeg1].m_Vect, intersVect) - dPenteTemp;
                }
                dPente = dPenteTemp;
            }

            // A second point 100 units away along dPente defines the axis line through the click.
            // With dPente = 0 and a click at (2,3), that point is (102,3).
            Vect2D pt = new Vect2D(click.X + Math.Cos(dPente) * 100, click.Y + Math.Sin(dPente) * 100);

            // bBonSegPourDeb stays true while the first side is cut inside its own segment. When
            // the first side fell back to an end, the axis already passes through that end, so the
            // second side's fallback does not redo the first side.
            bool bBonSegPourDeb = true;
            if (bDeb1)
            {
                Vect2D pt1 = new Vect2D(0, 0);
                Vect2D pt2 = new Vect2D(0, 0);
                // On an arc first side, the axis line is cut with the arc; when there are two
                // cuts, the one nearer the raw projection ptInters1 wins.
                long iNbInters = MathTalteNex.IntersectionArcDroite(m_lstContour1[iSeg1 - 2].m_Vect, m_lstContour1[iSeg1 - 1].m_Vect, m_lstContour1[iSeg1].m_Vect, click, pt, ref pt1, ref pt2, m_dTolExact);
                if (iNbInters > 0)
                {
                    if (iNbInters > 1 && ptInters1.Distance(pt1) > ptInters1.Distance(pt2))
                        pt1 = pt2;
                    newPos1 = pt1;
                }
                else
                {
                    // pas d'intersection donc on prend l'extreme le plus proche
                    if (ptInters1.Distance(m_lstContour1[iSeg1 - 2].m_Vect) > ptInters1.Distance(m_lstContour1[iSeg1].m_Vect))
                        newPos1 = m_lstContour1[iSeg1].m_Vect;
                    else
                        newPos1 = m_lstContour1[iSeg1 - 2].m_Vect;
                    // The axis is moved to pass through the chosen arc end, keeping its direction,
                    // so the second side is cut along the same line.
                    click = newPos1;
                    pt.X = click.X + Math.Cos(dPente) * 100;
                    pt.Y = click.Y + Math.Sin(dPente) * 100;
                    bBonSegPourDeb = false;
                }
            }
            else
            {
                // On a straight first side, intersVect is seeded with the raw projection before
                // the cut of the wall line with the axis is computed. The cut is used only when it
                // exists and lies inside the segment; otherwise the nearer segment end is taken
                // and the axis is moved through it.
                intersVect = ptInters1;
                if (Geom2D.LinesIntersection(
                    m_lstContour1[iSeg1 - 1].m_Vect,
                    m_lstContour1[iSeg1].m_Vect,
                    click,
                    pt,
                    ref intersVect) != Intersec.CONCOURRENT_LINES_INTERSECT
                    || Geom2D.ProjectionInsideSeg(m_lstContour1[iSeg1 - 1].m_Vect, m_lstContour1[iSeg1].m_Vect, intersVect) != Commun.MyMath.Location.INSIDE_SEGMENT)
                {
                    // pas d'intersection donc on prend l'extreme le plus proche
                    if (intersVect.Distance(m_lstContour1[iSeg1 - 1].m_Vect) > intersVect.Distance(m_lstContour1[iSeg1].m_Vect))
                        newPos1 = m_lstContour1[iSeg1].m_Vect;
                    else
                        newPos1 = m_lstContour1[iSeg1 - 1].m_Vect;
                    click = newPos1;
                    pt.X = click.X + Math.Cos(dPente) * 100;
                    pt.Y = click.Y + Math.Sin(dPente) * 100;
                    bBonSegPourDeb = false;
                }
                else
                {
                    newPos1 = intersVect;
                }
            }

            // The second side is cut in the same way, on the axis as it stands, which may already
            // have been moved through an end of the first side.
            if (bDeb2)
            {
                Vect2D pt1 = new Vect2D(0, 0);
                Vect2D pt2 = new Vect2D(0, 0);
                long iNbInters = MathTalteNex.IntersectionArcDroite(m_lstContour2[iSeg2 - 2].m_Vect, m_lstContour2[iSeg2 - 1].m_Vect, 
                    m_lstContour2[iSeg2].m_Vect, click, pt, ref pt1, ref pt2, m_dTolExact);
                if (iNbInters > 0)
                {
                    if (iNbInters > 1 && ptInters2.Distance(pt1) > ptInters2.Distance(pt2))
                        pt1 = pt2;
                    newPos2 = pt1;
                }
                else
                {
                    // pas d'intersection donc on prend l'extreme le plus proche
                    if (ptInters2.Distance(m_lstContour2[iSeg2 - 2].m_Vect) > ptInters2.Distance(m_lstContour2[iSeg2].m_Vect))
                        newPos2 = m_lstContour2[iSeg2].m_Vect;
                    else
                        newPos2 = m_lstContour2[iSeg2 - 2].m_Vect;

                    // on retest l'autre si nécessaire
                    if (bBonSegPourDeb)
                    {
                        // The second side fell back to an end while the first side had been cut
                        // cleanly. The axis is moved through that end and the first side is cut
                        // again, so both points stay on one line. If this second cut misses, the
                        // earlier newPos1 is kept.
                        click = newPos2;
                        pt.X = click.X + Math.Cos(dPente) * 100;
                        pt.Y = click.Y + Math.Sin(dPente) * 100;
                        if (bDeb1)
                        {
                            iNbInters = MathTalteNex.IntersectionArcDroite(m_lstContour1[iSeg1 - 2].m_Vect, m_lstContour1[iSeg1 - 1].m_Vect,
                                m_lstContour1[iSeg1].m_Vect, click, pt, ref pt1, ref pt2, m_dTolExact);
                            if (iNbInters > 0)
                            {
                                if (iNbInters > 1 && ptInters1.Distance(pt1) > ptInters1.Distance(pt2))
                                    pt1 = pt2;
                                newPos1 = pt1;
                            }
                        }
                        else
                        {
                            // The re-cut of a straight first side accepts only a cut inside the
                            // segment; any other result leaves newPos1 unchanged.
                            intersVect = ptInters1;
                            if (Geom2D.LinesIntersection(
                                m_lstContour1[iSeg1 - 1].m_Vect,
                                m_lstContour1[iSeg1].m_Vect,
                                click,
                                pt,
                                ref intersVect) != Intersec.CONCOURRENT_LINES_INTERSECT
                                || Geom2D.ProjectionInsideSeg(m_lstContour1[iSeg1 - 1].m_Vect, 
                                    m_lstContour1[iSeg1].m_Vect, intersVect) != Commun.MyMath.Location.INSIDE_SEGMENT)
                            {
                            }
                            else
                            {
                                newPos1 = intersVect;
                            }
                        }
                    }
                }
            }
            else
            {
                // A straight second side uses the same inside-segment test and nearest-end
                // fallback as the first side.
                intersVect = ptInters2;
                if (Geom2D.LinesIntersection(m_lstContour2[iSeg2 - 1].m_Vect,
                    m_lstContour2[iSeg2].m_Vect, click,
                    pt, ref intersVect) != Intersec.CONCOURRENT_LINES_INTERSECT
                    || Geom2D.ProjectionInsideSeg(m_lstContour2[iSeg2 - 1].m_Vect, 
                    m_lstContour2[iSeg2].m_Vect, intersVect) != Commun.MyMath.Location.INSIDE_SEGMENT)
                {
                    // pas d'intersection donc on prend l'extreme le plus proche
                    if (intersVect.Distance(m_lstContour2[iSeg2 - 1].m_Vect) > intersVect.Distance(m_lstContour2[iSeg2].m_Vect))
                        newPos2 = m_lstContour2[iSeg2].m_Vect;
                    else
                        newPos2 = m_lstContour2[iSeg2 - 1].m_Vect;

                    // on retest l'autre si nécessaire
                    if (bBonSegPourDeb)
                    {
                        click = newPos2;
                        pt.X = click.X + Math.Cos(dPente) * 100;
                        pt.Y = click.Y + Math.Sin(dPente) * 100;
                        if (bDeb1)
                        {
                            Vect2D pt1 = new Vect2D(0, 0);
                            Vect2D pt2 = new Vect2D(0, 0);
                            long iNbInters = MathTalteNex.IntersectionArcDroite(m_lstContour1[iSeg1 - 2].m_Vect, m_lstContour1[iSeg1 - 1].m_Vect,
                                m_lstContour1[iSeg1].m_Vect, click, pt, ref pt1, ref pt2, m_dTolExact);
                            if (iNbInters > 0)
                            {
                                if (iNbInters > 1 && ptInters1.Distance(pt1) > ptInters1.Distance(pt2))
                                    pt1 = pt2;
                                newPos1 = pt1;
                            }
                        }
                        else
                        {
                            intersVect = ptInters1;
                            if (Geom2D.LinesIntersection(
                                m_lstContour1[iSeg1 - 1].m_Vect,
                                m_lstContour1[iSeg1].m_Vect,
                                click,
                                pt,
                                ref intersVect) != Intersec.CONCOURRENT_LINES_INTERSECT
                                || Geom2D.ProjectionInsideSeg(m_lstContour1[iSeg1 - 1].m_Vect, 
                                    m_lstContour1[iSeg1].m_Vect, intersVect) != Commun.MyMath.Location.INSIDE_SEGMENT)
                            {
                            }
                            else
                            {
                                newPos1 = intersVect;
                            }
                        }
                    }
                }
                else
                {
                    newPos2 = intersVect;
                }
            }
            return true;
        }

        //---------------------------------------------
        private bool TrouveAutrePoint(Composants.PanelView currentView, Vect2D click, bool bStruct1, bool bDansPiece1)
        {
            //  On recherche le projeté du click
            Vect2D pt1Suiv = click;
            // Places the missing point of a construction: bStruct1 selects the first or the second
            // construction, and bDansPiece1 selects the contour side. The search is the same as in
            // ClickPosition, a constraint search and then, outside the rooms, a projection. It
            // covers the whole contour for the first construction, and only the stored segment or
            // its alternate for the second. It returns false when nothing fits; the callers then
            // show the no-projection message.
            int iRetourSeg = -1;
            int iSeg = -1;

            // In the first construction, axis mode refuses a result on a shared vertex, as in
            // ClickPosition.
            if (bStruct1)
            {
                if (bDansPiece1)
                {
                    iSeg = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour1, ref pt1Suiv, ref iRetourSeg);
                    if (iSeg > 0 && radioButtonAxe.Checked && iRetourSeg > 0)
                        return false;
                }
                else
                {
                    // With no second contour, the second side copies m_ptStruct1SurPiece1 with
                    // segment -1, so no line is made.
                    if (m_lstContour2 != null)
                    {
                        iSeg = MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, ref pt1Suiv, ref iRetourSeg);
                        if (iSeg > 0 && radioButtonAxe.Checked && iRetourSeg > 0)
                            return false;
                    }
                    else
                    {
                        m_iSeg2Bis = -1;
                        CreerLigne(bStruct1, bDansPiece1, m_ptStruct1SurPiece1.Position, -1);
                        return true;
                    }
                }
            }
            else
            {
                // The second construction is restricted to the first construction's segment, with
                // the alternate swapped in when only the alternate fits.
                if (bDansPiece1)
                {
                    if (MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour1, m_iSeg1, ref pt1Suiv))
                    {
                        iSeg = m_iSeg1;
                    }
                    else if (m_iSeg1Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView,
                        LesDonnees.Unités, m_lstContour1, m_iSeg1Bis, ref pt1Suiv))
                    {
                        int iSexTemp = m_iSeg1;
                        m_iSeg1 = m_iSeg1Bis;
                        m_iSeg1Bis = iSexTemp;
                        iSeg = m_iSeg1;
                    }
                    else
                    {
                        iSeg = -1;
                    }
                }
                else
                {
                    if (m_lstContour2 != null)
                    {
                        if (MathTalteNex.RechercheContraintePosition(currentView, LesDonnees.Unités, m_lstContour2, m_iSeg2, ref pt1Suiv))
                        {
                            iSeg = m_iSeg2;
                        }
                        else if (m_iSeg2Bis > 0 && MathTalteNex.RechercheContraintePosition(currentView,
                            LesDonnees.Unités, m_lstContour2, m_iSeg2Bis, ref pt1Suiv))
                        {
                            int iSexTemp = m_iSeg2;
                            m_iSeg2 = m_iSeg2Bis;
                            m_iSeg2Bis = iSexTemp;
                            iSeg = m_iSeg2;
                        }
                        else
                        {
                            iSeg = -1;
                        }
                    }
                    else
                    {
                        // With no second contour, the second construction's second-contour side is
                        // also given m_ptStruct1SurPiece1's position.
                        CreerLigne(bStruct1, bDansPiece1, m_ptStruct1SurPiece1.Position, -1);
                        return true;
                    }
                }
            }
            
            if (iSeg > 0)
            {
                // Only the first construction records a new alternate. The second construction
                // reuses the alternates stored with the first, swapped in place when needed.
                if (bStruct1)
                {
                    if (bDansPiece1)
                        m_iSeg1Bis = iRetourSeg;
                    else
                        m_iSeg2Bis = iRetourSeg;
                }
                CreerLigne(bStruct1, bDansPiece1, LesDonnees.ConvertirEnUniteProjet(pt1Suiv), iSeg);
            }
            else
            {
                // on va chercher d'abord le point projeté de click
                // on test l'appartenance dans chacune des 2 pièces, on ne fait rien si click dans une piece
                if (MathTalteNex.ClickDedans(m_lstContour1, pt1Suiv) ||
                    (!m_b2EstContourExt && m_lstContour2 != null && MathTalteNex.ClickDedans(m_lstContour2, pt1Suiv)))
                {
                    // A click inside the first room, or inside the second side when it is a room
                    // rather than the exterior contour, places nothing.
                    return false;
                }

                // on va prendre le segment le plus proche du click, et on test le projeté sur le segment
                // si il est pas bon on test soit sur l'un ou l'autre des seg communs au point
                iRetourSeg = -1;
                // iRetourSeg is reset so that an alternate from the failed constraint search is
                // not stored after the projection.
                if (bStruct1)
                {
                    if (bDansPiece1)
                    {
                        iSeg = MathTalteNex.RechercheProjection(LesDonnees.Unités, m_lstContour1, ref pt1Suiv, m_dTolExact, ref iRetourSeg);
                        if (iSeg > 0 && radioButtonAxe.Checked && iRetourSeg > 0)
                            return false;
                    }
                    else
                    {
                        // m_lstContour2 cannot be null here, because the single-room case for the
                        // second side has already returned.
                        iSeg = MathTalteNex.RechercheProjection(LesDonnees.Unités, m_lstContour2, ref pt1Suiv, m_dTolExact, ref iRetourSeg);
                        if (iSeg > 0 && radioButtonAxe.Checked && iRetourSeg > 0)
                            return false;
                    }
                }
                else
                {
                    // In the second construction, the projection is tried on the stored segment as
                    // an arc or a line, according to the type of element iSeg-1, and then on the
                    // alternate with a swap.
                    if (bDansPiece1)
                    {
                        if (m_lstContour1[m_iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                        {
                            if (!MathTalteNex.RechercheProjectionSurArc(m_lstContour1[m_iSeg1 - 2].m_Vect,
                                m_lstContour1[m_iSeg1 - 1].m_Vect, m_lstContour1[m_iSeg1].m_Vect,
                                ref pt1Suiv, m_dTolExact))
                            {
                                // pas comptible avec le premier, je test avec l'autre s'il existe, le point commun
                                if (m_iSeg1Bis < 1 || !MathTalteNex.RechercheProjectionSurArc(
                                    m_lstContour1[m_iSeg1Bis - 2].m_Vect, m_lstContour1[m_iSeg1Bis - 1].m_Vect,
                                    m_lstContour1[m_iSeg1Bis].m_Vect, ref pt1Suiv, m_dTolExact))
                                {
                                    // ca marche pas non plus
                                    return false;
                                }
                                else
                                {
                                    int iSexTemp = m_iSeg1;
                                    m_iSeg1 = m_iSeg1Bis;
                                    m_iSeg1Bis = iSexTemp;
                                }
                            }
                            iSeg = m_iSeg1;
                        }
                        else
                        {
                            if (!MathTalteNex.RechercheProjectionSurLine(m_lstContour1[m_iSeg1 - 1].m_Vect,
                                    m_lstContour1[m_iSeg1].m_Vect, ref pt1Suiv, m_dTolExact))
                            {
                                // pas la compatible avec le projeté du click
                                // on test le m_iSeg1Bis
                                if (m_iSeg1Bis < 1 || !MathTalteNex.RechercheProjectionSurLine(
                                    m_lstContour1[m_iSeg1Bis - 1].m_Vect, m_lstContour1[m_iSeg1Bis].m_Vect, ref pt1Suiv, m_dTolExact))
                                {
                                    // ca marche pas non plus
                                    return false;
                                }
                                else
                                {
                                    int iSexTemp = m_iSeg1;
                                    m_iSeg1 = m_iSeg1Bis;
                                    m_iSeg1Bis = iSexTemp;
                                }
                            }
                            iSeg = m_iSeg1;
                        }
                    }
                    else
                    {
                        if (m_lstContour2[m_iSeg2 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                        {
                            if (!MathTalteNex.RechercheProjectionSurArc(m_lstContour2[m_iSeg2 - 2].m_Vect, m_lstContour2[m_iSeg2 - 1].m_Vect,
                                m_lstContour2[m_iSeg2].m_Vect, ref pt1Suiv,  m_dTolExact))
                            {
                                // pas comptible avec le premier, je test avec l'autre s'il existe, le point commun
                                if (m_iSeg2Bis < 1 || !MathTalteNex.RechercheProjectionSurArc(
                                    m_lstContour2[m_iSeg2Bis - 2].m_Vect, m_lstContour2[m_iSeg2Bis - 1].m_Vect,
                                    m_lstContour2[m_iSeg2Bis].m_Vect, ref pt1Suiv, m_dTolExact))
                                {
                                    // ca marche pas non plus
                                    return false;
                                }
                                else
                                {
                                    int iSexTemp = m_iSeg2;
                                    m_iSeg2 = m_iSeg2Bis;
                                    m_iSeg2Bis = iSexTemp;
                                }
                            }
                            iSeg = m_iSeg2;
                        }
                        else
                        {
                            if (!MathTalteNex.RechercheProjectionSurLine(m_lstContour2[m_iSeg2 - 1].m_Vect,
                                    m_lstContour2[m_iSeg2].m_Vect,  ref pt1Suiv, m_dTolExact))
                            {
                                // ca marche pas
                                // on test le m_iSeg2Bis
                                if (m_iSeg2Bis < 1 || !MathTalteNex.RechercheProjectionSurLine(
                                    m_lstContour2[m_iSeg2Bis - 1].m_Vect, m_lstContour2[m_iSeg2Bis].m_Vect,
                                    ref pt1Suiv, m_dTolExact))
                                {
                                    // ca marche pas non plus
                                    return false;
                                }
                                else
                                {
                                    int iSexTemp = m_iSeg2;
                                    m_iSeg2 = m_iSeg2Bis;
                                    m_iSeg2Bis = iSexTemp;
                                }
                            }
                            iSeg = m_iSeg2;
                        }
                    }
                }
                // A result below 1 can only come from the first-construction projection; the
                // second-construction branches set iSeg to the stored segment or return false.
                if (iSeg < 1)
                    return false;

                if (bStruct1)
                {
                    if (bDansPiece1)
                        m_iSeg1Bis = iRetourSeg;
                    else
                        m_iSeg2Bis = iRetourSeg;
                }
                // Whatever path found the point, it is stored in project units and joined to the
                // construction's other point.
                CreerLigne(bStruct1, bDansPiece1, LesDonnees.ConvertirEnUniteProjet(pt1Suiv), iSeg);
            }
            return true;
        }

        //---------------------------------------------
        private void CreerLigne(bool bStruct1, bool bDansPiece1, Vect2D click, int iSegClick)
        {
            // Stores one point of a construction in project units together with its segment
            // number, then rebuilds that construction's line. The construction's other point must
            // already exist, since its Position is read here. Callers therefore set the
            // first-contour point before calling for the second-contour side, or the reverse.
            if (bStruct1)
            {
                if (bDansPiece1)
                {
                    m_iSeg1 = iSegClick;
                    m_ptStruct1SurPiece1 = new D2PointStruct();
                    m_ptStruct1SurPiece1.Position = click;
                }
                else
                {
                    m_iSeg2 = iSegClick;
                    m_ptStruct1SurPiece2 = new D2PointStruct();
                    m_ptStruct1SurPiece2.Position = click;
                }
                
                // Equal positions, as inside a single room, give no line, so only the point is
                // drawn.
                if (m_ptStruct1SurPiece1.Position != m_ptStruct1SurPiece2.Position)
                {
                    m_lineStruct1 = new D2LineStruct();
                    m_lineStruct1.Begin = m_ptStruct1SurPiece1.Position;
                    m_lineStruct1.End = m_ptStruct1SurPiece2.Position;
                }
                else
                    m_lineStruct1 = null;
            }
            else
            {
                if (bDansPiece1)
                {
                    m_iSeg1 = iSegClick;
                    m_ptStruct2_SurPiece1 = new D2PointStruct();
                    m_ptStruct2_SurPiece1.Position = click;
                }
                else
                {
                    m_iSeg2 = iSegClick;
                    m_ptStruct2_SurPiece2 = new D2PointStruct();
                    m_ptStruct2_SurPiece2.Position = click;
                }
                
                // The second construction follows the same rule: no line when its points coincide.
                if (m_ptStruct2_SurPiece1.Position != m_ptStruct2_SurPiece2.Position)
                {
                    m_lineStruct2 = new D2LineStruct();
                    m_lineStruct2.Begin = m_ptStruct2_SurPiece1.Position;
                    m_lineStruct2.End = m_ptStruct2_SurPiece2.Position;
                }
                else
                    m_lineStruct2 = null;
            }
        }

        //---------------------------------------------
		private void CreationParAxe()
		{
            // In axis mode, turns the completed first construction, the picked axis across the
            // wall, into the two edges of the opening. Each edge is the axis shifted along the
            // wall, half the width to each side. Both sides use the same distance, reduced to what
            // the segments allow. The second construction receives one edge and the first
            // construction is overwritten with the other. In two-point mode this does nothing.
            if (!radioButtonAxe.Checked)
                return;

            double dLargeur;
            // An unreadable or non-positive width drops every pick instead of building edges.
            if (!(numEditLargeur.GetValue(out dLargeur)) || dLargeur <= 0)
            {
                AnnulerTout();
                return;
            }

            // The axis direction runs from the first-contour point to the second-contour point of
            // the first construction.
            Vect2D vectDirection = m_ptStruct1SurPiece2.Position - m_ptStruct1SurPiece1.Position;
            // Inside a single room both points coincide, so the direction has zero length. A
            // perpendicular of the wall is used instead, so that the shifts below, taken
            // perpendicular to the direction, run along the wall.
            if (LesDonnees.EstNul(vectDirection.Length))
            {
                Vect2D vect = new Vect2D(0, 0);
                // The direction comes from the first straight segment available: contour 1, then
                // contour 2, and otherwise the arc's chord between elements iSeg-2 and iSeg. Only
                // the direction is used after normalising.
                if (m_lstContour1[m_iSeg1 - 1].m_enumType != Donnees.enumTypeVectTalteNex.ARC)
                    vect = m_lstContour1[m_iSeg1 - 1].m_Vect - m_lstContour1[m_iSeg1].m_Vect;
                else if (m_lstContour2 != null && m_lstContour2[m_iSeg2 - 1].m_enumType != Donnees.enumTypeVectTalteNex.ARC)
                    vect = m_lstContour2[m_iSeg2 - 1].m_Vect - m_lstContour2[m_iSeg2].m_Vect;
                else
                    vect = m_lstContour1[m_iSeg1 - 2].m_Vect - m_lstContour1[m_iSeg1].m_Vect;
                vectDirection = vect.OrthoRight();
            }
            
            // The direction is normalised so that the shift distances below are real lengths.
            vectDirection.Normalize();
            double dDemiLargeur = dLargeur * 0.5;

            double dDirection1 = dDemiLargeur;
            // Set whenever a shift had to be shortened. It triggers the width-changed message and
            // the rewrite of the width box at the end.
            bool bRetRemplace = false;
            double dDeplacementMax = dDemiLargeur;
            Vect2D ptSur1 = new Vect2D(0, 0);
            Vect2D ptSur2 = new Vect2D(0, 0);
            // je test le sens orthoright de deplacement
            if (!DeplacementPossible(vectDirection.OrthoRight(), dDemiLargeur, ref dDeplacementMax, ref ptSur1, ref ptSur2))
            {
                // A zero limit means the axis cannot move at all to this side, so no opening fits:
                // the user is told and every pick is dropped.
                if(LesDonnees.EstNul(dDeplacementMax))
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_OUV_AXE_IMPOSS"));
                    AnnulerTout();
                    return;
                }

                // The right side caps the half-width. The left side is then tested with this
                // smaller value, which keeps the two edges at the same distance from the axis.
                dDemiLargeur = dDeplacementMax;
                dDirection1 = dDemiLargeur;
                bRetRemplace = true;
            }
            else
            {
                dDemiLargeur = dLargeur * 0.5;
                dDirection1 = dDemiLargeur;
            }            

            // je test le sens orthoLeft de deplacement
            if (!DeplacementPossible(vectDirection.OrthoLeft(), dDemiLargeur, ref dDeplacementMax, ref ptSur1, ref ptSur2))
            {
                if (LesDonnees.EstNul(dDeplacementMax))
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_OUV_AXE_IMPOSS"));
                    AnnulerTout();
                    return;
                }

                // The left side's limit becomes the final half-width, and ptSur1 and ptSur2
                // already hold the positions at that limit.
                dDirection1 = dDeplacementMax;
                bRetRemplace = true;
            }

            // The left-shifted points become the second construction. This must happen before the
            // first construction is overwritten, because DeplacementPossible measures every shift
            // from the axis points held in m_ptStruct1SurPiece1 and m_ptStruct1SurPiece2.
            m_ptStruct2_SurPiece1 = new D2PointStruct();
            m_ptStruct2_SurPiece1.Position = ptSur1;

            if (m_lstContour2 != null)
                CreerLigne(false, false, ptSur2, m_iSeg2);
            else
                CreerLigne(false, false, m_ptStruct2_SurPiece1.Position, -1);

            // The right shift is redone with the final half-width, which may be smaller than the
            // value first tested. Its points replace the axis as the first construction.
            if (!DeplacementPossible(vectDirection.OrthoRight(), dDirection1, ref dDeplacementMax, ref ptSur1, ref ptSur2))
                bRetRemplace = true;

            m_ptStruct1SurPiece1.Position = ptSur1;

            if (m_lstContour2 != null)
                CreerLigne(true, false, ptSur2, m_iSeg2);
            else
                CreerLigne(true, false, m_ptStruct1SurPiece1.Position, -1);

            // Worked example: a width of 1.0 gives a half-width of 0.5. If the right side allows
            // only 0.3, the left side is tested with 0.3 and both edges sit 0.3 from the axis. The
            // box is then rewritten with the distance between the two first-contour points, 0.6
            // when the wall runs along the shift.
            if (bRetRemplace)
            {
                MessageBox.Show(ResourceLoader.LoadString("IDS_LARGEUR_MODIF"));
                double dNewLargeur = m_ptStruct1SurPiece1.Position.Distance(m_ptStruct2_SurPiece1.Position);
                numEditLargeur.Text = LesDonnees.Unités.ChiffreSuivantUnite(dNewLargeur);
            }
		}

        //---------------------------------------------
        private bool DeplacementPossible(Vect2D dirDeplace, double dDistance, ref double dLimiteMax,
                                            ref Vect2D newPos1, ref Vect2D newPos2)
        {
            // Shifts the first construction's two axis points by dDistance along dirDeplace, each
            // onto its own segment or arc. It returns true when the full distance fits on both.
            // Otherwise dLimiteMax receives the distance that fits and false is returned. newPos1
            // and newPos2 receive the shifted points on the first and second contour, and they are
            // equal when there is no second contour.
            bool bRetRemplace = false;
            double dLimite = -1;
            Vect2D newPos = new Vect2D(0, 0);
            double dDistanceParam = dDistance;
            // The contour list holds metres while the stored points are in project units, so each
            // segment end is converted before the shift.
            if (m_lstContour1[m_iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
            {
                if (!DeplacementLargeurSurArc(m_ptStruct1SurPiece1.Position, LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 2].m_Vect),
                    LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 1].m_Vect), LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1].m_Vect),
                        dirDeplace, dDistanceParam, ref dLimite, ref newPos))
                {
                    // The first contour cannot take the full distance, so its limit becomes the
                    // distance tried on the second contour.
                    dDistanceParam = dLimite;
                    bRetRemplace = true;
                }
            }
            else
            {
                if (!DeplacementLargeurSurLine(m_ptStruct1SurPiece1.Position, LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1].m_Vect),
                    LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 1].m_Vect), dirDeplace, dDistanceParam,
                        ref dLimite, ref newPos))
                {
                    dDistanceParam = dLimite;
                    bRetRemplace = true;
                }
            }
            
            // A zero limit on the first contour sets the outputs to the axis points and dLimiteMax
            // to 0, which CreationParAxe reads as no room to move.
            if (LesDonnees.EstNul(dLimite))
            {
                dLimiteMax = 0;
                newPos1 = m_ptStruct1SurPiece1.Position;
                newPos2 = m_ptStruct1SurPiece2.Position;
            }

            if (m_lstContour2 != null)
            {
                Vect2D newPos3 = new Vect2D(0, 0);
                bool bReductionPossible;
                if (m_lstContour2[m_iSeg2 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                {
                    bReductionPossible = DeplacementLargeurSurArc(m_ptStruct1SurPiece2.Position,
                        LesDonnees.ConvertirEnUniteProjet(m_lstContour2[m_iSeg2 - 2].m_Vect), LesDonnees.ConvertirEnUniteProjet(m_lstContour2[m_iSeg2 - 1].m_Vect),
                        LesDonnees.ConvertirEnUniteProjet(m_lstContour2[m_iSeg2].m_Vect), dirDeplace, dDistanceParam, ref dLimite, ref newPos3);
                }
                else
                {
                    bReductionPossible = DeplacementLargeurSurLine(m_ptStruct1SurPiece2.Position, LesDonnees.ConvertirEnUniteProjet(m_lstContour2[m_iSeg2].m_Vect),
                        LesDonnees.ConvertirEnUniteProjet(m_lstContour2[m_iSeg2 - 1].m_Vect), dirDeplace, dDistanceParam, ref dLimite, ref newPos3);
                }

                // The second contour is more limiting. Its limit is final, and the first contour's
                // point is recomputed at that shorter distance so both edge points stay at the
                // same offset from the axis.
                if(!bReductionPossible)
                {
                    dDistanceParam = dLimite;
                    bRetRemplace = true;

                    dLimiteMax = dLimite;
                    if (m_lstContour1[m_iSeg1 - 1].m_enumType == Donnees.enumTypeVectTalteNex.ARC)
                    {
                        DeplacementLargeurSurArc(m_ptStruct1SurPiece1.Position, LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 2].m_Vect),
                            LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 1].m_Vect), LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1].m_Vect),
                                dirDeplace, dDistanceParam, ref dLimite, ref newPos);
                    }
                    else 
                    {
                        DeplacementLargeurSurLine(m_ptStruct1SurPiece1.Position, LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1].m_Vect),
                            LesDonnees.ConvertirEnUniteProjet(m_lstContour1[m_iSeg1 - 1].m_Vect), dirDeplace, dDistanceParam,
                                ref dLimite, ref newPos); 
                    }

                    newPos1 = newPos;
                    newPos2 = newPos3;
                }
                else
                {
                    // The second contour fits the distance in use, so that distance, either the
                    // full one or the first contour's limit, is the result.
                    dLimiteMax = dDistanceParam;
                    newPos1 = newPos;
                    newPos2 = newPos3;
                }
            }
            else
            {
                // With no second contour, both outputs are the first-contour point.
                dLimiteMax = dDistanceParam;
                newPos1 = newPos;
                newPos2 = newPos1;
            }
            return !bRetRemplace;
        }

        //---------------------------------------------
        private bool DeplacementLargeurSurLine(Vect2D ptOuv, Vect2D ptSegA, Vect2D ptSegB, Vect2D dirDeplace,
                                                    double dDistance, ref double dLimiteMax, ref Vect2D newPos)
        {
            // Moves ptOuv by dDistance along dirDeplace, then cuts the wall line through ptSegA
            // and ptSegB with the line through that shifted point perpendicular to dirDeplace.
            // ptFin2 lies 100 units along that perpendicular and only fixes the line's direction.
            Vect2D ptFin = new Vect2D(ptOuv.X + dirDeplace.X * dDistance,
                                    ptOuv.Y + dirDeplace.Y * dDistance);
            Vect2D ptFin2 = new Vect2D(ptFin.X + dirDeplace.OrthoLeft().X * 100,
                                    ptFin.Y + dirDeplace.OrthoLeft().Y * 100);
            
            Vect2D ptInter = new Vect2D(0,0);
            if (Geom2D.LinesIntersection(ptSegA, ptSegB, ptFin, ptFin2, ref ptInter)
                    != Intersec.CONCOURRENT_LINES_INTERSECT)
            {
                // aucun intersection, les segments sont formés par les même points, soit opposés, soit alignés
                dLimiteMax = 0;
                newPos = ptOuv;
                return false;
            }

            // A cut inside the segment means the full distance fits.
            if (Geom2D.ProjectionInsideSeg(ptSegA, ptSegB, ptInter) == Commun.MyMath.Location.INSIDE_SEGMENT)
            {
                newPos = ptInter;
                dLimiteMax = dDistance;
                return true;
            }
            else 
            {
                // si en dehors du segment
                if(ptInter.Distance(ptSegA) > ptInter.Distance(ptSegB))
                    newPos = ptSegB;
                else
                    newPos = ptSegA;

                // When the cut falls outside the segment, the nearer end is used and the limit is
                // that end's distance from the axis line through ptOuv. Example: a wall from (0,0)
                // to (2,0), ptOuv at (1.6,0) and a shift of 0.5 along +X give ptFin (2.1,0). The
                // end (2,0) is taken and the limit is 0.4.
                Vect2D vectProj = new Vect2D(ptOuv.X + dirDeplace.OrthoLeft().X * 100,
                                    ptOuv.Y + dirDeplace.OrthoLeft().Y * 100);
                dLimiteMax = System.Math.Abs(newPos.DistanceDroite(ptOuv, vectProj));
                return false;
            }
        }

        //---------------------------------------------
        private bool DeplacementLargeurSurArc(Vect2D ptOuv, Vect2D ptArcDeb, Vect2D ptArc, Vect2D ptArcFin, Vect2D dirDeplace,
                                double dDistance, ref double dLimiteMax, ref Vect2D newPos)
        {
            // on test une première fois, si le projetée du click sur la droite est dans l'arc, sinon il
            // faut repositionner le start en bout de l'arc selement projeté
            Vect2D ptFin = new Vect2D(ptOuv.X + dirDeplace.X * dDistance,
                                      ptOuv.Y + dirDeplace.Y * dDistance);

            // je le vois OrthoLeft comme ca si elle s'intersecte pas sur l'arc, il faut repositionner
            // le start en bout de l'arc projeté
            Vect2D ptFin2 = new Vect2D(ptFin.X + dirDeplace.OrthoLeft().X * 100,
                                      ptFin.Y + dirDeplace.OrthoLeft().Y * 100);

            // Same contract as DeplacementLargeurSurLine, for an arc given by its start, a point
            // on it and its end.
            Vect2D pt1 = new Vect2D(0, 0);
            Vect2D pt2 = new Vect2D(0, 0);

            // The line through the shifted point, perpendicular to the shift, is cut with the arc.
            // When there are two cuts, the one nearer ptFin is used.
            long iNbInter = MathTalteNex.IntersectionArcDroite(ptArcDeb, ptArc, ptArcFin, ptFin, ptFin2, ref pt1, ref pt2, m_dTolExact);
            if (iNbInter > 0)
            {
                // s'il a y 2 solutions, on choisit la plus proche de Start, on prendrait toujours celle du début
                if (iNbInter > 1 && ptFin.Distance(pt1) > ptFin.Distance(pt2))
                        pt1 = pt2;
                
                newPos = pt1;
                dLimiteMax = dDistance;
                return true;
            }
            else
            {
                // on recherche le centre de l'arc, pour trouver l'autre point d'intersection, le projeté
                Vect2D ptCentre;
                double dRayon;
                bool bNegve;
                // There is no cut, so the furthest the edge can go is the circle point reached
                // from the centre by one radius along dirDeplace, if its angle lies inside the
                // arc's span. Otherwise the arc end nearer ptFin is used.
                MathTalteNex.CalculerArc(ptArcDeb, ptArc, ptArcFin, out ptCentre, out dRayon, out bNegve);

                Vect2D ptProj = MathTalteNex.Decalage(ptCentre, dirDeplace, dRayon);
                double dPente = MathTalteNex.Pente(ptCentre, ptProj);
                if (!MathTalteNex.AngleComprisEntre(dPente, MathTalteNex.Pente(ptCentre, ptArcDeb), 
                    MathTalteNex.Pente(ptCentre, ptArcFin), bNegve))
                {
                    // on prend le point le plus proche, il correspond au bout de l'arc
                    if (ptFin.Distance(ptArcDeb) > ptFin.Distance(ptArcFin))
                        newPos = ptArcFin;
                    else
                        newPos = ptArcDeb;
                }
                else
                {
                    newPos = ptProj;
                }

                // As for a straight wall, the limit is the chosen point's distance from the axis
                // line through ptOuv.
                Vect2D vectProj = new Vect2D(ptOuv.X + dirDeplace.OrthoLeft().X * 100, ptOuv.Y + dirDeplace.OrthoLeft().Y * 100);
                dLimiteMax = System.Math.Abs(newPos.DistanceDroite(ptOuv, vectProj));
                return false;
            }
        }

        //---------------------------------------------
		protected void MAJTexteContour()
		{
            // on doit terminer cette construction pour taper un autre
            if (m_ptStruct2_SurPiece1 != null && m_ptStruct2_SurPiece2 != null)
                buttonSuivant.Enabled = true;
            else
                buttonSuivant.Enabled = false;

            // suivant l'état des click, on modifie les etats de certain control
            if (m_ptStruct1SurPiece1 == null && m_ptStruct1SurPiece2 == null)
            {
                // Suivant is enabled only when both second-construction points exist. While no
                // first-construction point exists, the mode buttons are free and the width box
                // follows the axis choice. Once any point is picked, the mode and width are locked
                // and Deselect is enabled, so the mode and width in use cannot change until the
                // picks are cleared.
                btnDeselect.Enabled = false;
                radioButtonAxe.Enabled = true;
                if (radioButtonAxe.Checked)
                {
                    labelLargeur.Enabled = true;
                    numEditLargeur.Enabled = true;
                }
                else
                {
                    labelLargeur.Enabled = false;
                    numEditLargeur.Enabled = false;
                }
                radioButton2pts.Enabled = true;
            }
            else
            {
                btnDeselect.Enabled = true;
                radioButtonAxe.Enabled = false;
                labelLargeur.Enabled = false;
                numEditLargeur.Enabled = false;
                radioButton2pts.Enabled = false;
            }
		}
        
		#endregion


        /// <summary>
        /// Only the newly checked button changes the width controls; the event of the button being
        /// unchecked does nothing.
        /// </summary>
        private void radioButtonAxe_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                labelLargeur.Enabled = true;
                numEditLargeur.Enabled = true;
            }
        }

        private void radioButton2pts_CheckedChanged(object sender, EventArgs e)
        {
            if((sender as RadioButton).Checked)
            {
                labelLargeur.Enabled = false;
                numEditLargeur.Enabled = false;
            }
        }

        /// <summary>
        /// Undoes picks. In axis mode both constructions come from one pick, so everything is
        /// cleared. In two-point mode, the second construction is removed if any of its points
        /// exist; otherwise the first construction is cleared. Nothing happens when there is no
        /// view.
        /// </summary>
        private void btnDeselect_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                // le radioButton est checker, on efface tout
                if (radioButtonAxe.Checked)
                {
                    AnnulerTout();
                }
                else if (m_ptStruct2_SurPiece1 != null && m_ptStruct2_SurPiece2 != null)
                {
                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;
                }
                else if (m_ptStruct2_SurPiece1 != null || m_ptStruct2_SurPiece2 != null)
                {
                    m_ptStruct2_SurPiece1 = null;
                    m_ptStruct2_SurPiece2 = null;
                    m_lineStruct2 = null;
                }
                else if (m_ptStruct1SurPiece1 != null && m_ptStruct1SurPiece2 != null)
                {
                    AnnulerTout();
                }
                else if (m_ptStruct1SurPiece1 != null || m_ptStruct1SurPiece2 != null)
                {
                    AnnulerTout();
                }
                // The view's selection is reinitialised and the controls return to the state
                // matching what is left.
                View.InitialiserLesSelectionnes();
                MAJTexteContour();
            }
        }

        /// <summary>
        /// The chosen colour lives only in the button's BackColor, which ElementsAjoutes reads,
        /// until Annuler or Suivant saves it to the ini file.
        /// </summary>
        private void btnColorContour_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;

            colorDialog.Color = btn.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                btn.BackColor = colorDialog.Color;
                View.InitialiserLesSelectionnes();
            }
        }

        /// <summary>
        /// In the designer this handler is attached to the checkbox's Click event. It only
        /// reinitialises the view's selection so the outline setting is applied.
        /// </summary>
        private void checkBoxContour_CheckedChanged(object sender, EventArgs e)
        {
            View.InitialiserLesSelectionnes();
        }

        /// <summary>
        /// Saves the display settings, then ends the command with m_bSuivant cleared, so FinDialog
        /// chooses the actions step. The picks are dropped after FinCommande returns.
        /// </summary>
        private void buttonAnnuler_Click(object sender, EventArgs e)
        {
            Program.IniParam.SetValue("Couleur", "PieceEnCreerObjet", btnColorContour.BackColor.ToArgb());
            Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);

            m_bSuivant = false;
            Program.FormPrincipale.FinCommande(true, null);
            AnnulerTout();
        }

        /// <summary>
        /// Works like Annuler but sets m_bSuivant, so FinDialog chooses the opening-attributes
        /// step. Any exception raised while ending the command is passed to Program.GererException.
        /// </summary>
        private void buttonSuivant_Click(object sender, EventArgs e)
        {
            try
            {
                Program.IniParam.SetValue("Couleur", "PieceEnCreerObjet", btnColorContour.BackColor.ToArgb());
                Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);

                m_bSuivant = true;
                Program.FormPrincipale.FinCommande(true, null);
                AnnulerTout();
            }
            catch (Exception exc)
            {
                Program.GererException(exc);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base class disposes the rest.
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// The designer's component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonAnnuler;
        private System.Windows.Forms.Button buttonSuivant;
        private System.Windows.Forms.Label labelPiece;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDeselect;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox groupBoxAff;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnColorContour;
        private System.Windows.Forms.CheckBox checkBoxContour;
        /// <summary>
        /// Two-point mode: each edge of the opening is picked separately.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2pts;
        /// <summary>
        /// Axis mode, checked in the designer: one pick plus the width gives both edges.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonAxe;
        /// <summary>
        /// The width entry. Its format and positive range are set in the constructor, and clicked
        /// text can fill it while it is empty.
        /// </summary>
        private Commun.XD2Components.Controls.NumericEdit numEditLargeur;
        private System.Windows.Forms.Label labelLargeur;

        /// <summary>
        /// Builds the layout of the panel. Points that affect behaviour: radioButtonAxe starts
        /// checked, Suivant and Annuler are the form's accept and cancel buttons, labelPiece starts
        /// with the prefix the constructor appends to, and checkBoxContour's handler is attached to
        /// Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreationOuvertures));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonAnnuler = new System.Windows.Forms.Button();
            this.buttonSuivant = new System.Windows.Forms.Button();
            this.labelPiece = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numEditLargeur = new Commun.XD2Components.Controls.NumericEdit();
            this.labelLargeur = new System.Windows.Forms.Label();
            this.radioButton2pts = new System.Windows.Forms.RadioButton();
            this.radioButtonAxe = new System.Windows.Forms.RadioButton();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBoxAff = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColorContour = new System.Windows.Forms.Button();
            this.checkBoxContour = new System.Windows.Forms.CheckBox();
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
            this.label1.TabIndex = 5;
            this.label1.Text = "Création d\'une ouverture";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAnnuler
            // 
            this.buttonAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("buttonAnnuler.Image")));
            this.buttonAnnuler.Location = new System.Drawing.Point(16, 261);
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
            this.buttonSuivant.Location = new System.Drawing.Point(132, 261);
            this.buttonSuivant.Name = "buttonSuivant";
            this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
            this.buttonSuivant.TabIndex = 3;
            this.buttonSuivant.Text = " Suivant";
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
            this.labelPiece.TabIndex = 4;
            this.labelPiece.Text = "Entre : ";
            this.labelPiece.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.numEditLargeur);
            this.groupBox1.Controls.Add(this.labelLargeur);
            this.groupBox1.Controls.Add(this.radioButton2pts);
            this.groupBox1.Controls.Add(this.radioButtonAxe);
            this.groupBox1.Controls.Add(this.btnDeselect);
            this.groupBox1.Location = new System.Drawing.Point(9, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ouverture";
            // 
            // numEditLargeur
            // 
            this.numEditLargeur.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.numEditLargeur.Location = new System.Drawing.Point(153, 36);
            this.numEditLargeur.Name = "numEditLargeur";
            this.numEditLargeur.Size = new System.Drawing.Size(60, 20);
            this.numEditLargeur.TabIndex = 1;
            // 
            // labelLargeur
            // 
            this.labelLargeur.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLargeur.Location = new System.Drawing.Point(15, 39);
            this.labelLargeur.Name = "labelLargeur";
            this.labelLargeur.Size = new System.Drawing.Size(132, 16);
            this.labelLargeur.TabIndex = 2;
            this.labelLargeur.Text = "Largeur :";
            this.labelLargeur.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // radioButton2pts
            // 
            this.radioButton2pts.AutoSize = true;
            this.radioButton2pts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton2pts.Location = new System.Drawing.Point(20, 62);
            this.radioButton2pts.Name = "radioButton2pts";
            this.radioButton2pts.Size = new System.Drawing.Size(132, 17);
            this.radioButton2pts.TabIndex = 3;
            this.radioButton2pts.Text = "Sélection des tableaux";
            this.radioButton2pts.UseVisualStyleBackColor = true;
            this.radioButton2pts.CheckedChanged += new System.EventHandler(this.radioButton2pts_CheckedChanged);
            // 
            // radioButtonAxe
            // 
            this.radioButtonAxe.AutoSize = true;
            this.radioButtonAxe.Checked = true;
            this.radioButtonAxe.Location = new System.Drawing.Point(20, 17);
            this.radioButtonAxe.Name = "radioButtonAxe";
            this.radioButtonAxe.Size = new System.Drawing.Size(108, 17);
            this.radioButtonAxe.TabIndex = 0;
            this.radioButtonAxe.TabStop = true;
            this.radioButtonAxe.Text = "Sélection de l\'axe";
            this.radioButtonAxe.UseVisualStyleBackColor = true;
            this.radioButtonAxe.CheckedChanged += new System.EventHandler(this.radioButtonAxe_CheckedChanged);
            // 
            // btnDeselect
            // 
            this.btnDeselect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeselect.Image = ((System.Drawing.Image)(resources.GetObject("btnDeselect.Image")));
            this.btnDeselect.Location = new System.Drawing.Point(9, 89);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(210, 29);
            this.btnDeselect.TabIndex = 4;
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
            this.groupBoxAff.Location = new System.Drawing.Point(11, 181);
            this.groupBoxAff.Name = "groupBoxAff";
            this.groupBoxAff.Size = new System.Drawing.Size(229, 70);
            this.groupBoxAff.TabIndex = 1;
            this.groupBoxAff.TabStop = false;
            this.groupBoxAff.Text = "Affichage";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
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
            this.checkBoxContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxContour.Location = new System.Drawing.Point(14, 18);
            this.checkBoxContour.Name = "checkBoxContour";
            this.checkBoxContour.Size = new System.Drawing.Size(199, 17);
            this.checkBoxContour.TabIndex = 1;
            this.checkBoxContour.Text = "Contour des pièces et murs intérieurs";
            this.checkBoxContour.UseVisualStyleBackColor = true;
            this.checkBoxContour.Click += new System.EventHandler(this.checkBoxContour_CheckedChanged);
            // 
            // CreationOuvertures
            // 
            this.AcceptButton = this.buttonSuivant;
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
            this.Name = "CreationOuvertures";
            this.ShowInTaskbar = false;
            this.Text = "Projet Viz\'All";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxAff.ResumeLayout(false);
            this.groupBoxAff.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
