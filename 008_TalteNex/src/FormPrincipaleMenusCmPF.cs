/*
 * Refreshes the properties panel and rebuilds the status-bar text for the current selection, as
 * the cbModifProprietesObjet handler of FormPrincipale. It asks PontTalteNex for the selection
 * handles and their common object type, then branches: with no active panel the project tree takes
 * the update, several items go to the tabbed or per-object panel loaders, and a single item is
 * dispatched by its type in a switch. For most single items the handler opens a calculation
 * context with InitCalculParam, queries values by string key, and appends each value enabled in
 * the "Etiquettes" section of M_iniParam to m_strStatusTexte, closing the context with
 * FinCalculParam before leaving that branch. m_strStatusTexte is shared form state: it is cleared
 * first and filled only by the branch that runs. MajFormCommande and SetTextStatusBar then finish
 * the update, unless one of the two early exits was taken.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using VizaLien;
using TalteNex.Forms;
using Commun.Various.AppSettings.Profile;
using Commun.Various;

namespace TalteNex
{
    public partial class FormPrincipale : RadRibbonForm
    {
        #region Propriétés
        /// <summary>
        /// The result is two side effects: the properties panel, when there is one, is reloaded
        /// from the current selection, and m_strStatusTexte is rebuilt. The first early return
        /// leaves m_strStatusTexte exactly as it was. The second early return leaves it empty.
        /// Neither of them reaches MajFormCommande or SetTextStatusBar, which run only at the very
        /// end.
        /// </summary>
        public void cbModifProprietesObjet()
        {
            // The panel is fetched before the m_bAutoriseLesDelegate test so that the blocked path
            // can still clear its previews. proprietes may be null. Every use of it in this method
            // sits behind a null test, so the handler also runs when no panel exists.
            Proprietes proprietes = GetProprietes(true);
            // When m_bAutoriseLesDelegate is false, the handler only calls DeleteApercus and
            // returns. The status text, the panel content and the command state are left
            // untouched.
            if (!m_bAutoriseLesDelegate)
            {
                if (proprietes != null)
                    proprietes.DeleteApercus();
                return;
            }

            // The text is cleared before any branch, so text from the previous selection never
            // survives. Each branch below assigns or appends only when it has something to show,
            // so a selection with nothing to show ends with the empty string.
            m_strStatusTexte = "";
            // A ref argument must be assigned before the call. NOTHING is also the value the test
            // below treats as "no usable selection" if the callee leaves it as it is.
            VizaPont.enumTypeObjet iTypeSelObjet = VizaPont.enumTypeObjet.NOTHING;
            // Without an active panel there is no view selection to read, so the project tree
            // refreshes its own selection properties instead. Because this return comes after the
            // reset above, the status text is left empty, and MajFormCommande is skipped.
            if (THIS.clientView.GetPanelActive() == null)
            {
                // GetTreeProjet is called twice. A null result just means there is no tree to
                // update, and nothing else happens.
                if (GetTreeProjet() != null)
                    GetTreeProjet().MajProprietesSelection();
                return;
            }

            // Returns one handle per selected item and writes the common type of the selection
            // into iTypeSelObjet. The array length picks the branch below: null or empty clears
            // the panel, more than one goes to the multi-selection loaders, and exactly one goes
            // to the switch on the type.
            IntPtr[] arrListe = PontTalteNex.GetTypeObjetProprietes(ref iTypeSelObjet);
            // A null or empty list, or an unknown type, loads the panel with IntPtr.Zero and
            // NOTHING. The status text stays empty in that case.
            if ((arrListe == null) || (arrListe.Length == 0) || (iTypeSelObjet == VizaPont.enumTypeObjet.NOTHING))
            {
                // Passing IntPtr.Zero with NOTHING is the way the panel is emptied in this
                // handler.
                if (proprietes != null)
                    proprietes.ChargerFenetreProprietesData(IntPtr.Zero, VizaPont.enumTypeObjet.NOTHING, false);
            }
            else if (arrListe.Length > 1)
            {
                // For these eight types the raw selection handles go as a whole to
                // ChargerFenetreProprietesTabData, without being resolved to object and data
                // handles first. Every other type takes the per-item resolution in the else
                // branch.
                if ((iTypeSelObjet == VizaPont.enumTypeObjet.PIECE) || (iTypeSelObjet == VizaPont.enumTypeObjet.DECOUPE) ||
                    (iTypeSelObjet == VizaPont.enumTypeObjet.NIVEAU) || (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE) ||
                    (iTypeSelObjet == VizaPont.enumTypeObjet.SITE) || (iTypeSelObjet == VizaPont.enumTypeObjet.BATIMENT) ||
                    (iTypeSelObjet == VizaPont.enumTypeObjet.CANEVAS) || (iTypeSelObjet == VizaPont.enumTypeObjet.FACADE))
                {
                    // The one common type is passed for the whole array. A multi-selection adds
                    // nothing to m_strStatusTexte, so the status stays empty.
                    if (proprietes != null)
                        proprietes.ChargerFenetreProprietesTabData(arrListe, iTypeSelObjet, false);
                }
                else
                {
                    // Three parallel arrays get one slot per selected item, in the same order as
                    // arrListe. Index i ties each slot's object handle to its data handle and to
                    // its source code.
                    IntPtr[] hObjSelection = new IntPtr[arrListe.Length];
                    IntPtr[] hDataSelection = new IntPtr[arrListe.Length];
                    // The source code of a slot is 0 when its handle came from GetDataSelection, 1
                    // from GetCanevasSelection and 2 from GetFacadeSelection. These are the same
                    // codes the single-item branches pass as the fourth argument of
                    // ChargerFenetreProprietesObjet.
                    short[] iTypeDataSelection = new short[arrListe.Length];
                    int i = 0;
                    // For each handle, the sources are tried in a fixed order: data, then canvas,
                    // then facade. The first non-zero handle wins. If none is found, the slot
                    // keeps the array defaults, IntPtr.Zero and code 0. Example: three items where
                    // the first and third have data and the second only a facade give codes {0, 2,
                    // 0}.
                    foreach (IntPtr hSelection in arrListe)
                    {
                        // The object handle is stored for every item, even when no data, canvas or
                        // facade handle turns up for it.
                        hObjSelection[i] = PontTalteNex.GetObjetSelection(hSelection);
                        IntPtr hDataObj = PontTalteNex.GetDataSelection(hSelection);
                        if (hDataObj != IntPtr.Zero)
                        {
                            hDataSelection[i] = hDataObj;
                            iTypeDataSelection[i] = 0;
                        }
                        else
                        {
                            IntPtr hCanvasObj = PontTalteNex.GetCanevasSelection(hSelection);
                            if (hCanvasObj != IntPtr.Zero)
                            {
                                hDataSelection[i] = hCanvasObj;
                                iTypeDataSelection[i] = 1;
                            }
                            else
                            {
                                IntPtr hFacadeObj = PontTalteNex.GetFacadeSelection(hSelection);
                                if (hFacadeObj != IntPtr.Zero)
                                {
                                    hDataSelection[i] = hFacadeObj;
                                    iTypeDataSelection[i] = 2;
                                }
                            }
                        }

                        // i advances on every pass, not only when a source was found. This is what
                        // keeps the three arrays aligned index by index with arrListe.
                        i++;
                    }
                    // The whole multi-selection is loaded in one call, with the common type and
                    // both parallel data arrays.
                    if (proprietes != null)
                        proprietes.ChargerFenetreProprietesTabObjet(hObjSelection, iTypeSelObjet, hDataSelection, iTypeDataSelection, false);
                }
            }
            else
            {
                // Any exception from the single-item branches is caught below. m_strStatusTexte is
                // then emptied and execution still goes on to MajFormCommande.
                try
                {
                    // The switch dispatches on the type reported for the single item. A type with
                    // no case here leaves the switch doing nothing: the panel is not reloaded and
                    // the status text stays empty.
                    switch (iTypeSelObjet)
                    {
                        // These six types share one block. The panel is loaded straight from the
                        // selection handle. The status line is then built from the item's own
                        // text, followed by the measurements enabled in the ini file.
                        case VizaPont.enumTypeObjet.PIECE:
                        case VizaPont.enumTypeObjet.DECOUPE:
                        case VizaPont.enumTypeObjet.NIVEAU:
                        case VizaPont.enumTypeObjet.ZONE:
                        case VizaPont.enumTypeObjet.SITE:
                        case VizaPont.enumTypeObjet.BATIMENT:
                            {
                                // For these types the selection handle itself serves as the data
                                // handle. No GetDataSelection lookup comes first.
                                if (proprietes != null)
                                    proprietes.ChargerFenetreProprietesData(arrListe[0], iTypeSelObjet, false);

                                // *** Mise à jour de la barre de statut ***
                                IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                // ZONE items are read through the zone-specific calls,
                                // GetTexteZone here and CalculParamZone below. The five other
                                // types use TreeProjet.DonneTexteItem and CalculParamData. The
                                // hCalcul context opened just above is shared by every measurement
                                // in this block and released only at its end, so a new measurement
                                // must follow the same pairing and come before FinCalculParam.
                                if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                {
                                    m_strStatusTexte = PontTalteNex.GetTexteZone(arrListe[0]);
                                }
                                else
                                {
                                    // This text starts the status line, and every enabled
                                    // measurement is appended after three spaces. Example: item
                                    // text T with a perimeter of "24", label L and length symbol u
                                    // gives "T   L=24 u".
                                    m_strStatusTexte = TreeProjet.DonneTexteItem(arrListe[0], false);
                                }

                                // The posts suffix goes into every room measurement key. Each ini
                                // flag here counts as on for any value other than "0". "Avec
                                // Poteaux Piece" defaults to "0", so the default suffix is
                                // "_SANSINT".
                                string strIntPoteauPiece = "_SANSINT";
                                if (M_iniParam.GetValue("Etiquettes", "Avec Poteaux Piece", "0") != "0")
                                    strIntPoteauPiece = "_AVECINT";
                                // The openings suffix defaults to on ("1"). It is only appended to
                                // the perimeter and wall-surface keys. The floor, living-area,
                                // ceiling and volume keys carry the posts suffix alone.
                                string strOuvPiece = "_SANSOUV";
                                if (M_iniParam.GetValue("Etiquettes", "Avec Ouvertures Piece", "1") != "0")
                                    strOuvPiece = "_AVECOUV";

                                // Périmètre de pièce
                                if (M_iniParam.GetValue("Etiquettes", "Perimetre Piece", "0") != "0")
                                {
                                    // Example: with both ini flags at their defaults the key is
                                    // "PERIMETRE_SANSINT_AVECOUV". With "Avec Poteaux Piece" set
                                    // to "1" it becomes "PERIMETRE_AVECINT_AVECOUV".
                                    string strKeyPerimPiece = "PERIMETRE" + strIntPoteauPiece + strOuvPiece;
                                    string strPerimPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strPerimPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeyPerimPiece);
                                    else
                                        strPerimPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeyPerimPiece);
                                    // An empty string from the calculation means no value. The
                                    // measurement is then left out entirely, label and separator
                                    // included.
                                    if (strPerimPiece != "")
                                    {
                                        // The shown label can be set under its own "Label ..." key
                                        // in the ini file. The resource string is passed to
                                        // GetValue as the fallback value.
                                        string strLabelPerimPiece = M_iniParam.GetValue("Etiquettes", "Label Perimetre Piece",
                                            Commun.ResourceLoader.LoadString("IDS_PERIMETRE"));
                                        // Each appended piece has the form "label=value unit". The
                                        // unit symbol comes from Unites: a length here, a surface
                                        // or volume in the blocks below.
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelPerimPiece, strPerimPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));

                                    }
                                }
                                // Surface Sol de Pièce
                                if (M_iniParam.GetValue("Etiquettes", "Surface Sol Piece", "0") != "0")
                                {
                                    // Example: with "Avec Poteaux Piece" at its default, the key
                                    // is "SURFACE_SOL_SANSINT". The openings setting has no effect
                                    // on this key.
                                    string strKeySurfSolPiece = "SURFACE_SOL" + strIntPoteauPiece;
                                    string strSurfSolPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strSurfSolPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeySurfSolPiece);
                                    else
                                        strSurfSolPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeySurfSolPiece);
                                    if (strSurfSolPiece != "")
                                    {
                                        string strLabelSurfSolPiece = M_iniParam.GetValue("Etiquettes", "Label Surface Sol Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_SURF_SOL"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelSurfSolPiece, strSurfSolPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));

                                    }
                                }
                                // Surface Habitable de Pièce
                                if (M_iniParam.GetValue("Etiquettes", "Surface Habitable Piece", "0") != "0")
                                {
                                    // Built like the floor surface: "SURFACE_HABITABLE" plus the
                                    // posts suffix only. It is shown with the surface unit symbol.
                                    string strKeySurfHabPiece = "SURFACE_HABITABLE" + strIntPoteauPiece;
                                    string strSurfHabPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strSurfHabPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeySurfHabPiece);
                                    else
                                        strSurfHabPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeySurfHabPiece);
                                    if (strSurfHabPiece != "")
                                    {
                                        string strLabelSurfHabPiece = M_iniParam.GetValue("Etiquettes", "Label Surface Habitable Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_SURF_H"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelSurfHabPiece, strSurfHabPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));

                                    }
                                }
                                // Surface de Mur de Pièce
                                if (M_iniParam.GetValue("Etiquettes", "Surface Mur Piece", "0") != "0")
                                {
                                    // The wall surface takes both suffixes, like the perimeter.
                                    // With default flags the key is "SURFACE_MUR_SANSINT_AVECOUV".
                                    string strKeySurfMurPiece = "SURFACE_MUR" + strIntPoteauPiece + strOuvPiece;
                                    string strSurfMurPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strSurfMurPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeySurfMurPiece);
                                    else
                                        strSurfMurPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeySurfMurPiece);
                                    if (strSurfMurPiece != "")
                                    {
                                        string strLabelSurfMurPiece = M_iniParam.GetValue("Etiquettes", "Label Surface Mur Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_SURF_MURS"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelSurfMurPiece, strSurfMurPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));

                                    }
                                }
                                // Surface de Plafond de Pièce
                                if (M_iniParam.GetValue("Etiquettes", "Surface Plafond Piece", "0") != "0")
                                {
                                    // The ceiling surface key ignores the openings setting and
                                    // uses the posts suffix alone.
                                    string strKeySurfPlafPiece = "SURFACE_PLAFOND" + strIntPoteauPiece;
                                    string strSurfPlafPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strSurfPlafPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeySurfPlafPiece);
                                    else
                                        strSurfPlafPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeySurfPlafPiece);
                                    if (strSurfPlafPiece != "")
                                    {
                                        string strLabelSurfPlafPiece = M_iniParam.GetValue("Etiquettes", "Label Surface Plafond Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_SURF_PLAF"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelSurfPlafPiece, strSurfPlafPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));

                                    }
                                }
                                // Volume de Pièce
                                if (M_iniParam.GetValue("Etiquettes", "Volume Piece", "0") != "0")
                                {
                                    string strKeyVolPiece = "VOLUME" + strIntPoteauPiece;
                                    string strVolPiece;
                                    if (iTypeSelObjet == VizaPont.enumTypeObjet.ZONE)
                                        strVolPiece = PontTalteNex.CalculParamZone(hCalcul, arrListe[0], strKeyVolPiece);
                                    else
                                        strVolPiece = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeyVolPiece);
                                    // The volume is the one measurement in this block shown with
                                    // the VOLUME unit symbol.
                                    if (strVolPiece != "")
                                    {
                                        string strLabelVolPiece = M_iniParam.GetValue("Etiquettes", "Label Volume Piece",
                                            Commun.ResourceLoader.LoadString("IDS_VOLUME"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelVolPiece, strVolPiece,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.VOLUME));

                                    }
                                }
                                // Différence de niveau de Niveau
                                if ((iTypeSelObjet == VizaPont.enumTypeObjet.NIVEAU) && (M_iniParam.GetValue("Etiquettes", "Diff Niveau Piece", "0") != "0"))
                                {
                                    // Shown only for NIVEAU. It always goes through
                                    // CalculParamData, because the zone case cannot apply to a
                                    // level.
                                    string strKeyDiffNiv = "DIFF_NIVEAU";
                                    string strDiffNiv = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeyDiffNiv);
                                    if (strDiffNiv != "")
                                    {
                                        string strLabelDiffNiv = M_iniParam.GetValue("Etiquettes", "Label Diff Niveau Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_DIFF_NIV"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelDiffNiv, strDiffNiv,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));

                                    }
                                }
                                // Hauteur de plafond de NIveau
                                if ((iTypeSelObjet == VizaPont.enumTypeObjet.NIVEAU) && (M_iniParam.GetValue("Etiquettes", "Hauteur Plafond Piece", "0") != "0"))
                                {
                                    // Shown only for NIVEAU, like the level difference above.
                                    string strKeyHPlaf = "HAUTEUR_PLAFOND";
                                    // HAUTEUR_PLAFOND has no suffix, so neither the posts nor the
                                    // openings setting changes it.
                                    string strHPlaf = PontTalteNex.CalculParamData(hCalcul, arrListe[0], false, strKeyHPlaf);
                                    if (strHPlaf != "")
                                    {
                                        string strLabelHPlaf = M_iniParam.GetValue("Etiquettes", "Label Hauteur Plafond Piece",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_H_PLAF"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelHPlaf, strHPlaf,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));

                                    }
                                }
                                // Closes the context opened at the top of this block. It runs
                                // after the last measurement and before break.
                                PontTalteNex.FinCalculParam(hCalcul);
                                break;
                            }
                        // A point is resolved to its object handle, then to the first available
                        // source: data, then canvas, then facade. This is the same order as the
                        // multi-selection loop. If the object handle is zero, nothing is loaded
                        // and the status stays empty.
                        case VizaPont.enumTypeObjet.POINT:
                            {
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);
                                if (hObjSelection != IntPtr.Zero)
                                {
                                    IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                    // Code 0 tells the panel that the point belongs to a data
                                    // object. The canvas and facade branches below pass 1 and 2.
                                    if (hDataObj != IntPtr.Zero)
                                    {
                                        if (proprietes != null)
                                            proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.POINT, hDataObj, 0, false);

                                        // *** Mise à jour de la barre de statut ***
                                        VizaPont.enumTypeObjet iTypeData = PontTalteNex.GetTypeDataItem(hDataObj);
                                        // The data item type is read before this context is
                                        // opened. That type decides below whether the height
                                        // fields apply. The context is released at the end of this
                                        // branch, after the last CalculParamObjet call.
                                        IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                        // Point fields go into a separate buffer, each prefixed
                                        // with three spaces. Here the status line starts with the
                                        // point label, not with the item text used for rooms.
                                        string strPointText = "";
                                        if (M_iniParam.GetValue("Etiquettes", "Coordonnees Points", "0") != "0")
                                        {
                                            string strLabelCoord = M_iniParam.GetValue("Etiquettes", "Label Coordonnees Points",
                                            Commun.ResourceLoader.LoadString("IDS_LABEL_COORD"));
                                            // The X and Y values are written as "(x/y)" with no
                                            // emptiness test, so the pair appears whenever the
                                            // coordinate flag is on. Example: X "3.5" and Y "7",
                                            // with label C and unit u, give "   C=(3.5/7) u".
                                            strPointText += "   " + String.Format("{0}=({1}/{2}) {3}", strLabelCoord, PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, "COORD_X"),
                                                PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, "COORD_Y"), Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                        // Heights are only added when the point's data item is a
                                        // level. The ceiling-height flag defaults to on and the
                                        // point-height flag to off. Canvas and facade points never
                                        // show heights.
                                        if (iTypeData == VizaPont.enumTypeObjet.NIVEAU)
                                        {
                                            if (M_iniParam.GetValue("Etiquettes", "Hauteur Plafond Points", "1") != "0")
                                            {
                                                string strHPlafond = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, "HAUTEUR_PLAFOND_POINT");
                                                if (strHPlafond != "")
                                                {
                                                    string strLabelHPlafond = M_iniParam.GetValue("Etiquettes", "Label Hauteur Plafond Points",
                                                        Commun.ResourceLoader.LoadString("IDS_LABEL_H_PLAF"));
                                                    strPointText += "   " + String.Format("{0}={1} {2}", strLabelHPlafond, strHPlafond, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                }
                                            }
                                            if (M_iniParam.GetValue("Etiquettes", "Hauteur Points", "0") != "0")
                                            {
                                                string strHPoint = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, "HAUTEUR_POINT");
                                                if (strHPoint != "")
                                                {
                                                    string strLabelHPoint = M_iniParam.GetValue("Etiquettes", "Label Hauteur Points",
                                                        Commun.ResourceLoader.LoadString("IDS_LABEL_H_PT"));
                                                    strPointText += "   " + String.Format("{0}={1} {2}", strLabelHPoint, strHPoint, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                }
                                            }
                                        }
                                        // Substring(3) drops the three leading spaces of the first
                                        // field, so the fields follow the point label directly.
                                        // Example: "   C=(3.5/7) u" becomes the point label
                                        // followed by "C=(3.5/7) u". If no field was added, the
                                        // status text stays empty.
                                        if (strPointText != "")
                                        {
                                            m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_POINT") + strPointText.Substring(3);
                                        }
                                        PontTalteNex.FinCalculParam(hCalcul);
                                    }
                                    else
                                    {
                                        // A point with no data handle is looked up as a canvas
                                        // point next, and as a facade point only after that.
                                        IntPtr hCanevasObj = PontTalteNex.GetCanevasSelection(arrListe[0]);
                                        if (hCanevasObj != IntPtr.Zero)
                                        {
                                            if (proprietes != null)
                                                proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.POINT, hCanevasObj, 1, false);

                                            // *** Mise à jour de la barre de statut ***
                                            IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                            string strPointText = "";
                                            if (M_iniParam.GetValue("Etiquettes", "Coordonnees Points", "0") != "0")
                                            {
                                                string strLabelCoord = M_iniParam.GetValue("Etiquettes", "Label Coordonnees Points",
                                                Commun.ResourceLoader.LoadString("IDS_LABEL_COORD"));
                                                // Same coordinate format as the data branch, but
                                                // read through CalculParamObjetCanevas, which takes
                                                // no boolean argument.
                                                strPointText += "   " + String.Format("{0}=({1}/{2}) {3}", strLabelCoord, PontTalteNex.CalculParamObjetCanevas(hCalcul, hCanevasObj, hObjSelection, "COORD_X"),
                                                    PontTalteNex.CalculParamObjetCanevas(hCalcul, hCanevasObj, hObjSelection, "COORD_Y"), Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                            if (strPointText != "")
                                            {
                                                m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_POINT") + strPointText.Substring(3);
                                            }
                                            PontTalteNex.FinCalculParam(hCalcul);
                                        }
                                        else
                                        {
                                            // Last fallback for a point. It passes code 2 to the
                                            // panel and reads the coordinates through
                                            // CalculParamObjetFacade. If no facade handle exists
                                            // either, the point loads nothing.
                                            IntPtr hFacadeObj = PontTalteNex.GetFacadeSelection(arrListe[0]);
                                            if (hFacadeObj != IntPtr.Zero)
                                            {
                                                if (proprietes != null)
                                                    proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.POINT, hFacadeObj, 2, false);

                                                // *** Mise à jour de la barre de statut ***
                                                IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                                string strPointText = "";
                                                if (M_iniParam.GetValue("Etiquettes", "Coordonnees Points", "0") != "0")
                                                {
                                                    string strLabelCoord = M_iniParam.GetValue("Etiquettes", "Label Coordonnees Points",
                                                    Commun.ResourceLoader.LoadString("IDS_LABEL_COORD"));
                                                    strPointText += "   " + String.Format("{0}=({1}/{2}) {3}", strLabelCoord, PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "COORD_X"),
                                                        PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "COORD_Y"), Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                }
                                                if (strPointText != "")
                                                {
                                                    m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_POINT") + strPointText.Substring(3);
                                                }
                                                PontTalteNex.FinCalculParam(hCalcul);

                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // Walls and facade segments share this branch and are both loaded into the
                        // panel as SEGMENT.
                        case VizaPont.enumTypeObjet.SEGMENT:
                        case VizaPont.enumTypeObjet.SEGMENT_ELEVATION:
                            {
                                // Segments follow the same data, canvas, facade fallback as
                                // points. The status line is prefixed with the wall label.
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);
                                if (hObjSelection != IntPtr.Zero)
                                {
                                    IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                    if (hDataObj != IntPtr.Zero)
                                    {
                                        if (proprietes != null)
                                            proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.SEGMENT, hDataObj, 0, false);

                                        // *** Mise à jour de la barre de statut ***
                                        IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                        string strWallText = "";
                                        // Openings suffix for the wall keys, on by default. The
                                        // canvas branch reads the same flag. The facade branch
                                        // below does not.
                                        string strOuv = "_SANSOUV";
                                        if (M_iniParam.GetValue("Etiquettes", "Avec Ouvertures Mur", "1") != "0")
                                        {
                                            strOuv = "_AVECOUV";
                                        }

                                        // Wall height is offered only for the data source. The
                                        // canvas and facade branches only show the linear length.
                                        if (M_iniParam.GetValue("Etiquettes", "Hauteur Mur", "0") != "0")
                                        {
                                            string strKeyHeight = "HAUTEUR_PAROI";
                                            string strHeight = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, strKeyHeight);
                                            if (strHeight != "")
                                            {
                                                string strLabelHeight = M_iniParam.GetValue("Etiquettes", "Label Hauteur Mur",
                                                    Commun.ResourceLoader.LoadString("IDS_LABEL_HAUTEUR_MUR"));
                                                strWallText += "   " + String.Format("{0}={1} {2}", strLabelHeight, strHeight, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                        }
                                        // Example: with "Avec Ouvertures Mur" at its default the
                                        // key is "LINEAIRE_AVECOUV". Setting that flag to "0"
                                        // gives "LINEAIRE_SANSOUV". The linear flag itself
                                        // defaults to on.
                                        if (M_iniParam.GetValue("Etiquettes", "Lineaire Mur", "1") != "0")
                                        {
                                            string strKeyLin = "LINEAIRE" + strOuv;
                                            string strLin = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, strKeyLin);
                                            if (strLin != "")
                                            {
                                                string strLabelLin = M_iniParam.GetValue("Etiquettes", "Label Lineaire Mur",
                                                    Commun.ResourceLoader.LoadString("IDS_LABEL_LINEAIRE_MUR"));
                                                strWallText += "   " + String.Format("{0}={1} {2}", strLabelLin, strLin, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Surface Mur", "0") != "0")
                                        {
                                            // The surface uses the same openings suffix
                                            // ("SURFACE_AVECOUV" by default) and the SURFACE unit
                                            // symbol.
                                            string strKeySurf = "SURFACE" + strOuv;
                                            string strSurf = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, true, strKeySurf);
                                            if (strSurf != "")
                                            {
                                                string strLabelSurf = M_iniParam.GetValue("Etiquettes", "Label Surface Mur",
                                                    Commun.ResourceLoader.LoadString("IDS_LABEL_SURF_MUR"));
                                                strWallText += "   " + String.Format("{0}={1} {2}", strLabelSurf, strSurf, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));
                                            }
                                        }
                                        // As for points, Substring(3) strips the first separator
                                        // so the fields follow the wall label. With no field, the
                                        // status text stays empty.
                                        if (strWallText != "")
                                        {
                                            m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_PAROI") + strWallText.Substring(3);
                                        }
                                        PontTalteNex.FinCalculParam(hCalcul);
                                    }
                                    else
                                    {
                                        IntPtr hCanevasObj = PontTalteNex.GetCanevasSelection(arrListe[0]);
                                        if (hCanevasObj != IntPtr.Zero)
                                        {
                                            if (proprietes != null)
                                                proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.SEGMENT, hCanevasObj, 1, false);

                                            // *** Mise à jour de la barre de statut ***
                                            IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                            string strWallText = "";

                                            string strOuv = "_SANSOUV";
                                            if (M_iniParam.GetValue("Etiquettes", "Avec Ouvertures Mur", "1") != "0")
                                            {
                                                strOuv = "_AVECOUV";
                                            }

                                            if (M_iniParam.GetValue("Etiquettes", "Lineaire Mur", "1") != "0")
                                            {
                                                string strKeyLin = "LINEAIRE" + strOuv;
                                                // The canvas variant takes no boolean argument. The
                                                // linear length is the only value shown for canvas
                                                // segments.
                                                string strLin = PontTalteNex.CalculParamObjetCanevas(hCalcul, hCanevasObj, hObjSelection, strKeyLin);
                                                if (strLin != "")
                                                {
                                                    string strLabelLin = M_iniParam.GetValue("Etiquettes", "Label Lineaire Mur",
                                                        Commun.ResourceLoader.LoadString("IDS_LABEL_LINEAIRE_MUR"));
                                                    strWallText += "   " + String.Format("{0}={1} {2}", strLabelLin, strLin, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                }
                                            }
                                            if (strWallText != "")
                                            {
                                                m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_PAROI") + strWallText.Substring(3);
                                            }
                                            PontTalteNex.FinCalculParam(hCalcul);
                                        }
                                        else
                                        {
                                            IntPtr hFacadeObj = PontTalteNex.GetFacadeSelection(arrListe[0]);
                                            if (hFacadeObj != IntPtr.Zero)
                                            {
                                                if (proprietes != null)
                                                    proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.SEGMENT, hFacadeObj, 2, false);

                                                // *** Mise à jour de la barre de statut ***
                                                IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                                string strWallText = "";
                                                if (M_iniParam.GetValue("Etiquettes", "Lineaire Mur", "1") != "0")
                                                {
                                                    // The facade branch always asks for the length
                                                    // without openings, whatever "Avec Ouvertures Mur"
                                                    // holds.
                                                    string strKeyLin = "LINEAIRE_SANSOUV";
                                                    string strLin = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, strKeyLin);
                                                    if (strLin != "")
                                                    {
                                                        string strLabelLin = M_iniParam.GetValue("Etiquettes", "Label Lineaire Mur",
                                                            Commun.ResourceLoader.LoadString("IDS_LABEL_LINEAIRE_MUR"));
                                                        strWallText += "   " + String.Format("{0}={1} {2}", strLabelLin, strLin, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                    }
                                                }
                                                if (strWallText != "")
                                                {
                                                    m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_PAROI") + strWallText.Substring(3);
                                                }
                                                PontTalteNex.FinCalculParam(hCalcul);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        case VizaPont.enumTypeObjet.OUVERTURE:
                            {
                                // Openings need both a data handle and an object handle. If either
                                // is zero, the case ends with nothing loaded and no status text.
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                VizaPont.enumTypeObjet iTypeSpecData = PontTalteNex.GetTypeDataItem(hDataObj);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.OUVERTURE, hDataObj, 0, false);

                                    // *** Mise à jour de la barre de statut ***
                                    IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                    // Fields here are read with false as the boolean argument of
                                    // CalculParamObjet, where points and walls pass true. Type,
                                    // opening kind and shape are shown without a unit. The
                                    // dimensions carry the length symbol.
                                    string strOpeningText = "";
                                    // This case has ten flags. Only "Largeur Ouverture" and
                                    // "Epaisseur Mur Ouverture" default to on, so by default the
                                    // status shows the width and the wall thickness.
                                    if (M_iniParam.GetValue("Etiquettes", "Type Ouverture", "0") != "0")
                                    {
                                        string strPropType = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "TYPE");
                                        if (strPropType != "")
                                        {
                                            string strLabelPropType = M_iniParam.GetValue("Etiquettes", "Label Type Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_TYPE"));
                                            // Text-valued fields use the short "label=value" form,
                                            // with no unit symbol.
                                            strOpeningText += "   " + String.Format("{0}={1}", strLabelPropType, strPropType);
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Ouvrant Ouverture", "0") != "0")
                                    {
                                        string strPropOpen = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "TYPE_OUVRANT");
                                        if (strPropOpen != "")
                                        {
                                            string strLabelPropOpen = M_iniParam.GetValue("Etiquettes", "Label Ouvrant Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_OUVRANT"));
                                            strOpeningText += "   " + String.Format("{0}={1}", strLabelPropOpen, strPropOpen);
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Forme Ouverture", "0") != "0")
                                    {
                                        string strPropForm = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "FORME");
                                        if (strPropForm != "")
                                        {
                                            string strLabelPropForm = M_iniParam.GetValue("Etiquettes", "Label Forme Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_FORME"));
                                            strOpeningText += "   " + String.Format("{0}={1}", strLabelPropForm, strPropForm);
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Largeur Ouverture", "1") != "0")
                                    {
                                        string strPropWidth = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "LARGEUR");
                                        if (strPropWidth != "")
                                        {
                                            string strLabelPropWidth = M_iniParam.GetValue("Etiquettes", "Label Largeur Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_LARGEUR"));
                                            strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropWidth, strPropWidth, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Fleche Ouverture", "0") != "0")
                                    {
                                        string strPropHeigth = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "FLECHE");
                                        if (strPropHeigth != "")
                                        {
                                            string strLabelPropHeigth = M_iniParam.GetValue("Etiquettes", "Label Fleche Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_FLECHE"));
                                            strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropHeigth, strPropHeigth, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Hauteur Ouverture", "0") != "0")
                                    {
                                        string strPropHeight = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "HAUTEUR");
                                        if (strPropHeight != "")
                                        {
                                            string strLabelPropHeight = M_iniParam.GetValue("Etiquettes", "Label Hauteur Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_HAUTEUR"));
                                            strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropHeight, strPropHeight, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Allege Ouverture", "0") != "0")
                                    {
                                        // The sill is read for two sides. Both values are fetched
                                        // before the first is tested, even when the second turns
                                        // out empty.
                                        string strPropSill = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "ALLEGE_PIECE_1");
                                        string strPropSill2 = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "ALLEGE_PIECE_2");
                                        if (strPropSill != "")
                                        {
                                            string strLabelPropSill = M_iniParam.GetValue("Etiquettes", "Label Allege Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_ALLEGE"));
                                            // Two differing side values are shown as a pair. The
                                            // ordinal compare counts them as equal only when the
                                            // strings match exactly. Example: "0.90" and "1.10"
                                            // with room names N give "label=0.90(N)/1.10 u", or
                                            // "label=0.90/1.10 u" when NOM_PIECES is empty. An
                                            // equal or empty second value gives "label=0.90 u".
                                            if ((strPropSill2 != "") && (String.CompareOrdinal(strPropSill, strPropSill2) != 0))
                                            {
                                                string strPropZoneName = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "NOM_PIECES");
                                                if (strPropZoneName != "")
                                                    strOpeningText += "   " + String.Format("{0}={1}({2})/{3} {4}", strLabelPropSill, strPropSill, strPropZoneName, strPropSill2,
                                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                else
                                                    strOpeningText += "   " + String.Format("{0}={1}/{2} {3}", strLabelPropSill, strPropSill, strPropSill2,
                                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                            else
                                                strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropSill, strPropSill, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Linteau Ouverture", "0") != "0")
                                    {
                                        // The lintel follows the same two-sided rule as the sill
                                        // above, with the same NOM_PIECES lookup when the two
                                        // sides differ.
                                        string strPropLintel = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "LINTEAU_PIECE_1");
                                        string strPropLintel2 = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "LINTEAU_PIECE_2");
                                        if (strPropLintel != "")
                                        {
                                            string strLabelPropLintel = M_iniParam.GetValue("Etiquettes", "Label Linteau Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_LINTEAU"));
                                            if ((strPropLintel2 != "") && (String.CompareOrdinal(strPropLintel, strPropLintel2) != 0))
                                            {
                                                string strPropZoneName = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "NOM_PIECES");
                                                if (strPropZoneName != "")
                                                    strOpeningText += "   " + String.Format("{0}={1}({2})/{3} {4}", strLabelPropLintel, strPropLintel, strPropZoneName, strPropLintel2,
                                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                                else
                                                    strOpeningText += "   " + String.Format("{0}={1}/{2} {3}", strLabelPropLintel, strPropLintel, strPropLintel2,
                                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                            else
                                                strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropLintel, strPropLintel, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Epaisseur Dormant Ouverture", "0") != "0")
                                    {
                                        // The frame thickness flag defaults to off. Its value is
                                        // shown with the length symbol, like the wall thickness
                                        // below.
                                        string strPropDormWidth = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "DORMANT");
                                        if (strPropDormWidth != "")
                                        {
                                            string strLabelPropDormWidth = M_iniParam.GetValue("Etiquettes", "Label Epaisseur Dormant Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_LABEL_EP_DORMANT"));
                                            strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropDormWidth, strPropDormWidth,
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    if (M_iniParam.GetValue("Etiquettes", "Epaisseur Mur Ouverture", "1") != "0")
                                    {
                                        string strPropWallWidth = PontTalteNex.CalculParamObjet(hCalcul, hDataObj, hObjSelection, false, "EPAISSEUR");
                                        if (strPropWallWidth != "")
                                        {
                                            string strLabelPropWallWidth = M_iniParam.GetValue("Etiquettes", "Label Epaisseur Mur Ouverture",
                                                Commun.ResourceLoader.LoadString("IDS_LABEL_EP_MUR"));
                                            strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropWallWidth, strPropWallWidth,
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                        }
                                    }
                                    // The opening label is prefixed once the first separator is
                                    // removed. An empty buffer leaves the status text empty.
                                    if (strOpeningText != "")
                                    {
                                        m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_OUVERTURE") + strOpeningText.Substring(3);
                                    }
                                    PontTalteNex.FinCalculParam(hCalcul);
                                }
                                break;
                            }
                        // Facade openings need only the object handle and the facade handle. No
                        // data lookup is made. The panel receives code 2. The status offers type,
                        // opening kind, shape, width, FLECHE and height, read through
                        // CalculParamObjetFacade. There are no sill, lintel or thickness fields
                        // here.
                        case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                            {
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);
                                if (hObjSelection != IntPtr.Zero)
                                {
                                    IntPtr hFacadeObj = PontTalteNex.GetFacadeSelection(arrListe[0]);
                                    if (hFacadeObj != IntPtr.Zero)
                                    {
                                        if (proprietes != null)
                                            proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.OUVERTURE_FACADE, hFacadeObj, 2, false);

                                        // *** Mise à jour de la barre de statut ***
                                        IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                        string strOpeningText = "";
                                        if (M_iniParam.GetValue("Etiquettes", "Type Ouverture", "0") != "0")
                                        {
                                            string strPropType = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "TYPE");
                                            if (strPropType != "")
                                            {
                                                string strLabelPropType = M_iniParam.GetValue("Etiquettes", "Label Type Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_TYPE"));
                                                strOpeningText += "   " + String.Format("{0}={1}", strLabelPropType, strPropType);
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Ouvrant Ouverture", "0") != "0")
                                        {
                                            string strPropOpen = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "TYPE_OUVRANT");
                                            if (strPropOpen != "")
                                            {
                                                string strLabelPropOpen = M_iniParam.GetValue("Etiquettes", "Label Ouvrant Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_OUVRANT"));
                                                strOpeningText += "   " + String.Format("{0}={1}", strLabelPropOpen, strPropOpen);
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Forme Ouverture", "0") != "0")
                                        {
                                            string strPropForm = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "FORME");
                                            if (strPropForm != "")
                                            {
                                                string strLabelPropForm = M_iniParam.GetValue("Etiquettes", "Label Forme Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_FORME"));
                                                strOpeningText += "   " + String.Format("{0}={1}", strLabelPropForm, strPropForm);
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Largeur Ouverture", "1") != "0")
                                        {
                                            string strPropWidth = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "LARGEUR");
                                            if (strPropWidth != "")
                                            {
                                                string strLabelPropWidth = M_iniParam.GetValue("Etiquettes", "Label Largeur Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_LARGEUR"));
                                                strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropWidth, strPropWidth, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Fleche Ouverture", "0") != "0")
                                        {
                                            string strPropHeigth = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "FLECHE");
                                            if (strPropHeigth != "")
                                            {
                                                string strLabelPropHeigth = M_iniParam.GetValue("Etiquettes", "Label Fleche Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_FLECHE"));
                                                strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropHeigth, strPropHeigth, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                        }
                                        if (M_iniParam.GetValue("Etiquettes", "Hauteur Ouverture", "0") != "0")
                                        {
                                            string strPropHeight = PontTalteNex.CalculParamObjetFacade(hCalcul, hFacadeObj, hObjSelection, "HAUTEUR");
                                            if (strPropHeight != "")
                                            {
                                                string strLabelPropHeight = M_iniParam.GetValue("Etiquettes", "Label Hauteur Ouverture",
                                                    Commun.ResourceLoader.LoadString("IDS_HAUTEUR"));
                                                strOpeningText += "   " + String.Format("{0}={1} {2}", strLabelPropHeight, strPropHeight, Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));
                                            }
                                        }
                                        if (strOpeningText != "")
                                        {
                                            m_strStatusTexte = Commun.ResourceLoader.LoadString("IDS_OUVERTURE") + strOpeningText.Substring(3);
                                        }
                                        PontTalteNex.FinCalculParam(hCalcul);
                                    }
                                }
                                break;
                            }
                        // These four constraint types share one block. No calculation context is
                        // opened. The status is the text from GetTexteContrainte placed after a
                        // label chosen by type.
                        case VizaPont.enumTypeObjet.MESURE:
                        case VizaPont.enumTypeObjet.ANGLE:
                        case VizaPont.enumTypeObjet.PARALLELE:
                        case VizaPont.enumTypeObjet.SEG_CONFONDUS:
                            {
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection, iTypeSelObjet, hDataObj, 0, false);

                                    // *** Mise à jour de la barre de statut ***
                                    // On récupère la contrainte des données
                                    string strStatusContrainte = PontTalteNex.GetTexteContrainte(hDataObj, hObjSelection);

                                    // An empty constraint text leaves the status empty. Otherwise
                                    // the resource label passes through Langue_Ajouter2Points, and
                                    // the constraint text is appended.
                                    if (strStatusContrainte != "")
                                    {
                                        // MESURE, ANGLE and SEG_CONFONDUS each have their own
                                        // resource label.
                                        if (iTypeSelObjet == VizaPont.enumTypeObjet.MESURE)
                                        {
                                            m_strStatusTexte = Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_CONTRAINTE_DISTANCE")) + strStatusContrainte;
                                        }
                                        else if (iTypeSelObjet == VizaPont.enumTypeObjet.ANGLE)
                                        {
                                            m_strStatusTexte = Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_CONTRAINTE_ANGLE")) + strStatusContrainte;
                                        }
                                        else if (iTypeSelObjet == VizaPont.enumTypeObjet.SEG_CONFONDUS)
                                        {
                                            m_strStatusTexte = Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_CONTRAINTE_CONFONDUS")) + strStatusContrainte;
                                        }
                                        else
                                        {
                                            // Every kind other than distance, angle and coincident
                                            // ends here with the parallel label, PARALLELE
                                            // included.
                                            m_strStatusTexte = Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_CONTRAINTE_PARALLELE")) + strStatusContrainte;
                                        }
                                    }
                                }
                                break;
                            }
                        // Built like the constraints, but the text comes from
                        // GetTexteLiaisonParoi. The label depends on EstLiaisonParProlongement for
                        // the selected object.
                        case VizaPont.enumTypeObjet.LIAISON_PAROI:
                            {
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection, iTypeSelObjet, hDataObj, 0, false);

                                    // *** Mise à jour de la barre de statut ***
                                    // On récupère la contrainte des données
                                    string strStatusContrainte = PontTalteNex.GetTexteLiaisonParoi(hDataObj, hObjSelection);

                                    if (strStatusContrainte != "")
                                    {
                                        string strLabelLiaison;
                                        if (PontTalteNex.EstLiaisonParProlongement(hObjSelection))
                                            strLabelLiaison = Commun.ResourceLoader.LoadString("IDS_LIAISON_PROLONG");
                                        else
                                            strLabelLiaison = Commun.ResourceLoader.LoadString("IDS_LIAISON_PAROI_OPP");
                                        m_strStatusTexte = Langue_Ajouter2Points(strLabelLiaison) + strStatusContrainte;
                                    }
                                }
                                break;
                            }
                        // A canvas needs no calculation context and reads no ini flag. Its status
                        // line is just the text from TreeProjet.DonneTexteCanevas, assigned as
                        // returned.
                        case VizaPont.enumTypeObjet.CANEVAS:
                            if (proprietes != null)
                                proprietes.ChargerFenetreProprietesData(arrListe[0], iTypeSelObjet, false);
                            m_strStatusTexte = TreeProjet.DonneTexteCanevas(arrListe[0], false);
                            break;

                        // A facade loads the panel from the selection handle, like the room types.
                        // The status starts from TreeProjet.DonneTexteFacade, and the perimeter,
                        // surface and height are appended when their flags are on. All three flags
                        // default to off.
                        case VizaPont.enumTypeObjet.FACADE:
                            {
                                if (proprietes != null)
                                    proprietes.ChargerFenetreProprietesData(arrListe[0], iTypeSelObjet, false);

                                // *** Mise à jour de la barre de statut ***
                                IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                                m_strStatusTexte = TreeProjet.DonneTexteFacade(arrListe[0], false);
                                // Openings suffix for the facade surface key, on by default. With
                                // the default the key is "SURFACE_FACADE_AVECOUV".
                                string strOuvFace = "_SANSOUV";
                                if (M_iniParam.GetValue("Etiquettes", "Avec Ouvertures Facade", "1") != "0")
                                {
                                    strOuvFace = "_AVECOUV";
                                }

                                // Périmètre ouverture de Facade
                                if (M_iniParam.GetValue("Etiquettes", "Perimetre Facade", "0") != "0")
                                {
                                    // The perimeter key has no suffix, so it ignores "Avec
                                    // Ouvertures Facade".
                                    string strFacPerimeter = PontTalteNex.CalculParamFacade(hCalcul, arrListe[0], "PERIMETRE_FACADE");
                                    if (strFacPerimeter != "")
                                    {
                                        string strLabelFacPerimeter = M_iniParam.GetValue("Etiquettes", "Label Perimetre Facade",
                                            Commun.ResourceLoader.LoadString("IDS_PERIMETRE"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelFacPerimeter, strFacPerimeter,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));

                                    }
                                }
                                // Surface ouverture de Facade
                                if (M_iniParam.GetValue("Etiquettes", "Surface Facade", "0") != "0")
                                {
                                    string strKeySurfFacade = "SURFACE_FACADE" + strOuvFace;
                                    string strSurfFacade = PontTalteNex.CalculParamFacade(hCalcul, arrListe[0], strKeySurfFacade);
                                    if (strSurfFacade != "")
                                    {
                                        string strLabelSurfFacade = M_iniParam.GetValue("Etiquettes", "Label Surface Facade",
                                            Commun.ResourceLoader.LoadString("IDS_SURFACE"));
                                        // When NB_PLAN_FACADE is anything but "1", the side
                                        // surface is appended in brackets before the unit.
                                        // Example: surface "40" and SURFACE_COTES_FACADE "6" give
                                        // "label=40 (+ 6) u". The side value is inserted without
                                        // an emptiness test.
                                        if (PontTalteNex.CalculParamFacade(hCalcul, arrListe[0], "NB_PLAN_FACADE") != "1")
                                        {
                                            strSurfFacade += " (+ " + PontTalteNex.CalculParamFacade(hCalcul, arrListe[0], "SURFACE_COTES_FACADE") + ")";
                                        }
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelSurfFacade, strSurfFacade,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE));

                                    }
                                }
                                // Hauteur ouverture de Facade
                                if (M_iniParam.GetValue("Etiquettes", "Hauteur Facade", "0") != "0")
                                {
                                    string strFacHeight = PontTalteNex.CalculParamFacade(hCalcul, arrListe[0], "HAUTEUR_FACADE");
                                    if (strFacHeight != "")
                                    {
                                        string strLabelFacHeight = M_iniParam.GetValue("Etiquettes", "Label Hauteur Facade",
                                            Commun.ResourceLoader.LoadString("IDS_HAUTEUR"));
                                        m_strStatusTexte += "   " + String.Format("{0}={1} {2}", strLabelFacHeight, strFacHeight,
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR));

                                    }
                                }
                                // Releases the facade context after the height, the last
                                // measurement of this case.
                                PontTalteNex.FinCalculParam(hCalcul);
                                break;
                            }
                        // Walls need an active view reference in addition to the two handles.
                        // Nothing is written to the status text for them.
                        case VizaPont.enumTypeObjet.MUR:
                            {
                                // The active view reference is read along with the two handles.
                                // The panel loads only when all three are non-zero.
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);
                                IntPtr hRefVueActive = clientView.GetRefVueActive();

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero) &&
                                    (hRefVueActive != IntPtr.Zero))
                                {
                                    // When SelectionEstMurDeTypePoteau holds for the active view,
                                    // the panel is loaded as POTEAU_OSS instead of MUR.
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection,
                                            PontTalteNex.SelectionEstMurDeTypePoteau(hRefVueActive) ? VizaPont.enumTypeObjet.POTEAU_OSS : iTypeSelObjet,
                                            hDataObj, 0, false);
                                }
                                break;
                            }
                        // The panel is loaded as TEXTE_PIECE, while the status shows the name read
                        // with CalculParamEquipement under the equipment label. This is the one
                        // InitCalculParam call in the method whose last argument is false.
                        case VizaPont.enumTypeObjet.TEXTE_PIECE:
                            {
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection,
                                            VizaPont.enumTypeObjet.TEXTE_PIECE,
                                            hDataObj, 0, false);

                                    // *** Mise à jour de la barre de statut ***
                                    IntPtr hCalcul = PontTalteNex.InitCalculParam(true, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);
                                    string strEquipName = PontTalteNex.CalculParamEquipement(hCalcul, hDataObj, hObjSelection, "NOM");
                                    if (strEquipName != "")
                                    {
                                        m_strStatusTexte = Langue_Ajouter2Points(Commun.ResourceLoader.LoadString("IDS_EQUIPEMENT")) + strEquipName;
                                    }
                                    PontTalteNex.FinCalculParam(hCalcul);
                                }
                                break;
                            }
                        // Equipment loads the panel when both handles are non-zero and adds no
                        // status text.
                        case VizaPont.enumTypeObjet.EQUIPEMENT:
                            {
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection, VizaPont.enumTypeObjet.EQUIPEMENT, hDataObj, 0, false);
                                }
                                break;
                            }
                        // 3D objects and beams only load the panel and add no status text.
                        case VizaPont.enumTypeObjet.OBJET_3D:
                        case VizaPont.enumTypeObjet.POUTRE:
                            {
                                IntPtr hDataObj = PontTalteNex.GetDataSelection(arrListe[0]);
                                IntPtr hObjSelection = PontTalteNex.GetObjetSelection(arrListe[0]);

                                // The selected type is passed on unchanged, so the panel receives
                                // OBJET_3D or POUTRE as reported for the selection.
                                if ((hDataObj != IntPtr.Zero) && (hObjSelection != IntPtr.Zero))
                                {
                                    if (proprietes != null)
                                        proprietes.ChargerFenetreProprietesObjet(hObjSelection, iTypeSelObjet, hDataObj, 0, false);
                                }
                                break;
                            }
                    }
                }
                catch (Exception)
                {
                    // Any exception thrown in the switch ends here. The status line is emptied, so
                    // partial text from the failing branch is dropped, and the method goes on to
                    // the final refresh.
                    m_strStatusTexte = "";
                }
            }

            // Runs after every path that gets this far: empty list, multi-selection, any
            // single-item case, or a caught exception. It does not run after the two early
            // returns.
            MajFormCommande();
            // By this point m_strStatusTexte holds the final text, or the empty string, for the
            // current selection.
            SetTextStatusBar("");
        }
        #endregion
    }
}
