/*
 * Builds a wall outline as an ordered chain of curves, taken either from existing drawing elements
 * or from lines drawn by clicking. The chain has a tail (the free start of the first entry, from
 * PointDeQueue) and a head (the free end of the last entry, in m_ptStructTete). New items are
 * joined to the head. They are trimmed or extended to meet the last curve through
 * IntersectionCurve and AllwaysSlice, or linked to it with a straight connector line.
 * AnalyseContourEtMAJ must run after every change to ListeElements: it recomputes the head, the
 * contour state and the closed area that later calls rely on. End points are matched to segments
 * of a piece contour kept in metres, and TerminerSaisie finally moves both ends of a finished
 * outline onto those segments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Commun.MyMath;
using Commun.GLDrawing;
using GenericEngine;
using D2Engine;
using Convertisseur.Main;
using Convertisseur.Composants;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Holds the chain in ListeElements in walking order. Each entry's m_bMemeSensD2Engine tells
    /// whether it is walked from parameter 0 to 1 (true) or from 1 to 0 (false). That flag fixes
    /// which end is the tail and which is the head.
    /// </summary>
    public class ListeMurs
    {
        /// <summary>
        /// VIDE: nothing entered. INCOMPLET: only a pending first click, or a single line. OUVERT:
        /// a chain whose head and tail differ. FERME: a chain that meets itself, or whose two ends
        /// both matched piece-contour segments.
        /// </summary>
        public enum enumContour { VIDE, INCOMPLET, OUVERT, FERME };

        /// <summary>
        /// Recomputed by AnalyseContourEtMAJ. Every add, click, close and undo path checks it
        /// first.
        /// </summary>
        public enumContour TypeContour;
        public D2File File;

        /// <summary>
        /// Chain entries in walking order. Entries drawn by clicks or added as connectors have no
        /// source element, so RechercheSiSelectionne never finds them.
        /// </summary>
        public List<Donnees.EltSelect> ListeElements;
        protected D2AreaStruct m_AreaStruct;
        private List<D2PointStruct> ListePointPourAff;
        /// <summary>
        /// Free end of the last entry, in project units. It is created once and only its Position
        /// changes, so DessinerlaTete can rely on it being non-null after construction.
        /// </summary>
        private D2PointStruct m_ptStructTete;
        /// <summary>
        /// Start point of a line being drawn by clicks while the chain is empty. It is null when no
        /// line is pending, and it is cleared as soon as any entry exists.
        /// </summary>
        private D2PointStruct m_ptPremierClick;
        /// <summary>
        /// Parameter where the user clicked the first element. When the second element meets it,
        /// this decides which side of the intersection is kept.
        /// </summary>
        private double m_dParamClikSurEltZero;

        /// <summary>
        /// Copy of the first entry after it was trimmed to meet the second. Undo puts it back when
        /// it undoes a closed contour.
        /// </summary>
        public D2CurveStruct m_StructEltZeroForUndo;

        private Unites m_LesUnites;
        private bool m_bAutoriserCercle;
        /// <summary>
        /// Piece contour as a list of vertices in metres. Segment i of it runs from vertex i-1 to
        /// vertex i.
        /// </summary>
        private List<Donnees.VectTalteNex> m_lstVectContourPiece;
        /// <summary>
        /// Indices returned by RechercheContraintePosition for the tail and head ends. A negative
        /// value means no match. Only values above 0 are acted on, because index-1 is read.
        /// </summary>
        private int m_iPremierSegContr = -1;
        private int m_iDernierSegContr = -1;


        internal D2AreaStruct AreaStruct
        {
            get { return m_AreaStruct; }
        }
        internal int PremierSegContr
        {
            get { return m_iPremierSegContr; }
        }
        internal int DernierSegContr
        {
            get { return m_iDernierSegContr; }
        }

        /// <summary>
        /// Starts in the VIDE state with no pending click. The head point object is created here
        /// and reused for the life of the instance.
        /// </summary>
        public ListeMurs(Unites unit, D2File file, bool bAutoriserCercle, List<Donnees.EltSelect> ListeEltsContourPiece)
        {
            ListeElements = new List<Donnees.EltSelect>();
            TypeContour = enumContour.VIDE;
            m_ptStructTete = new D2PointStruct();
            m_ptPremierClick = null;
            m_AreaStruct = null;
            ListePointPourAff = null;
            m_dParamClikSurEltZero = 0.0;
            m_StructEltZeroForUndo = null;
            m_LesUnites = unit;
            File = file;
            m_bAutoriserCercle = bAutoriserCercle;
            // The piece contour is converted to metres once. Every constraint search below works
            // on points converted to metres as well.
            m_lstVectContourPiece = MathTalteNex.CreerListeVectTalteNex(ListeEltsContourPiece, true, m_LesUnites);
            m_iPremierSegContr = -1;
            m_iDernierSegContr = -1;
        }

        /// <summary>
        /// Resets only the list, contour type, area and display points. m_ptPremierClick, the
        /// constraint indices and the head keep their values until the next AnalyseContourEtMAJ.
        /// </summary>
        public void Initialiser()
        {
            if (ListeElements.Count > 0)
                ListeElements.RemoveRange(0, ListeElements.Count);
            TypeContour = enumContour.VIDE;
            m_AreaStruct = null;
            ListePointPourAff = null;
        }

        /// <summary>
        /// With bAdd set, it tries to append elt and always returns false, whether or not the add
        /// succeeded. Without bAdd, it removes elt only when it is already in the chain and
        /// PeutOnRetirerElement agrees, then reanalyses the contour and returns true.
        /// </summary>
        public bool ChangerSelection(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            if (File == null)
                return false;
            if (bAdd)
            {
                // The result is ignored. PeutOnAjouterElement updates the chain and the contour
                // state itself.
                PeutOnAjouterElement(currentView, elt, true, ptClick);
                return false;
            }
            else
            {
                int iIndex = RechercheSiSelectionne(elt);
                if (iIndex > -1)
                {
                    if (PeutOnRetirerElement(currentView, elt, true, ptClick))
                    {
                        ListeElements.RemoveAt(iIndex);
                        AnalyseContourEtMAJ();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Draws a small filled triangle at the head to show the open chain's direction. It does
        /// nothing when the contour is closed or has fewer than two entries.
        /// </summary>
        public void DessinerlaTete(PanelView currentView)
        {
            if (currentView != null && TypeContour != enumContour.FERME && m_ptStructTete != null)
            {
                if (ListeElements.Count > 1)
                {
                    // pt2 must be the end of the last entry that is not the head. When its
                    // parameter-0 point is the head, parameter 1 is used instead.
                    Vect2D pt2 = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(0);
                    if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, pt2))
                        pt2 = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(1);
                    currentView.ConvertUserToClient(pt2);
                    Point ptClient = currentView.ConvertUserToClient(m_ptStructTete.Position);
                    // The triangle has its tip on the head and two corners 10 pixels away, at 30
                    // degrees (PI3/2) either side of the direction from the head to pt2. For alpha
                    // = 0 the corners lie near (x + 8.66, y - 5) and (x + 8.66, y + 5). The sine
                    // term is subtracted, which mirrors the user-space angle vertically in client
                    // coordinates.
                    double PI3 = Math.PI / 3;
                    double alpha = Geom2D.AngleXAxis(m_ptStructTete.Position, pt2);
                    double d = 10;
                    PointF[] tabPoints = new PointF[3];
                    tabPoints[0].X = (float)(ptClient.X + d * Math.Cos(alpha + PI3 / 2));
                    tabPoints[0].Y = (float)(ptClient.Y - d * Math.Sin(alpha + PI3 / 2));
                    tabPoints[1].X = (float)(ptClient.X + d * Math.Cos(alpha - PI3 / 2));
                    tabPoints[1].Y = (float)(ptClient.Y - d * Math.Sin(alpha - PI3 / 2));
                    tabPoints[2] = ptClient;

                    // The colour comes from the Couleur/Selection entry of the program settings,
                    // with red as the default. The brush is disposed in the finally block even if
                    // drawing throws.
                    Brush brush = new SolidBrush(Color.FromArgb(((Commun.Various.AppSettings.Profile.Profile)Program.IniParam).GetValue("Couleur", "Selection", Color.Red.ToArgb())));
                    try
                    {
                        IGraphics graph = ToolBox.CreateGraphics(currentView.ClientRectangle);
                        graph.FillPolygon(brush, tabPoints);
                    }
                    finally
                    {
                        if (brush != null)
                            brush.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the map with every structure to display, mapped to a pen width. Entries from a
        /// source element whose parameters are a curve use that curve's PenWidth. Clicked and
        /// connector lines get -1. Nothing is added while the contour is VIDE. Dictionary.Add
        /// throws on a key that is already present, so the map must not already hold these
        /// structures.
        /// </summary>
        public void DonnerElements(ref Dictionary<D2ElementStruct, double> mapEltEpaisseur)
        {
            if (TypeContour != enumContour.VIDE && mapEltEpaisseur != null)
            {
                foreach (Donnees.EltSelect eltS in ListeElements)
                {
                    if (eltS.m_d2OrigineElt != null)
                    {
                        // The width is read from the source element in the file, not from the
                        // trimmed copy held in m_eltStruct.
                        D2CurveStruct curv = File.GetElementParams(eltS.m_d2OrigineElt) as D2CurveStruct;
                        if (curv != null)
                            mapEltEpaisseur.Add(eltS.m_eltStruct, curv.PenWidth);
                        else
                            mapEltEpaisseur.Add(eltS.m_eltStruct, -1);
                    }
                    else
                        mapEltEpaisseur.Add(eltS.m_eltStruct, -1);
                }
                if (m_AreaStruct != null)
                {
                    mapEltEpaisseur.Add(m_AreaStruct, -1);
                    if (ListePointPourAff != null)
                    {
                        foreach (D2PointStruct ptS in ListePointPourAff)
                            mapEltEpaisseur.Add(ptS, -1);
                    }
                }
                // With no entries, the pending first click is shown as a point so the user can see
                // where the line will start.
                if (ListeElements.Count == 0 && m_ptPremierClick != null)
                    mapEltEpaisseur.Add(m_ptPremierClick, -1);
            }
        }

        /// <summary>
        /// Handles a click at a position, or a selected point element. With an empty chain, the
        /// first click is stored as a pending point and the second click makes a line. With an
        /// existing chain, a line is drawn from the head to the click, or to the tail to close it.
        /// Returns false when the click is refused. Returns true without changing anything when
        /// bAvecMAJPoints is false and the chain has entries.
        /// </summary>
        public bool ClickPosition(PanelView currentView, bool bAvecMAJPoints, Vect2D click)
        {
            if (TypeContour == enumContour.FERME)
                return false;

            // Any click on an existing chain drops a pending first click, so a stale one cannot
            // start a second line.
            if (ListeElements.Count > 0)
            {
                m_ptPremierClick = null;

                if (!bAvecMAJPoints)
                    return true;
                // A click on the head itself would make a zero-length line, so it is refused.
                if (MathTalteNex.EstIdentique(m_LesUnites, click, m_ptStructTete.Position))
                    return false;

                Vect2D ptQueue = PointDeQueue();
                // A click near the tail closes the chain with a straight line from head to tail.
                // This is only allowed while OUVERT; a single line (INCOMPLET) cannot close this
                // way. The end is no longer matched to a piece segment, so the last constraint
                // index is cleared.
                if (currentView != null && currentView.IsOnClickOf(click, ptQueue))
                {
                    if (TypeContour != enumContour.OUVERT)
                        return false;
                    m_iDernierSegContr = -1;
                    D2LineStruct line1 = new D2LineStruct();
                    line1.Begin = m_ptStructTete.Position;
                    line1.End = ptQueue;
                    ListeElements.Add(new Donnees.EltSelect(line1, true, true));
                }
                else
                {
                    // With one entry, its direction was not settled when it was added. Here the
                    // tail is taken as the end of that entry that is not the head, and its
                    // constraint segment is searched again. The entry is also saved for Undo.
                    if (ListeElements.Count == 1)
                    {
                        if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, ListeElements[0].m_eltStruct.ParameterPoint(0)))
                        {
                            Vect2D pt11 = MathTalteNex.ConvertirEnMetre(m_LesUnites, ListeElements[0].m_eltStruct.ParameterPoint(1));
                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt11);
                        }
                        else
                        {
                            Vect2D pt12 = MathTalteNex.ConvertirEnMetre(m_LesUnites, ListeElements[0].m_eltStruct.ParameterPoint(0));
                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt12);
                        }
                        m_StructEltZeroForUndo = ListeElements[0].m_eltStruct;
                    }

                    // The click is converted to metres and passed by reference to the constraint
                    // search. The value that comes back, possibly moved, becomes the line's end in
                    // project units.
                    Vect2D click2 = MathTalteNex.ConvertirEnMetre(m_LesUnites, click);
                    
                    m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref click2);

                    D2LineStruct line = new D2LineStruct();
                    line.Begin = m_ptStructTete.Position;
                    line.End = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, click2);
                    ListeElements.Add(new Donnees.EltSelect(line, true, true));
                }
            }
            else
            {
                // The first click only records a point and its constraint segment. The second
                // click turns it into a line and clears the pending point.
                if (m_ptPremierClick == null)
                {
                    Vect2D pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, click);
                    m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt1);
                    m_ptPremierClick = new D2PointStruct();
                    m_ptPremierClick.Position = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt1);
                }
                else
                {
                    Vect2D pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, click);
                    
                    m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt1);

                    D2LineStruct LineStruct = new D2LineStruct();
                    LineStruct.Begin = m_ptPremierClick.Position;
                    m_ptPremierClick = null;
                    LineStruct.End = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt1);
                    ListeElements.Add(new Donnees.EltSelect(LineStruct, true, true));
                }
            }

            AnalyseContourEtMAJ();
            return true;
        }

        /// <summary>
        /// Linear search on the source element, so the first match wins. Entries without a source
        /// element are skipped.
        /// </summary>
        public int RechercheSiSelectionne(ElementRef elt)
        {
            if (elt != null)
            {
                foreach (Donnees.EltSelect eltS in ListeElements)
                    if (eltS.m_d2OrigineElt != null && eltS.m_d2OrigineElt.Equals(elt))
                        return ListeElements.IndexOf(eltS);
            }
            return -1;
        }
        /// <summary>
        /// Walks the children of elt recursively and reports whether any descendant is already in
        /// the chain. A child equal to elt itself is skipped, which stops endless recursion on
        /// self-references.
        /// </summary>
        protected bool AUnFilsSelectionne(ElementRef elt)
        {
            if (elt != null)
            {
                List<ElementRef> lstChildren = File.GetElementChildren(elt);
                if (lstChildren != null && lstChildren.Count > 0)
                {
                    foreach (ElementRef eltChild in lstChildren)
                    {
                        // Without this check, an element listed as its own child would recurse
                        // without end.
                        if (!elt.Equals(eltChild))
                        {
                            if (RechercheSiSelectionne(eltChild) > -1)
                                return true;
                            else if (AUnFilsSelectionne(eltChild))
                                return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// First checks that elt may join the chain: the contour is not closed, elt is not already
        /// in it, its type is allowed, and neither a descendant nor an ancestor of elt is in it.
        /// When bAvecMAJPoints is false or there is no click, it returns true without changing
        /// anything, so it also works as a pure check. Otherwise it joins elt to the head by a
        /// shared end, then by a real intersection, then by an extension, and falls back to a
        /// connector line. Exceptions go to Program.GererException and give false.
        /// </summary>
        public bool PeutOnAjouterElement(PanelView currentView, ElementRef elt, bool bAvecMAJPoints, Vect2D? ptClick)
        {
            try
            {
                if (elt == null)
                    return false;
                if (TypeContour == enumContour.FERME)
                    return false;
                if (RechercheSiSelectionne(elt) > -1)
                    return false; //en fait elt séléctionné

                Vect2D pt1, pt2;
                bool bOKPourAjout = false;
                // pt1 and pt2 are the element's parameter-0 and parameter-1 ends in metres. They
                // are used after the switch, so every accepted branch must set them.
                switch (File.GetElementType(elt))
                {
                    case D2ElementType.Point:
                        D2PointStruct ptStruct = File.GetElementParams(elt) as D2PointStruct;
                        return ClickPosition(currentView, bAvecMAJPoints, ptStruct.Position);
                    // A composite curve is accepted when it is open, or when the chain is still
                    // empty, which lets a closed one form the whole outline at once. Every
                    // sub-curve must be a line, a polygon or a partial circle.
                    case D2ElementType.CompCurve:
                        pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 0));
                        pt2 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 1));
                        D2CompCurveStruct compStruct = File.GetElementParams(elt) as D2CompCurveStruct;
                        if (compStruct != null && (!compStruct.IsClosed || TypeContour == enumContour.VIDE))
                        {
                            bOKPourAjout = true;
                            List<D2CurveStruct> lstCrv = compStruct.Curves;
                            foreach (D2CurveStruct crvStruct in lstCrv)
                            {
                                if (crvStruct.Type == D2ElementType.Circle)
                                {
                                    // A full circle is allowed only when it is the composite's
                                    // only curve, circles are enabled and the chain is empty. Any
                                    // other full circle rejects the composite.
                                    if ((crvStruct as D2CircleStruct).IsPartial || (lstCrv.Count == 1 && m_bAutoriserCercle && TypeContour == enumContour.VIDE))
                                        continue;
                                    bOKPourAjout = false;
                                    break;
                                }
                                else if (crvStruct.Type != D2ElementType.Polygon && crvStruct.Type != D2ElementType.Line)
                                {
                                    bOKPourAjout = false;
                                    break;
                                }
                            }
                            if (bOKPourAjout)
                            {
                                // Once elt is in the chain, a selected descendant would make the
                                // same geometry appear twice, so it is refused.
                                if (AUnFilsSelectionne(elt))
                                    bOKPourAjout = false;
                            }
                        }
                        break;
                    case D2ElementType.Circle:
                        pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 0));
                        pt2 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 1));
                        D2CircleStruct cercleStruct = File.GetElementParams(elt) as D2CircleStruct;
                        if (cercleStruct != null)
                        {
                            if (cercleStruct.IsPartial)
                            {
                                bOKPourAjout = true;
                            }
                            else if (m_bAutoriserCercle && TypeContour == enumContour.VIDE)
                            {
                                bOKPourAjout = true;
                            }
                        }
                        break;
                    case D2ElementType.Line:
                        pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 0));
                        pt2 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 1));
                        bOKPourAjout = true;
                        break;
                    case D2ElementType.Polygon:
                        pt1 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 0));
                        pt2 = MathTalteNex.ConvertirEnMetre(m_LesUnites, File.ParameterPointElement(elt, 1));
                        bOKPourAjout = true;
                        // A polygon whose two ends coincide is closed, and it can only start an
                        // empty chain.
                        if (TypeContour != enumContour.VIDE && MathTalteNex.EstIdentique(m_LesUnites, pt1, pt2))
                            bOKPourAjout = false;
                        break;
                    default:
                        return false;
                }

                if (!bOKPourAjout)
                    return false;

                //on regarde les parents de l'élément à ajouter.
                ElementRef eltP = File.GetElementParent(elt);
                while (eltP != null)
                {
                    if (RechercheSiSelectionne(eltP) > -1)
                        return false;
                    eltP = File.GetElementParent(eltP);
                }

                // Adding an element replaces any pending first click.
                m_ptPremierClick = null;

                // This return is the check-only path: elt is accepted, but the chain is not
                // touched.
                if (!bAvecMAJPoints || !ptClick.HasValue)
                    return true;

                // dParam is where the click falls on elt, between 0 and 1. It decides which end of
                // elt is kept or joined.
                D2CurveStruct crv = File.GetElementParams(elt) as D2CurveStruct;
                double dParam = crv.ParameterPoint(ptClick.Value);

                // For the first element, the half that was clicked sets the direction. A click
                // above 0.5 walks it from pt1 to pt2, so the head is at pt2. Otherwise it is
                // walked from pt2 to pt1. The constraint on the tail is searched first.
                if (TypeContour == enumContour.VIDE)
                {
                    if (dParam > 0.5)
                    {
                        ListeElements.Add(new Donnees.EltSelect(File.GetElementParams(elt) as D2CurveStruct, elt, true));
                        // If the head end finds no constraint, the tail match is dropped as well.
                        // The pair then cannot mark the outline as closed against the piece
                        // contour.
                        m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt1);
                        if (m_iPremierSegContr > -1)
                        {
                            m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt2);
                            if (m_iDernierSegContr < 0)
                            {
                                m_iPremierSegContr = -1;
                            }
                        }
                    }
                    else
                    {
                        ListeElements.Add(new Donnees.EltSelect(File.GetElementParams(elt) as D2CurveStruct, elt, false));
                        m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt2);
                        if (m_iPremierSegContr > -1)
                        {
                            m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt1);
                            if (m_iDernierSegContr < 0)
                            {
                                m_iPremierSegContr = -1;
                            }
                        }
                    }
                    m_dParamClikSurEltZero = dParam;
                }
                else
                {
                    // For a non-empty chain, elt joins directly when one of its ends already lies
                    // on the head. If pt1 is on the head, it is walked forward and the new head is
                    // pt2. If pt2 is on the head, it is walked backward and the new head is pt1.
                    bool bCurveOk = false;
                    Vect2D ptInters = new Vect2D(0, 0);
                    if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt1)))
                    {
                        // With one entry, its tail is only settled now, so its constraint is
                        // searched again from PointDeQueue.
                        if (ListeElements.Count == 1)
                        {
                            Vect2D ptQueue = MathTalteNex.ConvertirEnMetre(m_LesUnites, PointDeQueue());
                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref ptQueue);
                        }
                        m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt2);

                        ListeElements.Add(new Donnees.EltSelect(File.GetElementParams(elt) as D2CurveStruct, elt, true));
                    }
                    else if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt2)))
                    {
                        if (ListeElements.Count == 1)
                        {
                            Vect2D ptQueue = MathTalteNex.ConvertirEnMetre(m_LesUnites, PointDeQueue());
                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref ptQueue);
                        }
                        m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt1);
                        ListeElements.Add(new Donnees.EltSelect(File.GetElementParams(elt) as D2CurveStruct, elt, false));
                    }
                    else
                    {
                        // Otherwise elt is cut or extended to meet the last entry, crvIni.
                        // iProlong is a parameter hint on crvIni that IntersectionCurve uses to
                        // bound the meeting point. At 2, the point must not pass parameter 1; at
                        // -1, it must not pass parameter 0. Either way crvIni cannot grow past the
                        // end it is joined by. At 0.5, with only one entry, any meeting point is
                        // accepted.
                        D2CurveStruct crvIni = ListeElements[ListeElements.Count - 1].m_eltStruct;
                        bool bIntPremierPointIni;
                        double iProlong;
                        if (ListeElements.Count == 1)
                        {
                            bIntPremierPointIni = true; //par défaut
                            iProlong = 0.5;
                        }
                        else if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, crvIni.ParameterPoint(0)))
                        {
                            bIntPremierPointIni = true;
                            iProlong = 2;
                        }
                        else
                        {
                            bIntPremierPointIni = false;
                            iProlong = -1;
                        }

                        // Working copies are used because IntersectionCurve overwrites them, with
                        // zeros on failure. The extension attempt below needs the original values
                        // again.
                        double dParamIni = dParam;
                        double iProlongIni = iProlong;
                        if (IntersectionCurve(crv, crvIni, ref dParamIni, ref iProlongIni, out ptInters, 0, null)) //Intersection
                        {
                            // With one entry, the side of the first element to keep is the side
                            // the user clicked. If the intersection is at 0.6 and the stored click
                            // was at 0.2, the range [0, 0.6] is kept and walked forward, so the
                            // tail is at parameter 0.
                            if (ListeElements.Count == 1)
                            {
                                // m_dParamClikSurEltZero is compared with the intersection
                                // parameter on the first entry. It is only meaningful here because
                                // the chain had exactly one element when it was stored.
                                if (m_dParamClikSurEltZero < iProlongIni)
                                {
                                    ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, 0, iProlongIni);
                                    ListeElements[0].m_bMemeSensD2Engine = true;
                                    Vect2D pt10 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crvIni.ParameterPoint(0));
                                    m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt10);
                                }
                                else
                                {
                                    ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, iProlongIni, 1);
                                    ListeElements[0].m_bMemeSensD2Engine = false;
                                    Vect2D pt11 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crvIni.ParameterPoint(1));
                                    m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt11);
                                }
                                m_StructEltZeroForUndo = ListeElements[0].m_eltStruct;
                            }
                            else
                            {
                                if (bIntPremierPointIni)
                                    ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvIni, iProlongIni, 1);
                                else
                                    ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvIni, 0, iProlongIni);
                            }

                            // elt keeps the part on the clicked side of the meeting point. A click
                            // at 0.8 with the meeting point at 0.3 keeps [0.3, 1] walked forward,
                            // so the new head is elt's parameter-1 end. The constraint is searched
                            // on the uncut curve's end, which is that same point.
                            if (dParamIni < dParam)
                            {
                                ListeElements.Add(new Donnees.EltSelect(crv, elt, true, dParamIni, 1));

                                Vect2D pt112 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crv.ParameterPoint(1));
                                m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt112);
                            }
                            else
                            {
                                ListeElements.Add(new Donnees.EltSelect(crv, elt, false, 0, dParamIni));

                                Vect2D pt110 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crv.ParameterPoint(0));
                                m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt110);
                            }

                            bCurveOk = true;
                        }
                        else
                        {
                            // Mode 1 looks only at meeting points that lie beyond at least one
                            // curve's own span. Points inside both spans were already tried in
                            // mode 0.
                            dParamIni = dParam;
                            iProlongIni = iProlong;
                            if (IntersectionCurve(crv, crvIni, ref dParamIni, ref iProlongIni, out ptInters, 1, null)) //Prolongment
                            {
                                bool bProlongementPasAutorise = false;
                                if (currentView != null)
                                {
                                    /// <summary>
                                    /// Si le prolongement est supérieur à 200% de la boite fichier, on ne l'autorise pas.
                                    /// </summary>
                                    double dDist = 2 * Math.Max(currentView.BoiteFichier.Width, currentView.BoiteFichier.Height);
                                    // For example, with a file box of 100 by 40, an extension
                                    // whose meeting point lies more than 200 from the click is
                                    // refused.
                                    bProlongementPasAutorise = ptInters.Distance(ptClick.Value) > dDist;
                                }

                                if (!bProlongementPasAutorise)
                                {
                                    if (ListeElements.Count == 1)
                                    {
                                        if (m_dParamClikSurEltZero < iProlongIni)
                                        {
                                            ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, 0, iProlongIni);
                                            ListeElements[0].m_bMemeSensD2Engine = true;
                                            Vect2D pt111 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crvIni.ParameterPoint(0));
                                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt111);
                                        }
                                        else
                                        {
                                            ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, iProlongIni, 1);
                                            ListeElements[0].m_bMemeSensD2Engine = false;
                                            Vect2D pt112 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crvIni.ParameterPoint(1));
                                            m_iPremierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt112);
                                        }
                                        m_StructEltZeroForUndo = ListeElements[0].m_eltStruct;
                                    }
                                    else
                                    {
                                        if (bIntPremierPointIni)
                                            ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvIni, iProlongIni, 1);
                                        else
                                            ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvIni, 0, iProlongIni);
                                    }

                                    if (dParamIni < dParam)
                                    {
                                        ListeElements.Add(new Donnees.EltSelect(crv, elt, true, dParamIni, 1));

                                        Vect2D pt113 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crv.ParameterPoint(1));
                                        m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt113);
                                    }
                                    else
                                    {
                                        ListeElements.Add(new Donnees.EltSelect(crv, elt, false, 0, dParamIni));

                                        Vect2D pt115 = MathTalteNex.ConvertirEnMetre(m_LesUnites, crv.ParameterPoint(0));
                                        m_iDernierSegContr = MathTalteNex.RechercheContraintePosition(currentView, m_LesUnites, m_lstVectContourPiece, ref pt115);
                                    }
                                    bCurveOk = true;
                                }
                            }
                        }

                        // When nothing meets, the head is joined to the end of elt nearer the
                        // click by a straight connector line. elt is then walked away from that
                        // end. A click above 0.5 links to pt2 and walks elt backward, so the new
                        // head is pt1.
                        if (!bCurveOk)
                        {
                            //non resize
                            D2LineStruct line = new D2LineStruct();
                            line.Begin = m_ptStructTete.Position;
                            bool bFalse = true;
                            if (dParam > 0.5)
                            {
                                bFalse = false;
                                line.End = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt2);
                            }
                            else
                            {
                                bFalse = true;
                                line.End = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, pt1);
                            }
                            ListeElements.Add(new Donnees.EltSelect(line, false, true));
                            ListeElements.Add(new Donnees.EltSelect(File.GetElementParams(elt) as D2CurveStruct, elt, bFalse));
                        }
                    }
                }

                AnalyseContourEtMAJ();

                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Closes an OUVERT chain by making the first and last entries meet, through a real
        /// intersection, then an extension, then a straight line from head to tail. Returns true
        /// only when the two curves were trimmed to meet. A closing line, including the shortcut
        /// for one element or two lines, returns false even though the contour becomes closed.
        /// </summary>
        public bool Fermer( PanelView currentView )
        {
            if (TypeContour != enumContour.OUVERT || ListeElements.Count == 0)
                return false;

            // A single line cannot enclose an area, so closing is refused.
            if (ListeElements.Count == 1 && ListeElements[0].m_eltStruct.Type == D2ElementType.Line)
                return false;

            // One curve, or two lines, are closed with a straight line from head to tail.
            // Intersecting those shapes with themselves would not give a useful closure.
            if (ListeElements.Count == 1 || (ListeElements.Count == 2 && ListeElements[0].m_eltStruct.Type == D2ElementType.Line && ListeElements[1].m_eltStruct.Type == D2ElementType.Line))
            {
                D2LineStruct line1 = new D2LineStruct();
                line1.Begin = m_ptStructTete.Position;
                line1.End = PointDeQueue();
                ListeElements.Add(new Donnees.EltSelect(line1, false, true));
                m_iDernierSegContr = -1;
                AnalyseContourEtMAJ();
                return false;
            }

            bool bOk = false;

            bool iProlongementIni;
            double iProlongementDerni;
            double dParamIni, dParamDerni;

            // If the tail is the first entry's parameter-0 end, the search starts at 0 and the
            // kept range is [t, 1], so the other end stays fixed. Otherwise it starts at 1 and [0,
            // t] is kept. The hint 2 or -1 is used only for the extension attempt.
            D2CurveStruct crvIni = ListeElements[0].m_eltStruct; // premeir élément
            Vect2D pt1Ini = crvIni.ParameterPoint(0), pt2Ini = crvIni.ParameterPoint(1);

            if (MathTalteNex.EstIdentique(m_LesUnites, PointDeQueue(), pt1Ini)) //pt de queue
            {
                iProlongementIni = true;
                iProlongementDerni = 2;
                dParamIni = 0;
            }
            else
            {
                iProlongementIni = false;
                iProlongementDerni = -1;
                dParamIni = 1;
            }

            D2CurveStruct crvDerni = ListeElements[ListeElements.Count - 1].m_eltStruct; // dernier élément
            bool iProlongement;
            double dProlongementDerni;
            // The last entry is cut on its head side. A head at parameter 0 keeps [t, 1]; a head
            // at parameter 1 keeps [0, t]. The extension hint points past the head end.
            if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, crvDerni.ParameterPoint(0))) //pt de tête
            {
                iProlongement = true;
                dProlongementDerni = 2;
            }
            else
            {
                iProlongement = false;
                dProlongementDerni = -1;
            }

            dParamDerni = 1;
            Vect2D pt;
            // dParamDerni starts at 1. In mode 0 the hint does not filter candidates; only
            // closeness to dParamIni on the first entry decides among them.
            if (IntersectionCurve(crvIni, crvDerni, ref dParamIni, ref dParamDerni, out pt, 0, null)) //Intersection
            {
                bool ok = true;

                // A meeting point on the first entry's fixed end, or beyond its parameter range,
                // would remove the whole first element, so it is rejected. The closing line is
                // used instead.
                if (iProlongementIni)
                {
                    if (MathTalteNex.EstIdentique(m_LesUnites, pt, pt2Ini))
                        ok = false;
                    else
                    {
                        if (dParamIni > 1)
                            ok = false;
                        else
                            ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, dParamIni, 1);
                    }
                }
                else
                {
                    if (MathTalteNex.EstIdentique(m_LesUnites, pt, pt1Ini))
                        ok = false;
                    else
                    {
                        if (dParamIni < 0)
                            ok = false;
                        else
                            ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, 0, dParamIni);
                    }
                }

                if (ok)
                {
                    if (iProlongement)
                        ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, dParamDerni, 1);
                    else
                        ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, 0, dParamDerni);
                    bOk = true;
                }

            }
            else
            {
                // The extension attempt uses the hints outside [0, 1]. These keep both curves from
                // growing past the ends that are already joined to the rest of the chain.
                dParamIni = iProlongementDerni;
                dParamDerni = dProlongementDerni;
                if (IntersectionCurve(crvIni, crvDerni, ref dParamIni, ref dParamDerni, out pt, 1, null)) //Prolongment
                {
                    bool ok = true;

                    if (currentView != null)
                    {
                        /// <summary>
                        /// Si le prolongement est supérieur à 200% de la boite fichier, on ne l'autorise pas.
                        /// </summary>
                        double dDist = 2 * Math.Max(currentView.BoiteFichier.Width, currentView.BoiteFichier.Height);
                        // The distance is measured from the first entry's parameter-0 end, not
                        // from a click.
                        ok = pt.Distance(pt1Ini) <= dDist;
                    }
                    
                    if( ok )
                    {
                        if (iProlongementIni)
                        {
                            if (dParamIni > 1)
                                ok = false;
                            else
                                ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, dParamIni, 1);
                        }
                        else
                        {
                            if (dParamIni < 0)
                                ok = false;
                            else
                                ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, 0, dParamIni);
                        }

                        if (ok)
                        {
                            if (iProlongement)
                                ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, dParamDerni, 1);
                            else
                                ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, 0, dParamDerni);
                            bOk = true;
                        }
                    }
                }
            }

            // Even when trimming fails, the chain is closed with a straight line, so
            // AnalyseContourEtMAJ then sees the head on the tail.
            if (!bOk)
            {
                D2LineStruct line = new D2LineStruct();
                line.Begin = m_ptStructTete.Position;
                line.End = PointDeQueue();
                ListeElements.Add(new Donnees.EltSelect(line, false, true));
            }
            // Clearing the head's constraint means only geometric closure counts from here on.
            // TerminerSaisie will not move the ends, because it needs both indices above 0.
            m_iDernierSegContr = -1;
            AnalyseContourEtMAJ();

            return bOk;
        }

        /// <summary>
        /// Used only for an outline that is FERME and has constraint matches at both ends. It moves
        /// the tail end of the first entry and the head end of the last entry onto the lines
        /// through their piece-contour segments. Each end is moved only when its projection
        /// succeeds.
        /// </summary>
        public void TerminerSaisie()
        {

            if (m_lstVectContourPiece != null && TypeContour == enumContour.FERME)
            {
                // Index 0 is excluded because segment i is read as vertices i-1 and i.
                if (m_iPremierSegContr > 0 && m_iDernierSegContr> 0)
                {
                    // The segment's vertices are converted from metres to project units so they
                    // can be compared with the chain's curves.
                    Vect2D pt1Contrainte = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, m_lstVectContourPiece[m_iPremierSegContr - 1].m_Vect);
                    Vect2D pt2Contrainte = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, m_lstVectContourPiece[m_iPremierSegContr].m_Vect);
                    Vect2D ptIntersP1 = new Vect2D(0, 0);

                    // The tail is parameter 0 for a forward entry and parameter 1 for a backward
                    // one. bPremier tells ChangerPosition which end to move.
                    if (ListeElements[0].m_bMemeSensD2Engine == true)
                    {
                        Vect2D ptP1 = ListeElements[0].m_eltStruct.ParameterPoint(0);
                        if (Geom2D.PointProjection(pt1Contrainte, pt2Contrainte, ptP1, ref ptIntersP1) == Intersec.CONCOURRENT_LINES_INTERSECT)
                            ChangerPosition(ref ListeElements[0].m_eltStruct, true, pt1Contrainte, pt2Contrainte, ptIntersP1);
                    }
                    else
                    {
                        Vect2D ptP2 = ListeElements[0].m_eltStruct.ParameterPoint(1);
                        if (Geom2D.PointProjection(pt1Contrainte, pt2Contrainte, ptP2, ref ptIntersP1) == Intersec.CONCOURRENT_LINES_INTERSECT)
                            ChangerPosition(ref ListeElements[0].m_eltStruct, false, pt1Contrainte, pt2Contrainte, ptIntersP1);
                    }

                    // For the last entry the head end is the one moved: parameter 1 when walked
                    // forward, parameter 0 when walked backward.
                    Vect2D pt1ContrainteDerni = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, m_lstVectContourPiece[m_iDernierSegContr - 1].m_Vect);
                    Vect2D pt2ContrainteDerni = MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, m_lstVectContourPiece[m_iDernierSegContr].m_Vect);
                    Vect2D ptIntersDerniP2 = new Vect2D(0, 0);
                    if (ListeElements[ListeElements.Count - 1].m_bMemeSensD2Engine == true)
                    {
                        Vect2D ptDerniP2 = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(1);
                        if (Geom2D.PointProjection(pt1ContrainteDerni, pt2ContrainteDerni, ptDerniP2, ref ptIntersDerniP2) == Intersec.CONCOURRENT_LINES_INTERSECT)
                            ChangerPosition(ref ListeElements[ListeElements.Count - 1].m_eltStruct, false, pt1ContrainteDerni, pt2ContrainteDerni, ptIntersDerniP2);
                    }
                    else
                    {
                        Vect2D ptDerniP1 = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(0);
                        if (Geom2D.PointProjection(pt1ContrainteDerni, pt2ContrainteDerni, ptDerniP1, ref ptIntersDerniP2) == Intersec.CONCOURRENT_LINES_INTERSECT)
                            ChangerPosition(ref ListeElements[ListeElements.Count - 1].m_eltStruct, true, pt1ContrainteDerni, pt2ContrainteDerni, ptIntersDerniP2);
                    }

                }
            }
        }

        /// <summary>
        /// Moves the end of curveStruct at parameter 0 (bPremier) or 1 to newPt, in place, or by
        /// replacing curveStruct through ref. Full circles and other types are left unchanged. The
        /// result is always -1.
        /// </summary>
        private double ChangerPosition(ref D2CurveStruct curveStruct, bool bPremier, Vect2D dt1, Vect2D dt2, Vect2D newPt)
        {
            if (curveStruct != null)
            {
                // For lines and polygons the stored order of points is checked against the
                // parameter point, so the right field is written whichever way round it was
                // stored.
                double dParam = bPremier ? 0 : 1;
                switch (curveStruct.Type)
                {
                    // An arc end cannot simply be moved to newPt. Instead the arc is intersected
                    // with the line through dt1 and dt2 in mode 2, taking the point closest to the
                    // moving end. The arc is then sliced from there to its other end, so
                    // curveStruct becomes a new struct.
                    case D2ElementType.Circle:
                        if ((curveStruct as D2CircleStruct).IsPartial)
                        {
                            D2LineStruct la = new D2LineStruct();
                            la.Begin = dt1;
                            la.End = dt2;
                            Vect2D oldPos;

                            double dIni = 0;
                            double dNewPt = dParam;
                            if (IntersectionCurve(curveStruct, la, ref dNewPt, ref dIni, out oldPos, 2, null))
                                curveStruct = AllwaysSlice(curveStruct, dNewPt, bPremier ? 1 : 0);
                        }
                        break;
                    // The end at dParam is compared with Begin. If it is Begin, Begin is
                    // rewritten; otherwise End is.
                    case D2ElementType.Line:
                        {
                            D2LineStruct line14 = curveStruct as D2LineStruct;
                            if (MathTalteNex.EstIdentique(m_LesUnites, line14.Begin, line14.ParameterPoint(dParam)))
                                line14.Begin = newPt;
                            else
                                line14.End = newPt;
                        }
                        break;
                    // Only the first or last vertex is replaced. Polygons with fewer than two
                    // points are left alone.
                    case D2ElementType.Polygon:
                        {
                            D2PolygonStruct pol = curveStruct as D2PolygonStruct;
                            var lstPt = pol.Points;
                            if (lstPt.Count > 1)
                            {
                                if (MathTalteNex.EstIdentique(m_LesUnites, lstPt[0], pol.ParameterPoint(dParam)))
                                    pol.Points[0] = newPt;
                                else
                                    pol.Points[pol.Points.Count - 1] = newPt;
                            }
                        }
                        break;
                    // A composite's end belongs to either its first or its last sub-curve, at that
                    // sub-curve's own parameter 0 or 1. The four cases are tried in that order.
                    // The first sub-curve whose end matches is moved by recursion.
                    case D2ElementType.CompCurve:
                        {
                            D2CompCurveStruct comp = curveStruct as D2CompCurveStruct;
                            List<D2CurveStruct> lstCrvStruct = comp.Curves;
                            if (lstCrvStruct != null && lstCrvStruct.Count > 0)
                            {
                                Vect2D ptComp = comp.ParameterPoint(dParam);
                                Vect2D ptEltP1 = lstCrvStruct[0].ParameterPoint(0);
                                if (MathTalteNex.EstIdentique(m_LesUnites, ptEltP1, ptComp))
                                {
                                    // The sub-curve is copied into a local so it can be passed by
                                    // ref. It is written back because the recursion may replace
                                    // it, as for an arc.
                                    D2CurveStruct c = lstCrvStruct[0];
                                    ChangerPosition(ref c, true, dt1, dt2, newPt);
                                    lstCrvStruct[0] = c;
                                }
                                else
                                {
                                    ptEltP1 = lstCrvStruct[0].ParameterPoint(1);
                                    if (MathTalteNex.EstIdentique(m_LesUnites, ptEltP1, ptComp))
                                    {
                                        D2CurveStruct c = lstCrvStruct[0];
                                        ChangerPosition(ref c, false, dt1, dt2, newPt);
                                        lstCrvStruct[0] = c;
                                    }
                                    else if (lstCrvStruct.Count > 1)
                                    {
                                        ptEltP1 = lstCrvStruct[lstCrvStruct.Count - 1].ParameterPoint(0);
                                        if (MathTalteNex.EstIdentique(m_LesUnites, ptEltP1, ptComp))
                                        {
                                            D2CurveStruct c = lstCrvStruct[lstCrvStruct.Count - 1];
                                            ChangerPosition(ref c, true, dt1, dt2, newPt);
                                            lstCrvStruct[lstCrvStruct.Count - 1] = c;
                                        }
                                        else
                                        {
                                            ptEltP1 = lstCrvStruct[lstCrvStruct.Count - 1].ParameterPoint(1);
                                            if (MathTalteNex.EstIdentique(m_LesUnites, ptEltP1, ptComp))
                                            {
                                                D2CurveStruct c = lstCrvStruct[lstCrvStruct.Count - 1];
                                                ChangerPosition(ref c, false, dt1, dt2, newPt);
                                                lstCrvStruct[lstCrvStruct.Count - 1] = c;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            return -1;
        }

        /// <summary>
        /// Handles a click on an element already in the chain. Only the first entry's source, while
        /// OUVERT, is handled. With bAvecMAJPoints the chain is closed by making the last and first
        /// entries meet, or by a closing line, and false is returned, so ChangerSelection removes
        /// nothing. Without it, true is returned. Every other case returns false.
        /// </summary>
        public bool PeutOnRetirerElement(PanelView currentView, ElementRef elt, bool bAvecMAJPoints, Vect2D? ptClick)
        {
            try
            {
                if (elt == null)
                    return false;
                if (ListeElements.Count == 0)
                    return false;
                if (ListeElements[0].m_d2OrigineElt != null && ListeElements[0].m_d2OrigineElt.Equals(elt) && TypeContour == enumContour.OUVERT)
                {
                    if (bAvecMAJPoints)
                    {
                        // The hint on the first entry (2 when walked forward, -1 backward) keeps
                        // its chosen meeting point from passing its far end.
                        D2CurveStruct crvIni = ListeElements[0].m_eltStruct;
                        double iProlongementIni;
                        if (ListeElements[0].m_bMemeSensD2Engine)
                            iProlongementIni = 2;
                        else
                            iProlongementIni = -1;

                        D2CurveStruct crvDerni = ListeElements[ListeElements.Count - 1].m_eltStruct;
                        double iProlongementDerni;
                        bool iProlongement;
                        // The search on the last entry starts at its head end: parameter 0 if the
                        // head is there, 1 otherwise. The head is also the side cut away.
                        if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, crvDerni.ParameterPoint(0)))
                        {
                            iProlongement = true;
                            iProlongementDerni = 0;
                        }
                        else
                        {
                            iProlongement = false;
                            iProlongementDerni = 1;
                        }
                        Vect2D pt;
                        // Mode 2 uses extended intersections but, unlike mode 1, still accepts
                        // points inside both curves' spans. So one call covers both the meeting
                        // and the extension cases.
                        if (IntersectionCurve(crvDerni, crvIni, ref iProlongementDerni, ref iProlongementIni, out pt, 2, null))
                        {
                            if (iProlongement)
                                ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, iProlongementDerni, 1);
                            else
                                ListeElements[ListeElements.Count - 1].m_eltStruct = AllwaysSlice(crvDerni, 0, iProlongementDerni);
                            if (ListeElements[0].m_bMemeSensD2Engine)
                                ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, iProlongementIni, 1);
                            else
                                ListeElements[0].m_eltStruct = AllwaysSlice(crvIni, 0, iProlongementIni);
                        }
                        else
                        {
                            D2LineStruct line = new D2LineStruct();
                            line.Begin = m_ptStructTete.Position;
                            line.End = PointDeQueue();
                            ListeElements.Add(new Donnees.EltSelect(line, false, true));
                        }
                        m_iDernierSegContr = -1;
                        AnalyseContourEtMAJ();
                        // False keeps ChangerSelection from removing the element that was used to
                        // close the chain.
                        return false;
                    }
                    else
                        return true;
                }
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Removes the last entry and reanalyses the contour, keeping the chain's head consistent.
        /// With an empty chain, only a pending first click can be undone. Returns false when there
        /// is nothing to undo or an exception was passed to Program.GererException.
        /// </summary>
        public bool Undo()
        {
            try
            {
                // A pending first click is the only state that exists before the first entry.
                if (ListeElements.Count == 0)
                {
                    if (m_ptPremierClick != null)
                    {
                        m_ptPremierClick = null;
                        AnalyseContourEtMAJ();
                        return true;
                    }
                    return false;
                }
                ListeElements.RemoveAt(ListeElements.Count - 1);
                // If the entry now last was not created by a point, then one without a source
                // element is removed as well. One with a source element has its trimming reverted
                // through AnnulerSlice.
                if (ListeElements.Count > 0 && ListeElements[ListeElements.Count - 1].m_bCreerParPoint == false)
                {
                    if (ListeElements[ListeElements.Count - 1].m_d2OrigineElt == null)
                        ListeElements.RemoveAt(ListeElements.Count - 1);
                    else
                        ListeElements[ListeElements.Count - 1].AnnulerSlice(File);
                }

                // TypeContour still holds the value from before this undo, because the analysis
                // runs later. This restores the trimmed first entry saved when a closed outline
                // was undone. With no entries left, ListeElements[0] would throw, and the
                // exception goes to the catch.
                if (TypeContour == enumContour.FERME && m_StructEltZeroForUndo != null)
                    ListeElements[0].m_eltStruct = m_StructEltZeroForUndo;
                // Below two entries, no trimming of the first element by a second one remains to
                // restore.
                if (ListeElements.Count < 2)
                    m_StructEltZeroForUndo = null;
    
                m_iDernierSegContr = -1;
                AnalyseContourEtMAJ();
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }
        /// <summary>
        /// Slices between the two parameters in increasing order, so callers can pass the ends
        /// either way round. (0.7, 0.2) becomes Slice(0.2, 0.7). Equal parameters return the same
        /// instance unsliced.
        /// </summary>
        protected D2CurveStruct AllwaysSlice(D2CurveStruct elt, double dParam1, double dParam2)
        {
            if (dParam1 < dParam2)
                return elt.Slice(dParam1, dParam2);
            else if (dParam1 > dParam2)
                return elt.Slice(dParam2, dParam1);
            else
                return elt;
        }

        /// <summary>
        /// Must run after any change to ListeElements or m_ptPremierClick. It recomputes the head,
        /// then the contour type, and rebuilds the fill area and vertex markers from scratch when
        /// the outline is closed.
        /// </summary>
        protected void AnalyseContourEtMAJ()
        {
            #region MAJ Point Tete
            // The head is the end where the last entry's walk finishes. With no entries, it falls
            // back to the pending first click, then to the origin.
            if (ListeElements.Count > 0)
            {
                if (ListeElements[ListeElements.Count - 1].m_bMemeSensD2Engine)
                    m_ptStructTete.Position = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(1);
                else
                    m_ptStructTete.Position = ListeElements[ListeElements.Count - 1].m_eltStruct.ParameterPoint(0);
            }
            else
            {
                if (m_ptPremierClick != null)
                    m_ptStructTete.Position = m_ptPremierClick.Position;
                else
                    m_ptStructTete.Position = new Vect2D(0, 0);
            }
            #endregion

            TypeContour = enumContour.VIDE;
            m_AreaStruct = null;
            ListePointPourAff = null;
            if (ListeElements.Count > 0)
            {
                // A lone line counts as INCOMPLET even though it has two distinct ends, so Fermer
                // and a click on the tail cannot close it.
                if (ListeElements.Count == 1 && ListeElements[0].m_eltStruct.Type == D2ElementType.Line) //seulement 1 ligne
                {
                    TypeContour = enumContour.INCOMPLET;
                    return;
                }
                // A head that coincides with the tail closes the outline geometrically. A single
                // full circle or closed polygon therefore becomes FERME at once.
                if (MathTalteNex.EstIdentique(m_LesUnites, m_ptStructTete.Position, PointDeQueue()))
                {
                    TypeContour = enumContour.FERME;
                    m_AreaStruct = new D2AreaStruct();
                    m_AreaStruct.FillPatternIndex = 5;
                    D2CompCurveStruct comp = new D2CompCurveStruct();
                    // One marker is made per entry, at the point where its walk starts. That marks
                    // each vertex of the closed outline once.
                    ListePointPourAff = new List<D2PointStruct>();
                    foreach (Donnees.EltSelect eltS in ListeElements)
                    {
                        comp.Curves.Add(eltS.m_eltStruct);
                        D2PointStruct ptStruct = new D2PointStruct();
                        if (eltS.m_bMemeSensD2Engine)
                            ptStruct.Position = eltS.m_eltStruct.ParameterPoint(0);
                        else
                            ptStruct.Position = eltS.m_eltStruct.ParameterPoint(1);
                        ListePointPourAff.Add(ptStruct);
                    }
                    m_AreaStruct.Curves.Add(comp);
                    return;
                }
                else  if (m_lstVectContourPiece != null && m_iPremierSegContr > 0 && m_iDernierSegContr > 0)
                {
                    TypeContour = enumContour.FERME;
                    return;
                }
                TypeContour = enumContour.OUVERT;
                return;
            }
            // With no entries, only a pending first click makes the state INCOMPLET; otherwise it
            // stays VIDE.
            if (m_ptPremierClick != null)
                TypeContour = enumContour.INCOMPLET;
        }

        /// <summary>
        /// The tail is where the first entry's walk begins, following its m_bMemeSensD2Engine flag.
        /// An empty chain gives the origin, which callers compare against.
        /// </summary>
        public Vect2D PointDeQueue()
        {
            if (ListeElements.Count > 0)
            {
                if (ListeElements[0].m_bMemeSensD2Engine)
                    return ListeElements[0].m_eltStruct.ParameterPoint(0);
                else
                    return ListeElements[0].m_eltStruct.ParameterPoint(1);
            }
            return new Vect2D(0, 0);
        }
        /// <summary>
        /// Retourne vrai si on crée une intersection entre elt1 et elt2, 
        /// les paramètres d'entrée des double sont passés par référence,
        /// lorsque la méthode retourne vrai, elles contiennent les paramètres du point à lequel on intersectionne les courbes
        /// </summary>
        /// <param name="elt1">Elément 1</param>
        /// <param name="elt2">Elément 2</param>
        /// <param name="dParam1">Paramètre du point sur l'élément 1</param>
        /// <param name="dParam2">Paramètre du point sur l'élément 2</param>
        /// <param name="iProlongement">0 pas de prolongement, sinon intersections avec prolongement des éléments</param>
        /// <param name="intersExclude">Point dont on veut pas que ce soit le résultat de l'intersection</param>
        /// <returns>Vrai si une intersection convient ; on retient celle dont le paramètre sur l'élément 1 est le plus proche de dParam1</returns>
        public bool IntersectionCurve(D2CurveStruct elt1, D2CurveStruct elt2, ref double dParam1, ref double dParam2, out Commun.MyMath.Vect2D vectInters, int iProlongement, Commun.MyMath.Vect2D? intersExclude )
        {
            // vd1 and vd2 receive parallel parameter lists on elt1 and elt2, and vPt receives the
            // matching points. They are used only when the engine reports success with the same,
            // non-zero count in both lists.
            List<double> vd1 = new List<double>(), vd2 = new List<double>();
            List<Commun.MyMath.Vect2D> vPt = new List<Commun.MyMath.Vect2D>();
            bool bOK;
            // Any iProlongement above 0 uses extended intersections, which may lie outside the
            // curves' own parameter range.
            if (iProlongement > 0)
                bOK = D2CurveStruct.ExpandedIntersections(elt1, elt2, vd1, vd2, vPt);
            else
                bOK = D2CurveStruct.Intersections(elt1, elt2, vd1, vd2, vPt);
            if (bOK == true && vd1.Count > 0 && vd1.Count == vd2.Count)
            {
                double dMinDParam = -1;
                int iIndexOfMin = -1;
                for (int i = 0; i < vd1.Count; ++i)
                {
                    // With extensions, dParam2 acts as a bound. Above 1, candidates with vd2 > 1
                    // are refused; below 0, candidates with vd2 < 0 are refused. Mode 1 also skips
                    // points inside both [0, 1] ranges, since mode 0 covers them. Mode 2 keeps
                    // them.
                    if (iProlongement <= 0 || ((dParam2 <= 1 || vd2[i] <= 1) && (dParam2 >= 0 || vd2[i] >= 0) && !(iProlongement == 1 && (vd1[i] >= 0 && vd1[i] <= 1 && vd2[i] >= 0 && vd2[i] <= 1))))
                    {
                        // Among accepted candidates, the one whose vd1 is closest to the incoming
                        // dParam1 wins. With dParam1 = 0.9 and candidates 0.2 and 0.7, 0.7 is
                        // chosen.
                        if (dMinDParam < 0 || Math.Abs(dParam1 - vd1[i]) < dMinDParam)
                        {
                            if (intersExclude == null || !MathTalteNex.EstIdentique(m_LesUnites, intersExclude.Value, elt1.ParameterPoint(vd1[i])))
                            {
                                // A candidate counts only if both curves actually reach the same
                                // point at their parameters, within the unit tolerance of
                                // EstIdentique.
                                if (MathTalteNex.EstIdentique(m_LesUnites, elt1.ParameterPoint(vd1[i]), elt2.ParameterPoint(vd2[i])))
                                {
                                    iIndexOfMin = i;
                                    dMinDParam = Math.Abs(dParam1 - vd1[i]);
                                }
                            }
                        }
                    }
                }
                if (iIndexOfMin > -1)
                {
                    dParam1 = vd1[iIndexOfMin];
                    dParam2 = vd2[iIndexOfMin];
                    vectInters = vPt[iIndexOfMin];
                    return true;
                }
            }
            // On failure both parameters are overwritten with 0. Callers that want to retry must
            // restore their own copies first.
            dParam1 = 0;
            dParam2 = 0;
            vectInters = new Vect2D(0, 0);
            return false;
        }
    }
}
