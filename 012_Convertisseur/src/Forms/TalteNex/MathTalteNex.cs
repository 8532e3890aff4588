/*
 * Static 2D geometry on a contour stored as a list of VectTalteNex, where an ARC entry is the
 * middle point of an arc running from the previous entry to the next, and every other entry ends a
 * straight segment. CreerListeVectTalteNex builds the list and closes it when it is principal. The
 * search methods walk it, rebuilding each arc's circle with CalculerArc, to snap, project or
 * intersect a point. They return the index of the entry that ends the piece found and, through
 * iAutreSeg, the neighbouring piece at a shared vertex. Arc work reduces to a quadratic solved by
 * racineEqDegre2 and filtered by AngleComprisEntre.
 */
using Convertisseur.Composants;
using Convertisseur.Main;
using static Convertisseur.Forms.TalteNex.Donnees;
using System;
using System.Collections.Generic;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Holds only static members and no fields, so every method works on its arguments alone. Only
    /// ref and out parameters, and the list created by CreerListeVectTalteNex, are written.
    /// </summary>
    public class MathTalteNex
    {

        #region Constantes

        public enum enumSensArc
        {
            SENS_TRIGO_PETIT,
            SENS_MONTRE_PETIT,
            SENS_TRIGO_GRAND,
            SENS_MONTRE_GRAND,
        }

        #endregion Constantes

        #region Fonctions publiques
        /// <summary>
        /// Donne la différence entre deux angles
        /// </summary>
        /// <param name="dAngleDeb"></param>
        /// <param name="dAngleFin"></param>
        /// <returns></returns>
        public static double DonneDiffAngles(double dAngleDeb, double dAngleFin)
        {
            // Both angles are first folded into [−π, π] by IEEERemainder, so inputs that differ by
            // whole turns give the same result. The result is the counterclockwise sweep from
            // start to end, in [0, 2π). Example: start 0.5 and end 0.2 give dA1 > dA2, so the
            // result is 2π + 0.2 − 0.5 ≈ 5.98. Start 3π/2 folds to −π/2, so from there to 0 gives
            // π/2.
            double dA1 = Math.IEEERemainder(dAngleDeb, 2.0 * Math.PI);
            double dA2 = Math.IEEERemainder(dAngleFin, 2.0 * Math.PI);

            // Angles whose folded values lie within 1e-4 radian of each other give 0 rather than a
            // value near 2π.
            if (Math.Abs(dA1 - dA2) > 0.0001)
            {
                if (dA1 > dA2)
                    return (2.0 * Math.PI + dA2 - dA1);
                else
                    return (dA2 - dA1);
            }
            return 0;
        }

        /// <summary>
        /// Retourne vrai pour l'unité donnée si les points sont identiques
        /// </summary>
        public static bool EstIdentique(Unites unit, Commun.MyMath.Vect2D a, Commun.MyMath.Vect2D b)
        {
            // Delegates with the vector coordinates; the tolerance rule is in the scalar overload.
            return EstIdentique(unit, a.X, a.Y, b.X, b.Y);
        }

        /// <summary>
        /// Retourne vrai pour l'unité donnée si les points sont identiques
        /// </summary>
        public static bool EstIdentique(Unites unit, double dX1, double dY1, double dX2, double dY2)
        {
            // Each coordinate is passed through UniteCouranteVersDefaut as a length before
            // subtracting, so the fixed 0.001 tolerance applies in the converted unit whatever the
            // project unit is. X is tested first and a mismatch returns at once. A match needs
            // both axes within 0.001, which is a square box rather than a circle.
            double dDiffX = unit.UniteCouranteVersDefaut(dX1, EnumTypeUnite.Longueur) - unit.UniteCouranteVersDefaut(dX2, EnumTypeUnite.Longueur);
            if (Math.Abs(dDiffX) > 0.001)
                return false;

            double dDiffY = unit.UniteCouranteVersDefaut(dY1, EnumTypeUnite.Longueur) - unit.UniteCouranteVersDefaut(dY2, EnumTypeUnite.Longueur);
            if (Math.Abs(dDiffY) > 0.001)
                return false;

            return true;
        }

        /// <summary>
        /// Convertir un vecteur en unité projet
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static Commun.MyMath.Vect2D ConvertirEnUniteProjet(Unites unit, Commun.MyMath.Vect2D v)
        {
            // Inverse of ConvertirEnMetre: applies UniteDefautVersCourante to each coordinate
            // separately, as a length.
            return new Commun.MyMath.Vect2D(unit.UniteDefautVersCourante(v.X, EnumTypeUnite.Longueur), unit.UniteDefautVersCourante(v.Y, EnumTypeUnite.Longueur));
        }

        /// <summary>
        /// Convertir un vecteur en mètre depuis l'unité projet
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="v"></param>
        /// <returns></returns>
        public static Commun.MyMath.Vect2D ConvertirEnMetre(Unites unit, Commun.MyMath.Vect2D v)
        {
            // Each coordinate is converted on its own with UniteCouranteVersDefaut as a length,
            // then the results are combined into a new vector.
            double dX = unit.UniteCouranteVersDefaut(v.X, EnumTypeUnite.Longueur);
            double dY = unit.UniteCouranteVersDefaut(v.Y, EnumTypeUnite.Longueur);

            return new Commun.MyMath.Vect2D(dX, dY);
        }

        /// <summary>
        /// Convertir une valeur en unité projet
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="dVal"></param>
        /// <returns></returns>
        public static double ConvertirEnUniteProjet(Unites unit, double dVal)
        {
            // Scalar form of the vector conversion, using UniteDefautVersCourante on a length.
            return unit.UniteDefautVersCourante(dVal, EnumTypeUnite.Longueur);
        }

        /// <summary>
        /// Convertir une valeur en mètre depuis l'unité projet
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="dVal"></param>
        /// <returns></returns>
        public static double ConvertirEnMetre(Unites unit, double dVal)
        {
            // Scalar form of the vector conversion, using UniteCouranteVersDefaut on a length.
            return unit.UniteCouranteVersDefaut(dVal, EnumTypeUnite.Longueur);
        }

        /// <summary>
        /// Créer la liste des VectTalteNex depuis D2Engine.EltStruct
        /// </summary>
        /// <param name="ListeEltsContour"></param>
        /// <param name="bPrincipal"></param>
        /// <param name="LesUnites"></param>
        /// <returns></returns>
        public static List<VectTalteNex> CreerListeVectTalteNex(List<EltSelect> ListeEltsContour, bool bPrincipal, Unites LesUnites)
        {
            // The list is filled element by element through Donnees.RenseignerLesPoints, which
            // gets it by ref together with each element's m_eltStruct and m_bMemeSensD2Engine
            // flag. Each call therefore sees the list as the earlier calls left it.
            List<VectTalteNex> lstVectContour;
            if (ListeEltsContour != null)
            {
                lstVectContour = new List<VectTalteNex>();
                foreach (EltSelect item in ListeEltsContour)
                {
                    // An element whose call throws is reported through Program.GererException and
                    // the loop goes on. The result can then lack that element's points.
                    try
                    {
                        Donnees.RenseignerLesPoints(LesUnites, item.m_eltStruct, item.m_bMemeSensD2Engine, ref lstVectContour);
                    }
                    catch (Exception exc)
                    {
                        Main.Program.GererException(exc);
                    }
                }
                // A principal contour needs at least 3 points and any other at least 1 (a full
                // circle, a round post, gives a single entry). Shorter lists give null.
                if ((lstVectContour.Count < 1 && !bPrincipal) || (lstVectContour.Count < 3 && bPrincipal))
                    lstVectContour = null;
                else
                {

                    //fermer le profil si la polyline est principal, et si le profil n'est pas fermé ,
                    if (bPrincipal && !EstIdentique(LesUnites, lstVectContour[0].m_Vect.X, lstVectContour[0].m_Vect.Y, lstVectContour[lstVectContour.Count - 1].m_Vect.X, lstVectContour[lstVectContour.Count - 1].m_Vect.Y))
                    {
                        // Closing point: a copy of the first point's vector, appended as a LINE
                        // entry with m_dVal 0, so that the last segment runs straight back to the
                        // start. Closure was judged with EstIdentique's 0.001 tolerance. The later
                        // wrap rules test closure with == on m_Vect, and this copied vector meets
                        // that test.
                        VectTalteNex vectPt = new VectTalteNex();
                        vectPt.m_Vect = lstVectContour[0].m_Vect;
                        vectPt.m_dVal = 0;
                        vectPt.m_enumType = enumTypeVectTalteNex.LINE;
                        lstVectContour.Add(vectPt);
                    }
                }
            }
            else
                lstVectContour = null;
            // Returns null for a null input or for a list too short for its kind, so an empty list
            // is never returned.
            return lstVectContour;
        }

        /// <summary>
        /// Rechercher la contrainte de position pour une position de clic
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="lstVectContour"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static int RechercheContraintePosition(PanelView currentView, Unites unit, List<VectTalteNex> lstVectContour, ref Commun.MyMath.Vect2D click, ref int iAutreSeg)
        {
            // Walks the contour once in list order and stops at the first segment or arc the click
            // falls on, as judged by the view, so overlapping candidates resolve to the earliest
            // index, not the nearest. When not null, the list must hold at least one entry. On a
            // hit, click becomes the snapped point and the index of the entry ending that piece is
            // returned. Otherwise the result is -1 and click is unchanged.
            if (lstVectContour != null)
            {
                // VectCurrent trails one entry behind i. VectPrevious is set only when the next
                // entry is an ARC, so that when the walk reaches the entry after the arc's middle
                // point it still holds the arc's start.
                VectTalteNex VectCurrent = lstVectContour[0];
                VectTalteNex VectPrevious = lstVectContour[0];

                for (int i = 1; i < lstVectContour.Count; i++)
                {
                    // An ARC entry is the arc's middle point, not an end. Nothing is tested at
                    // this step; the arc is tested at the next index, where start, middle and end
                    // are all known. An ARC as the very last entry is therefore never tested.
                    if (lstVectContour[i].m_enumType == enumTypeVectTalteNex.ARC)
                        VectPrevious = VectCurrent;
                    else if (VectCurrent.m_enumType == enumTypeVectTalteNex.ARC)
                    {
                        if (RechercheContraintePositionSurArc(currentView, unit, VectPrevious.m_Vect, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ref click))
                        {
                            // When the snapped point coincides with the arc's start (entry i−2),
                            // iAutreSeg names the piece that ends there, which is i−2. For an arc
                            // starting at entry 0 it is the last index when the contour is closed
                            // (first and last vectors equal by ==) and -1 when open. Example: in a
                            // closed list of 6 entries with an arc on entries 0, 1, 2, a click
                            // snapping to entry 0 returns 2 with iAutreSeg 5.
                            if (EstIdentique(unit, click, VectPrevious.m_Vect))
                            {
                                if (i == 2)
                                {
                                    if (lstVectContour[0].m_Vect == lstVectContour[lstVectContour.Count - 1].m_Vect)
                                        iAutreSeg = lstVectContour.Count - 1;
                                    else
                                        iAutreSeg = -1;
                                }
                                else
                                    iAutreSeg = i - 2;
                            }
                            else if (EstIdentique(unit, click, lstVectContour[i].m_Vect))
                            {
                                // Snapped to the arc's end: the following piece is i+1. When the
                                // arc ends on the last entry of a closed contour this wraps to 1,
                                // the piece from entry 0 to entry 1; at the end of an open contour
                                // it is -1.
                                if (i == lstVectContour.Count - 1)
                                {
                                    if (lstVectContour[0].m_Vect == lstVectContour[lstVectContour.Count - 1].m_Vect)
                                        iAutreSeg = 1;
                                    else
                                        iAutreSeg = -1;
                                }
                                else
                                    iAutreSeg = i + 1;
                            }
                            else
                                iAutreSeg = -1;

                            // The arc is reported by the index of its end entry, two past its
                            // start.
                            return i;
                        }
                    }
                    else if (RechercheContraintePositionSurLine(currentView, unit, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ref click))
                    {
                        // Line hit: SurBordLigne gives the neighbouring piece when the projected
                        // point sits on either end, with the same wrap rule as the arc case.
                        iAutreSeg = SurBordLigne(unit, lstVectContour, VectCurrent.m_Vect, lstVectContour[i].m_Vect, click, i);
                        return i;
                    }
                    VectCurrent = lstVectContour[i];
                }
            }
            return -1;
        }

        /// <summary>
        /// Rechercher la contrainte de position pour une position de clic
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="lstVectContour"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static int RechercheContraintePosition(PanelView currentView, Unites unit, List<VectTalteNex> lstVectContour, ref Commun.MyMath.Vect2D click)
        {
            // Convenience overload that discards the neighbouring-piece index.
            int iAutreSeg = -1;
            return RechercheContraintePosition(currentView, unit, lstVectContour, ref click, ref iAutreSeg);
        }

        /// <summary>
        /// Rechercher la contrainte de position pour un ensemble de ligne
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="lstVectContour"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static bool RechercheContraintePosition(PanelView currentView, Unites unit, List<VectTalteNex> lstVectContour, int iSegCur, ref Commun.MyMath.Vect2D click)
        {
            if (lstVectContour != null)
            {
                // Tests the one piece around iSegCur. First it tries an arc whose middle is entry
                // iSegCur−1, which needs iSegCur ≥ 2. Next it tries an arc whose middle is iSegCur
                // itself, which needs a following entry. Otherwise it tests the straight segment
                // from iSegCur−1 to iSegCur. iSegCur must be at least 1. Once an arc branch is
                // chosen, its failure returns false without trying the line. click changes only on
                // success.
                if (iSegCur > 1 && lstVectContour[iSegCur - 1].m_enumType == enumTypeVectTalteNex.ARC)
                {
                    if (RechercheContraintePositionSurArc(currentView, unit, lstVectContour[iSegCur - 2].m_Vect, lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, ref click))
                        return true;
                }
                else if (iSegCur < (lstVectContour.Count - 1) && lstVectContour[iSegCur].m_enumType == enumTypeVectTalteNex.ARC)
                {
                    // Here iSegCur is the arc's middle, so the arc runs from entry iSegCur−1 to
                    // entry iSegCur+1.
                    if (RechercheContraintePositionSurArc(currentView, unit, lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, lstVectContour[iSegCur + 1].m_Vect, ref click))
                        return true;
                }
                else if (RechercheContraintePositionSurLine(currentView, unit, lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, ref click))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Savoir si le click est dedans le contours donné
        /// </summary>
        /// <param name="lstVectContour"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static bool ClickDedans(List<VectTalteNex> lstVectContour, Commun.MyMath.Vect2D click)
        {
            if (lstVectContour != null)
            {
                // Every entry, ARC middle points included, becomes a polygon vertex, so each arc
                // is approximated by its two chords through the middle point. Geom2D.InsidePolygon
                // decides on that polygon, and a null list gives false.
                Commun.MyMath.Vect2DCollection ListeVect2D = new Commun.MyMath.Vect2DCollection();

                for (int i = 0; i < lstVectContour.Count; i++)
                    ListeVect2D.Add(lstVectContour[i].m_Vect);

                if (Commun.MyMath.Geom2D.InsidePolygon(ListeVect2D, click))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the contour piece whose projection of the click lies nearest, whereas
        /// RechercheContraintePosition takes the first hit. Each candidate is projected from the
        /// original click, not from the best point so far. A candidate is dropped when the straight
        /// path from the click to it crosses another piece (CoupeLeContour). On success, click
        /// becomes the projected point, iAutreSeg the neighbour at a shared vertex, and the return
        /// value the index of the entry ending the piece.
        /// </summary>
        public static int RechercheProjection(Unites unit, List<VectTalteNex> lstVectContour, ref Commun.MyMath.Vect2D click, double dTol, ref int iAutreSeg)
        {
            if (lstVectContour != null)
            {
                // -1 only marks that no distance is held yet; the test iIndice < 0 is what lets
                // the first candidate in.
                double dPlusPetiteDist = -1;
                Commun.MyMath.Vect2D ClickOrigine = click;
                int iIndice = -1;
                iAutreSeg = -1;
                VectTalteNex VectCurrent = lstVectContour[0];
                VectTalteNex VectPrevious = lstVectContour[0];

                for (int i = 1; i < lstVectContour.Count; i++)
                {
                    // Same walk as RechercheContraintePosition: VectPrevious catches an arc's
                    // start when its middle ARC entry is met.
                    if (lstVectContour[i].m_enumType == enumTypeVectTalteNex.ARC)
                        VectPrevious = VectCurrent;
                    else if (VectCurrent.m_enumType == enumTypeVectTalteNex.ARC)
                    {
                        // A fresh copy for each candidate, because the projection helpers
                        // overwrite their ref argument even when they fail, and that value must
                        // not reach the next candidate.
                        Commun.MyMath.Vect2D NewClick = ClickOrigine;
                        if (RechercheProjectionSurArc(VectPrevious.m_Vect, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ref NewClick, dTol))
                        {
                            double dDist = NewClick.Distance(ClickOrigine);
                            // For arcs the distance test and the crossing test are combined. A
                            // nearer projection that crosses the contour is skipped, so a farther
                            // valid one can still win.
                            if ((iIndice < 0 || dDist < dPlusPetiteDist) && !CoupeLeContour(lstVectContour, ClickOrigine, NewClick, i))
                            {
                                // When the projection landed on the arc's start, i−1 is passed.
                                // SurBordLigne's start rule then gives i−2, the piece ending at
                                // that start, and wraps when the arc starts at entry 0.
                                iAutreSeg = SurBordLigne(unit, lstVectContour, VectPrevious.m_Vect, lstVectContour[i].m_Vect, NewClick, EstIdentique(unit, NewClick, VectPrevious.m_Vect) ? i - 1 : i);
                                iIndice = i;
                                click = NewClick;
                                dPlusPetiteDist = dDist;
                            }
                        }
                    }
                    else
                    {
                        Commun.MyMath.Vect2D NewClick = ClickOrigine;
                        if (RechercheProjectionSurLine(VectCurrent.m_Vect, lstVectContour[i].m_Vect, ref NewClick, dTol))
                        {
                            double dDist = NewClick.Distance(ClickOrigine);
                            if (iIndice < 0 || dDist < dPlusPetiteDist)
                            {
                                // For straight segments the crossing check runs only after the
                                // candidate has beaten the current distance.
                                if (!CoupeLeContour(lstVectContour, ClickOrigine, NewClick, i))
                                {
                                    iAutreSeg = SurBordLigne(unit, lstVectContour, VectCurrent.m_Vect, lstVectContour[i].m_Vect, NewClick, i);
                                    iIndice = i;
                                    click = NewClick;
                                    dPlusPetiteDist = dDist;
                                }
                            }
                        }
                    }
                    VectCurrent = lstVectContour[i];
                }
                // Pieces are indexed by their end entry starting at 1, so any accepted candidate
                // gives a positive index.
                if (iIndice > 0)
                    return iIndice;

                // No candidate was accepted: click is put back to where it came in, and -1 is
                // returned.
                click = ClickOrigine;
            }
            return -1;
        }

        /// <summary>
        /// Projection sur la line
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static bool RechercheProjectionSurLine(Commun.MyMath.Vect2D a, Commun.MyMath.Vect2D b, ref Commun.MyMath.Vect2D click, double dTol)
        {
            Commun.MyMath.Vect2D Projete = new Commun.MyMath.Vect2D(0, 0);
            // The projection counts only when PointProjection finds the foot (CONCOURRENT_LINES_INTERSECT) and the foot lies on
            // the segment within dTol.
            if (Commun.MyMath.Intersec.CONCOURRENT_LINES_INTERSECT == Commun.MyMath.Geom2D.PointProjection(a, b, click, ref Projete) && Commun.MyMath.Geom2D.IsPointOnSegment(Projete, a, b, dTol))
            {
                click = Projete;
                return true;
            }
            // On failure click is still moved, to the nearer of a and b (a on a tie), while false
            // is returned. RechercheProjection passes a copy for this reason.
            if (click.Distance(a) > click.Distance(b))
                click = b;
            else
                click = a;
            return false;
        }

        /// <summary>
        /// projection du point sur un arc
        /// </summary>
        /// <param name="a"></param>
        /// <param name="arc"></param>
        /// <param name="b"></param>
        /// <param name="click"></param>
        /// <returns></returns>
        public static bool RechercheProjectionSurArc(Commun.MyMath.Vect2D a, Commun.MyMath.Vect2D arc, Commun.MyMath.Vect2D b, ref Commun.MyMath.Vect2D click, double dTol)
        {
            // Projects the click radially onto the arc given by its start a, its middle point arc
            // and its end b. The result is true only when a radial intersection lies inside the
            // arc's span.
            Commun.MyMath.Vect2D Origine;
            double dRayon;
            bool bSenString;
            //Calculer l'origine de l'arc.
            CalculerArc(a, arc, b, out Origine, out dRayon, out bSenString);
            Commun.MyMath.Vect2D Sol1 = new Commun.MyMath.Vect2D(0, 0);
            Commun.MyMath.Vect2D Sol2 = new Commun.MyMath.Vect2D(0, 0);
            // The line runs from the click through the centre, so its circle intersections are the
            // nearest and farthest circle points from the click. Of those within the arc, the one
            // closer to the click is kept. Example: with centre (0,0), radius 1 and click (2,0),
            // the candidates are (1,0) and (−1,0), and (1,0) is chosen when the arc spans angle 0.
            long lNbre = IntersectionArcDroite(a, arc, b, click, Origine, ref Sol1, ref Sol2, dTol);
            if (lNbre > 0)
            {
                if (lNbre > 1 && click.Distance(Sol1) > click.Distance(Sol2))
                    Sol1 = Sol2;
                click = Sol1;
                return true;
            }
            // When neither radial point is on the arc, the full circle is intersected the same way
            // and click moves to the nearer circle point. That point then serves as the reference
            // for choosing between the arc's ends below.
            lNbre = IntersectionCercleDroite(dRayon, Origine, click, Origine, ref Sol1, ref Sol2, dTol);
            if (lNbre > 0)
            {
                if (lNbre > 1 && click.Distance(Sol1) > click.Distance(Sol2))
                    Sol1 = Sol2;
                click = Sol1;
            }
            // click ends on whichever arc end is nearer that reference (a on a tie), and false is
            // returned.
            if (click.Distance(a) > click.Distance(b))
                click = b;
            else
                click = a;
            return false;
        }

        /// <summary>
        /// Rechercher les intersections
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="lstVectContour"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="vectComparaison"></param>
        /// <returns></returns>
        public static int RechercheIntersection(Unites unit, List<VectTalteNex> lstVectContour, ref Commun.MyMath.Vect2D pt1, Commun.MyMath.Vect2D pt2, Commun.MyMath.Vect2D vectComparaison, double dTol, ref int iAutreSeg)
        {
            // Intersects the line through pt1 and pt2 with every piece and keeps the intersection
            // nearest vectComparaison. A straight-segment point must lie on the contour segment
            // within dTol; nothing here checks it against the span from pt1 to pt2. Arcs are met
            // by the unbounded line. On success, pt1 receives the point and iAutreSeg the
            // neighbour. On failure, pt1 is set to (0,0) and -1 is returned.
            if (lstVectContour != null)
            {
                Commun.MyMath.Vect2D ptOrigine = new Commun.MyMath.Vect2D(0, 0);

                int iIndice = -1;
                // ptVectComparaison keeps the incoming pt1 for every test, because pt1 itself is
                // overwritten with the best point found so far.
                Commun.MyMath.Vect2D ptVectComparaison = pt1;
                iAutreSeg = -1;
                double dPlusPetiteDist = -1;
                VectTalteNex VectCurrent = lstVectContour[0];
                VectTalteNex VectPrevious = lstVectContour[0];

                for (int i = 1; i < lstVectContour.Count; i++)
                {
                    if (lstVectContour[i].m_enumType == enumTypeVectTalteNex.ARC)
                        VectPrevious = VectCurrent;
                    else if (VectCurrent.m_enumType == enumTypeVectTalteNex.ARC)
                    {
                        Commun.MyMath.Vect2D Sol1 = new Commun.MyMath.Vect2D(0, 0);
                        Commun.MyMath.Vect2D sol2 = new Commun.MyMath.Vect2D(0, 0);

                        long lNbreSol = IntersectionArcDroite(VectPrevious.m_Vect, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ptVectComparaison, pt2, ref Sol1, ref sol2, dTol);
                        if (lNbreSol > 0)
                        {
                            // Of two arc intersections, the one nearer the incoming pt1 is taken
                            // before the comparison with vectComparaison, so the other one never
                            // competes.
                            if (lNbreSol > 1 && ptVectComparaison.Distance(Sol1) > ptVectComparaison.Distance(sol2))
                                Sol1 = sol2;
                            double dDist = Sol1.Distance(vectComparaison);
                            if (iIndice < 0 || dDist < dPlusPetiteDist)
                            {
                                // Same start-of-arc index shift as in RechercheProjection.
                                iAutreSeg = SurBordLigne(unit, lstVectContour, VectPrevious.m_Vect, lstVectContour[i].m_Vect, Sol1, EstIdentique(unit, Sol1, VectPrevious.m_Vect) ? i - 1 : i);
                                iIndice = i;
                                pt1 = Sol1;
                                dPlusPetiteDist = dDist;
                            }
                        }
                    }
                    else
                    {
                        Commun.MyMath.Vect2D ptSol = new Commun.MyMath.Vect2D(0.0, 0.0);
                        // Straight piece: LinesIntersection must report
                        // CONCOURRENT_LINES_INTERSECT, and the point must then lie on the contour
                        // segment within dTol.
                        if (Commun.MyMath.Intersec.CONCOURRENT_LINES_INTERSECT == Commun.MyMath.Geom2D.LinesIntersection(VectCurrent.m_Vect, lstVectContour[i].m_Vect, ptVectComparaison, pt2, ref ptSol))
                            if (Commun.MyMath.Geom2D.IsPointOnSegment(ptSol, VectCurrent.m_Vect, lstVectContour[i].m_Vect, dTol))
                            {
                                double dDist = ptSol.Distance(vectComparaison);
                                if (iIndice < 0 || dDist < dPlusPetiteDist)
                                {
                                    iAutreSeg = SurBordLigne(unit, lstVectContour, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ptSol, i);
                                    iIndice = i;
                                    pt1 = ptSol;
                                    dPlusPetiteDist = dDist;
                                }
                            }
                    }
                    VectCurrent = lstVectContour[i];
                }
                if (iIndice > 0)
                    return iIndice;

                // pt1 is reset to (0,0), not restored to its incoming value.
                pt1 = ptOrigine;
            }
            return -1;
        }

        /// <summary>
        /// Rechercher l'intersection
        /// </summary>
        /// <param name="lstVectContour"></param>
        /// <param name="iSegCur"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static bool RechercheIntersection(List<VectTalteNex> lstVectContour, int iSegCur, ref Commun.MyMath.Vect2D pt1, Commun.MyMath.Vect2D pt2, double dTol)
        {
            //appel selon type debut et fin (droite)
            if (lstVectContour != null)
            {
                // Intersects the line with one piece. It uses the arc whose middle is entry
                // iSegCur−1 when that entry is an ARC, which needs iSegCur ≥ 2; otherwise it uses
                // the straight segment from iSegCur−1 to iSegCur. An ARC at iSegCur itself is not
                // looked for here, unlike in the position overload. Of two arc points the one
                // nearer pt1 is kept, and pt1 changes only on success.
                if (lstVectContour[iSegCur - 1].m_enumType == enumTypeVectTalteNex.ARC)
                {
                    Commun.MyMath.Vect2D Sol1 = new Commun.MyMath.Vect2D(0, 0);
                    Commun.MyMath.Vect2D Sol2 = new Commun.MyMath.Vect2D(0, 0);

                    long lNbreSol = IntersectionArcDroite(lstVectContour[iSegCur - 2].m_Vect, lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, pt1, pt2, ref Sol1, ref Sol2, dTol);
                    if (lNbreSol > 0)
                    {
                        if (lNbreSol > 1 && pt1.Distance(Sol1) > pt1.Distance(Sol2))
                            Sol1 = Sol2;
                        pt1 = Sol1;
                        return true;
                    }
                }
                else
                {
                    Commun.MyMath.Vect2D ptSol = new Commun.MyMath.Vect2D(0.0, 0.0);
                    if (Commun.MyMath.Intersec.CONCOURRENT_LINES_INTERSECT == Commun.MyMath.Geom2D.LinesIntersection(lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, pt1, pt2, ref ptSol))
                        if (Commun.MyMath.Geom2D.IsPointOnSegment(ptSol, lstVectContour[iSegCur - 1].m_Vect, lstVectContour[iSegCur].m_Vect, dTol))
                        {
                            pt1 = ptSol;
                            return true;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Savoir si la ligne coupe le contour
        /// </summary>
        /// <param name="lstVectContour"></param>
        /// <param name="ptExtContour"></param>
        /// <param name="ptSurContour"></param>
        /// <returns></returns>
        private static bool CoupeLeContour(List<VectTalteNex> lstVectContour, Commun.MyMath.Vect2D ptExtContour, Commun.MyMath.Vect2D ptSurContour, int iSegSur)
        {
            // Tests the straight path from ptExtContour to ptSurContour against each chord between
            // consecutive entries, except the piece ending at iSegSur, so arcs are checked through
            // their chords via the middle point. A crossing exactly equal (==) to ptSurContour is
            // ignored, which lets the path touch the contour at its own end point. Any other
            // crossing returns true.
            if (lstVectContour != null)
            {
                VectTalteNex VectCurrent = lstVectContour[0];

                for (int i = 1; i < lstVectContour.Count; i++)
                {
                    if (i != iSegSur)
                    {
                        Commun.MyMath.Vect2D Inter = new Commun.MyMath.Vect2D(0, 0);
                        if (Commun.MyMath.Geom2D.SegmentsIntersection(ptExtContour, ptSurContour, VectCurrent.m_Vect, lstVectContour[i].m_Vect, ref Inter))
                            if (Inter != ptSurContour)
                                return true;
                    }
                    VectCurrent = lstVectContour[i];
                }
            }
            return false;
        }

        /// <summary>
        /// Direction angle from Pt1 to Pt2 in radians, obtained with Atan2, within [−π, π]. Points
        /// closer than 0.001 give 0. Example: (0,0) to (0,1) gives π/2.
        /// </summary>
        public static double Pente(Commun.MyMath.Vect2D Pt1, Commun.MyMath.Vect2D Pt2)
        {
            double dValPente = 0;
            if (Pt1.Distance(Pt2) > 0.001)
            {
                dValPente = Math.Atan2(Pt2.Y - Pt1.Y, Pt2.X - Pt1.X);

                //ramener dans -pi pi
                dValPente = Math.IEEERemainder(dValPente, 2.0 * Math.PI);
            }
            return dValPente;
        }

        /// <summary>
        /// Moves Pt by dDistance along dAngle, in radians counterclockwise from +X. Example: (0,0)
        /// with π/2 and 2 gives about (0, 2).
        /// </summary>
        public static Commun.MyMath.Vect2D Decalage(Commun.MyMath.Vect2D Pt, double dAngle, double dDistance)
        {
            return new Commun.MyMath.Vect2D(Pt.X + (Math.Cos(dAngle) * dDistance), Pt.Y + (Math.Sin(dAngle) * dDistance));
        }

        /// <summary>
        /// Same move along a direction vector, which is normalised first so that only its
        /// orientation matters.
        /// </summary>
        public static Commun.MyMath.Vect2D Decalage(Commun.MyMath.Vect2D Pt, Commun.MyMath.Vect2D Direction, double dDistance)
        {
            Commun.MyMath.Vect2D vectDirNorm = Direction;
            vectDirNorm.Normalize();
            return new Commun.MyMath.Vect2D(Pt.X + vectDirNorm.X * dDistance, Pt.Y + vectDirNorm.Y * dDistance);
        }

        /// <summary>
        /// Component-wise average of the two points.
        /// </summary>
        public static Commun.MyMath.Vect2D Milieu(Commun.MyMath.Vect2D Pt1, Commun.MyMath.Vect2D Pt2)
        {
            return new Commun.MyMath.Vect2D(0.5 * (Pt1.X + Pt2.X), 0.5 * (Pt1.Y + Pt2.Y));
        }

        /// <summary>
        /// Savoir si la première valeur est comprisent entre les deux angles
        /// </summary>
        /// <param name="dAngle0"></param>
        /// <param name="dAngle1"></param>
        /// <param name="dAngle2"></param>
        /// <param name="bTrigo"></param>
        /// <returns></returns>
        public static bool AngleComprisEntre(double dAngle0, double dAngle1, double dAngle2, bool bTrigo)
        {
            // Tests whether dAngle0 lies on the sweep from dAngle1 to dAngle2, counterclockwise
            // when bTrigo is set and clockwise otherwise. All three angles are taken in the same
            // [−π, π] range that Pente gives. Both bounds are inclusive.
            if (bTrigo)
            {
                // When the end is numerically past the start, the sweep does not cross ±π and is a
                // plain interval; otherwise it wraps. Example: counterclockwise from 3π/4 to −3π/4
                // wraps, so π is inside (≥ 3π/4) and 0 is outside.
                if (dAngle2 > dAngle1)
                {
                    if (dAngle0 >= dAngle1 && dAngle0 <= dAngle2)
                        return true;
                }
                else
                {
                    if (dAngle0 <= dAngle2 || dAngle0 >= dAngle1)
                        return true;
                }
            }
            else
            {
                // Clockwise sweeps decrease. From 1.0 to −1.0 the sweep covers [−1.0, 1.0]. From
                // −1.0 to 1.0 it wraps through ±π, so it accepts angles ≤ −1.0 or ≥ 1.0.
                if (dAngle2 < dAngle1)
                {
                    if (dAngle0 >= dAngle2 && dAngle0 <= dAngle1)
                        return true;
                }
                else
                {
                    if (dAngle0 <= dAngle1 || dAngle0 >= dAngle2)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Savoir si les deux vecteurs forment un angle droit
        /// </summary>
        /// <param name="vectAngle"></param>
        /// <param name="vectAvant"></param>
        /// <param name="vectApres"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static int AAngleDroit(Commun.MyMath.Vect2D vectAngle, Commun.MyMath.Vect2D vectAvant, Commun.MyMath.Vect2D vectApres, double dTol)
        {
            // Returns 0 when the directions from vectAngle to vectAvant and from vectAngle to
            // vectApres are not perpendicular within dTol radians. Otherwise it returns 1 or 2,
            // depending on the turn side.
            Commun.MyMath.Vect2D vectAvantNorm = vectAvant - vectAngle;
            vectAvantNorm.Normalize();
            Commun.MyMath.Vect2D vectApresNorm = vectApres - vectAngle;
            vectApresNorm.Normalize();
            double dPente1 = vectAvantNorm.AngleXAxis();
            double dPente2 = vectApresNorm.AngleXAxis();
            // Both π/2 and 3π/2 are accepted for the absolute difference, because two
            // perpendicular direction angles can lie that far apart numerically when they straddle
            // the cut of the angle range.
            if ((Math.Abs(Math.Abs(dPente1 - dPente2) - (Math.PI / 2.0)) < dTol) || (Math.Abs(Math.Abs(dPente1 - dPente2) - (3.0 * (Math.PI / 2.0))) < dTol))
            {
                // DonneDiffAngles gives the counterclockwise sweep in [0, 2π), so 2 is returned
                // for sweeps under π. Example, taking AngleXAxis of +X as 0: vectAvant along +X
                // and vectApres along −Y give a sweep from −π/2 to 0 of π/2, so the result is 2.
                // With vectApres along +Y the sweep is 3π/2, so the result is 1.
                double dSensTrigo = DonneDiffAngles(dPente2, dPente1);
                if (dSensTrigo > -Math.PI && dSensTrigo < Math.PI)
                    return 2;
                else
                    return 1;
            }
            return 0;
        }

        #endregion Fonctions publiques

        #region Fonctions privées

        /// <summary>
        /// Rechercher la contrainte de position sur une ligne
        /// </summary>
        private static bool RechercheContraintePositionSurLine(PanelView currentView, Unites unit, Commun.MyMath.Vect2D a, Commun.MyMath.Vect2D b, ref Commun.MyMath.Vect2D click)
        {
            // Hit-testing goes to PanelView.IsOnClickOf with the points converted by
            // UniteDefautVersCourante. The snapped point is the foot of the perpendicular computed
            // on the unconverted points, so click stays in the contour's unit. The foot is not
            // checked against the segment ends here.
            Commun.MyMath.Vect2D aProjet = ConvertirEnUniteProjet(unit, a);
            Commun.MyMath.Vect2D bProjet = ConvertirEnUniteProjet(unit, b);
            Commun.MyMath.Vect2D clickProjet = ConvertirEnUniteProjet(unit, click);
            Commun.MyMath.Vect2D Projete = new Commun.MyMath.Vect2D(0, 0);
            if (currentView.IsOnClickOf(clickProjet, aProjet, bProjet) && Commun.MyMath.Intersec.CONCOURRENT_LINES_INTERSECT == Commun.MyMath.Geom2D.PointProjection(a, b, click, ref Projete))
            {
                click = Projete;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rechercher la contrainte de position sur un arc
        /// </summary>
        private static bool RechercheContraintePositionSurArc(PanelView currentView, Unites unit, Commun.MyMath.Vect2D a, Commun.MyMath.Vect2D arc, Commun.MyMath.Vect2D b, ref Commun.MyMath.Vect2D click)
        {
            // Two tests: PanelView.IsSame must find the click's distance from the centre equal to
            // the radius, compared on converted lengths, and the click's direction from the centre
            // must fall within the arc's span. The click is then pushed radially onto the circle
            // at dRayon. Example: with centre (0,0) and radius 2, a click at (1.9, 0) becomes (2,
            // 0).
            Commun.MyMath.Vect2D Origine;
            double dRayon;
            bool bSensTrigo;
            //Calculer l'origine de l'arc.
            CalculerArc(a, arc, b, out Origine, out dRayon, out bSensTrigo);
            Commun.MyMath.Vect2D aProjet = ConvertirEnUniteProjet(unit, a);
            Commun.MyMath.Vect2D origineProjet = ConvertirEnUniteProjet(unit, Origine);
            Commun.MyMath.Vect2D clickProjet = ConvertirEnUniteProjet(unit, click);
            // The radius is measured to a, one of the three points the circle was built through.
            if (!currentView.IsSame(origineProjet.Distance(clickProjet), origineProjet.Distance(aProjet)))
                return false;

            if (AngleComprisEntre(Pente(Origine, click), Pente(Origine, a), Pente(Origine, b), bSensTrigo))
            {
                Commun.MyMath.Vect2D vectDir = click - Origine;
                vectDir.Normalize();
                click = new Commun.MyMath.Vect2D(Origine.X + vectDir.X * dRayon, Origine.Y + vectDir.Y * dRayon);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the contour piece that shares the vertex where click lies, or -1. i is the index
        /// of the entry ending the current piece from pt1 to pt2. At pt1 the neighbour is i−1, at
        /// pt2 it is i+1. pt1 is tested first, so a zero-length piece matches there. At the ends of
        /// the list it wraps (i == 1 gives Count−1, i == Count−1 gives 1) only when the first and
        /// last vectors are equal by ==. Example: in a closed list of 5 entries, click at pt2 of
        /// piece 4 gives 1.
        /// </summary>
        private static int SurBordLigne(Unites unit, List<VectTalteNex> lstVectContour, Commun.MyMath.Vect2D pt1, Commun.MyMath.Vect2D pt2, Commun.MyMath.Vect2D click, int i)
        {
            if (EstIdentique(unit, click, pt1))
            {
                if (i == 1)
                {
                    if (lstVectContour[0].m_Vect == lstVectContour[lstVectContour.Count - 1].m_Vect)
                        return lstVectContour.Count - 1;
                    else
                        return -1;
                }
                else
                    return i - 1;
            }
            else if (EstIdentique(unit, click, pt2))
            {
                if (i == lstVectContour.Count - 1)
                {
                    if (lstVectContour[0].m_Vect == lstVectContour[lstVectContour.Count - 1].m_Vect)
                        return 1;
                    else
                        return -1;
                }
                else
                    return i + 1;
            }
            return -1;
        }

        /// <summary>
        /// Solve A*X + B = 0
        /// </summary>
        /// <param name="dA"></param>
        /// <param name="dB"></param>
        /// <param name="dSol"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        private static long racineEqDegre1(double dA, double dB, ref double dSol, double dTol)
        {
            // A coefficient A within dTol of zero counts as no solution: it returns 0 with dSol
            // set to 0. Otherwise it returns one root, −B/A. Example: A = 2 and B = −4 give 2.
            if (Math.Abs(dA) < dTol)
            {
                dSol = 0;
                return 0;
            }
            dSol = (-dB) / dA;
            return 1;
        }

        /// <summary>
        /// Solve A*X² + B*X + C = 0
        /// </summary>
        /// <param name="dA"></param>
        /// <param name="dB"></param>
        /// <param name="dC"></param>
        /// <param name="dSol1"></param>
        /// <param name="dSol2"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        private static long racineEqDegre2(double dA, double dB, double dC, ref double dSol1, ref double dSol2, double dTol)
        {
            // An A within dTol of zero falls back to the linear equation B·X + C = 0. dSol2 is
            // cleared and the root count comes from racineEqDegre1.
            if (Math.Abs(dA) < dTol)
            {
                dSol2 = 0;
                return racineEqDegre1(dB, dC, ref dSol1, dTol);
            }
            double dDis = dB * dB - 4 * dA * dC;
            long lRet;
            // The discriminant is compared against ±dTol. Below −dTol there is no root and both
            // solutions keep their incoming values. Within the band a single root is reported with
            // dSol2 cleared.
            if (dDis < -dTol)
                lRet = 0;
            else if (dDis < dTol)
            {
                lRet = 1;
                dSol1 = (-dB) / 2 * dA;
                dSol2 = 0;
            }
            else
            {
                // Two roots, sorted so that dSol1 ≤ dSol2; the swap matters when A is negative.
                // Example: A = 1, B = −3 and C = 2 give discriminant 1 and roots 1 and 2.
                lRet = 2;
                dDis = Math.Sqrt(dDis);
                dSol1 = (-dB - dDis) / (2 * dA);
                dSol2 = (-dB + dDis) / (2 * dA);
                if (dSol2 < dSol1)
                {
                    double dTmp = dSol1;
                    dSol1 = dSol2;
                    dSol2 = dTmp;
                }
            }
            return lRet;
        }

        /// <summary>
        /// Calculer les données de l'arc
        /// </summary>
        /// <param name="deb"></param>
        /// <param name="arc"></param>
        /// <param name="fin"></param>
        /// <param name="centre"></param>
        /// <param name="dRayon"></param>
        /// <param name="bSenstrigo"></param>
        public static void CalculerArc(Commun.MyMath.Vect2D deb, Commun.MyMath.Vect2D arc, Commun.MyMath.Vect2D fin, out Commun.MyMath.Vect2D centre, out double dRayon, out bool bSenstrigo)
        {
            // Finds the circle through the three points by solving x² + y² + D·x + E·y + F = 0.
            // dTmp1, dTmp2 and dTmp3 are D, E and F, giving centre (−D/2, −E/2) and radius √(D² +
            // E² − 4F)/2. dA is twice the signed area of the triangle, and it is zero when the
            // points are collinear.
            centre = new Commun.MyMath.Vect2D(0, 0);
            dRayon = 0;
            double dA = fin.X * (deb.Y - arc.Y) + deb.X * (arc.Y - fin.Y) + arc.X * (fin.Y - deb.Y);
            double dB = deb.Distance(arc);
            double dD = fin.X * fin.X + fin.Y * fin.Y;
            double dE = deb.X * deb.X + deb.Y * deb.Y;
            double dF = arc.X * arc.X + arc.Y * arc.Y;

            double dTmp1 = ((arc.Y - deb.Y) * dD + (fin.Y - arc.Y) * dE + (deb.Y - fin.Y) * dF) / dA;
            double dTmp2 = ((deb.X - arc.X) * dD + (arc.X - fin.X) * dE + (fin.X - deb.X) * dF) / dA;
            double dTmp3 = ((arc.X * deb.Y - deb.X * arc.Y) * dD + (fin.X * arc.Y - arc.X * fin.Y) * dE + (deb.X * fin.Y - fin.X * deb.Y) * dF) / dA;
            double dTmp4 = -4.0 * dTmp3 + dTmp1 * dTmp1 + dTmp2 * dTmp2;
            dRayon = Math.Sqrt(dTmp4) / 2.0;

            // Example: deb (1,0), arc (0,1) and fin (−1,0) give dA = 2, D = E = 0 and F = −1, so
            // the centre is (0,0) and the radius 1.
            centre.X = -dTmp1 / 2;
            centre.Y = -dTmp2 / 2;

            // dValarc is the signed distance of the middle point from the line running from deb
            // toward fin, positive on its left. A middle point on the right means the arc turns
            // counterclockwise, and bSenstrigo is set. In the example above, (0,1) lies to the
            // right of the leftward line, so that arc is counterclockwise.
            double dangProj = Pente(deb, fin);
            double dValdeb = deb.X * Math.Sin(dangProj) - deb.Y * Math.Cos(dangProj);
            double dValarc = arc.Y * Math.Cos(dangProj) - arc.X * Math.Sin(dangProj) + dValdeb;
            if (dValarc < 0)
                bSenstrigo = true;
            else
                bSenstrigo = false;
        }

        /// <summary>
        /// Intersection du cercle et une droite
        /// </summary>
        /// <param name="dRayon"></param>
        /// <param name="centre"></param>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <param name="Sol1"></param>
        /// <param name="Sol2"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static long IntersectionCercleDroite(double dRayon, Commun.MyMath.Vect2D centre, Commun.MyMath.Vect2D pt1, Commun.MyMath.Vect2D pt2, ref Commun.MyMath.Vect2D Sol1, ref Commun.MyMath.Vect2D Sol2, double dTol)
        {
            // Intersects the circle with the unbounded line through pt1 and pt2. Points pt1 + t·u,
            // with u the unit direction and w = pt1 − centre, satisfy t² + 2(w·u)t + |w|² − r² =
            // 0, which racineEqDegre2 solves. t may be negative, so points behind pt1 count too.
            // Sol1 gets the smaller t. Sol2 is written only when there are two roots, and neither
            // is written when there are none.
            Commun.MyMath.Vect2D sensSegment = pt2 - pt1;
            sensSegment.Normalize();
            Commun.MyMath.Vect2D ptdiff = new Commun.MyMath.Vect2D(pt1.X - centre.X, pt1.Y - centre.Y);

            double cff = 1.0;
            double dDegre1 = 2.0 * (ptdiff.X * sensSegment.X + ptdiff.Y * sensSegment.Y);
            double dDegre0 = ptdiff.X * ptdiff.X + ptdiff.Y * ptdiff.Y - dRayon * dRayon;

            double dSol1 = 0;
            double dSol2 = 0;

            long lNbrSol = racineEqDegre2(cff, dDegre1, dDegre0, ref dSol1, ref dSol2, dTol);
            if (lNbrSol > 0)
            {
                // Example: radius 1 at (0,0) with pt1 (−2,0) and pt2 (0,0) gives t = 1 and t = 3,
                // so Sol1 is (−1,0) and Sol2 is (1,0).
                Sol1.X = pt1.X + dSol1 * sensSegment.X;
                Sol1.Y = pt1.Y + dSol1 * sensSegment.Y;
                if (lNbrSol == 2)
                {
                    Sol2.X = pt1.X + dSol2 * sensSegment.X;
                    Sol2.Y = pt1.Y + dSol2 * sensSegment.Y;
                }
            }
            return lNbrSol;
        }

        public static long IntersectionArcDroite(Commun.MyMath.Vect2D deb, Commun.MyMath.Vect2D arc, Commun.MyMath.Vect2D fin, Commun.MyMath.Vect2D pt1, Commun.MyMath.Vect2D pt2, ref Commun.MyMath.Vect2D Sol1, ref Commun.MyMath.Vect2D Sol2, double dTol)
        {
            //Calculer l'origine de l'arc.
            CalculerArc(deb, arc, fin, out Commun.MyMath.Vect2D Origine, out double dRayon, out bool bSenstrigo);

            // Keeps only the circle intersections within the arc's span from deb to fin, packed so
            // that the survivors come first and the count matches them. Both kept gives 2. Only
            // Sol1 kept gives 1. Only Sol2 kept moves it into Sol1 and gives 1. None kept gives 0.
            long lNbrSol = IntersectionCercleDroite(dRayon, Origine, pt1, pt2, ref Sol1, ref Sol2, dTol);
            if (lNbrSol == 1)
            {
                if (!AngleComprisEntre(Pente(Origine, Sol1), Pente(Origine, deb), Pente(Origine, fin), bSenstrigo))
                    lNbrSol--;
            }
            else if (lNbrSol == 2)
            {
                if (!AngleComprisEntre(Pente(Origine, Sol2), Pente(Origine, deb), Pente(Origine, fin), bSenstrigo))
                    lNbrSol--;
                if (!AngleComprisEntre(Pente(Origine, Sol1), Pente(Origine, deb), Pente(Origine, fin), bSenstrigo))
                {
                    // lNbrSol is still 2 only when Sol2 survived, so Sol2 moves down before Sol1
                    // is dropped.
                    if (lNbrSol == 2)
                        Sol1 = Sol2;
                    lNbrSol--;
                }
            }
            return lNbrSol;
        }

        /// <summary>
        /// Calculer le centre de gravité d'une surface convexe
        /// </summary>
        /// <param name="lstVectPoly"></param>
        /// <returns></returns>
        public static Commun.MyMath.Vect2D CalculCentreGravite(List<VectTalteNex> lstVectPoly)
        {
            // Computes the centroid from integrals taken under each edge, written as y = a·x + b.
            // dIntegx0 is ∫y dx, dIntegx1 is ∫x·y dx and dIntegx2 is ∫y²/2 dx, each from v0.X to
            // v1.X. Summed around a closed boundary these give the signed area and the moments,
            // and the sign cancels in the ratio. A null list or one with fewer than three points
            // gives (0,0).
            Commun.MyMath.Vect2D CentreDeGravite = new Commun.MyMath.Vect2D(0d, 0d);
            if (lstVectPoly != null && lstVectPoly.Count > 2)
            {
                double dAire = 0;
                double dCGX = 0;
                double dCGY = 0;
                double dCoefA = 0;
                double dCoefB = 0;
                Commun.MyMath.Vect2D v0 = lstVectPoly[0].m_Vect;

                // Only consecutive pairs are used, so the closing edge counts only when the list
                // ends on its first point. ARC middle points act as ordinary vertices.
                for (int i = 1; i < lstVectPoly.Count; i++)
                {
                    Commun.MyMath.Vect2D v1 = lstVectPoly[i].m_Vect;
                    dCoefA = 0;
                    dCoefB = 0;
                    // Edges with |Δx| ≤ 0.001 keep zero coefficients, so every one of their terms
                    // is zero and they add nothing.
                    if (Math.Abs(v0.X - v1.X) > 0.001)
                    {
                        dCoefA = (v1.Y - v0.Y) / (v1.X - v0.X);
                        dCoefB = (v0.X * v1.Y - v1.X * v0.Y) / (v0.X - v1.X);
                    }
                    double x13 = v1.X * v1.X * v1.X - v0.X * v0.X * v0.X;
                    double x12 = v1.X * v1.X - v0.X * v0.X;
                    double x1 = v1.X - v0.X;

                    double dIntegx2 = (dCoefA * dCoefA * x13 / 6.0) + (dCoefB * dCoefA * x12 / 2.0) + (dCoefB * dCoefB * x1 / 2.0);
                    double dIntegx1 = (dCoefA * x13 / 3.0) + (dCoefB * x12 / 2.0);
                    double dIntegx0 = (dCoefA / 2 * x12) + dCoefB * x1;

                    dAire += dIntegx0;
                    dCGY += dIntegx2;
                    dCGX += dIntegx1;
                    v0 = v1;
                }
                // Example: for the closed square (0,0), (2,0), (2,2), (0,2), (0,0), only the top
                // edge contributes (b = 2, x from 2 to 0). Area, x moment and y moment are all −4,
                // so the centroid is (1, 1).
                CentreDeGravite.X = dCGX / dAire;
                CentreDeGravite.Y = dCGY / dAire;
            }
            return CentreDeGravite;
        }

        /// <summary>
        /// Distance minimum avec le polygon
        /// passant par la serie de points
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="lstVectPoly"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static double DistanceMin(Commun.MyMath.Vect2D pt, List<VectTalteNex> lstVectPoly, double dTol)
        {
            double MinDist = -1;
            if (lstVectPoly != null && lstVectPoly.Count > 2)
            {
                // Only consecutive pairs are measured, so the closing edge counts only when the
                // list ends on its first point.
                for (int i = 0; i < lstVectPoly.Count - 1; i++)
                {
                    Commun.MyMath.Vect2D v0 = lstVectPoly[i].m_Vect;
                    Commun.MyMath.Vect2D v1 = lstVectPoly[i + 1].m_Vect;
                    Commun.MyMath.Vect2D ptProjete = new Commun.MyMath.Vect2D(0, 0);
                    // Segments for which the projection call does not find the foot are skipped.
                    // The result stays -1 for null, for fewer than 3 points, or when every segment
                    // is skipped.
                    if (Commun.MyMath.Intersec.CONCOURRENT_LINES_INTERSECT == Commun.MyMath.Geom2D.PointProjection(v1, v0, pt, ref ptProjete))
                    {
                        double dist;
                        // When the foot lies within the segment (within dTol), the distance to the
                        // line is used, taken as an absolute value; otherwise the distance to the
                        // nearer end point is used. Example: pt (1,1) over the segment (0,0)–(2,0)
                        // gives 1, and pt (3,1) gives √2, measured to (2,0).
                        if (Commun.MyMath.Geom2D.IsPointOnSegment(ptProjete, v1, v0, dTol))
                            dist = Math.Abs(pt.DistanceDroite(v1, v0));
                        else if (pt.Distance(v1) > pt.Distance(v0))
                            dist = pt.Distance(v0);
                        else
                            dist = pt.Distance(v1);
                        if (MinDist == -1 || dist < MinDist)
                            MinDist = dist;
                    }
                }
            }
            return MinDist;
        }

        /// <summary>
        /// Savoir si le point est intérieur au contour donné,
        /// la série de point doit être ouverte.
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="lstVectPoly"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static bool PointEstInterieurContour(Commun.MyMath.Vect2D pt, List<VectTalteNex> lstVectPoly, double dTol)
        {
            if (lstVectPoly != null && lstVectPoly.Count > 2)
            {
                // Parity test: a segment from a fixed far point to pt crosses the boundary an odd
                // number of times when pt is inside. pairNbrInt1 and pairNbrInt2 are true for an
                // odd, non-zero count. The far points, near ±1e6, are taken to lie outside the
                // contour.
                Commun.MyMath.Vect2D extremLeft1 = new Commun.MyMath.Vect2D(-1e6, -1.5e6);

                long lNbrintersec = IntersectionAvecContour(extremLeft1, pt, lstVectPoly, dTol);
                System.Math.DivRem(lNbrintersec, 2, out long lTmp);
                bool pairNbrInt1 = ((lNbrintersec != 0) && (lTmp != 0));

                Commun.MyMath.Vect2D extremLeft2 = new Commun.MyMath.Vect2D(-1.2e6, 1.5e6);
                long NbrIntersec2 = IntersectionAvecContour(extremLeft2, pt, lstVectPoly, dTol);
                System.Math.DivRem(NbrIntersec2, 2, out lTmp);
                bool pairNbrInt2 = ((NbrIntersec2 != 0) && (lTmp != 0));

                // A second far point is used in the same way. When the two parities disagree, a
                // third far point's parity alone is returned; otherwise the first one's is.
                if (pairNbrInt1 != pairNbrInt2)
                {
                    Commun.MyMath.Vect2D extremLeft3 = new Commun.MyMath.Vect2D(1.5e6, 1.8e6);
                    lNbrintersec = IntersectionAvecContour(extremLeft3, pt, lstVectPoly, dTol);
                    System.Math.DivRem(lNbrintersec, 2, out lTmp);
                    pairNbrInt1 = ((lNbrintersec != 0) && (lTmp != 0));
                }
                return pairNbrInt1;
            }
            return false;
        }

        /// <summary>
        /// Savoir le nombre d'intersection
        /// pour le conoutres sous forme de serie de points
        /// </summary>
        /// <param name="Pt1"></param>
        /// <param name="Pt2"></param>
        /// <param name="lstVectPoly"></param>
        /// <param name="dTol"></param>
        /// <returns></returns>
        public static long IntersectionAvecContour(Commun.MyMath.Vect2D Pt1, Commun.MyMath.Vect2D Pt2, List<VectTalteNex> lstVectPoly, double dTol)
        {
            // Counts the contour segments between consecutive entries that the segment from Pt1 to
            // Pt2 meets, according to Geom2D.SegmentsIntersection. A null list or one with fewer
            // than three entries gives 0.
            long NbrIntersec = 0;
            if (lstVectPoly != null && lstVectPoly.Count > 2)
            {
                // The edge from the last entry back to the first is tested only when the list ends
                // on its first point.
                for (int i = 0; i < lstVectPoly.Count - 1; i++)
                {
                    Commun.MyMath.Vect2D v0 = lstVectPoly[i].m_Vect;
                    Commun.MyMath.Vect2D v1 = lstVectPoly[i + 1].m_Vect;
                    Commun.MyMath.Vect2D ptInter = new Commun.MyMath.Vect2D(0, 0);
                    if (Commun.MyMath.Geom2D.SegmentsIntersection(Pt1, Pt2, v0, v1, ref ptInter))
                        NbrIntersec++;
                }
            }
            return NbrIntersec;
        }

        #endregion Fonctions privées
    }
}
