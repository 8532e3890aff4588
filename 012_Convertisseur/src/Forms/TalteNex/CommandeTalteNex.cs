using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Convertisseur.Main;
using Convertisseur.Composants;
using Commun;
using Commun.MyMath;
using D2Engine;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Classe de base pour les commandes TALTENEX
    /// </summary>
    public class CommandeTalteNex : Com_Generic
    {
        // Les données que contient le fichier RVZ
        protected Donnees LesDonnees;

        // Accesseurs
        internal Donnees TheData { get => LesDonnees; }
        internal int TheIdPiece1 { get => IdPiece1; }
        internal int TheIdPiece2 { get => IdPiece2; }

        // Pour le mode de sélection qui nécessite 2 pièces (fusionner, échanger) sera l'id de la pièce sélectionnée
        protected int IdPiece1 = -1;
        /// <summary>
        /// -1 means no part selected yet.
        /// </summary>
        protected int IdPiece2 = -1;

        #region types de sélection

        //  Les types de sélection qu'il est possible d'avoir
        protected enum EnumTypeSelection
        {
            Tout,
            QueTexte,
            QuePiece,
            PieceEtTexte,
            PointEtPlus,
            PtDteEtPlus,
            QueElt
        }

        #endregion types de sélection

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        protected CommandeTalteNex()
        {
            // The parameterless constructor leaves LesDonnees null.
            InitializeComponent();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="laView">La vue</param>
        /// <param name="donnees">Les données</param>
        protected CommandeTalteNex(PanelView laView, Donnees donnees) : base(laView)
        {
            InitializeComponent();
            LesDonnees = donnees;
        }

        /// <summary>
        /// Design
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CommandeTalteNex
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "CommandeTalteNex";
            this.Load += new System.EventHandler(this.CommandeTalteNex_Load);
            this.ResumeLayout(false);
        }


        #endregion Constructeurs

        #region Events

        /// <summary>
        /// le chargement
        /// </summary>
        /// <param name="sender">paramètre inutile</param>
        /// <param name="e">paramètre inutile</param>
        private void CommandeTalteNex_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the main form does not exist.
            if (!DesignMode)
            {
                // Affiche les tooltips aide
                Program.FormPrincipale.ShowToolTipsAide();
            }
        }

        #endregion Events

        #region private/protected

        /// <summary>
        /// Affiche la boite de liste de la description
        /// </summary>
        /// <returns>false si les descriptions n'ont pas été initialisées</returns>
        protected bool AffichageBoiteDescriptions(Donnees.enumTypeDescription eType, System.Drawing.Point p, Donnees.DesDescriptions descrip,
                                                  ref List<Donnees.UneDescription> lstdescriptions)
        {
            // La boite de description
            Descriptions bdb = new Descriptions(eType);

            // Sécurité
            if (!bdb.DescriptionsInitialisees())
            {
                return false;
            }

            // Dépassement horizontal
            if (p.X + bdb.Width > Screen.PrimaryScreen.Bounds.Width)
            {
                p.X = Screen.PrimaryScreen.Bounds.Width - bdb.Width;
            }
            // Début local d'écran
            if (p.X < 0)
            {
                p.X = 0;
            }

            // Dépassement horizontal
            if (p.Y + bdb.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                p.Y = Screen.PrimaryScreen.Bounds.Height - bdb.Height;
            }
            // Début local d'écran
            if (p.Y < 0)
            {
                p.Y = 0;
            }

            bdb.Location = p;

            // Initialise les descriptions déjà sélectionnée
            if (descrip != null)
            {
                // Marks the descriptions already chosen, then expands the tree so they can be
                // seen.
                foreach (Donnees.UneDescription ud in descrip.m_descriptions)
                {
                    bdb.Cocher(ud.m_iGroupe, ud.m_strTexte);
                }
                bdb.GetTree().ExpandAll();
            }

            // Si Ok on met à jour la liste des descriptions
            if (bdb.ShowDialog(this) == DialogResult.OK)
            {
                // Récupérer les propriétées choisies
                TreeView t = bdb.GetTree();
                // Only the two-level tree is read: top-level nodes with a Tag are groups and their
                // direct children are descriptions. A Tag of any other type throws on the cast.
                for (int z = 0; z < t.Nodes.Count; z++)
                {
                    if (t.Nodes[z].Tag != null)
                    {
                        Descriptions.structTagPourGroupe tag = (Descriptions.structTagPourGroupe)t.Nodes[z].Tag;
                        for (int j = 0; j < t.Nodes[z].Nodes.Count; j++)
                        {
                            // Si propriété cochée on l'ajoute à la liste
                            if (t.Nodes[z].Nodes[j].Checked)
                            {
                                Donnees.UneDescription ud = new Donnees.UneDescription(tag.iIDGroupe, t.Nodes[z].Nodes[j].Text);
                                // Appends to the caller's list without clearing it, so the list
                                // must be emptied first if only the new choice is wanted.
                                lstdescriptions.Add(ud);
                            }
                        }
                    }
                }
                return true;
            }
            // Also returned when the user closes the dialog without OK; the list is then
            // unchanged.
            return false;
        }

        /// <summary>
        /// Construire l'aire contour avec la liste des éléments sélectionnés
        /// </summary>
        /// <param name="listeElts">La liste des éléments sélectionnés</param>
        /// <param name="iPattern">Le pattern</param>
        /// <returns>Null si listeElts est null ou vide</returns>
        protected D2AreaStruct ConstruireAreaContour(List<Donnees.EltSelect> listeElts, int iPattern)
        {
            // A null list and an empty list both give null.
            if (listeElts != null && listeElts.Count > 0)
            {
                D2AreaStruct area = new D2AreaStruct();

                area.FillPatternIndex = iPattern;
                area.ShowCurves = false;

                // All selected elements go into one composite curve, in list order, so the list
                // must already run end to end around the outline.
                D2CompCurveStruct comp = new D2CompCurveStruct();
                foreach (Donnees.EltSelect curve in listeElts)
                {
                    comp.Curves.Add(curve.m_eltStruct);
                }

                area.Curves.Add(comp);

                return area;
            }

            return null;
        }

        /// <summary>
        /// Construire la composite curve du contour avec la liste des éléments sélectionnés
        /// </summary>
        /// <param name="listeElts">La liste des éléments sélectionnés</param>
        /// <returns>Null si listeElts est null ou vide</returns>
        protected D2CompCurveStruct ConstruireCompCurveContour(List<Donnees.EltSelect> listeElts)
        {
            // A null list and an empty list both give null; elements are added in list order.
            if (listeElts != null && listeElts.Count > 0)
            {
                D2CompCurveStruct comp = new D2CompCurveStruct();

                foreach (Donnees.EltSelect curve in listeElts)
                {
                    comp.Curves.Add(curve.m_eltStruct);
                }

                return comp;
            }

            return null;
        }

        /// <summary>
        /// Texte de sélection par type de sélection
        /// </summary>
        /// <param name="t">Type de sélection</param>
        /// <returns>Le texte d'aide de la sélection</returns>
        protected string GetTexteAideSelection(EnumTypeSelection t)
        {
            switch (t)
            {
                // Any unlisted value gets the general help text of Tout.
                default:
                case EnumTypeSelection.Tout:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_ELT") +
                           "\r\n" + ResourceLoader.LoadString("IDS_BTN_D") + " " + ResourceLoader.LoadString("IDS_POINT_CONSTRUCT") +
                           "\r\nCTRL + " + ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_CLICK");
                case EnumTypeSelection.QueTexte:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_TXT");
                case EnumTypeSelection.QuePiece:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_PIECE");
                case EnumTypeSelection.QueElt:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_ELT");
                case EnumTypeSelection.PieceEtTexte:
                    // The word " ou" is fixed text and is not taken from the resources.
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_PIECE") + " ou" +
                        "\r\n" + ResourceLoader.LoadString("IDS_SELECT_TXT");
                case EnumTypeSelection.PointEtPlus:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_PT") +
                           "\r\n" + ResourceLoader.LoadString("IDS_BTN_D") + " " + ResourceLoader.LoadString("IDS_POINT_CONSTRUCT") +
                           "\r\nCTRL + " + ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_CLICK");
                case EnumTypeSelection.PtDteEtPlus:
                    return ResourceLoader.LoadString("IDS_BTN_G") + " " + ResourceLoader.LoadString("IDS_SELECT_PT") + " ou" +
                        "\r\n" + ResourceLoader.LoadString("IDS_SELECT_DTE") + "\r\n" + ResourceLoader.LoadString("IDS_BTN_D") +
                        " " + ResourceLoader.LoadString("IDS_POINT_CONSTRUCT") + "\r\nCTRL + " + ResourceLoader.LoadString("IDS_BTN_G") +
                        " " + ResourceLoader.LoadString("IDS_SELECT_CLICK");
            }
        }

        #endregion private/protected

        #region Classe ContourFerme

        /// <summary>
        /// Classe utile pour dessiner en couleur des contours actifs/inactifs
        /// </summary>
        public class ContourFerme
        {
            /// <summary>
            /// Only one of Aire and CompCurve is set, depending on the constructor used.
            /// </summary>
            public D2AreaStruct Aire;
            public D2CompCurveStruct CompCurve;
            /// <summary>
            /// Only the constructor that takes a view and units sets this; the other two leave it
            /// null.
            /// </summary>
            public D2TrueTypeStruct TexteCentre;
            public List<D2ElementStruct> ListD2Struct;
            public bool Actif;
            public Donnees.InfosPiece Infos;

            public ContourFerme(D2AreaStruct a, Donnees.InfosPiece infos, bool bActif)
            {
                Aire = a;
                CompCurve = null;
                Infos = infos;
                Actif = bActif;
                ListD2Struct = null;
            }

            public ContourFerme(D2CompCurveStruct c, Donnees.InfosPiece infos, bool bActif)
            {
                Aire = null;
                CompCurve = c;
                Infos = infos;
                Actif = bActif;
                ListD2Struct = null;
            }

            /// <summary>
            /// Infos and Aire must be set before CalculerPointCentral runs, because it reads both.
            /// </summary>
            public ContourFerme(D2AreaStruct a, Donnees.InfosPiece infos, bool bActif, PanelView laView, Unites unit, double dTol)
            {
                Aire = a;
                CompCurve = null;
                Infos = infos;
                Actif = bActif;
                ListD2Struct = null;

                TexteCentre = new D2TrueTypeStruct();
                TexteCentre.AnchorHPosition = D2TextHAlignment.Center;
                TexteCentre.AnchorVPosition = D2TextVAlignment.Half;
                // 16 client units converted to drawing units with the view's current scale, so the
                // label starts about 16 pixels high at the zoom in use when it is built.
                TexteCentre.Height = laView.ConvertClientToUser(16);
                TexteCentre.Position = CalculerPointCentral(unit, dTol);
                TexteCentre.Style = FontStyle.Bold;
                TexteCentre.FontName = "Arial";
            }

            /// <summary>
            /// Calcule un point contenu dans le contour et qui est le plus éloigné d'un segment
            /// </summary>
            /// <param name="unit">Unité pour convertir en unité del 'projet</param>
            /// <param name="dTol">la tolérance</param>
            /// <returns>Un point contenu dans le contour et qui est le plus éloigné d'un segment</returns>
            protected Vect2D CalculerPointCentral(Unites unit, double dTol)
            {
                // Stays (0,0) when no candidate is found; that origin is still converted to
                // project units on return.
                Vect2D ptRes = new Vect2D(0, 0);
                if (Infos != null)
                {
                    // Créer une liste de VectTalteNex à partir de la liste des contours des pièces
                    List<Donnees.VectTalteNex> aListe = MathTalteNex.CreerListeVectTalteNex(Infos.ListeEltsContourPiece, true, unit);

                    // Fewer than three points cannot enclose an area, so the point stays at the
                    // origin.
                    if (aListe != null && aListe.Count > 2)
                    {
                        // Un seul triangle
                        if (aListe.Count == 3)
                        {
                            // Three points form a single triangle, whose centroid is always inside
                            // it, so no inside test is needed.
                            ptRes = MathTalteNex.CalculCentreGravite(aListe);
                        }
                        else
                        {
                            // Only contours built with an area get the search; a contour built
                            // from a composite curve alone keeps the origin.
                            if (Aire != null)
                            {
                                // Le max 
                                double dMax = -1;

                                // Calculer le centre de gravité de tous les points du contour
                                Vect2D centreG = MathTalteNex.CalculCentreGravite(aListe);
                                // The centroid of a concave outline can fall outside it; it is
                                // only a candidate if it tests inside.
                                if (MathTalteNex.PointEstInterieurContour(centreG, aListe, dTol))
                                {
                                    dMax = MathTalteNex.DistanceMin(centreG, aListe, dTol);
                                    ptRes = centreG;
                                }

                                // Le point courant
                                Vect2D pCour;

                                // Le triangle suivant
                                Vect2D pSuiv;

                                // Parcourir la liste des points
                                for (int i = 0; i < aListe.Count - 2; i++)
                                {
                                    // Pour créer un triangle avec 2 points
                                    pCour = aListe[i].m_Vect;
                                    // Midpoint of the chord that skips one point. With 6 points
                                    // this tries (0,2), (1,3), (2,4), (3,5). Chords that wrap past
                                    // the end of the list are never tried.
                                    pSuiv = aListe[i + 2].m_Vect;

                                    Vect2D pMil = MathTalteNex.Milieu(pCour, pSuiv);

                                    if (MathTalteNex.PointEstInterieurContour(pMil, aListe, dTol))
                                    {
                                        double dDist = MathTalteNex.DistanceMin(pMil, aListe, dTol);
                                        // Strict comparison: on a tie the earlier candidate
                                        // (centroid first) is kept.
                                        if (dDist > dMax)
                                        {
                                            dMax = dDist;
                                            ptRes = pMil;
                                        }
                                    }
                                }

                                // Si la liste a plus de 4 éléments on fait un triangle avec un saut
                                if (aListe.Count > 4)
                                {
                                    // Chords that skip two points. With 5 points: (0,3), (1,4).
                                    for (int i = 0; i < aListe.Count - 3; i++)
                                    {
                                        // Pour créer un triangle avec 2 points
                                        pCour = aListe[i].m_Vect;
                                        pSuiv = aListe[i + 3].m_Vect;

                                        Vect2D pMil = MathTalteNex.Milieu(pCour, pSuiv);

                                        if (MathTalteNex.PointEstInterieurContour(pMil, aListe, dTol))
                                        {
                                            double dDist = MathTalteNex.DistanceMin(pMil, aListe, dTol);
                                            if (dDist > dMax)
                                            {
                                                dMax = dDist;
                                                ptRes = pMil;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Candidates are compared in the units returned by CreerListeVectTalteNex; only the
                // chosen point is converted.
                return MathTalteNex.ConvertirEnUniteProjet(unit, ptRes);
            }
        }

        #endregion Classe ContourFerme

        #region Classe ListeContoursFermes

        /// <summary>
        /// Liste des contours fermés pour dessin du contour en couleur
        /// </summary>
        public class ListeContoursFermes
        {
            public List<ContourFerme> List;

            /// <summary>
            /// Constructeur
            /// </summary>
            public ListeContoursFermes()
            {
                List = new List<ContourFerme>();
            }

            /// <summary>
            /// Mettre tous les contours comme non actifs
            /// </summary>
            public void InitContourFerme()
            {
                // Clears every flag; call it before ActiverContourFerme when only one contour may
                // be active.
                if (List != null)
                {
                    foreach (ContourFerme ctFerme in List)
                    {
                        ctFerme.Actif = false;
                    }
                }
            }

            /// <summary>
            /// Mettre en actif le contour ayant l'infos.
            /// </summary>
            /// <param name="infos">La pièce de référence</param>
            public void ActiverContourFerme(Donnees.InfosPiece infos)
            {
                if (List != null)
                {
                    foreach (ContourFerme ctFerme in List)
                    {
                        // Stops at the first match, so if two contours share the same Infos only
                        // the first one changes. A null argument matches a contour whose Infos is
                        // null. Other contours keep their flags.
                        if (ctFerme.Infos == infos)
                        {
                            ctFerme.Actif = true;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Inverser Actif/Non Actif le contour ayant l'infos.
            /// </summary>
            /// <param name="infos">La pièce de référence</param>
            public void InverserActiverContourFerme(Donnees.InfosPiece infos)
            {
                if (List != null)
                {
                    foreach (ContourFerme ctFerme in List)
                    {
                        // Toggles only the first match; if nothing matches, no flag changes.
                        if (ctFerme.Infos == infos)
                        {
                            ctFerme.Actif = !ctFerme.Actif;
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// COmpte le nb de contour actifs
            /// </summary>
            /// <returns>Le nb de contour actif</returns>
            public int CountActifs()
            {
                int iNb = 0;

                if (List != null)
                {
                    foreach (ContourFerme ctFerme in List)
                    {
                        if (ctFerme.Actif)
                        {
                            iNb++;
                        }
                    }
                }

                return iNb;
            }
        }
        #endregion Classe ListeContoursFermes
    }
}
