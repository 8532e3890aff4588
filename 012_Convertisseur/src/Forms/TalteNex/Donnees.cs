/*
 * Collects the rooms, outer contour, inner walls, isolated points, openings and canvases picked on
 * a 2D drawing for one project level, and writes them as XML files in a data folder that a .rel
 * file names. One of the Initialiser... methods first sets the mode and the numbering: a new
 * project, a level added to an existing project, canvases only, or the outer contour only. The
 * Nouveau.../Nouvelle... methods then add data, and most of them call a temporary full save after
 * each change. TerminerEtEcrireLesFichiers finally either writes a complete project (Projet.xml
 * plus level, room and canvas files) or updates an existing one. All lengths pass through the
 * shared Unites object, and rooms, canvases and new Site/Batiment nodes draw their numbers from
 * the single counter m_iProchainNum. RenseignerLesPoints flattens drawing curves into typed point
 * lists, and EcrireUnContour turns those lists into numbered Point, Segment, Contrainte and
 * Ouverture lines.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Globalization;
using System.Security;
using D2Engine;
using GenericEngine;
using Commun.MyMath;
using Convertisseur.Main;
using Convertisseur.Composants;
using Commun;
using Commun.Various;
using Commun.Various.AppSettings;
using Commun.Various.AppSettings.Profile;
using static System.Math;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Owns the state of the project being captured and the static helpers used to locate
    /// configuration folders and build XML. The nested classes are plain holders (rooms, walls,
    /// openings, descriptions) plus the writers for level, room and canvas files, and they all use
    /// the same conversion and number formatting helpers defined here.
    /// </summary>
    public class Donnees
    {
        //Donnees du projet
        private string m_strFichierRel;             //Nom du fichier .rel
        /// <summary>
        /// Set only by InitialiserLeProjetPourContourExterieursSeul and cleared by the other
        /// existing-project initialisers; when true, TerminerEtEcrireLesFichiers skips Projet.xml
        /// and only appends the outer contour to the existing N&lt;level&gt;.xml file.
        /// </summary>
        private bool m_bQueContourExt;              //Si on veut ecrire uniquement le contour exterieur d'un niveau existant
        private string m_strNom;
        private string m_strDescription;
        /// <summary>
        /// 1 means site and building, 2 building only, 3 neither (chosen by
        /// InitialiserNouveauProjet from the names); the canvas-only and contour-only modes set 0,
        /// which makes EcrireSurDisqueLeNiveau find no parent node, so no level is added and only
        /// canvases are written.
        /// </summary>
        private short m_siTypeProjet;
        private string m_strSite;
        /// <summary>
        /// A value of 0 or less means the project has no site, so EcrireSurDisqueProjetEntier
        /// writes no Site element and EcrireSurDisqueLeNiveau does not look one up.
        /// </summary>
        public int m_iNumeroSite;
        private string m_strBat;
        /// <summary>
        /// Same rule as the site number: 0 or less means no Batiment element is written or searched
        /// by number, though EcrireSurDisqueLeNiveau may still create one from m_strBat.
        /// </summary>
        public int m_iNumeroBat;
        /// <summary>
        /// Gates SauvegardeTemporaire; it is true for a new project or an added level and false for
        /// the canvas-only and contour-only modes, where a temporary full save would make no sense.
        /// </summary>
        private bool m_bAutoriserSaveTempo = true;
        /// <summary>
        /// Next number handed to an opening by NouvelleOuverture; it starts at 1, is independent of
        /// m_iProchainNum and is not reset by any initialiser.
        /// </summary>
        private int m_IDOuverture = 1;
        /// <summary>
        /// The single level whose rooms, outer contour and openings are captured; it is created
        /// once in the constructor and only its fields change afterwards.
        /// </summary>
        private InfosNiveau m_InfosSurLeNiveau;
        /// <summary>
        /// Shared number source for room IDs, canvas numbers and any Site or Batiment node created
        /// in an existing Projet.xml; initialisers set it just past the numbers already in use so
        /// every new item gets a distinct number.
        /// </summary>
        private int m_iProchainNum = 1;
        /// <summary>
        /// Stays null until AjouterUnCanevas receives its first named canvas; both writers check
        /// for null and an empty list before writing the canvas section.
        /// </summary>
        public List<InfosCanevas> ListeCanevas;
        /// <summary>
        /// Holds the current length unit; every conversion to file units in this class and its
        /// nested writers goes through this object.
        /// </summary>
        private Unites m_LesUnites;

        //Des Propriétés
        public InfosNiveau InfosDuNiveau
        {
            // Gives callers direct access to the level object, so its public lists can be changed
            // without going through the Nouveau... methods.
            get { return m_InfosSurLeNiveau; }
        }

        public Unites Unités
        {
            // Exposes the unit object itself, so a caller changing the unit through it affects all
            // later conversions here.
            get { return m_LesUnites; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public Donnees()
        {
            // Only the units and the level are created here; the canvas list is created lazily and
            // the mode fields keep their defaults until an initialiser runs.
            m_LesUnites = new Unites();
            m_InfosSurLeNiveau = new InfosNiveau();
        }

        /// <summary>
        /// Ajoute un Canevas à la liste
        /// </summary>
        /// <param name="laView"></param>
        /// <param name="strCanevas"></param>
        /// <param name="listeElt"></param>
        public void AjouterUnCanevas(PanelView laView, string strCanevas, List<GenericEngine.ElementRef> listeElt)
        {
            // A null or empty canvas name is ignored silently, because EcrireLeCanevas refuses to
            // write a canvas without a name anyway.
            if (strCanevas != null && strCanevas.Length > 0)
            {
                // Lazy creation keeps ListeCanevas null while no canvas exists, which both writers
                // treat as "no canvas section".
                if (ListeCanevas == null)
                {
                    ListeCanevas = new List<InfosCanevas>();
                }

                InfosCanevas info = new InfosCanevas();
                info.Nom = strCanevas;

                // With no elements the canvas still gets added with a null ListeEltStruct;
                // EcrireLeCanevas then writes a file containing only the root Canevas node.
                if (listeElt != null && listeElt.Count > 0)
                {
                    info.ListeEltStruct = new List<D2Engine.D2ElementStruct>();
                    foreach (GenericEngine.ElementRef elem in listeElt)
                    {
                        // The canvas stores the structures returned by the view's D2 file for each
                        // reference rather than the references themselves, so it can be written
                        // later without the view.
                        D2ElementStruct eltCopie = laView.D2EngineFile.GetElementParams(elem);
                        info.ListeEltStruct.Add(eltCopie);
                    }
                }

                ListeCanevas.Add(info);
            }
        }

        public void ModifierUnitesLongueur(EnumUnite eU)
        {
            // Changes the current length unit; all later conversions, tolerances and EstNul checks
            // use the new unit, while stored drawing coordinates are not rescaled.
            m_LesUnites.SetUniteCourante(EnumTypeUnite.Longueur, eU);
        }

        public bool EstNul(double dDistance)
        {

            // The distance is converted to the default unit before the test, so the zero threshold
            // of 0.001 is fixed in default units whatever the current unit is; for example, if the
            // current unit is millimetres and the default metres, 0.5 gives 0.0005 and counts as
            // zero, while 2 gives 0.002 and does not.
            if (Math.Abs(m_LesUnites.UniteCouranteVersDefaut(dDistance, EnumTypeUnite.Longueur)) > 0.001)
            {
                return false;
            }
            return true;
        }

        public Vect2D ConvertirEnUniteProjet(Vect2D v)
        {
            // Both vector conversions simply forward to MathTalteNex with this project's unit
            // object, so they follow any change made by ModifierUnitesLongueur.
            return MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, v);
        }

        public Vect2D ConvertirEnMetre(Vect2D v)
        {
            return MathTalteNex.ConvertirEnMetre(m_LesUnites, v);
        }

        public Double ConvertirEnUniteProjet(Double dVal)
        {
            // Scalar counterpart of the vector conversion, again delegated to MathTalteNex with
            // the project units.
            return MathTalteNex.ConvertirEnUniteProjet(m_LesUnites, dVal);
        }

        public Double ConvertirEnMetre(Double dVal)
        {
            // Converts directly with the unit object rather than through MathTalteNex; it is the
            // same current-to-default conversion that EstNul uses.
            return m_LesUnites.UniteCouranteVersDefaut(dVal, EnumTypeUnite.Longueur);
        }

        /// <summary>
        /// Renvoi la tolérance de longueur
        /// </summary>
        /// <returns></returns>
        public double ToleranceLongueurSelonUnite()
        {
            // The tolerance comes from the unit object, so it follows the currently selected
            // length unit.
            return m_LesUnites.ToleranceLongueurSelonUnite();
        }

        /// <summary>
        /// Création d'un noeud XML
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="xmlNodeParent"></param>
        /// <param name="strNomNoeud"></param>
        /// <param name="hashAttrib"></param>
        /// <returns></returns>
        public static XmlNode CreerUnNoeud(XmlDocument doc, XmlNode xmlNodeParent, string strNomNoeud, Hashtable hashAttrib)
        {
            // Returns null when there is no document; callers such as EcrireLeCanevas test the
            // returned node before adding children.
            if (doc != null)
            {
                // The element is created with an empty namespace URI, so the files carry plain
                // unqualified element names.
                XmlNode xmlNode = doc.CreateNode(XmlNodeType.Element, strNomNoeud, "");
                if (hashAttrib != null)
                {
                    // Each entry becomes an attribute through ToString on key and value; a
                    // Hashtable enumerates in hash order, so attribute order in the output does
                    // not follow the order of the Add calls.
                    foreach (DictionaryEntry item in hashAttrib)
                    {
                        XmlAttribute xmlAttrib = doc.CreateAttribute(item.Key.ToString());
                        xmlAttrib.Value = item.Value.ToString();
                        xmlNode.Attributes.Append(xmlAttrib);
                    }
                }
                // With no parent the node becomes the document element; an XmlDocument accepts
                // only one root element, so this branch is meant for the first node of a new
                // document, as EcrireLeCanevas uses it.
                if (xmlNodeParent != null)
                {
                    xmlNodeParent.AppendChild(xmlNode);
                }
                else
                {
                    doc.AppendChild(xmlNode);
                }
                return xmlNode;
            }
            return null;
        }

        /// <summary>
        /// Convertis un chiffre au format Invariant
        /// </summary>
        /// <param name="dVal"></param>
        /// <returns></returns>
        public static string NombreDansFichier(double dVal)
        {
            // Always three decimals with a dot separator regardless of the user's culture; for
            // example 2.5 becomes "2.500" and 1234.56789 becomes "1234.568".
            return string.Format(NumberFormatInfo.InvariantInfo, "{0:F3}", dVal);
        }

        /// <summary>
        /// Static cache shared by every instance: once a folder longer than two characters has been
        /// found, later calls return it without touching the disk or showing the choice dialog
        /// again.
        /// </summary>
        private static string M_strLastRepConfig;
        public static string RepertoireConfigTalteNex()
        {
            if (M_strLastRepConfig != null && M_strLastRepConfig.Length > 2)
            {
                return M_strLastRepConfig;
            }

            // The all-users path is split on backslashes and its last segment dropped, so the
            // search runs in the parent folder; for example a path ending in "X\Y\App" gives the
            // search folder "X\Y\".
            string[] strFolder = Program.GetAllUsersPath(true).Split(new char[] { '\\' });
            if (strFolder.Length > 1)
            {
                string strLastPath = string.Join("\\", strFolder, 0, strFolder.Length - 1) + "\\";
                // Folder names are built from the fixed prefix "Viz'All_" and the language text
                // that Program returns, first as an exact name and then with a dialect part in the
                // middle.
                string strTexteLangue = Program.GetTexteLangue();
                string strSearch = "Viz'All_" + strTexteLangue;
                DirectoryInfo dirInfo = new DirectoryInfo(strLastPath);
                FileSystemInfo[] rgFiles;
                // First attempt: a folder whose name is exactly the prefix plus the language text;
                // if one exists it is taken directly.
                FileSystemInfo[] rgFilesWork = dirInfo.GetDirectories(strSearch); // rep avec nom = dialecte si 1 seul il est là
                rgFiles = rgFilesWork; // pour tester le count
                if (rgFiles.Length == 0)
                {
                    // Second attempt when no exact match exists: any folder of the form prefix,
                    // dialect, underscore, language text.
                    rgFilesWork = dirInfo.GetDirectories("Viz'All_*_" + strTexteLangue);  // rep avec nom = dialecte
                    rgFiles = rgFilesWork;
                    if (rgFiles.Length > 0)
                    {
                        // A single dialect folder is used without asking the user.
                        if (rgFiles.Length == 1)
                        {
                            M_strLastRepConfig = strLastPath + rgFiles[0].Name;
                        }
                        else
                        {
                            // Several dialect folders: the dialect parts are gathered so the user
                            // can pick one in the ChoixConfig dialog.
                            StringCollection lstDialectes = new StringCollection();
                            foreach (DirectoryInfo unInfo in rgFiles)
                            {
                                // Names of eleven characters or fewer are left out of the list, so
                                // only names long enough to hold prefix, dialect and suffix are
                                // offered.
                                if (unInfo.Name.Length > 11)
                                {
                                    // The substring skips the eight characters of "Viz'All_" and
                                    // drops the last two characters; for a name such as
                                    // "Viz'All_ABC_FR" it keeps "ABC_", so with a two-character
                                    // language text, prefix plus dialect plus language text
                                    // rebuilds the original folder name.
                                    lstDialectes.Add(unInfo.Name.Substring(8, unInfo.Name.Length - 10));
                                }
                            }
                            ChoixConfig dlg = new ChoixConfig(lstDialectes);
                            dlg.ShowDialog();
                            // An index of -1 means nothing was chosen, in which case the first
                            // dialect in the list is used rather than leaving the cache empty.
                            if (dlg.Index > -1)
                            {
                                M_strLastRepConfig = strLastPath + "Viz'All_" + lstDialectes[dlg.Index] + strTexteLangue;
                            }
                            else
                            {
                                M_strLastRepConfig = strLastPath + "Viz'All_" + lstDialectes[0] + strTexteLangue;
                            }
                        }
                    }
                }
                else
                {
                    // Exact-match case: the one folder found by the first search becomes the
                    // cached configuration folder.
                    M_strLastRepConfig = strLastPath + rgFiles[0].Name;
                }
            }
            // Stays null when no folder matches or the all-users path has no backslash; every
            // caller checks for null or empty before building paths on it.
            return M_strLastRepConfig;
        }

        /// <summary>
        /// Renvoi le repertoire des projets du TalteNex
        /// </summary>
        /// <returns></returns>
        public static string RepertoireDesProjetsTalteNex()
        {
            // The projects folder is read from TalteNex_Param.ini inside the configuration folder,
            // section "Repertoire", key "Destination REL".
            string strRepConfig = RepertoireConfigTalteNex();
            if (strRepConfig != null && strRepConfig.Length > 0)
            {
                string strFicIni = strRepConfig + "\\TalteNex_Param.ini";
                if (System.IO.File.Exists(strFicIni))
                {
                    // lecture dans INI du repertoire de destination du rel
                    Ini m_Ini = new Ini();
                    m_Ini.Name = strFicIni;
                    return m_Ini.GetValue("Repertoire", "Destination REL", "");
                }
            }
            // An empty string, not null, is returned when the configuration folder or the ini file
            // is missing, and TerminerEtEcrireLesFichiers then falls back to the drawing's folder.
            return "";
        }

        /// <summary>
        /// Renvoi le repertoire de base du TalteNex
        /// </summary>
        /// <returns></returns>
        public static string RepertoireConfigInstall()
        {
            // Based on the application's startup folder rather than on the all-users configuration
            // used by RepertoireConfigTalteNex.
            string strRepConfig = System.Windows.Forms.Application.StartupPath;
            if (strRepConfig != null && strRepConfig.Length > 0)
            {
                // creation rep pour tests
                if (!System.IO.Directory.Exists(strRepConfig)) System.IO.Directory.CreateDirectory(strRepConfig);

                // en situation normale c'est normalement déjà créé sur machine du dev
                strRepConfig = strRepConfig + "\\" + Program.GetTexteLangue() + "\\LesConfig";

                // The returned path is startup folder, language text, "LesConfig", built without
                // checking that those subfolders exist; only the startup folder itself is created
                // when it is missing.
                return strRepConfig;
            }
            return "";
        }


        /// <summary>
        /// Remplit le combo depuis un fichier XML
        /// </summary>
        public static void RemplirParXml(System.Windows.Forms.ComboBox combo, bool bPiece)
        {
            // A null combo is ignored; otherwise the list is cleared first, so it ends up empty
            // whenever the configuration folder or Viza.xml is missing.
            if (combo == null) return;
            combo.Items.Clear();

            string strRepConfig = RepertoireConfigTalteNex();
            if (strRepConfig != null && strRepConfig.Length > 0)
            {
                // The word lists come from Config\Viza.xml under the configuration folder chosen
                // by RepertoireConfigTalteNex, which may show the dialect dialog on first use.
                string strXmlFile = strRepConfig + "\\Config\\Viza.xml";

                if (System.IO.File.Exists(strXmlFile))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, loading does not fetch external DTDs or entities
                    // referenced by the file.
                    doc.XmlResolver = null;
                    doc.Load(strXmlFile);

                    XmlElement elemRacine = doc.DocumentElement;
                    if (elemRacine != null)
                    {
                        XmlNodeList lstXmlNode = null;
                        // bPiece selects the room dictionary; false selects the level dictionary,
                        // both read from MOT nodes under PARAMETRES.
                        if (bPiece)
                        {//Dictionnaire des pieces
                            lstXmlNode = elemRacine.SelectNodes("/PARAMETRES/DICTIONNAIRE_PIECE/MOT");
                        }
                        else
                        {//Dictionnaire des niveaux
                            lstXmlNode = elemRacine.SelectNodes("/PARAMETRES/DICTIONNAIRE_NIVEAU/MOT");
                        }

                        if (lstXmlNode != null)
                        {
                            foreach (XmlNode xmlNode in lstXmlNode)
                            {
                                if (xmlNode != null && xmlNode.Attributes != null)
                                {
                                    // Every attribute of each MOT node is added, not only one
                                    // named attribute, so a MOT with two attributes adds two
                                    // entries to the combo.
                                    foreach (XmlAttribute xmlAttrib in xmlNode.Attributes)
                                    {
                                        combo.Items.Add(xmlAttrib.InnerText);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renvoi la liste des points d'une curveStruct
        /// Ne fonctionne pas pour les images et les textes !
        /// Appel Recursif
        /// </summary>
        /// <param name="curveStruct"></param>
        /// <param name="bMemeSensD2Engine"></param>
        /// <param name="lstVectTalteNex"></param>
        /// <returns></returns>
        public static void RenseignerLesPoints(Unites unit, D2CurveStruct curveStruct, bool bMemeSensD2Engine, ref List<VectTalteNex> lstVectTalteNex)
        {
            // Nothing is added when the curve or the list is null; otherwise points are appended
            // to the existing list in default units, so successive calls chain the elements of one
            // contour into a single point sequence.
            if (curveStruct != null && lstVectTalteNex != null)
            {
                // Each entry holds a point, a value and a type: LINE entries are vertices, an ARC
                // entry is the midpoint of the arc joining its neighbours, and a CERCLE entry
                // holds the centre with the radius in m_dVal.
                VectTalteNex uneDonnee = null;

                switch (curveStruct.Type)
                {
                    // Circles give either three entries (start, midpoint, end) for an arc or one
                    // CERCLE entry for a full circle.
                    case D2ElementType.Circle:
                        {
                            D2CircleStruct cercle = curveStruct as D2CircleStruct;
                            if (cercle.IsPartial)
                            {
                                //Convertir les Points en metre
                                Vect2D PtDeb, PtFin;
                                // When the element runs against the contour direction, parameter 1
                                // becomes the start and parameter 0 the end, so points always
                                // follow the contour.
                                if (bMemeSensD2Engine)
                                {   //C'est le même sens qu'en D2Engine
                                    PtDeb = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0));
                                    PtFin = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(1));
                                }
                                else
                                {
                                    PtDeb = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(1));
                                    PtFin = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0));
                                }

                                // The start point is added only when it differs, within unit
                                // tolerance, from the last stored point; this joins consecutive
                                // elements without doubled vertices, e.g. (0,0)-(1,0) followed by
                                // (1,0)-(1,1) gives (0,0), (1,0), (1,1).
                                if (lstVectTalteNex.Count == 0 ||
                                    (!MathTalteNex.EstIdentique(unit, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect, PtDeb))
                                   )
                                {   //Si pas deux points identiques
                                    //Pt de Départ de l'arc
                                    uneDonnee = new VectTalteNex();
                                    uneDonnee.m_Vect = PtDeb;
                                    uneDonnee.m_dVal = 0.0;
                                    uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                                    lstVectTalteNex.Add(uneDonnee);
                                }

                                //Point médian de l'arc
                                uneDonnee = new VectTalteNex();
                                // The midpoint at parameter 0.5 is the same whichever way the arc
                                // is walked, so it is not swapped with the direction.
                                uneDonnee.m_Vect = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0.5));
                                uneDonnee.m_dVal = 0.0;
                                uneDonnee.m_enumType = enumTypeVectTalteNex.ARC;
                                lstVectTalteNex.Add(uneDonnee);

                                //Pt de Fin de l'arc
                                uneDonnee = new VectTalteNex();
                                uneDonnee.m_Vect = PtFin;
                                uneDonnee.m_dVal = 0.0;
                                uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                                lstVectTalteNex.Add(uneDonnee);
                            }
                            else //c'est un Cercle complet
                            {
                                // A full circle adds a single entry with no duplicate check, since
                                // it shares no endpoint with neighbouring elements.
                                uneDonnee = new VectTalteNex();
                                uneDonnee.m_Vect = MathTalteNex.ConvertirEnMetre(unit, cercle.Center);
                                uneDonnee.m_dVal = MathTalteNex.ConvertirEnMetre(unit, cercle.Radius);
                                uneDonnee.m_enumType = enumTypeVectTalteNex.CERCLE;
                                lstVectTalteNex.Add(uneDonnee);
                            }
                        }
                        break;
                    // Lines follow the same pattern as arcs: an optional start point, skipped when
                    // it repeats the last one, then the end point.
                    case D2ElementType.Line:
                        {   //Convertir les Points en metre
                            Vect2D PtDeb, PtFin;
                            if (bMemeSensD2Engine)
                            {   //C'est le même sens qu'en D2Engine
                                PtDeb = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0));
                                PtFin = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(1));
                            }
                            else
                            {
                                PtDeb = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(1));
                                PtFin = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0));
                            }

                            if (lstVectTalteNex.Count == 0 ||
                                (!MathTalteNex.EstIdentique(unit, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect, PtDeb))
                                )
                            {   //Si pas deux points identiques
                                uneDonnee = new VectTalteNex();
                                uneDonnee.m_Vect = PtDeb;
                                uneDonnee.m_dVal = 0.0;
                                uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                                lstVectTalteNex.Add(uneDonnee);
                            }
                            uneDonnee = new VectTalteNex();
                            uneDonnee.m_Vect = PtFin;
                            uneDonnee.m_dVal = 0.0;
                            uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                            lstVectTalteNex.Add(uneDonnee);
                        }
                        break;
                    case D2ElementType.Polygon:
                        {
                            D2PolygonStruct poly = curveStruct as D2PolygonStruct;
                            // A missing polygon structure leaves the list unchanged; polygons with
                            // fewer than two points are skipped as well.
                            if (poly == null) break;
                            Vect2DCollection lstPts = poly.Points;
                            if (lstPts.Count > 1)
                            {
                                int i, iStart;
                                // Forward walk from the first vertex, starting at index 1 when
                                // vertex 0 already equals the last stored point.
                                if (bMemeSensD2Engine)
                                {
                                    iStart = 0;
                                    if ((lstVectTalteNex.Count > 0)
                                        && MathTalteNex.EstIdentique(unit, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect, MathTalteNex.ConvertirEnMetre(unit, lstPts[0])))
                                    {
                                        iStart = 1;
                                    }

                                    for (i = iStart; i < lstPts.Count; i++)
                                    {
                                        uneDonnee = new VectTalteNex();
                                        uneDonnee.m_Vect = MathTalteNex.ConvertirEnMetre(unit, lstPts[i]);
                                        uneDonnee.m_dVal = 0.0;
                                        uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                                        lstVectTalteNex.Add(uneDonnee);
                                    }
                                }
                                else
                                {
                                    // Reverse walk from the last vertex down to index 0 (the loop
                                    // stops before iFin = -1); for four vertices whose last one
                                    // equals the stored end, the walk adds indices 2, 1, 0.
                                    int iFin = -1;
                                    iStart = lstPts.Count - 1;
                                    if ((lstVectTalteNex.Count > 0)
                                        && MathTalteNex.EstIdentique(unit, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect, MathTalteNex.ConvertirEnMetre(unit, lstPts[lstPts.Count - 1])))
                                    {
                                        iStart = lstPts.Count - 2;
                                    }
                                    for (i = iStart; i > iFin; i--)
                                    {
                                        uneDonnee = new VectTalteNex();
                                        uneDonnee.m_Vect = MathTalteNex.ConvertirEnMetre(unit, lstPts[i]);
                                        uneDonnee.m_dVal = 0.0;
                                        uneDonnee.m_enumType = enumTypeVectTalteNex.LINE;
                                        lstVectTalteNex.Add(uneDonnee);
                                    }
                                }
                            }
                        }
                        break;
                    case D2ElementType.CompCurve:
                        // The sub-curves are walked one by one and each is passed back into this
                        // method with its own direction, so nested composites are flattened
                        // recursively.
                        List<D2CurveStruct> lstCurves = (curveStruct as D2CompCurveStruct).Curves;
                        if (lstCurves != null && lstCurves.Count > 0)
                        {
                            Vect2D vectDebut;
                            bool bMemeSensCurve;

                            // vectDebut is where the composite starts in the requested direction;
                            // it is the point each sub-curve must connect to.
                            if (bMemeSensD2Engine)
                            {
                                vectDebut = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(0));
                            }
                            else
                            {
                                vectDebut = MathTalteNex.ConvertirEnMetre(unit, curveStruct.ParameterPoint(1));
                            }

                            //Savoir dans quel sens je dois aller sur les lignes
                            bool bPremierIdentique = false;
                            // If the composite's start touches either end of the first sub-curve,
                            // the sub-curves are taken in stored order; otherwise they are taken
                            // from the last one backwards.
                            if (MathTalteNex.EstIdentique(unit, vectDebut, MathTalteNex.ConvertirEnMetre(unit, lstCurves[0].ParameterPoint(0)))
                                || MathTalteNex.EstIdentique(unit, vectDebut, MathTalteNex.ConvertirEnMetre(unit, lstCurves[0].ParameterPoint(1)))
                                )
                            {
                                bPremierIdentique = true;
                            }

                            if (bPremierIdentique)
                            {
                                // For each sub-curve, touching vectDebut with its parameter 0
                                // means forward, and vectDebut moves to its parameter 1; otherwise
                                // it is treated as reversed and vectDebut moves to its parameter
                                // 0.
                                for (int i = 0; i < lstCurves.Count; i++)
                                {   //Du début vers la fin
                                    Vect2D Pt1 = MathTalteNex.ConvertirEnMetre(unit, lstCurves[i].ParameterPoint(0));
                                    Vect2D Pt2 = MathTalteNex.ConvertirEnMetre(unit, lstCurves[i].ParameterPoint(1));
                                    if (MathTalteNex.EstIdentique(unit, vectDebut, Pt1))
                                    {
                                        bMemeSensCurve = true;
                                        vectDebut = Pt2;
                                    }
                                    else
                                    {
                                        bMemeSensCurve = false;
                                        vectDebut = Pt1;
                                    }
                                    RenseignerLesPoints(unit, lstCurves[i], bMemeSensCurve, ref lstVectTalteNex);
                                }
                            }
                            else
                            {
                                // Same connection test in reverse order, used when the composite
                                // is walked against its stored direction.
                                for (int i = lstCurves.Count - 1; i >= 0; i--)
                                {
                                    Vect2D Pt1 = MathTalteNex.ConvertirEnMetre(unit, lstCurves[i].ParameterPoint(0));
                                    Vect2D Pt2 = MathTalteNex.ConvertirEnMetre(unit, lstCurves[i].ParameterPoint(1));
                                    if (MathTalteNex.EstIdentique(unit, vectDebut, Pt1))
                                    {
                                        bMemeSensCurve = true;
                                        vectDebut = Pt2;
                                    }
                                    else
                                    {
                                        bMemeSensCurve = false;
                                        vectDebut = Pt1;
                                    }
                                    RenseignerLesPoints(unit, lstCurves[i], bMemeSensCurve, ref lstVectTalteNex);
                                }
                            }
                        }
                        break;
                    // Other element types, such as texts, images or points, add nothing to the
                    // list.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Termine le projet et ecrit les fichiers sur disque
        /// </summary>
        /// <param name="strViewFileName">Fichier du dessin</param>
        /// <returns></returns>
        public bool TerminerEtEcrireLesFichiers(string strViewFileName)
        {
            try
            {
                // A null .rel path means a new project that has never been saved, so the user
                // chooses the .rel file before anything is written.
                if (m_strFichierRel == null)
                {   //Nouveau projet, demander le fichier .rel
                    SaveFileDialog dlgSave = new SaveFileDialog();
                    dlgSave.Title = Commun.ResourceLoader.LoadString("IDS_ENREGISTREMENT_PROJET");
                    dlgSave.DefaultExt = "rel";
                    dlgSave.Filter = Commun.ResourceLoader.LoadString("IDS_FILTRE_TALTENEX");
                    // The default file name is the project name with a .rel extension.
                    dlgSave.FileName = m_strNom + ".rel";
                    // The starting folder is, in order: the folder of the last .rel saved in this
                    // session, the projects folder from the ini file, then the folder of the
                    // drawing.
                    if (Program.FormPrincipale.StrLastRepRelSave != null)
                    {
                        dlgSave.InitialDirectory = Program.FormPrincipale.StrLastRepRelSave;
                    }
                    else
                    {
                        string strRepProjets = RepertoireDesProjetsTalteNex();
                        if (strRepProjets != null && strRepProjets.Length > 0)
                        {
                            dlgSave.InitialDirectory = strRepProjets;
                        }
                        else if (strViewFileName != null)
                        {
                            dlgSave.InitialDirectory = Path.GetDirectoryName(strViewFileName);
                        }
                    }

                    // Cancelling the dialog writes nothing and asks whether to quit; the method
                    // returns true only for Yes, and No is the default button.
                    if (dlgSave.ShowDialog() == DialogResult.OK)
                    {
                        // The extension is compared case-insensitively, so "PLAN.REL" is accepted;
                        // any other extension shows a message and returns false without writing.
                        if (string.Compare(Path.GetExtension(dlgSave.FileName), ".rel", true) == 0)
                        {
                            // The chosen folder is remembered on the main form before writing, so
                            // the next save of this session starts there.
                            Program.FormPrincipale.StrLastRepRelSave = Path.GetDirectoryName(dlgSave.FileName);
                            EcrireSurDisqueProjetEntier(dlgSave.FileName);
                            return true;
                        }
                        MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_BAD_FORMAT"));
                        return false;
                    }

                    //Abandon de l'enregistrement
                    return MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_REALLY_QUIT"), Program.FormPrincipale.Text,
                                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
                }

                //Projet existant : le .rel contient le nom du repertoire des donnees
                System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");
                // For an existing project, the first non-empty line of the .rel, read as
                // ISO-8859-1, is the name of the data folder next to it.
                string strNomRep = null;
                using (TextReader sReader = new StreamReader(m_strFichierRel, encod))
                {
                    string strLigne = sReader.ReadLine();
                    while (strLigne != null)
                    {
                        if (strLigne.Length > 0)
                        {
                            strNomRep = strLigne;
                            break;
                        }
                        strLigne = sReader.ReadLine();
                    }
                }

                // If the .rel has no non-empty line, strNomRep stays null and Path.Combine throws,
                // which the catch below reports before returning false.
                string strRepDonnees = Path.Combine(Path.GetDirectoryName(m_strFichierRel), strNomRep) + "\\";
                if (strRepDonnees != null && strRepDonnees.Length > 0)
                {
                    // Contour-only mode requires a positive level number, because the contour is
                    // appended to the existing N<level>.xml file.
                    if (m_bQueContourExt)
                    {
                        if (m_InfosSurLeNiveau.m_iNumeroNiveau <= 0)
                        {
                            return false;
                        }
                        m_InfosSurLeNiveau.EcrireContourExterieurDuNiveau(strRepDonnees, m_LesUnites);
                        return true;
                    }
                    // Otherwise the level, its rooms and any canvases are added to the existing
                    // Projet.xml.
                    EcrireSurDisqueLeNiveau(strRepDonnees);
                    return true;
                }
                MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_ACCES_DISQUE"));
            }
            catch (Exception e)
            {
                // Any exception from file access or the dialogs is handed to
                // Program.GererException, and the method reports failure with false.
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Ecrit sur disque tout le projet : fichier Projet.xml, pieces, canevas et niveau
        /// </summary>
        /// <param name="strFileNameRel">Fichier .rel du projet</param>
        protected void EcrireSurDisqueProjetEntier(string strFileNameRel)
        {
            // The wait cursor is set before any disk work and restored in the finally block on
            // every exit path.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Creates or reuses the data folder and rewrites the .rel file; the returned path
                // has no trailing separator.
                string strRepDonnees = CreerFichierRelEtRepertoire(strFileNameRel);
                if (strRepDonnees != null && strRepDonnees.Length > 0)
                {
                    // A separator is appended because every file name below is concatenated
                    // directly after the folder path.
                    strRepDonnees += "\\";
                    try
                    {
                        // Projet.xml is written by hand as text lines in ISO-8859-1, so every name
                        // or description placed in an attribute is escaped with
                        // SecurityElement.Escape.
                        string strNomFichier = string.Format("{0}Projet.xml", strRepDonnees);
                        System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");
                        using (StreamWriter sWriter = new StreamWriter(strNomFichier, false, encod))
                        {
                            sWriter.WriteLine("<?xml version='1.0' encoding='ISO-8859-1'?>");
                            // The creation time is the whole number of UTC seconds since the Unix
                            // epoch, with the fraction truncated by the cast.
                            long lDateCreation = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                            string strXml = string.Format("<TalteNex Magic=\"7\" Version=\"6.1 (? - ?)\" TypeProjet=\"{0}\" Description=\"{1}\" DateCreation=\"{2}\">", m_siTypeProjet, SecurityElement.Escape(m_strDescription), lDateCreation);
                            sWriter.WriteLine(strXml);
                            // The Projet node is named after the .rel file without its extension,
                            // not after m_strNom, and always has number 1, which
                            // InitialiserNouveauProjet keeps free.
                            strXml = string.Format("<Projet Nom=\"{0}\" Numero=\"1\" Type=\"0\">", SecurityElement.Escape(Path.GetFileNameWithoutExtension(strFileNameRel)));
                            sWriter.WriteLine(strXml);
                            // Site and Batiment elements are opened only when their numbers are
                            // positive; the closing tags written after the rooms follow the same
                            // tests in reverse order so the nesting stays balanced.
                            if (m_iNumeroSite > 0)
                            {
                                strXml = string.Format("<Site Nom=\"{0}\" Numero=\"{1}\" Type=\"1\">", SecurityElement.Escape(m_strSite), m_iNumeroSite);
                                sWriter.WriteLine(strXml);
                            }
                            if (m_iNumeroBat > 0)
                            {
                                strXml = string.Format("<Batiment Nom=\"{0}\" Numero=\"{1}\" Type=\"2\">", SecurityElement.Escape(m_strBat), m_iNumeroBat);
                                sWriter.WriteLine(strXml);
                            }
                            strXml = string.Format("<Niveau Nom=\"{0}\" Numero=\"{1}\" Type=\"3\">", SecurityElement.Escape(m_InfosSurLeNiveau.m_strNiveau), m_InfosSurLeNiveau.m_iNumeroNiveau);
                            sWriter.WriteLine(strXml);

                            //Les pieces
                            if (m_InfosSurLeNiveau.m_lstPieces != null)
                            {
                                // Each room file Z<ID>.xml is written first, and the room is
                                // listed in Projet.xml only if that write succeeded.
                                for (int i = 0; i < m_InfosSurLeNiveau.m_lstPieces.Count; i++)
                                {
                                    if (m_InfosSurLeNiveau.EcrirePiece(strRepDonnees, i, m_LesUnites))
                                    {
                                        InfosPiece piece = m_InfosSurLeNiveau.m_lstPieces[i];
                                        strXml = string.Format("<Piece Nom=\"{0}\" Numero=\"{1}\" Type=\"4\"", SecurityElement.Escape(piece.Nom), piece.ID);
                                        string strDescup;
                                        // A room with descriptions gets an open Piece element
                                        // holding a Description child; one without gets a
                                        // self-closing element.
                                        if (m_InfosSurLeNiveau.EcritureParDescription(out strDescup, piece.m_lesDescriptions))
                                        {
                                            strXml += ">";
                                            sWriter.WriteLine(strXml);
                                            if (strDescup != null) sWriter.WriteLine(strDescup);
                                            strXml = "</Piece>";
                                            sWriter.WriteLine(strXml);
                                        }
                                        else
                                        {
                                            strXml += "/>";
                                            sWriter.WriteLine(strXml);
                                        }
                                    }
                                }
                            }

                            // The closing tags are written in reverse order of the opening ones:
                            // level, building, site, then project.
                            sWriter.WriteLine("</Niveau>");
                            if (m_iNumeroBat > 0)
                            {
                                sWriter.WriteLine("</Batiment>");
                            }
                            if (m_iNumeroSite > 0)
                            {
                                sWriter.WriteLine("</Site>");
                            }
                            sWriter.WriteLine("</Projet>");

                            //Les canevas
                            if (ListeCanevas != null && ListeCanevas.Count > 0)
                            {
                                sWriter.WriteLine("<All_CanevasProjet>");
                                foreach (InfosCanevas info in ListeCanevas)
                                {
                                    int iNumero = m_iProchainNum;
                                    m_iProchainNum++;
                                    if (info.EcrireLeCanevas(strRepDonnees, iNumero, m_LesUnites))
                                    {
                                        strXml = string.Format("<Canevas Nom=\"{0}\" Numero=\"{1}\"/>", SecurityElement.Escape(info.Nom), iNumero);
                                        sWriter.WriteLine(strXml);
                                    }
                                }
                                sWriter.WriteLine("</All_CanevasProjet>");
                            }
                            sWriter.WriteLine("</TalteNex>");

                            // The level file N<level>.xml is written after the whole Projet.xml
                            // text, still inside the using block, and the outer contour and
                            // openings go there.
                            m_InfosSurLeNiveau.EcrireNiveau(strRepDonnees, m_LesUnites);
                        }
                    }
                    catch (Exception e)
                    {
                        // This inner catch reports errors from writing the files; the outer catch
                        // covers CreerFichierRelEtRepertoire.
                        Program.GererException(e);
                    }
                }
                else
                {
                    // An empty folder path from CreerFichierRelEtRepertoire is reported as a disk
                    // access problem.
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_ACCES_DISQUE"));
                }
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Ajoute le niveau et les canevas dans un projet existant
        /// </summary>
        /// <param name="strRepDonnees">Repertoire des donnees du projet</param>
        protected void EcrireSurDisqueLeNiveau(string strRepDonnees)
        {
            // Unlike the full write, the existing Projet.xml is loaded as a DOM, nodes are added
            // to it, and the whole document is saved back over the same file.
            if (strRepDonnees != null && strRepDonnees.Length > 0)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    string strNomFichier = string.Format("{0}Projet.xml", strRepDonnees);
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strNomFichier);
                    XmlElement elemRacine = doc.DocumentElement;
                    if (elemRacine != null)
                    {
                        // All additions hang below the Projet node under the root; without it
                        // nothing is changed and the file is not saved.
                        XmlNode xmlNodeProjet = elemRacine.SelectSingleNode("Projet");
                        if (xmlNodeProjet != null)
                        {
                            //Noeud sous lequel ajouter le niveau
                            XmlNode xmlNodeParent = null;
                            // Type 3 puts the level directly under Projet.
                            if (m_siTypeProjet == 3)
                            {   //Ni site ni batiment
                                xmlNodeParent = xmlNodeProjet;
                            }
                            else if (m_siTypeProjet == 2)
                            {   //Batiment sans site
                                // The building is looked up by its Numero attribute; when no node
                                // matches and a building name exists, a new Batiment node is
                                // created with the next number from the shared counter.
                                if (m_iNumeroBat > 0)
                                {
                                    xmlNodeParent = xmlNodeProjet.SelectSingleNode("Batiment[@Numero='" + m_iNumeroBat.ToString() + "']");
                                }
                                if (xmlNodeParent == null && m_strBat.Length > 0)
                                {
                                    Hashtable hashBat = new Hashtable();
                                    hashBat.Add("Nom", m_strBat);
                                    hashBat.Add("Numero", m_iProchainNum.ToString());
                                    m_iProchainNum++;
                                    hashBat.Add("Type", "2");
                                    xmlNodeParent = CreerUnNoeud(doc, xmlNodeProjet, "Batiment", hashBat);
                                }
                            }
                            else if (m_siTypeProjet == 1)
                            {   //Site et batiment
                                // Type 1 first finds or creates the Site node the same way, then
                                // finds or creates the building inside that site.
                                XmlNode xmlNodeSite = null;
                                if (m_iNumeroSite > 0)
                                {
                                    xmlNodeSite = xmlNodeProjet.SelectSingleNode("Site[@Numero='" + m_iNumeroSite.ToString() + "']");
                                }
                                if (xmlNodeSite == null && m_strSite.Length > 0)
                                {
                                    Hashtable hashSite = new Hashtable();
                                    hashSite.Add("Nom", m_strSite);
                                    hashSite.Add("Numero", m_iProchainNum.ToString());
                                    m_iProchainNum++;
                                    hashSite.Add("Type", "1");
                                    xmlNodeSite = CreerUnNoeud(doc, xmlNodeProjet, "Site", hashSite);
                                }
                                if (xmlNodeSite != null)
                                {
                                    if (m_iNumeroBat > 0)
                                    {
                                        xmlNodeParent = xmlNodeSite.SelectSingleNode("Batiment[@Numero='" + m_iNumeroBat.ToString() + "']");
                                    }
                                    if (xmlNodeParent == null && m_strBat.Length > 0)
                                    {
                                        Hashtable hashBat = new Hashtable();
                                        hashBat.Add("Nom", m_strBat);
                                        hashBat.Add("Numero", m_iProchainNum.ToString());
                                        m_iProchainNum++;
                                        hashBat.Add("Type", "2");
                                        xmlNodeParent = CreerUnNoeud(doc, xmlNodeSite, "Batiment", hashBat);
                                    }
                                }
                            }

                            //Le niveau et ses pieces
                            if (xmlNodeParent != null && m_InfosSurLeNiveau.m_strNiveau.Length > 0 && m_InfosSurLeNiveau.m_iNumeroNiveau > 1)
                            {
                                // The level is added only when a parent node was found, the level
                                // has a name and its number is above 1; modes with type 0
                                // therefore skip it and only add canvases.
                                Hashtable hashNiveau = new Hashtable();
                                hashNiveau.Add("Nom", m_InfosSurLeNiveau.m_strNiveau);
                                hashNiveau.Add("Numero", m_InfosSurLeNiveau.m_iNumeroNiveau.ToString());
                                hashNiveau.Add("Type", "3");
                                XmlNode xmlNodeNiveau = CreerUnNoeud(doc, xmlNodeParent, "Niveau", hashNiveau);
                                if (m_InfosSurLeNiveau.m_lstPieces != null)
                                {
                                    for (int i = 0; i < m_InfosSurLeNiveau.m_lstPieces.Count; i++)
                                    {
                                        // As in the full write, only rooms whose Z<ID>.xml was
                                        // written get a Piece node.
                                        if (m_InfosSurLeNiveau.EcrirePiece(strRepDonnees, i, m_LesUnites))
                                        {
                                            InfosPiece piece = m_InfosSurLeNiveau.m_lstPieces[i];
                                            // The same Hashtable is cleared and reused for each
                                            // node, which is possible because CreerUnNoeud copies
                                            // the values into attributes right away.
                                            hashNiveau.Clear();
                                            hashNiveau.Add("Nom", piece.Nom);
                                            hashNiveau.Add("Numero", piece.ID);
                                            hashNiveau.Add("Type", "4");
                                            XmlNode xmlNodePiece = CreerUnNoeud(doc, xmlNodeNiveau, "Piece", hashNiveau);

                                            DesDescriptions lesDescriptions = piece.m_lesDescriptions;
                                            // The text is not escaped by hand here, unlike in
                                            // EcritureParDescription, because the DOM escapes
                                            // attribute values itself when it saves.
                                            if (lesDescriptions != null && lesDescriptions.m_descriptions != null && lesDescriptions.m_descriptions.Count > 0)
                                            {
                                                string strListe = "";
                                                for (int j = 0; j < lesDescriptions.m_descriptions.Count; j++)
                                                {
                                                    // Each description adds "type=group=text;" with the
                                                    // type as its integer value, e.g. a room description
                                                    // in group 5 gives "2=5=Text;".
                                                    strListe += string.Format("{0}={1}={2};", (int)lesDescriptions.m_eType, lesDescriptions.m_descriptions[j].m_iGroupe, lesDescriptions.m_descriptions[j].m_strTexte);
                                                }
                                                hashNiveau.Clear();
                                                hashNiveau.Add("Liste", strListe);
                                                CreerUnNoeud(doc, xmlNodePiece, "Description", hashNiveau);
                                            }
                                        }
                                    }
                                }
                                // The level file is rewritten from the in-memory level only when
                                // the level node was added.
                                m_InfosSurLeNiveau.EcrireNiveau(strRepDonnees, m_LesUnites);
                            }

                            //Les canevas
                            if (ListeCanevas != null && ListeCanevas.Count > 0)
                            {
                                // An existing All_CanevasProjet node under the root is reused, so
                                // new canvases are listed after those already in the project.
                                XmlNode xmlNodeCanevas = elemRacine.SelectSingleNode("All_CanevasProjet");
                                if (xmlNodeCanevas == null)
                                {
                                    xmlNodeCanevas = CreerUnNoeud(doc, elemRacine, "All_CanevasProjet", null);
                                }
                                foreach (InfosCanevas info in ListeCanevas)
                                {
                                    // Canvas numbers come from the same counter as rooms and
                                    // created nodes, so they never collide with the numbers handed
                                    // out here.
                                    int iNumero = m_iProchainNum;
                                    m_iProchainNum++;
                                    if (info.EcrireLeCanevas(strRepDonnees, iNumero, m_LesUnites))
                                    {
                                        Hashtable hashCanevas = new Hashtable();
                                        hashCanevas.Add("Nom", info.Nom);
                                        hashCanevas.Add("Numero", iNumero.ToString());
                                        CreerUnNoeud(doc, xmlNodeCanevas, "Canevas", hashCanevas);
                                    }
                                }
                            }
                            // Saving replaces Projet.xml in place; it is reached only when the
                            // Projet node exists.
                            doc.Save(strNomFichier);
                        }
                    }
                }
                catch (Exception e)
                {
                    Program.GererException(e);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Sauvegarde temporaire du projet entier
        /// </summary>
        protected void SauvegardeTemporaire()
        {
            // Only new projects and added levels allow this; the canvas-only and contour-only
            // modes skip it.
            if (m_bAutoriserSaveTempo)
            {
                // Always the same ProjetTalteNex.rel under the all-users Temp folder; once that
                // file exists, CreerFichierRelEtRepertoire reuses its data folder and empties it
                // before each temporary save.
                string strFichierTempo = Program.GetAllUsersPath(true) + "\\Temp\\ProjetTalteNex.rel";
                EcrireSurDisqueProjetEntier(strFichierTempo);
            }
        }

        /// <summary>
        /// Cree le fichier .rel et le repertoire des donnees
        /// </summary>
        /// <param name="fileProjet">Fichier .rel</param>
        /// <returns>Le repertoire des donnees</returns>
        protected string CreerFichierRelEtRepertoire(string fileProjet)
        {
            // The default data folder is the .rel path without extension; for "P\Maison.rel" it is
            // "P\Maison".
            string strRepDonnees = Path.Combine(Path.GetDirectoryName(fileProjet), Path.GetFileNameWithoutExtension(fileProjet));
            System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");

            // For a new .rel, the first free name is found by adding 1, 2 and so on to the base
            // name: "Maison", then "Maison1", "Maison2"; the number replaces the previous suffix
            // instead of stacking.
            if (!File.Exists(fileProjet))
            {   //Trouver un repertoire non existant
                string strRepBase = strRepDonnees;
                int iIndice = 1;
                while (Directory.Exists(strRepDonnees))
                {
                    strRepDonnees = string.Format("{0}{1}", strRepBase, iIndice);
                    iIndice++;
                }
            }
            else
            {   //Le .rel existe, lire le nom du repertoire
                // For an existing .rel, its first non-empty line gives the name of the folder to
                // reuse.
                string strNomRep = null;
                using (TextReader sReader = new StreamReader(fileProjet, encod))
                {
                    string strLigne = sReader.ReadLine();
                    while (strLigne != null)
                    {
                        if (strLigne.Length > 0)
                        {
                            strNomRep = strLigne;
                            break;
                        }
                        strLigne = sReader.ReadLine();
                    }
                }

                // An existing .rel with no folder name is treated like a new one and gets a free
                // folder name.
                if (strNomRep == null || strNomRep.Length == 0)
                {
                    string strRepBase = strRepDonnees;
                    int iIndice = 1;
                    while (Directory.Exists(strRepDonnees))
                    {
                        strRepDonnees = string.Format("{0}{1}", strRepBase, iIndice);
                        iIndice++;
                    }
                }
                else
                {
                    // The last segment of the default path is replaced by the stored name, so the
                    // stored name is always taken relative to the .rel file's own folder.
                    string[] strFolder = strRepDonnees.Split(new char[] { '\\', '/' });
                    if (strFolder.Length == 0)
                    {
                        return "";
                    }
                    strRepDonnees = string.Join("\\", strFolder, 0, strFolder.Length - 1) + "\\" + strNomRep;
                    //Vider le repertoire existant
                    DirectoryInfo dirInfo = new DirectoryInfo(strRepDonnees);
                    // Every file directly in the reused folder is deleted, so the new write starts
                    // empty; subfolders are left alone, and a missing folder makes GetFiles throw
                    // to the caller.
                    FileInfo[] rgFiles = dirInfo.GetFiles("*.*");
                    if (rgFiles != null)
                    {
                        foreach (FileInfo unFichier in rgFiles)
                        {
                            File.Delete(strRepDonnees + "\\" + unFichier.Name);
                        }
                    }
                }
            }

            // The folder is created when needed, which covers the new-name cases and a stored
            // folder that has disappeared.
            if (!Directory.Exists(strRepDonnees))
            {
                Directory.CreateDirectory(strRepDonnees);
            }

            // The .rel is rewritten to hold only the folder's own name, which is what the readers
            // of the .rel expect on its first line.
            string strNomRepRel = Path.GetFileName(strRepDonnees);
            using (StreamWriter sWriter = new StreamWriter(fileProjet, false, encod))
            {
                sWriter.WriteLine(strNomRepRel);
            }
            return strRepDonnees;
        }

        /// <summary>
        /// Initialise un nouveau projet
        /// </summary>
        public bool InitialiserNouveauProjet(string strNom, string strDesc, string strNomSite, string strNomBat, string strNomNiv)
        {
            try
            {
                // Clearing the .rel path makes TerminerEtEcrireLesFichiers ask for a file name,
                // and temporary saves are allowed while the level is built.
                m_bAutoriserSaveTempo = true;
                m_strFichierRel = null;
                m_strNom = strNom;
                m_strDescription = strDesc;
                m_strSite = strNomSite;
                m_strBat = strNomBat;
                m_iNumeroBat = 0;
                m_InfosSurLeNiveau.m_strNiveau = strNomNiv;
                // The project node is always number 1, and site, building and level take the
                // numbers after it: no site and no building gives level 2; building only gives
                // building 2 and level 3; a site gives site 2, building 3 and level 4 even when
                // the building name is empty.
                if (m_strSite.Length == 0)
                {
                    m_iNumeroSite = 0;
                    if (m_strBat.Length == 0)
                    {   //Ni site ni batiment
                        m_siTypeProjet = 3;
                        m_iNumeroBat = 0;
                        m_InfosSurLeNiveau.m_iNumeroNiveau = 2;
                    }
                    else
                    {   //Batiment seul
                        m_siTypeProjet = 2;
                        m_iNumeroBat = 2;
                        m_InfosSurLeNiveau.m_iNumeroNiveau = 3;
                    }
                }
                else
                {   //Site et batiment
                    m_siTypeProjet = 1;
                    m_iNumeroSite = 2;
                    m_iNumeroBat = 3;
                    m_InfosSurLeNiveau.m_iNumeroNiveau = 4;
                }
                // Rooms and canvases start just after the level number; with a site, the first
                // room gets number 5.
                m_iProchainNum = m_InfosSurLeNiveau.m_iNumeroNiveau + 1;
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            // A null site or building name makes the Length test throw, which is reported and
            // returns false.
            return false;
        }

        /// <summary>
        /// Initialise l'ajout d'un niveau dans un projet existant
        /// </summary>
        public bool InitialiserLeProjetExistant(string strFichierRel, short siTypeProjet, string strNom, string strDesc, int iNumeroSite, string strNomSite, int iNumeroBat, string strNomBat, int iNumeroNiveau, string strNomNiv, int iProchainNum)
        {
            try
            {
                // All numbers come from the existing project; rooms, canvases and any Site or
                // Batiment node created later take numbers from iProchainNum upward.
                m_bAutoriserSaveTempo = true;
                m_bQueContourExt = false;
                m_strFichierRel = strFichierRel;
                m_siTypeProjet = siTypeProjet;
                m_strSite = strNomSite;
                m_iNumeroSite = iNumeroSite;
                m_strBat = strNomBat;
                m_iNumeroBat = iNumeroBat;
                m_InfosSurLeNiveau.m_strNiveau = strNomNiv;
                m_InfosSurLeNiveau.m_iNumeroNiveau = iNumeroNiveau;
                m_iProchainNum = iProchainNum;
                m_strNom = strNom;
                m_strDescription = strDesc;
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Initialise l'ajout de canevas seuls dans un projet existant
        /// </summary>
        public bool InitialiserLeProjetPourCanevasSeul(string strFichierRel, int iProchainNum)
        {
            try
            {
                // Type 0 gives EcrireSurDisqueLeNiveau no parent node, so only canvases are added
                // to the project and no temporary saves run.
                m_bAutoriserSaveTempo = false;
                m_bQueContourExt = false;
                m_strFichierRel = strFichierRel;
                m_siTypeProjet = 0;
                m_iProchainNum = iProchainNum;
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Initialise l'ajout du contour exterieur seul d'un niveau existant
        /// </summary>
        public bool InitialiserLeProjetPourContourExterieursSeul(string strFichierRel, int iNumeroNiveau)
        {
            try
            {
                // In this mode only the outer contour is written into the existing N<level>.xml;
                // the counter is set to 0 because no room or canvas is numbered.
                m_bAutoriserSaveTempo = false;
                m_bQueContourExt = true;
                m_strFichierRel = strFichierRel;
                m_siTypeProjet = 0;
                m_InfosSurLeNiveau.m_iNumeroNiveau = iNumeroNiveau;
                m_iProchainNum = 0;
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Renvoi les infos d'une piece selon son identifiant
        /// </summary>
        public InfosPiece DonnerInfosPiece(int iIDPiece)
        {
            // A missing or empty room list, or a negative ID, returns null at once; otherwise the
            // first room with that ID is returned, or null when none matches.
            if (m_InfosSurLeNiveau.m_lstPieces == null || m_InfosSurLeNiveau.m_lstPieces.Count == 0 || iIDPiece < 0)
            {
                return null;
            }
            InfosPiece pieceTrouvee = null;
            foreach (InfosPiece piece in m_InfosSurLeNiveau.m_lstPieces)
            {
                if (piece.ID == iIDPiece)
                {
                    pieceTrouvee = piece;
                    break;
                }
            }
            return pieceTrouvee;
        }

        /// <summary>
        /// Ajoute à la collection les elements d'une piece ou du contour exterieur
        /// </summary>
        public void ElementsAjoutes(PanelView laView, ref List<D2ElementStruct> collecEltStruct, int iIDPiece, Color color)
        {
            // Only positive IDs are handled; elements are appended to the caller's list and
            // recoloured in the view with the given colour.
            if (collecEltStruct != null && iIDPiece > 0)
            {
                InfosPiece piece = DonnerInfosPiece(iIDPiece);
                if (piece != null)
                {
                    // A room contributes its contour elements, then the elements of every inner
                    // wall, then its isolated points.
                    foreach (EltSelect elt in piece.ListeEltsContourPiece)
                    {
                        collecEltStruct.Add(elt.m_eltStruct);
                        laView.MAJAttributStructElt(elt.m_eltStruct, color, false);
                    }
                    if (piece.ListeMursInt != null)
                    {
                        foreach (MursInt murs in piece.ListeMursInt)
                        {
                            foreach (EltSelect elt in murs.ListeEltsMurs)
                            {
                                collecEltStruct.Add(elt.m_eltStruct);
                                laView.MAJAttributStructElt(elt.m_eltStruct, color, false);
                            }
                        }
                    }
                    if (piece.ListePoints != null)
                    {
                        foreach (PtsSeuls pt in piece.ListePoints)
                        {
                            collecEltStruct.Add(pt.m_ptStruct);
                            laView.MAJAttributStructElt(pt.m_ptStruct, color, false);
                        }
                    }
                }
                else if (m_InfosSurLeNiveau.ListeEltsContourExterieur != null && m_InfosSurLeNiveau.m_iNumeroNiveau == iIDPiece)
                {
                    foreach (EltSelect elt in m_InfosSurLeNiveau.ListeEltsContourExterieur)
                    {
                        collecEltStruct.Add(elt.m_eltStruct);
                        laView.MAJAttributStructElt(elt.m_eltStruct, color, false);
                    }
                }
            }
        }

        /// <summary>
        /// Ajoute une nouvelle piece
        /// </summary>
        /// <returns>Identifiant de la piece, 0 si erreur</returns>
        public int NouvellePiece(ListeMurs lstMursPiece, string strPiece, double dHauteur, DesDescriptions lesDescriptions)
        {
            try
            {
                // An empty selection shows a message and returns 0, which callers can treat as
                // failure because real room IDs are always above the level number.
                if (lstMursPiece.ListeElements.Count == 0)
                {
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_CONTOUR_VIDE"));
                    return 0;
                }
                // A null or empty list is replaced by a new list before the room is added.
                if (m_InfosSurLeNiveau.m_lstPieces == null || m_InfosSurLeNiveau.m_lstPieces.Count < 1)
                {
                    m_InfosSurLeNiveau.m_lstPieces = new List<InfosPiece>();
                }
                // The ID is taken from the shared counter before the room is built, so it also
                // names the room's Z<ID>.xml file.
                int iIdentif = m_iProchainNum;
                m_iProchainNum++;
                InfosPiece piece = new InfosPiece(strPiece, lstMursPiece.ListeElements, dHauteur, iIdentif);
                piece.m_lesDescriptions = lesDescriptions;
                m_InfosSurLeNiveau.m_lstPieces.Add(piece);
                // Every added room triggers a temporary full save when that is allowed.
                SauvegardeTemporaire();
                return iIdentif;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return 0;
        }

        /// <summary>
        /// Remplace le contour exterieur du niveau
        /// </summary>
        public bool NouveauContourExt(ListeMurs lstMursContour)
        {
            try
            {
                if (lstMursContour.ListeElements.Count == 0)
                {
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_CONTOUR_VIDE"));
                    return false;
                }
                // The old contour is cleared first, then the elements are copied into a fresh
                // list, so the level does not share the caller's list.
                SupprimerContourExt();
                m_InfosSurLeNiveau.ListeEltsContourExterieur = new List<EltSelect>();
                m_InfosSurLeNiveau.ListeEltsContourExterieur.AddRange(lstMursContour.ListeElements);
                SauvegardeTemporaire();
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Supprime le contour exterieur du niveau
        /// </summary>
        public bool SupprimerContourExt()
        {
            try
            {
                if (m_InfosSurLeNiveau.ListeEltsContourExterieur != null)
                {
                    // The list is emptied before the reference is dropped, so any other holder of
                    // the same list object also sees it empty.
                    m_InfosSurLeNiveau.ListeEltsContourExterieur.RemoveRange(0, m_InfosSurLeNiveau.ListeEltsContourExterieur.Count);
                    m_InfosSurLeNiveau.ListeEltsContourExterieur = null;
                }
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Ajoute des murs internes à une piece
        /// </summary>
        public bool NouveauMurInt(ListeMurs lstMurInt, int iIDPiece)
        {
            try
            {
                // An empty wall selection shows a message and returns false without touching the
                // room.
                if (lstMurInt.ListeElements.Count == 0)
                {
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_CONTOUR_VIDE"));
                    return false;
                }
                if (lstMurInt == null || iIDPiece < 0)
                {
                    throw new ArgumentException();
                }
                // An unknown room ID throws, and the catch reports it and returns false.
                InfosPiece piece = DonnerInfosPiece(iIDPiece);
                if (piece == null)
                {
                    throw new ArgumentException();
                }
                if (piece.ListeMursInt == null)
                {
                    piece.ListeMursInt = new List<MursInt>();
                }
                MursInt murs = new MursInt(lstMurInt.ListeElements);
                // The constrained segment numbers are kept only for a closed contour with both
                // values positive; otherwise MursInt keeps its -1 defaults and no constraints are
                // written for this wall.
                if (lstMurInt.TypeContour == ListeMurs.enumContour.FERME && lstMurInt.PremierSegContr > 0 && lstMurInt.DernierSegContr > 0)
                {
                    murs.m_iPremierSegContr = lstMurInt.PremierSegContr;
                    murs.m_iDernierSegContr = lstMurInt.DernierSegContr;
                }
                piece.ListeMursInt.Add(murs);
                SauvegardeTemporaire();
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Ajoute des points seuls à une piece
        /// </summary>
        public bool NouveauPoint(List<PtsSeuls> lstPointsValides, int iIDPiece)
        {
            try
            {
                // Invalid arguments and an unknown room end in an exception that the catch
                // reports, and false is returned.
                if (lstPointsValides == null || lstPointsValides.Count == 0 || iIDPiece < 0)
                {
                    throw new ArgumentException();
                }
                InfosPiece piece = DonnerInfosPiece(iIDPiece);
                if (piece == null)
                {
                    throw new ArgumentException();
                }
                if (piece.ListePoints == null)
                {
                    piece.ListePoints = new List<PtsSeuls>();
                }
                // The points are appended to any the room already has, keeping their order.
                foreach (PtsSeuls pt in lstPointsValides)
                {
                    piece.ListePoints.Add(pt);
                }
                SauvegardeTemporaire();
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// Ajoute une ouverture au niveau
        /// </summary>
        public bool NouvelleOuverture(InfosOuverture ouv)
        {
            try
            {
                if (m_InfosSurLeNiveau.ListeOuvertures == null)
                {
                    m_InfosSurLeNiveau.ListeOuvertures = new List<InfosOuverture>();
                }
                // The opening's number is set here from this class's own counter, replacing the -1
                // given by the InfosOuverture constructor.
                ouv.m_IDOuverture = m_IDOuverture;
                m_IDOuverture++;
                m_InfosSurLeNiveau.ListeOuvertures.Add(ouv);
                SauvegardeTemporaire();
                return true;
            }
            catch (Exception e)
            {
                Program.GererException(e);
            }
            return false;
        }

        /// <summary>
        /// LINE marks a vertex, ARC the midpoint of an arc between its neighbours, and CERCLE a
        /// full circle stored as centre plus radius; EcrireUnContour chooses the segment markers
        /// from this type.
        /// </summary>
        public enum enumTypeVectTalteNex
        {
            LINE = 0,
            ARC = 1,
            CERCLE = 2
        };

        /// <summary>
        /// Structure pour stocker les Points sur Disque avec le type de ligne entre chaque point
        /// </summary>
        public class VectTalteNex
        {
            /// <summary>
            /// Point in default units, as converted by RenseignerLesPoints.
            /// </summary>
            public Vect2D m_Vect;
            /// <summary>
            /// Radius for a CERCLE entry, 0 for the others; EcrireUnContour writes it as the
            /// segment value when a contour holds a single entry.
            /// </summary>
            public double m_dVal;
            public enumTypeVectTalteNex m_enumType;

            public VectTalteNex()
            {
            }
        };

        /// <summary>
        /// Structure a utiliser pour connaitre la correspondance D2 vers D2TalteNex
        /// </summary>
        public class EltSelect
        {
            public bool m_bCreerParPoint;   //Utiliser lors de la creation de piece par selection de murs qui ne se touchent pas
            public D2CurveStruct m_eltStruct;
            public ElementRef m_d2OrigineElt;
            /// <summary>
            /// True when the element runs in the same direction as in the D2 engine;
            /// RenseignerLesPoints swaps its ends when false.
            /// </summary>
            public bool m_bMemeSensD2Engine = true;
            /// <summary>
            /// The pair min 2.0 and max -1.0 means "no slice": AnnulerSlice only acts when max is
            /// greater than min, which never holds for these defaults.
            /// </summary>
            public double m_dSliceMinUndo = 2.0;
            public double m_dSliceMaxUndo = -1.0;

            /// <summary>
            /// Wraps an element selected in the drawing, keeping the reference to its source
            /// element and no slice range.
            /// </summary>
            public EltSelect(D2CurveStruct eltStruct, ElementRef origineElt, bool bMemeSensD2Engine)
            {
                m_bCreerParPoint = false;

                m_eltStruct = eltStruct;
                m_d2OrigineElt = origineElt;
                m_bMemeSensD2Engine = bMemeSensD2Engine;
                m_dSliceMinUndo = 2.0;
                m_dSliceMaxUndo = -1.0;
            }

            /// <summary>
            /// For elements made from points, with no source element in the drawing.
            /// </summary>
            public EltSelect(D2CurveStruct eltStruct, bool bCreerParPoint, bool bMemeSensD2Engine)
            {
                m_bCreerParPoint = bCreerParPoint;

                m_eltStruct = eltStruct;
                m_d2OrigineElt = null;
                m_bMemeSensD2Engine = bMemeSensD2Engine;
                m_dSliceMinUndo = 2.0;
                m_dSliceMaxUndo = -1.0;
            }

            /// <summary>
            /// The element is cut between the two parameters in increasing order and the range is
            /// stored; for example (0.8, 0.2) gives Slice(0.2, 0.8) with min 0.2 and max 0.8.
            /// </summary>
            public EltSelect(D2CurveStruct eltStruct, ElementRef origineElt, bool bMemeSensD2Engine, double dSliceMin, double dSliceMax)
            {
                m_bCreerParPoint = false;

                m_d2OrigineElt = origineElt;
                m_bMemeSensD2Engine = bMemeSensD2Engine;
                if (dSliceMin < dSliceMax)
                {
                    m_eltStruct = eltStruct.Slice(dSliceMin, dSliceMax);
                    m_dSliceMinUndo = dSliceMin;
                    m_dSliceMaxUndo = dSliceMax;
                }
                else
                {
                    m_eltStruct = eltStruct.Slice(dSliceMax, dSliceMin);
                    m_dSliceMinUndo = dSliceMax;
                    m_dSliceMaxUndo = dSliceMin;
                }
            }

            /// <summary>
            /// When a slice was recorded and a file is given, the element is rebuilt by slicing the
            /// source element fetched from the file again with the stored range, or by re-slicing
            /// the current structure when there is no source; the range is then reset so a second
            /// call does nothing.
            /// </summary>
            public void AnnulerSlice(D2File File)
            {
                //Annuler le slice si il y en a un
                if (m_dSliceMaxUndo > m_dSliceMinUndo)
                {   //Il y a eu un slice
                    if (File != null)
                    {
                        if (m_d2OrigineElt != null)
                        {
                            // The source element's parameters are read back from the file and cast
                            // to a curve before slicing.
                            D2CurveStruct curve = File.GetElementParams(m_d2OrigineElt) as D2CurveStruct;
                            m_eltStruct = curve.Slice(m_dSliceMinUndo, m_dSliceMaxUndo);
                        }
                        else if (m_eltStruct != null)
                        {
                            m_eltStruct = m_eltStruct.Slice(m_dSliceMinUndo, m_dSliceMaxUndo);
                        }
                    }
                }
                m_dSliceMinUndo = 2.0;
                m_dSliceMaxUndo = -1.0;
            }
        }

        /// <summary>
        /// Written as integers in description strings, from 0 for a point to 4 for a window.
        /// </summary>
        public enum enumTypeDescription
        {
            DESCR_SUR_POINT = 0,
            DESCR_SUR_SEGMENT,
            DESCR_SUR_PIECE,
            DESCR_SUR_PORTE,
            DESCR_SUR_FENETRE
        };

        /// <summary>
        /// Structure de stockage des descriptions possibles sur un point
        /// </summary>
        public class DesDescriptions
        {
            public enumTypeDescription m_eType;
            public List<UneDescription> m_descriptions;

            /// <summary>
            /// The list stays null until the first Add, so EcritureParDescription and the level
            /// writer check for null as well as for an empty list.
            /// </summary>
            public DesDescriptions(enumTypeDescription eType)
            {
                m_eType = eType;
                m_descriptions = null;
            }

            /// <summary>
            /// Empties the list but keeps it; a null list is left null.
            /// </summary>
            public void Init()
            {
                if (m_descriptions != null)
                {
                    m_descriptions.RemoveRange(0, m_descriptions.Count);
                }
            }

            /// <summary>
            /// Null descriptions are ignored; the list is created on the first real one.
            /// </summary>
            public void Add(UneDescription d)
            {
                if (d != null)
                {
                    if (m_descriptions == null)
                    {
                        m_descriptions = new List<UneDescription>();
                    }
                    m_descriptions.Add(d);
                }
            }
        }

        /// <summary>
        /// Structure pour stocker les Descriptions sur Disque
        /// </summary>
        public class UneDescription
        {
            /// <summary>
            /// Written as the middle field of each "type=group=text;" entry.
            /// </summary>
            public int m_iGroupe;       //Numero du gourpe dans le fichier de config TalteNex
            public string m_strTexte;   //Texte correspondant

            public UneDescription(int iGroupe, string strTexte)
            {
                m_iGroupe = iGroupe;
                m_strTexte = strTexte;
            }
        }

        /// <summary>
        /// Structure des murs internes
        /// </summary>
        public class MursInt
        {
            public List<EltSelect> ListeEltsMurs;  //listes des murs qui n'étaient pas dans les murs de la piece
            public int m_iPremierSegContr = -1;    //Premier segment d'un contour fermé ( que si il ne se superpose à aucun autre )
            public int m_iDernierSegContr = -1;    //Dernier segment d'un contour fermé

            /// <summary>
            /// The elements are copied into a new list, so later changes to the caller's list do
            /// not affect the wall.
            /// </summary>
            public MursInt(List<EltSelect> lstElts)
            {
                ListeEltsMurs = new List<EltSelect>();
                ListeEltsMurs.AddRange(lstElts);
            }
        }

        public class PtsSeuls
        {
            public D2PointStruct m_ptStruct;
            public DesDescriptions m_lesDescriptions;       //Liste des Descriptions Possibles
            public int m_iSegContr = -1;                    //Segment à contraindre avec le point

            /// <summary>
            /// Only the position is set; descriptions stay null and the constrained segment stays
            /// -1 unless the caller sets them.
            /// </summary>
            public PtsSeuls(Vect2D pt)
            {
                m_ptStruct = new D2PointStruct();
                m_ptStruct.Position = pt;
            }
        }

        /// <summary>
        /// Structure pour les infos sur une ouverture
        /// </summary>
        public class InfosOuverture
        {
            /// <summary>
            /// Side 1 is the room the opening was picked on: its ID, the two points A and B on its
            /// wall and that wall's segment number.
            /// </summary>
            public int IDPiece1;
            public Vect2D vectAPiece1;
            public Vect2D vectBPiece1;
            public int SegmentPiece1;

            /// <summary>
            /// Side 2 is the room on the other side; an ID of 0 or less means there is none, and
            /// when it equals the level number the level writer stores it as 0.
            /// </summary>
            public int IDPiece2;
            public Vect2D vectAPiece2;
            public Vect2D vectBPiece2;
            public int SegmentPiece2;

            public short m_siTypeOuverture;     //Code pour le type d'ouverture
            public short m_siForme;             //Forme dans le mur
            public double m_dFleche;            //Fleche en ortho ( de -1 à 100 % sinon )
            public double m_dEpaisseurMur;     //Epaisseur du Mur si inferieure a celle par défaut
            public short m_siModeHauteur;       //Mode par défaut = LZH, 1 = LZwH, 2= Lzh
            public double m_dHauteur1;           //Hauteur 1, selon le mode peut être allege ou hauteur
            public double m_dHauteur2;           //Hauteur 2, selon le mode peut être hauteur ou longrine
            public bool m_bSensGaucheDe1;        //True pour sens gauche
            public bool m_bMenuiserieCote1;     //Detecter si on dessine la menuiserie et l'épaisseur cote1 ou cote2, cote1 par defaut
            public short m_siPointAppui;         //Le point de gauche par default, peut être A ou B
            public int m_IDOuverture = -1;      //"-1" si ouverture non ecrite dans la base
            public DesDescriptions m_lesDescriptions;

            /// <summary>
            /// Builds an opening with "not set" defaults: -1 for arrow, wall thickness and both
            /// heights, which ObtenirTexte skips.
            /// </summary>
            public InfosOuverture(int iIDPiece1, int iSeg1, Vect2D vAPiece1, Vect2D vBPiece1, int iIDPiece2, int iSeg2, Vect2D vAPiece2, Vect2D vBPiece2)
            {
                m_IDOuverture = -1;
                IDPiece1 = iIDPiece1;
                vectAPiece1 = vAPiece1;
                vectBPiece1 = vBPiece1;
                SegmentPiece1 = iSeg1;

                IDPiece2 = iIDPiece2;
                vectAPiece2 = vAPiece2;
                vectBPiece2 = vBPiece2;
                // The second segment number is kept only when a second room exists; otherwise it
                // is -1.
                if (IDPiece2 > 0)
                {
                    SegmentPiece2 = iSeg2;
                }
                else
                {
                    SegmentPiece2 = -1;
                }

                m_siTypeOuverture = 0;
                m_siForme = 0;
                m_dFleche = -1.0;
                m_dEpaisseurMur = -1.0;
                m_siModeHauteur = 0;
                m_dHauteur1 = -1.0;
                m_dHauteur2 = -1.0;
                m_bMenuiserieCote1 = true;
                // A support point of 2 selects point B as the pivot in ConstruireEltStruct, since
                // any value other than 1 does.
                m_siPointAppui = 2;
                m_bSensGaucheDe1 = true;
            }

            /// <summary>
            /// True si c'est une porte
            /// </summary>
            /// <returns></returns>
            public bool EstUnePorte()
            {
                // Type codes 10 and below count as doors, and 11 or above do not.
                return m_siTypeOuverture <= 10;
            }

            /// <summary>
            /// Ajoute un arc de cercle
            /// </summary>
            /// <param name="dRayon"></param>
            /// <param name="siCode"></param>
            /// <param name="Pt1"></param>
            /// <param name="Pt2"></param>
            /// <param name="Centre"></param>
            /// <param name="dTolExact"></param>
            private void AjouterUnArc(ref List<D2ElementStruct> lstEltStruct, double dRayon, short siCode, Vect2D Pt1, Vect2D Pt2, Vect2D Centre, double dTolExact)
            {
                // A null list is ignored, and arcs whose ends are closer than dTolExact are
                // skipped entirely, without their radius lines.
                if (lstEltStruct == null) return;
                if (Pt2.Distance(Pt1) >= dTolExact)
                {
                    double x1, y1, x2, y2;
                    // Codes 1 and 3 swap the ends so the arc runs from Pt2 to Pt1; the other codes
                    // keep Pt1 to Pt2.
                    if (siCode == 1 || siCode == 3)
                    {   //Arc sens Trigo
                        x1 = Pt2.X;
                        y1 = Pt2.Y;
                        x2 = Pt1.X;
                        y2 = Pt1.Y;
                    }
                    else
                    {   //Arc sens horaire
                        x1 = Pt1.X;
                        y1 = Pt1.Y;
                        x2 = Pt2.X;
                        y2 = Pt2.Y;
                    }

                    double dPente1, dPente2, sweepAngle;
                    // Atan2 already returns an angle between -π and π, and IEEERemainder by 2π
                    // keeps it in that range.
                    dPente1 = Math.IEEERemainder(Math.Atan2(y1 - Centre.Y, x1 - Centre.X), 2.0 * Math.PI);
                    dPente2 = Math.IEEERemainder(Math.Atan2(y2 - Centre.Y, x2 - Centre.X), 2.0 * Math.PI);

                    // A negative difference is raised by 2π so the sweep is always positive; for a
                    // start of 170° and an end of -170° the difference is -340°, giving a sweep of
                    // 20°.
                    sweepAngle = dPente2 - dPente1;
                    if (sweepAngle < 0.0) sweepAngle = sweepAngle + (2.0 * Math.PI);

                    //Arc
                    D2CircleStruct circle = new D2CircleStruct();

                    // The arc is added first, then a line from each arc end back to the centre,
                    // drawing the open leaf and its swing.
                    circle.Radius = dRayon;
                    circle.Center = Centre;
                    circle.StartAngle = dPente1;
                    circle.SweepAngle = sweepAngle;

                    lstEltStruct.Add(circle);

                    //Ligne
                    D2LineStruct line1 = new D2LineStruct();

                    line1.Begin.X = x1;
                    line1.Begin.Y = y1;
                    line1.End = Centre;

                    lstEltStruct.Add(line1);

                    //Ligne
                    D2LineStruct line2 = new D2LineStruct();

                    line2.Begin.X = x2;
                    line2.Begin.Y = y2;
                    line2.End = Centre;

                    lstEltStruct.Add(line2);
                }
            }

            public string ObtenirTexte(Unites lesUnites, bool bParType)
            {
                // With bParType the text is "type - form"; without it, arrow and heights that
                // differ from -1 are joined with " - ", and the result stays null when none is
                // set.
                string strRes = null;
                if (bParType)
                {
                    switch (m_siTypeOuverture)
                    {
                        case 0:
                            strRes = Commun.ResourceLoader.LoadString("IDS_OUVRANT_SIMPLE");   //i.IDS_OUVRANT_SIMPLE
                            break;
                        case 1:
                            strRes = Commun.ResourceLoader.LoadString("IDS_OUVRANT_DOUBLE");    //i.IDS_OUVRANT_DOUBLE
                            break;
                        case 2:
                        // Codes 12 and 13 reuse the labels of codes 2 and 3.
                        case 12:
                            strRes = Commun.ResourceLoader.LoadString("IDS_BATTANTE_SIMPLE");  //i.IDS_BATTANTE_SIMPLE
                            break;
                        case 3:
                        case 13:
                            strRes = Commun.ResourceLoader.LoadString("IDS_BATTANTE_DOUBLE");    //i.IDS_BATTANTE_DOUBLE
                            break;
                        case 4:
                            strRes = Commun.ResourceLoader.LoadString("IDS_COULIS_SIMPLE");   //i.IDS_COULIS_SIMPLE
                            break;
                        case 5:
                            strRes = Commun.ResourceLoader.LoadString("IDS_COULIS_DOUBLE");   //i.IDS_COULIS_DOUBLE
                            break;
                        case 6:
                            strRes = Commun.ResourceLoader.LoadString("IDS_PLIANTE_SIMPLE");   //i.IDS_PLIANTE_SIMPLE
                            break;
                        case 7:
                            strRes = Commun.ResourceLoader.LoadString("IDS_PLIANTE_DOUBLE");  //i.IDS_PLIANTE_DOUBLE
                            break;
                        case 8:
                            strRes = Commun.ResourceLoader.LoadString("IDS_BASCULANTE");   //i.IDS_BASCULANTE
                            break;
                        case 9:
                            strRes = Commun.ResourceLoader.LoadString("IDS_TOURNANTE");      //i.IDS_TOURNANTE
                            break;
                        case 10:
                            strRes = Commun.ResourceLoader.LoadString("IDS_BAIE");//i.IDS_BAIE
                            break;
                        case 11:
                            strRes = Commun.ResourceLoader.LoadString("IDS_FIXE");     //i.IDS_FIXE       
                            break;
                        case 14:
                            strRes = Commun.ResourceLoader.LoadString("IDS_ABATTANTE");
                            break;
                        case 15:
                            // Code 15 shows the same label as code 8.
                            strRes = Commun.ResourceLoader.LoadString("IDS_BASCULANTE");
                            break;
                        case 16:
                            strRes = Commun.ResourceLoader.LoadString("IDS_COULIS");
                            break;
                        case 17:
                            strRes = Commun.ResourceLoader.LoadString("IDS_OSCILLO");
                            break;
                        default:
                            // Unknown type codes fall back to the single door label.
                            strRes = Commun.ResourceLoader.LoadString("IDS_OUVRANT_SIMPLE");   //i.IDS_OUVRANT_SIMPLE //Axo + l'option
                            break;
                    }

                    string strTemp;
                    switch (m_siForme)
                    {
                        case 0:
                            strTemp = Commun.ResourceLoader.LoadString("IDS_RECTANGULAIRE");   //i.IDS_RECTANGULAIRE
                            break;
                        case 1:
                            strTemp = Commun.ResourceLoader.LoadString("IDS_TRAPEZOIDALE");   //i.IDS_TRAPEZOIDALE
                            break;
                        case 2:
                            strTemp = Commun.ResourceLoader.LoadString("IDS_TRIANGULAIRE");    //i.IDS_TRIANGULAIRE
                            break;
                        case 3:
                            strTemp = Commun.ResourceLoader.LoadString("IDS_CINTREE");    //i.IDS_CINTREE
                            break;
                        case 4:
                            strTemp = Commun.ResourceLoader.LoadString("IDS_OVALE");   //i.IDS_OVALE
                            break;
                        default:
                            // Unknown form codes fall back to the rectangular label.
                            strTemp = Commun.ResourceLoader.LoadString("IDS_RECTANGULAIRE");   //i.IDS_RECTANGULAIRE //Axo + l'option
                            break;
                    }
                    strRes = strRes + " - " + strTemp;
                }
                else
                {
                    if (m_dFleche != -1.0)
                    {
                        string flecheTitre = Commun.ResourceLoader.LoadString("IDS_FLECHE");   //i.IDS_FLECHE
                        // The arrow value goes through the unit object's own formatting, so it
                        // follows the current unit.
                        string strFleche = string.Format("{0} {1}", flecheTitre, lesUnites.ChiffreSuivantUnite(m_dFleche));
                        if (strRes == null)
                        {
                            strRes = strFleche;
                        }
                        else
                        {
                            strRes += " - " + strFleche;
                        }
                    }

                    string str1, str2;
                    // The height mode chooses the two labels: 0 height and sill, 1 height and
                    // lintel, 2 sill and lintel; other values fall back to mode 0.
                    switch (m_siModeHauteur)
                    {
                        case 0:
                            str1 = Commun.ResourceLoader.LoadString("IDS_HAUTEUR");   //i.IDS_HAUTEUR
                            str2 = Commun.ResourceLoader.LoadString("IDS_ALLEGE");  //i.IDS_ALLEGE
                            break;
                        case 1:
                            str1 = Commun.ResourceLoader.LoadString("IDS_HAUTEUR");   //i.IDS_HAUTEUR
                            str2 = Commun.ResourceLoader.LoadString("IDS_LINTEAU"); //i.IDS_LINTEAU
                            break;
                        case 2:
                            str1 = Commun.ResourceLoader.LoadString("IDS_ALLEGE");    // i.IDS_ALLEGE
                            str2 = Commun.ResourceLoader.LoadString("IDS_LINTEAU"); // i.IDS_LINTEAU
                            break;
                        default:
                            str1 = Commun.ResourceLoader.LoadString("IDS_HAUTEUR"); // i.IDS_HAUTEUR  //Axo + l'option
                            str2 = Commun.ResourceLoader.LoadString("IDS_ALLEGE"); // i.IDS_ALLEGE
                            break;
                    }
                    if (m_dHauteur1 != -1.0)
                    {
                        string hauteur1 = string.Format("{0} : {1}", str1, lesUnites.ChiffreSuivantUnite(m_dHauteur1));
                        if (strRes == null)
                        {
                            strRes = hauteur1;
                        }
                        else
                        {
                            strRes += " - " + hauteur1;
                        }
                    }

                    if (m_dHauteur2 != -1.0)
                    {
                        string hauteur2 = string.Format("{0} : {1}", str2, lesUnites.ChiffreSuivantUnite(m_dHauteur2));
                        if (strRes == null)
                        {
                            strRes = hauteur2;
                        }
                        else
                        {
                            strRes += " - " + hauteur2;
                        }
                    }
                }

                return strRes;
            }

            /// <summary>
            /// Créé une liste de infos sur la constitution de l'ouverture
            /// </summary>
            /// <param name="lstEltStruct">pour modifier la liste d'objets,liste fermée sans interruption</param>
            /// <param name="dTolExact">Tolérance pour savoir si c'est un arc ou un bout de ligne</param>
            public void ConstruireEltStruct(PanelView laView, ref List<D2ElementStruct> lstEltStruct, double dTolExact)
            {
                // Nothing is added without a list and a view; the view is needed for the
                // pixel-based offsets of some symbols.
                if (lstEltStruct == null || laView == null) return;

                // cote 1
                D2LineStruct SegBaseOuverture = new D2LineStruct();
                // The base segment on side 1 is always added first.
                SegBaseOuverture.Begin = vectAPiece1;
                SegBaseOuverture.End = vectBPiece1;
                lstEltStruct.Add(SegBaseOuverture);

                // With a second room, its base segment is added and the two sides are joined at A
                // and at B where the points differ.
                if (IDPiece2 > 0)   // cote 2, s'il y en a 1
                {
                    D2LineStruct SegBaseOuvertureCote2 = new D2LineStruct();
                    SegBaseOuvertureCote2.Begin = vectAPiece2;
                    SegBaseOuvertureCote2.End = vectBPiece2;
                    lstEltStruct.Add(SegBaseOuvertureCote2);

                    if (vectAPiece1 != vectAPiece2)
                    {
                        D2LineStruct Seg1 = new D2LineStruct();
                        Seg1.Begin = vectAPiece1;
                        Seg1.End = vectAPiece2;
                        lstEltStruct.Add(Seg1);
                    }

                    if (vectBPiece1 != vectBPiece2)
                    {
                        D2LineStruct Seg2 = new D2LineStruct();
                        Seg2.Begin = vectBPiece1;
                        Seg2.End = vectBPiece2;
                        lstEltStruct.Add(Seg2);
                    }
                }

                //Identifier quels points je dois prendre en compte pour avoir l'épaisseur de la menuiserie
                Vect2D PtTraitDebut, PtTraitFin;
                // The symbol is drawn on side 1 unless the joinery is on side 2 and a second room
                // exists; the level writer picks the width from the same side.
                if (m_bMenuiserieCote1 || IDPiece2 <= 0)
                {
                    PtTraitDebut = vectAPiece1;
                    PtTraitFin = vectBPiece1;
                }
                else
                {
                    PtTraitDebut = vectAPiece2;
                    PtTraitFin = vectBPiece2;
                }

                // The width of the opening on the chosen side sets the size of every symbol below.
                double dGrandeur = PtTraitDebut.Distance(PtTraitFin);
                double dMoitieGrandeur, dDimAngle, dAngleArc;
                short code;

                // Codes 0, 12 and 17 draw one swing arc with radius equal to the width; the leaf
                // turns a quarter turn left (+π/2) or right (-π/2) of the base direction that
                // MathTalteNex.Pente gives.
                switch (m_siTypeOuverture)
                {
                    case 0:
                    case 12:
                    case 17:
                        //Ouvrant Simple
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                            // The code sent to AjouterUnArc sets the order of the arc ends: 0
                            // keeps them, 1 swaps them.
                            code = 0;
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                            code = 1;
                        }
                        Vect2D vectArcBase, vectArcEnd1, vectArcEnd2;
                        // A support point of 1 pivots on the first point of the base; any other
                        // value pivots on the second, and the open position is obtained with
                        // MathTalteNex.Decalage from the pivot by the width along the swing angle.
                        if (m_siPointAppui == 1)
                        {
                            vectArcBase = PtTraitDebut;
                            vectArcEnd1 = PtTraitFin;
                            vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, dDimAngle, dGrandeur);
                        }
                        else
                        {   //Point de base est B
                            vectArcBase = PtTraitFin;
                            vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, dDimAngle, dGrandeur);
                            vectArcEnd2 = PtTraitDebut;
                        }
                        AjouterUnArc(ref lstEltStruct, dGrandeur, code, vectArcEnd1, vectArcEnd2, vectArcBase, dTolExact);
                        break;
                    // Codes 1 and 13 draw two leaves of half width, one pivoting on each end and
                    // closing at the midpoint; a width of 1.6 gives two arcs of radius 0.8.
                    case 1:
                    case 13:
                        //Ouvrant Double
                        dMoitieGrandeur = dGrandeur / 2.0;
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dAngleArc = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                            code = 0;
                        }
                        else
                        {   //DROITE DE 1
                            dAngleArc = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                            code = 1;
                        }

                        Vect2D vectMilieu = MathTalteNex.Milieu(PtTraitDebut, PtTraitFin);
                        vectArcBase = PtTraitDebut;
                        vectArcEnd1 = vectMilieu;
                        vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, dAngleArc, dMoitieGrandeur);
                        AjouterUnArc(ref lstEltStruct, dMoitieGrandeur, code, vectArcEnd1, vectArcEnd2, vectArcBase, dTolExact);

                        vectArcBase = PtTraitFin;
                        vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, dAngleArc, dMoitieGrandeur);
                        vectArcEnd2 = vectMilieu;
                        AjouterUnArc(ref lstEltStruct, dMoitieGrandeur, code, vectArcEnd1, vectArcEnd2, vectArcBase, dTolExact);
                        break;
                    // The swinging door always uses +π/2 and code 0, and its arc runs from the
                    // pivot's offset at +width to the one at -width, so it shows both swing
                    // directions.
                    case 2:
                        //Battante Simple
                        dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        if (m_siPointAppui == 1)
                        {
                            vectArcBase = PtTraitDebut;
                            vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, dDimAngle, dGrandeur);
                            vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, dDimAngle, -dGrandeur);
                        }
                        else
                        {
                            vectArcBase = PtTraitFin;
                            vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, dDimAngle, dGrandeur);
                            vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, dDimAngle, -dGrandeur);
                        }
                        AjouterUnArc(ref lstEltStruct, dGrandeur, 0, vectArcEnd2, vectArcEnd1, vectArcBase, dTolExact);
                        break;
                    // The double swinging door uses half the width and a unit vector at +π/2 for
                    // both leaves, each spanning half a width on both sides of its pivot.
                    case 3:
                        //Battante Double
                        dMoitieGrandeur = dGrandeur / 2.0;
                        dDimAngle = MathTalteNex.Pente(PtTraitDebut, PtTraitFin) + (0.5 * PI);
                        Vect2D v3 = new Vect2D(Math.Cos(dDimAngle), Math.Sin(dDimAngle));
                        //Depart
                        vectArcBase = PtTraitDebut;
                        vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, v3, dMoitieGrandeur);
                        vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, v3, -dMoitieGrandeur);
                        AjouterUnArc(ref lstEltStruct, dMoitieGrandeur, 0, vectArcEnd2, vectArcEnd1, vectArcBase, dTolExact);
                        //Fin
                        vectArcBase = PtTraitFin;
                        vectArcEnd2 = MathTalteNex.Decalage(vectArcBase, v3, dMoitieGrandeur);
                        vectArcEnd1 = MathTalteNex.Decalage(vectArcBase, v3, -dMoitieGrandeur);
                        AjouterUnArc(ref lstEltStruct, dMoitieGrandeur, 0, vectArcEnd2, vectArcEnd1, vectArcBase, dTolExact);
                        break;
                    // Sliding door: one line as long as the width, parallel to the base and
                    // centred on a point shifted from the pivot end by three times the view's
                    // client-to-user value of 1.0, so the shift follows the view scale.
                    case 4:
                        //Coulissante Simple
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                        }

                        double PixelsParUnite = laView.ConvertClientToUser(1.0);

                        Vect2D vectBase;
                        if (m_siPointAppui == 1)
                        {   //Point d ebase correspond bien au premier point cliqué en pointAppui = 1
                            vectBase = MathTalteNex.Decalage(PtTraitDebut, dDimAngle, 3.0 * PixelsParUnite);
                        }
                        else
                        {   //Point de base est B
                            vectBase = MathTalteNex.Decalage(PtTraitFin, dDimAngle, 3.0 * PixelsParUnite);
                        }

                        //Pour avoir les points parallele à la ligne de base
                        Vect2D vTemp = (PtTraitDebut - PtTraitFin);
                        // The direction from B to A is normalised so the line extends half a width
                        // each way from its centre point.
                        vTemp.Normalize();
                        Vect2D vLigneBas = MathTalteNex.Decalage(vectBase, vTemp, 0.5 * dGrandeur);
                        Vect2D vLigneHaut = MathTalteNex.Decalage(vectBase, vTemp, -0.5 * dGrandeur);

                        D2LineStruct ligne = new D2LineStruct();
                        ligne.Begin.X = vLigneBas.X;
                        ligne.Begin.Y = vLigneBas.Y;
                        ligne.End.X = vLigneHaut.X;
                        ligne.End.Y = vLigneHaut.Y;
                        lstEltStruct.Add(ligne);
                        break;
                    // Double sliding door: two lines of half a width each, centred on points
                    // shifted from each end of the base by the same three-unit view offset.
                    case 5:
                        //Coulissante Double
                        dMoitieGrandeur = dGrandeur / 2.0;
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                        }

                        vTemp = (PtTraitFin - PtTraitDebut);
                        vTemp.Normalize();
                        PixelsParUnite = laView.ConvertClientToUser(1.0);

                        Vect2D vectBase1 = MathTalteNex.Decalage(PtTraitDebut, dDimAngle, 3.0 * PixelsParUnite);
                        Vect2D vLigneBas1 = MathTalteNex.Decalage(vectBase1, vTemp, 0.5 * dMoitieGrandeur);
                        Vect2D vLigneHaut1 = MathTalteNex.Decalage(vectBase1, vTemp, -0.5 * dMoitieGrandeur);

                        Vect2D vectBase2 = MathTalteNex.Decalage(PtTraitFin, dDimAngle, 3.0 * PixelsParUnite);
                        Vect2D vLigneBas2 = MathTalteNex.Decalage(vectBase2, vTemp, 0.5 * dMoitieGrandeur);
                        Vect2D vLigneHaut2 = MathTalteNex.Decalage(vectBase2, vTemp, -0.5 * dMoitieGrandeur);

                        D2LineStruct ligne1 = new D2LineStruct();
                        ligne1.Begin.X = vLigneBas1.X;
                        ligne1.Begin.Y = vLigneBas1.Y;
                        ligne1.End.X = vLigneHaut1.X;
                        ligne1.End.Y = vLigneHaut1.Y;
                        lstEltStruct.Add(ligne1);

                        D2LineStruct ligne2 = new D2LineStruct();
                        ligne2.Begin.X = vLigneBas2.X;
                        ligne2.Begin.Y = vLigneBas2.Y;
                        ligne2.End.X = vLigneHaut2.X;
                        ligne2.End.Y = vLigneHaut2.Y;
                        lstEltStruct.Add(ligne2);
                        break;
                    // Folding door: a zigzag of four lines starting at the pivot end, with a depth
                    // of a quarter width and steps of 0.17 of the width; for a width of 1.0 each
                    // step is 0.17 and the first bend sits half a step along.
                    case 6:
                        //Pliante Simple
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                        }

                        if (m_siPointAppui == 1)
                        {
                            vectBase = PtTraitDebut;
                            vLigneBas = MathTalteNex.Decalage(PtTraitDebut, dDimAngle, 0.25 * dGrandeur);
                            vTemp = PtTraitFin - PtTraitDebut;
                        }
                        else
                        {
                            vectBase = PtTraitFin;
                            vLigneBas = MathTalteNex.Decalage(PtTraitFin, dDimAngle, 0.25 * dGrandeur);
                            vTemp = PtTraitDebut - PtTraitFin;
                        }

                        // The direction along the base points away from the pivot, so the zigzag
                        // grows toward the other end.
                        vTemp.Normalize();
                        double dimensionAngle = dGrandeur * 0.17;

                        vLigneBas = MathTalteNex.Decalage(vLigneBas, vTemp, 0.5 * dimensionAngle);
                        vLigneHaut = MathTalteNex.Decalage(vectBase, vTemp, dimensionAngle);

                        vLigneBas2 = MathTalteNex.Decalage(vLigneBas, vTemp, dimensionAngle);
                        vLigneHaut2 = MathTalteNex.Decalage(vLigneHaut, vTemp, dimensionAngle);

                        D2LineStruct ligne1FormeL = new D2LineStruct();
                        ligne1FormeL.Begin.X = vectBase.X;
                        ligne1FormeL.Begin.Y = vectBase.Y;
                        ligne1FormeL.End.X = vLigneBas.X;
                        ligne1FormeL.End.Y = vLigneBas.Y;
                        lstEltStruct.Add(ligne1FormeL);

                        D2LineStruct ligne2FormeL = new D2LineStruct();
                        ligne2FormeL.Begin.X = vLigneBas.X;
                        ligne2FormeL.Begin.Y = vLigneBas.Y;
                        ligne2FormeL.End.X = vLigneHaut.X;
                        ligne2FormeL.End.Y = vLigneHaut.Y;
                        lstEltStruct.Add(ligne2FormeL);

                        D2LineStruct ligne3FormeL = new D2LineStruct();
                        ligne3FormeL.Begin.X = vLigneHaut.X;
                        ligne3FormeL.Begin.Y = vLigneHaut.Y;
                        ligne3FormeL.End.X = vLigneBas2.X;
                        ligne3FormeL.End.Y = vLigneBas2.Y;
                        lstEltStruct.Add(ligne3FormeL);

                        D2LineStruct ligne4FormeL = new D2LineStruct();
                        ligne4FormeL.Begin.X = vLigneBas2.X;
                        ligne4FormeL.Begin.Y = vLigneBas2.Y;
                        ligne4FormeL.End.X = vLigneHaut2.X;
                        ligne4FormeL.End.Y = vLigneHaut2.Y;
                        lstEltStruct.Add(ligne4FormeL);
                        break;
                    // Double folding door: the same four-line zigzag drawn from A toward B and,
                    // mirrored, from B toward A.
                    case 7:
                        //Pliante Double
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                        }

                        vectBase = PtTraitDebut;
                        Vect2D vectDeb = MathTalteNex.Decalage(PtTraitDebut, dDimAngle, 0.25 * dGrandeur);
                        Vect2D vecteurTrace = PtTraitFin - PtTraitDebut;
                        vecteurTrace.Normalize();
                        dimensionAngle = dGrandeur * 0.17;

                        vLigneBas = MathTalteNex.Decalage(vectDeb, vecteurTrace, 0.5 * dimensionAngle);
                        vLigneHaut = MathTalteNex.Decalage(vectBase, vecteurTrace, dimensionAngle);

                        vLigneBas2 = MathTalteNex.Decalage(vLigneBas, vecteurTrace, dimensionAngle);
                        vLigneHaut2 = MathTalteNex.Decalage(vLigneHaut, vecteurTrace, dimensionAngle);

                        D2LineStruct laLigneL1 = new D2LineStruct();
                        laLigneL1.Begin.X = vectBase.X;
                        laLigneL1.Begin.Y = vectBase.Y;
                        laLigneL1.End.X = vLigneBas.X;
                        laLigneL1.End.Y = vLigneBas.Y;
                        lstEltStruct.Add(laLigneL1);

                        D2LineStruct laLigneL2 = new D2LineStruct();
                        laLigneL2.Begin.X = vLigneBas.X;
                        laLigneL2.Begin.Y = vLigneBas.Y;
                        laLigneL2.End.X = vLigneHaut.X;
                        laLigneL2.End.Y = vLigneHaut.Y;
                        lstEltStruct.Add(laLigneL2);

                        D2LineStruct laLigneL3 = new D2LineStruct();
                        laLigneL3.Begin.X = vLigneHaut.X;
                        laLigneL3.Begin.Y = vLigneHaut.Y;
                        laLigneL3.End.X = vLigneBas2.X;
                        laLigneL3.End.Y = vLigneBas2.Y;
                        lstEltStruct.Add(laLigneL3);

                        D2LineStruct laLigneL4 = new D2LineStruct();
                        laLigneL4.Begin.X = vLigneBas2.X;
                        laLigneL4.Begin.Y = vLigneBas2.Y;
                        laLigneL4.End.X = vLigneHaut2.X;
                        laLigneL4.End.Y = vLigneHaut2.Y;
                        lstEltStruct.Add(laLigneL4);

                        //ESPACE ENTRE LES DEUX LIGNES
                        vectBase = PtTraitFin;
                        vectDeb = MathTalteNex.Decalage(PtTraitFin, dDimAngle, 0.25 * dGrandeur);
                        vecteurTrace = PtTraitDebut - PtTraitFin;
                        vecteurTrace.Normalize();
                        dimensionAngle = dGrandeur * 0.17;

                        vLigneBas = MathTalteNex.Decalage(vectBase, vecteurTrace, dimensionAngle);
                        vLigneHaut = MathTalteNex.Decalage(vectDeb, vecteurTrace, 0.5 * dimensionAngle);

                        vLigneBas2 = MathTalteNex.Decalage(vLigneBas, vecteurTrace, dimensionAngle);
                        vLigneHaut2 = MathTalteNex.Decalage(vLigneHaut, vecteurTrace, dimensionAngle);

                        D2LineStruct laLigneDD1 = new D2LineStruct();
                        laLigneDD1.Begin.X = vectBase.X;
                        laLigneDD1.Begin.Y = vectBase.Y;
                        laLigneDD1.End.X = vLigneHaut.X;
                        laLigneDD1.End.Y = vLigneHaut.Y;
                        lstEltStruct.Add(laLigneDD1);

                        D2LineStruct laLigneDD2 = new D2LineStruct();
                        laLigneDD2.Begin.X = vLigneHaut.X;
                        laLigneDD2.Begin.Y = vLigneHaut.Y;
                        laLigneDD2.End.X = vLigneBas.X;
                        laLigneDD2.End.Y = vLigneBas.Y;
                        lstEltStruct.Add(laLigneDD2);

                        D2LineStruct laLigneDD3 = new D2LineStruct();
                        laLigneDD3.Begin.X = vLigneBas.X;
                        laLigneDD3.Begin.Y = vLigneBas.Y;
                        laLigneDD3.End.X = vLigneHaut2.X;
                        laLigneDD3.End.Y = vLigneHaut2.Y;
                        lstEltStruct.Add(laLigneDD3);

                        D2LineStruct laLigneDD4 = new D2LineStruct();
                        laLigneDD4.Begin.X = vLigneHaut2.X;
                        laLigneDD4.Begin.Y = vLigneHaut2.Y;
                        laLigneDD4.End.X = vLigneBas2.X;
                        laLigneDD4.End.Y = vLigneBas2.Y;
                        lstEltStruct.Add(laLigneDD4);
                        break;
                    // Up-and-over door: three lines forming a rectangle open on the base, twenty
                    // times the view's client-to-user value of 1.0 deep.
                    case 8:
                        //Basculante
                        if (m_bSensGaucheDe1)
                        {   //GAUCHE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) + (0.5 * PI);
                        }
                        else
                        {   //DROITE DE 1
                            dDimAngle = (MathTalteNex.Pente(PtTraitDebut, PtTraitFin)) - (0.5 * PI);
                        }

                        double dPix = laView.ConvertClientToUser(1.0);

                        Vect2D vecteur1 = MathTalteNex.Decalage(PtTraitDebut, dDimAngle, 20.0 * dPix);
                        Vect2D vecteur2 = MathTalteNex.Decalage(PtTraitFin, dDimAngle, 20.0 * dPix);

                        D2LineStruct ligne1Basculante = new D2LineStruct();
                        ligne1Basculante.Begin.X = PtTraitDebut.X;
                        ligne1Basculante.Begin.Y = PtTraitDebut.Y;
                        ligne1Basculante.End.X = vecteur1.X;
                        ligne1Basculante.End.Y = vecteur1.Y;
                        lstEltStruct.Add(ligne1Basculante);

                        D2LineStruct ligne2Basculante = new D2LineStruct();
                        ligne2Basculante.Begin.X = vecteur1.X;
                        ligne2Basculante.Begin.Y = vecteur1.Y;
                        ligne2Basculante.End.X = vecteur2.X;
                        ligne2Basculante.End.Y = vecteur2.Y;
                        lstEltStruct.Add(ligne2Basculante);

                        D2LineStruct ligne3Basculante = new D2LineStruct();
                        ligne3Basculante.Begin.X = vecteur2.X;
                        ligne3Basculante.Begin.Y = vecteur2.Y;
                        ligne3Basculante.End.X = PtTraitFin.X;
                        ligne3Basculante.End.Y = PtTraitFin.Y;
                        lstEltStruct.Add(ligne3Basculante);
                        break;
                    // Codes 9, 10, 11, 14, 15 and 16 share one symbol: a circle whose diameter is
                    // the width, centred on the base midpoint, crossed by two diagonals at +π/4
                    // and -π/4 from the base direction.
                    case 9:
                    case 10:
                    case 11:
                    case 14:
                    case 15:
                    case 16:
                        //Tournante
                        dMoitieGrandeur = dGrandeur / 2.0;
                        Vect2D vectCentre = MathTalteNex.Milieu(PtTraitDebut, PtTraitFin);
                        //Cercle
                        D2CircleStruct cercle = new D2CircleStruct();
                        cercle.Radius = dMoitieGrandeur;
                        cercle.Center = vectCentre;
                        lstEltStruct.Add(cercle);
                        double dAngleRad = MathTalteNex.Pente(PtTraitDebut, PtTraitFin) + (PI / 4.0);

                        Vect2D       PtDeb, PtEnd;
                        PtDeb = MathTalteNex.Decalage(vectCentre, dAngleRad, dMoitieGrandeur);
                        PtEnd = MathTalteNex.Decalage(vectCentre, dAngleRad, -dMoitieGrandeur);
                        //Ligne 1-4
                        D2LineStruct ligne1Tournante = new D2LineStruct();
                        ligne1Tournante.Begin.X = PtDeb.X;
                        ligne1Tournante.Begin.Y = PtDeb.Y;
                        ligne1Tournante.End.X = PtEnd.X;
                        ligne1Tournante.End.Y = PtEnd.Y;
                        lstEltStruct.Add(ligne1Tournante);

                        dAngleRad = MathTalteNex.Pente(PtTraitDebut, PtTraitFin) - (PI / 4.0);
                        PtDeb = MathTalteNex.Decalage(vectCentre, dAngleRad, dMoitieGrandeur);
                        PtEnd = MathTalteNex.Decalage(vectCentre, dAngleRad, -dMoitieGrandeur);

                        //Ligne 2-3
                        D2LineStruct ligne2Tournante = new D2LineStruct();
                        ligne2Tournante.Begin.X = PtDeb.X;
                        ligne2Tournante.Begin.Y = PtDeb.Y;
                        ligne2Tournante.End.X = PtEnd.X;
                        ligne2Tournante.End.Y = PtEnd.Y;
                        lstEltStruct.Add(ligne2Tournante);
                        break;
                    // Any other code adds only the base segments drawn above.
                    default:
                        break;
                }
            }
        }

        #region Infos sur des pieces
        /// <summary>
        /// Structure pour stocker les infos sur la piece en cours
        /// Si la piece contient des murs elle sera de zHTAvecMur sinon de 0
        /// </summary>
        public class InfosPiece
        {
            public string Nom;                              //Nom de la piece
            /// <summary>
            /// Number taken from the shared counter in NouvellePiece; it also names the room file
            /// Z&lt;ID&gt;.xml.
            /// </summary>
            public int ID;
            /// <summary>
            /// A negative height makes EcrirePiece write its 2.50 default; otherwise it is
            /// converted from the current unit.
            /// </summary>
            public double Hauteur;
            /// <summary>
            /// Converted from the current unit and written as the Z of every point of the room; the
            /// constructor sets it to 0.
            /// </summary>
            public double ZDepuisZ0;                        //La hauteur de la piece
            public DesDescriptions m_lesDescriptions;       //Descriptions de la piece
            public List<EltSelect> ListeEltsContourPiece;   //listes de sstruct, elles seront converties en metre à l'ecriture
            public List<MursInt> ListeMursInt;              //Liste des Murs internes
            public List<PtsSeuls> ListePoints;              //Liste des Points seules

            /// <summary>
            /// Constructeur
            /// </summary>
            public InfosPiece(string strPiece, List<EltSelect> lstElts, double dHauteur, int iIdentif)
            {
                Nom = strPiece;
                ID = iIdentif;
                Hauteur = dHauteur;
                ZDepuisZ0 = 0.0;
                ListeMursInt = null;
                ListePoints = null;

                // A given element list is copied so the room owns its contour; a null list leaves
                // the contour null.
                if (lstElts != null)
                {   //Compatible avec piece "lien rigide" mais avec ListeEltsPiece
                    //liste pour pouvoir tout supprimer facilement
                    ListeEltsContourPiece = new List<EltSelect>();
                    ListeEltsContourPiece.AddRange(lstElts);
                }
                else
                {
                    ListeEltsContourPiece = null;
                }
            }

            /// <summary>
            /// Redefinition du ToString()
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // The room shows as its name wherever it is turned into text.
                return Nom;
            }
        }
        #endregion

        /// <summary>
        /// Infos sur le niveau
        /// </summary>
        public class InfosNiveau
        {
            public string m_strNiveau;                              // Nom du niveau
            /// <summary>
            /// Besides numbering the level, this value identifies the outer contour:
            /// ElementsAjoutes and EcrireUnContour compare IDs against it.
            /// </summary>
            public int m_iNumeroNiveau;                             // ID du niveau, c'est le Mur de base
            /// <summary>
            /// Converted from the current unit and written in the level file header.
            /// </summary>
            public double AltitudeZ0;                               //Altitude Z =0 par rapport à tous les élements du niveau
            public List<EltSelect> ListeEltsContourExterieur;      //Liste pour le contour exterieur

            public List<InfosPiece> m_lstPieces;                    //Liste des pièces du niveaux

            public List<InfosOuverture> ListeOuvertures;            //Liste des ouvertures

            /// <summary>
            /// Read-only alias of m_lstPieces; it returns the same list object.
            /// </summary>
            public List<InfosPiece> ListeDesPieces
            {
                get { return m_lstPieces; }
            }

            /// <summary>
            /// Constructeur
            /// </summary>
            public InfosNiveau()
            {
                // The name starts empty rather than null, so Length tests on it do not throw
                // before a name is set.
                m_strNiveau = "";
            }

            /// <summary>
            /// Ecriture du Niveau sur Disque, PieceExt aussi y est inclus
            /// </summary>
            /// <param name="strRepDonnees"> Repertoire de donnes</param>
            /// <param name="lesUnites"></param>
            /// <returns></returns>
            public bool EcrireNiveau(string strRepDonnees, Unites lesUnites)
            {
                try
                {
                    //Fichier
                    string strNomFichier = strRepDonnees + "N" + m_iNumeroNiveau.ToString() + ".xml";
                    System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");
                    using (StreamWriter sWriter = new StreamWriter(strNomFichier, false, encod))
                    {
                        sWriter.WriteLine("<?xml version='1.0' encoding='ISO-8859-1'?>");
                        // The header holds the escaped level name and the converted altitude; the
                        // default height is a fixed text.
                        string strXml = string.Format("<Niveau Magic=\"7\" Nom=\"{0}\" NoEmpilement=\"0\" AltitudeZ0=\"{1}\" HauteurDefaut=\"2.500\">", SecurityElement.Escape(m_strNiveau), NombreDansFichier(lesUnites.UniteCouranteVersDefaut(AltitudeZ0, EnumTypeUnite.Longueur)));
                        sWriter.WriteLine(strXml);

                        #region Ecriture des ouvertures
                        // Openings have their own try block, so an error while writing them is
                        // reported and the outer contour is still written.
                        try
                        {
                            if (ListeOuvertures != null && ListeOuvertures.Count > 0)
                            {
                                sWriter.WriteLine("<LesDonneesOuvertures>");
                                foreach (InfosOuverture Ouv in ListeOuvertures)
                                {
                                    Vect2D v2APiece1 = MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece1);
                                    Vect2D v2BPiece1 = MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece1);
                                    Vect2D v2APiece2 = MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece2);
                                    Vect2D v2BPiece2 = MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece2);
                                    double dLargeur;
                                    // The width comes from the side that holds the joinery, the
                                    // same choice ConstruireEltStruct makes.
                                    if (Ouv.m_bMenuiserieCote1 || Ouv.IDPiece2 <= 0)
                                    {
                                        dLargeur = v2APiece1.Distance(v2BPiece1);
                                    }
                                    else
                                    {
                                        dLargeur = v2APiece2.Distance(v2BPiece2);
                                    }

                                    int IDPiece2;
                                    // A second room equal to the level number, which is the outer
                                    // contour, is written as 0.
                                    if (Ouv.IDPiece2 == m_iNumeroNiveau)
                                    {
                                        IDPiece2 = 0;
                                    }
                                    else
                                    {
                                        IDPiece2 = Ouv.IDPiece2;
                                    }

                                    // All lengths are converted to metres and written with three
                                    // decimals, and booleans are written as 1 or 0.
                                    strXml = string.Format("<Ouverture Numero=\"{0}\" NumPiece1=\"{1}\" NumPiece2=\"{2}\" "
                                                            + "TypeOuverture=\"{3}\" Forme=\"{4}\" Largeur=\"{5}\" Fleche=\"{6}\" "
                                                            + "Epaisseur=\"{7}\" ModeHauteur=\"{8}\" Hauteur1=\"{9}\" Hauteur2=\"{10}\" "
                                                            + "Sens=\"{11}\" PointAppui=\"{12}\" Menuiserie=\"{13}\"", Ouv.m_IDOuverture, Ouv.IDPiece1, IDPiece2,
                                                            Ouv.m_siTypeOuverture, Ouv.m_siForme, NombreDansFichier(dLargeur), NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.m_dFleche)),
                                                            NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.m_dEpaisseurMur)), Ouv.m_siModeHauteur, NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.m_dHauteur1)),
                                                            NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.m_dHauteur2)), (Ouv.m_bSensGaucheDe1 == true) ? 1 : 0, Ouv.m_siPointAppui,
                                                            (Ouv.m_bMenuiserieCote1 == true) ? 1 : 0);

                                    string strDescup;
                                    // Openings with descriptions get an open element holding a
                                    // Description child, the others a self-closing one.
                                    if (EcritureParDescription(out strDescup, Ouv.m_lesDescriptions))
                                    {
                                        strXml += ">";
                                        sWriter.WriteLine(strXml);
                                        if (strDescup != null) sWriter.WriteLine(strDescup);
                                        strXml = "</Ouverture>";
                                        sWriter.WriteLine(strXml);
                                    }
                                    else
                                    {
                                        strXml += "/>";
                                        sWriter.WriteLine(strXml);
                                    }
                                }
                                sWriter.WriteLine("</LesDonneesOuvertures>");
                            }
                        }
                        catch (Exception e)
                        {
                            Program.GererException(e);
                        }
                        #endregion

                        #region Ecriture du Contour exterieur
                        // The outer contour is numbered from 1 as a main contour at Z 0;
                        // constraints gathered for it are not written in this file.
                        if (ListeEltsContourExterieur != null && ListeEltsContourExterieur.Count > 0)
                        {
                            try
                            {
                                int iNumeroPoint = 1;
                                int iNumeroSegment = 1;
                                StringCollection lstLesPoints = new StringCollection();
                                StringCollection lstLesSegments = new StringCollection();
                                StringCollection lstOuvertures = new StringCollection();
                                StringCollection lstContraintes = new StringCollection();

                                // The point, segment and opening sections appear only when
                                // EcrireUnContour succeeds, for instance with at least three
                                // points.
                                if (EcrireUnContour(m_iNumeroNiveau, ref iNumeroPoint, ref iNumeroSegment, ref lstLesPoints, ref lstLesSegments, ref lstOuvertures,
                                                ref lstContraintes, ListeEltsContourExterieur, -1, -1, true, 0.0, lesUnites))
                                {
                                    sWriter.WriteLine("<LesPoints>");
                                    foreach (string strPoint in lstLesPoints)
                                    {
                                        sWriter.WriteLine(strPoint);
                                    }
                                    sWriter.WriteLine("</LesPoints>");
                                    sWriter.WriteLine("<LesSegments>");
                                    foreach (string strPoint in lstLesSegments)
                                    {
                                        sWriter.WriteLine(strPoint);
                                    }
                                    sWriter.WriteLine("</LesSegments>");

                                    // The opening points section is written only when an opening
                                    // lies on the outer contour.
                                    if (lstOuvertures.Count > 0)
                                    {
                                        sWriter.WriteLine("<LesPtsOuvertures>");
                                        foreach (string strPoint in lstOuvertures)
                                        {
                                            sWriter.WriteLine(strPoint);
                                        }
                                        sWriter.WriteLine("</LesPtsOuvertures>");
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Program.GererException(e);
                            }
                        }
                        #endregion

                        //Fermeture du XML
                        sWriter.WriteLine("</Niveau>");
                    }

                    // True is returned even when an opening or contour section failed, since those
                    // errors are reported inside their own catch blocks.
                    return true;
                }
                catch (Exception e)
                {
                    Program.GererException(e);
                }

                return false;
            }

            /// <summary>
            /// Ecrit sur disque uniquement le contour exterieur
            /// </summary>
            /// <param name="strRepDonnees"></param>
            /// <param name="lesUnites"></param>
            /// <returns></returns>
            public bool EcrireContourExterieurDuNiveau(string strRepDonnees, Unites lesUnites)
            {
                // Nothing is done without a folder and a non-empty outer contour; the level file
                // must already exist, or reading it throws and the method reports it and returns
                // false.
                if (strRepDonnees != null && strRepDonnees.Length > 0 && ListeEltsContourExterieur != null && ListeEltsContourExterieur.Count > 0)
                {
                    try
                    {   //Fichier
                        string strNomFichier = strRepDonnees + "N" + m_iNumeroNiveau.ToString() + ".xml";
                        System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");
                        string strTxt = null;

                        using (StreamReader sReader = new StreamReader(strNomFichier, encod))
                        {
                            strTxt = sReader.ReadToEnd();
                        }

                        // Files of 52 characters or fewer are left unchanged; the same limit
                        // applies to the positions found below.
                        if (strTxt != null && strTxt.Length > 52)
                        {   //Fichier n'est pas vide

                            // A file that already holds "<LesPoints>" past its first character is
                            // left as it is, with a message.
                            if (strTxt.IndexOf("<LesPoints>") > 0)
                            {   //Il y a déjà un contour
                                MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT_EXISTE"));
                                return false;
                            }

                            // The text is cut just before the last closing level tag, so the
                            // contour sections can be inserted in front of it.
                            int iPos = strTxt.LastIndexOf("</Niveau>");
                            if (iPos < 0)
                            {
                                // Without a closing tag, a self-closing root is reopened: the text
                                // is cut before its last "/>", ">\n" is appended, and the position
                                // becomes the new text length, so "<Niveau Nom=\"A\"/>" becomes
                                // "<Niveau Nom=\"A\">" plus a newline.
                                int iPos2 = strTxt.LastIndexOf("/>");  //Non sure mais par précaution
                                if (iPos2 > 52)
                                {
                                    strTxt = strTxt.Substring(0, iPos2);
                                    strTxt += ">\n";
                                    iPos = iPos2 + 2;
                                }
                            }

                            if (iPos > 52)
                            {   //Trouver le </Niveau>
                                strTxt = strTxt.Substring(0, iPos);
                                int iNumeroPoint = 1;
                                int iNumeroSegment = 1;
                                StringCollection lstLesPoints = new StringCollection();
                                StringCollection lstLesSegments = new StringCollection();
                                StringCollection lstOuvertures = new StringCollection();
                                StringCollection lstContraintes = new StringCollection();

                                // As in EcrireNiveau, the contour is numbered from 1 as a main
                                // contour at Z 0.
                                if (EcrireUnContour(m_iNumeroNiveau, ref iNumeroPoint, ref iNumeroSegment, ref lstLesPoints, ref lstLesSegments, ref lstOuvertures,
                                                   ref lstContraintes, ListeEltsContourExterieur, -1, -1, true, 0.0, lesUnites))
                                {
                                    // The file is rewritten as the kept text followed by points,
                                    // segments and the closing tag; opening points and constraints
                                    // are not added here.
                                    using (StreamWriter sWriter = new StreamWriter(strNomFichier, false, encod))
                                    {
                                        sWriter.Write(strTxt);
                                        sWriter.WriteLine("<LesPoints>");
                                        foreach (string strPoint in lstLesPoints)
                                        {
                                            sWriter.WriteLine(strPoint);
                                        }

                                        sWriter.WriteLine("</LesPoints>");
                                        sWriter.WriteLine("<LesSegments>");
                                        foreach (string strPoint in lstLesSegments)
                                        {
                                            sWriter.WriteLine(strPoint);
                                        }

                                        sWriter.WriteLine("</LesSegments>");
                                        sWriter.WriteLine("</Niveau>");
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Program.GererException(e);
                    }
                }
                return false;
            }

            /// <summary>
            /// Ecrit sur disque les infos d'une piece
            /// </summary>
            /// <param name="strRepDonnees">Repertoire des Donnees TalteNex</param>
            /// <param name="iNumPiece">position dans la liste des pieces</param>
            /// <param name="lesUnites"></param>
            /// <returns></returns>
            public bool EcrirePiece(string strRepDonnees, int iNumPiece, Unites lesUnites)
            {
                try
                {
                    // The parameter is the position in the room list, not the room ID; an index
                    // out of range is caught and false is returned.
                    InfosPiece interPiece = m_lstPieces[iNumPiece];
                    //Nom du fichier
                    string strNomFichier = strRepDonnees + "Z" + interPiece.ID.ToString() + ".xml";

                    System.Text.Encoding encod = System.Text.Encoding.GetEncoding("ISO-8859-1");
                    using (StreamWriter sWriter = new StreamWriter(strNomFichier, false, encod))
                    {
                        sWriter.WriteLine("<?xml version='1.0' encoding='ISO-8859-1'?>");
                        // A negative height writes 2.50; otherwise the height is converted from
                        // the current unit.
                        double dHauteur = 2.50;   //Par Défaut
                        if (interPiece.Hauteur >= 0.0)
                        {
                            dHauteur = lesUnites.UniteCouranteVersDefaut(interPiece.Hauteur, EnumTypeUnite.Longueur);
                        }
                        string strMonXml = string.Format("<Piece Magic=\"7\" Nom=\"{0}\" EstLiee=\"1\" HauteurPlafondPlat=\"{1}\" DeltaNomX=\"0.000\" DeltaNomY=\"0.000\">", SecurityElement.Escape(interPiece.Nom), NombreDansFichier(dHauteur));
                        sWriter.WriteLine(strMonXml);
                        // Point and segment numbers run on across the main contour, inner walls
                        // and isolated points, so every number is unique within the room file.
                        int iNumeroPoint = 1;
                        int iNumeroSegment = 1;
                        StringCollection lstLesSegments = new StringCollection();
                        StringCollection lstLesOuvertures = new StringCollection();
                        StringCollection lstLesContraintes = new StringCollection();
                        // Points are written as they are produced, while segments, opening points
                        // and constraints are buffered and written after the LesPoints section.
                        sWriter.WriteLine("<LesPoints>");
                        #region Parcour « À travers » les Murs du niveau les bordant et sauvegarde le second point
                        //Tous les Points
                        try
                        {
                            StringCollection lstLesPoints = new StringCollection();
                            //Contour principal
                            if (!EcrireUnContour(interPiece.ID, ref iNumeroPoint, ref iNumeroSegment, ref lstLesPoints, ref lstLesSegments, ref lstLesOuvertures,
                                                   ref lstLesContraintes, interPiece.ListeEltsContourPiece, -1, -1, true, interPiece.ZDepuisZ0, lesUnites))
                            {
                                return false;
                            }

                            foreach (string strPoint in lstLesPoints)
                            {
                                sWriter.WriteLine(strPoint);
                            }
                        }
                        catch (Exception e)
                        {
                            Program.GererException(e);
                        }
                        //Contours internes
                        if (interPiece.ListeMursInt != null)
                        {
                            // Inner walls are written as secondary contours with their constrained
                            // segment numbers; a failure on one wall is reported and the others
                            // are still written.
                            foreach (MursInt Inter in interPiece.ListeMursInt)
                            {
                                try
                                {
                                    StringCollection lstLesPoints = new StringCollection();

                                    if (EcrireUnContour(interPiece.ID, ref iNumeroPoint, ref iNumeroSegment, ref lstLesPoints, ref lstLesSegments, ref lstLesOuvertures,
                                                        ref lstLesContraintes, Inter.ListeEltsMurs, Inter.m_iPremierSegContr, Inter.m_iDernierSegContr, false, interPiece.ZDepuisZ0, lesUnites))
                                    {
                                        foreach (string strPoint in lstLesPoints)
                                        {
                                            sWriter.WriteLine(strPoint);
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Program.GererException(e);
                                }
                            }
                        }
                        //Points seules
                        if (interPiece.ListePoints != null)
                        {
                            // Each isolated point gets its own Point line, one segment with marker
                            // 3, and a constraint linking it to segment m_iSegContr when that
                            // number is positive.
                            foreach (PtsSeuls Inter in interPiece.ListePoints)
                            {
                                try
                                {
                                    double x = MathTalteNex.ConvertirEnMetre(lesUnites, Inter.m_ptStruct.Position.X);
                                    double y = MathTalteNex.ConvertirEnMetre(lesUnites, Inter.m_ptStruct.Position.Y);
                                    // The point uses the room's Z, converted from the current
                                    // unit.
                                    strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"", iNumeroPoint, NombreDansFichier(x), NombreDansFichier(y), NombreDansFichier(lesUnites.UniteCouranteVersDefaut(interPiece.ZDepuisZ0, EnumTypeUnite.Longueur)));

                                    string strDescup;
                                    if (EcritureParDescription(out strDescup, Inter.m_lesDescriptions))
                                    {
                                        strMonXml += ">";
                                        sWriter.WriteLine(strMonXml);
                                        if (strDescup != null) sWriter.WriteLine(strDescup);
                                        strMonXml = "</Point>";
                                        sWriter.WriteLine(strMonXml);
                                    }
                                    else
                                    {
                                        strMonXml += "/>";
                                        sWriter.WriteLine(strMonXml);
                                    }
                                    strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"3\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                                    lstLesSegments.Add(strMonXml);
                                    if (Inter.m_iSegContr > 0)
                                    {
                                        strMonXml = string.Format("<Contrainte Type=\"3\" ValMesuree=\"0.000\" Num1=\"{0}\" Num2=\"{1}\" EstCalculee=\"1\"/>", iNumeroPoint, Inter.m_iSegContr);
                                        lstLesContraintes.Add(strMonXml);
                                    }
                                    iNumeroPoint++;
                                    iNumeroSegment++;
                                }
                                catch (Exception e)
                                {
                                    Program.GererException(e);
                                }
                            }
                        }
                        #endregion

                        // Segments are written after all points, including those of the inner
                        // walls and isolated points.
                        sWriter.WriteLine("</LesPoints>");
                        sWriter.WriteLine("<LesSegments>");
                        foreach (string strPoint in lstLesSegments)
                        {
                            sWriter.WriteLine(strPoint);
                        }

                        sWriter.WriteLine("</LesSegments>");
                        //Les Ouvertures
                        if (lstLesOuvertures.Count > 0)
                        {
                            sWriter.WriteLine("<LesPtsOuvertures>");
                            foreach (string strPoint in lstLesOuvertures)
                            {
                                sWriter.WriteLine(strPoint);
                            }
                            sWriter.WriteLine("</LesPtsOuvertures>");
                        }
                        //Les Contraintes
                        if (lstLesContraintes.Count > 0)
                        {
                            sWriter.WriteLine("<LesContraintes>");
                            foreach (string strPoint in lstLesContraintes)
                            {
                                sWriter.WriteLine(strPoint);
                            }

                            sWriter.WriteLine("</LesContraintes>");
                        }

                        sWriter.WriteLine("</Piece>");
                    }
                    return true;
                }
                catch (Exception e)
                {
                    Program.GererException(e);
                }

                return false;
            }

            /// <summary>
            /// Permet d'ecrire tous les points d'un contour uniquement lorsqu'on est sur 
            /// que le contour est valide
            /// </summary>
            /// <param name="iIDContour">Pour voir les ouvertures à prendre</param>
            /// <param name="iNumeroPoint"></param>
            /// <param name="iNumeroSegment"></param>
            /// <param name="lstPoints"></param>
            /// <param name="lstSegments"></param>
            /// <param name="lstOuvertures"></param>
            /// <param name="lstContraintes"></param>
            /// <param name="lstEltsMurs">contour ferme donc premier = dernier</param>
            /// <param name="iContrPosPremierPt"></param>
            /// <param name="iContrPosDernierPt"></param>
            /// <param name="bPrincipal"></param>
            /// <param name="dZDepuisZ0"></param>
            /// <param name="lesUnites"></param>
            /// <returns></returns>
            protected bool EcrireUnContour(int iIDContour, ref int iNumeroPoint, ref int iNumeroSegment, ref StringCollection lstPoints, ref StringCollection lstSegments, ref StringCollection lstOuvertures, ref StringCollection lstContraintes,
                                    List<EltSelect> lstEltsMurs, int iContrPosPremierPt, int iContrPosDernierPt, bool bPrincipal, double dZDepuisZ0, Unites lesUnites)
            {
                // Builds text lines into the caller's collections and advances the shared point
                // and segment counters by reference, so several contours can be numbered in one
                // sequence.
                try
                {   //Extraire les points à partir des liste de curves
                    List<VectTalteNex> lstVectTalteNex = new List<VectTalteNex>();

                    // All elements are flattened into one point list in order; an element that
                    // fails is reported and skipped.
                    foreach (EltSelect elt in lstEltsMurs)
                    {
                        try
                        {
                            RenseignerLesPoints(lesUnites, elt.m_eltStruct, elt.m_bMemeSensD2Engine, ref lstVectTalteNex);
                        }
                        catch (Exception e)
                        {
                            Program.GererException(e);
                        }
                    }

                    // A main contour needs at least three points and an inner wall at least one (a
                    // full circle, a round post, gives a single entry). With fewer, nothing is added
                    // to any list and the caller gets false.
                    if ((lstVectTalteNex.Count < 1 && !bPrincipal) || (lstVectTalteNex.Count < 3 & bPrincipal))
                    {
                        // Nothing has been added to any collection yet, so the counters stay
                        // unchanged.
                        return false;
                    }

                    //c'est un contour fermé si 1er point = dernier
                    bool bContourFerme = false;
                    // The contour is closed when its first and last points match within the unit
                    // tolerance.
                    if (lstVectTalteNex.Count > 1 && MathTalteNex.EstIdentique(lesUnites, lstVectTalteNex[0].m_Vect.X, lstVectTalteNex[0].m_Vect.Y, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect.X, lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect.Y))
                    {
                        bContourFerme = true;
                    }

                    //je sotck tous les points dans le fichier
                    dZDepuisZ0 = lesUnites.UniteCouranteVersDefaut(dZDepuisZ0, EnumTypeUnite.Longueur);
                    // Remembered so a closed inner wall can point its last segment back at its own
                    // first point.
                    int iNumeroPtDebutContour = iNumeroPoint;
                    // The first entry is always written as a point, in metres with the contour's
                    // Z.
                    string strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                                    iNumeroPoint, NombreDansFichier(lstVectTalteNex[0].m_Vect.X), NombreDansFichier(lstVectTalteNex[0].m_Vect.Y), NombreDansFichier(dZDepuisZ0));
                    lstPoints.Add(strMonXml);
                    // A single entry, such as a full circle, becomes one point at the centre and
                    // one segment with marker 7 whose value is the radius.
                    if (lstVectTalteNex.Count == 1)
                    {   //Cas d'un seul Segment
                        strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"7\" Valeur=\"{2}\" Calcul=\"1\" Caractere=\"0\"/>",
                                                   iNumeroSegment, iNumeroPoint, NombreDansFichier(lstVectTalteNex[0].m_dVal));
                        lstSegments.Add(strMonXml);
                        iNumeroPoint++;
                        iNumeroSegment++;
                        return true;
                    }

                    // An open inner wall that rests on another segment gets a type 3 constraint
                    // between its first point and that segment number.
                    if (!bPrincipal && !bContourFerme && iContrPosPremierPt > 0)
                    {   //Segment qui s'appuye sur un seul autre
                        strMonXml = string.Format("<Contrainte Type=\"3\" ValMesuree=\"0.000\" Num1=\"{0}\" Num2=\"{1}\" EstCalculee=\"1\"/>", iNumeroPoint, iContrPosPremierPt);
                        lstContraintes.Add(strMonXml);
                    }

                    // The first segment gets marker 1 for a main contour and 5 for an inner wall.
                    if (bPrincipal)
                    {   //Premier point du doigt
                        strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"1\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                    }
                    else
                    {   //Mur Interne
                        strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"5\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                    }
                    lstSegments.Add(strMonXml);
                    iNumeroPoint++;
                    iNumeroSegment++;
                    // The middle entries become points whose segments get marker 4 for an arc
                    // midpoint and 0 for a vertex; for a closed square stored as five entries with
                    // the last equal to the first, entries 1 to 3 are written here and the last
                    // one is skipped.
                    for (int i = 1; i < lstVectTalteNex.Count - 1; i++)
                    {
                        strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                        iNumeroPoint, NombreDansFichier(lstVectTalteNex[i].m_Vect.X), NombreDansFichier(lstVectTalteNex[i].m_Vect.Y), NombreDansFichier(dZDepuisZ0));
                        lstPoints.Add(strMonXml);
                        if (lstVectTalteNex[i].m_enumType == enumTypeVectTalteNex.ARC)
                        {
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"4\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                            lstSegments.Add(strMonXml);
                        }
                        else
                        {   //Type = 0 = ligne
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"0\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                            lstSegments.Add(strMonXml);
                        }
                        iNumeroPoint++;
                        iNumeroSegment++;
                    }
                    // An open contour also writes its last point; a main contour then closes with
                    // a segment of marker 2 pointing at point 1, while an inner wall ends with
                    // marker 6.
                    if (!bContourFerme)
                    {
                        strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                       iNumeroPoint, NombreDansFichier(lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect.X), NombreDansFichier(lstVectTalteNex[lstVectTalteNex.Count - 1].m_Vect.Y), NombreDansFichier(dZDepuisZ0));
                        lstPoints.Add(strMonXml);
                        if (bPrincipal)
                        {   //Type du Dernier Point = 2
                            if (lstVectTalteNex[lstVectTalteNex.Count - 1].m_enumType == enumTypeVectTalteNex.ARC)
                            {
                                //Ne doit pas arriver
                                strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"4\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                                lstSegments.Add(strMonXml);
                            }
                            else
                            {
                                strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"0\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                                lstSegments.Add(strMonXml);
                            }
                            iNumeroPoint++;
                            iNumeroSegment++;

                            // Point 1 is literal here: every caller writes its main contour first
                            // with the counter at 1.
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"1\" Marqueur=\"2\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment);
                            lstSegments.Add(strMonXml);
                            iNumeroSegment++;
                        }
                        else
                        {   //Type du Dernier Point = 6
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"6\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPoint);
                            lstSegments.Add(strMonXml);
                            // The end of an open inner wall gets a type 3 constraint with segment
                            // iContrPosDernierPt when that number is positive.
                            if (iContrPosDernierPt > 0)
                            {   //Segment qui s'appuye sur un seul autre
                                strMonXml = string.Format("<Contrainte Type=\"3\" ValMesuree=\"0.000\" Num1=\"{0}\" Num2=\"{1}\" EstCalculee=\"1\"/>", iNumeroPoint, iContrPosDernierPt);
                                lstContraintes.Add(strMonXml);
                            }
                            iNumeroPoint++;
                            iNumeroSegment++;
                        }
                    }
                    //Contour fermé
                    else
                    {
                        // A closed contour adds no point for its repeated end: a main contour
                        // closes with marker 2 on point 1, and an inner wall with marker 6 on its
                        // own first point.
                        if (bPrincipal)
                        {//Cas lien rigide ou autres solivages, rajouter le dernier segment
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"1\" Marqueur=\"2\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment);
                        }
                        else
                        {
                            strMonXml = string.Format("<Segment Numero=\"{0}\" NumPt=\"{1}\" Marqueur=\"6\" Valeur=\"0.000\" Calcul=\"1\" Caractere=\"0\"/>", iNumeroSegment, iNumeroPtDebutContour);
                        }
                        lstSegments.Add(strMonXml);
                        iNumeroSegment++;
                    }
                    //Seulement si contour principale de la piece
                    if (bPrincipal && ListeOuvertures != null)
                    {
                        foreach (InfosOuverture Ouv in ListeOuvertures)
                        {
                            if (Ouv.IDPiece1 == iIDContour)
                            {
                                strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                                           iNumeroPoint, NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece1.X)), NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece1.Y)), NombreDansFichier(dZDepuisZ0));
                                lstPoints.Add(strMonXml);
                                iNumeroPoint++;
                                //
                                strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                                           iNumeroPoint, NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece1.X)), NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece1.Y)), NombreDansFichier(dZDepuisZ0));
                                lstPoints.Add(strMonXml);
                                iNumeroPoint++;
                                //
                                strMonXml = string.Format("<Ouverture Numero=\"{0}\" NumSeg=\"{1}\" NumPt1=\"{2}\" NumPt2=\"{3}\"/>", Ouv.m_IDOuverture, Ouv.SegmentPiece1, iNumeroPoint - 2, iNumeroPoint - 1);
                                lstOuvertures.Add(strMonXml);
                            }
                            else if (Ouv.IDPiece2 == iIDContour)
                            {
                                strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                                           iNumeroPoint, NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece2.X)), NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectAPiece2.Y)), NombreDansFichier(dZDepuisZ0));
                                lstPoints.Add(strMonXml);
                                iNumeroPoint++;
                                //
                                strMonXml = string.Format("<Point Numero=\"{0}\" X=\"{1}\" Y=\"{2}\" Z=\"{3}\" Hauteur=\"-1.000\" Calcul=\"1\" Caractere=\"2\"/>",
                                                           iNumeroPoint, NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece2.X)), NombreDansFichier(MathTalteNex.ConvertirEnMetre(lesUnites, Ouv.vectBPiece2.Y)), NombreDansFichier(dZDepuisZ0));
                                lstPoints.Add(strMonXml);
                                iNumeroPoint++;
                                // N°seg=0 si ouverture  = mur
                                strMonXml = string.Format("<Ouverture Numero=\"{0}\" NumSeg=\"{1}\" NumPt1=\"{2}\" NumPt2=\"{3}\"/>", Ouv.m_IDOuverture, Ouv.SegmentPiece2, iNumeroPoint - 2, iNumeroPoint - 1);
                                lstOuvertures.Add(strMonXml);
                            }
                        }
                    }
                    return true;
                }
                catch (Exception e)
                {
                    Program.GererException(e);
                }

                return false;
            }

            /// <summary>
            /// Ecriture d'une chaine sur le format Description
            /// </summary>
            /// <param name="strDescript"></param>
            /// <param name="lesDescriptions"></param>
            /// <returns></returns>
            public bool EcritureParDescription(out string strDescript, DesDescriptions lesDescriptions)
            {
                // Builds a self-closing Description element whose Liste attribute holds
                // "type=group=text;" for each entry, with the text escaped; type 2, group 5 and
                // "A&B" give "2=5=A&amp;B;".
                if (lesDescriptions != null && lesDescriptions.m_descriptions != null && lesDescriptions.m_descriptions.Count > 0)
                {
                    strDescript = "<Description Liste=\"";
                    for (int i = 0; i < lesDescriptions.m_descriptions.Count; i++)
                    {
                        strDescript += string.Format("{0}={1}={2};", (int)lesDescriptions.m_eType, lesDescriptions.m_descriptions[i].m_iGroupe, SecurityElement.Escape(lesDescriptions.m_descriptions[i].m_strTexte));
                    }
                    strDescript += "\"/>";
                    return true;
                }
                // With no descriptions, the output is null and false tells the caller to write a
                // self-closing element.
                strDescript = null;
                return false;
            }
        }

        #region Canevas
        /// <summary>
        /// Structure pour stocker les informations sur les canevas
        /// Les coordonnées seront passées en unité en en sortie
        /// </summary>
        public class InfosCanevas
        {
            /// <summary>
            /// Must be non-empty for EcrireLeCanevas to write anything; it is also the canvas name
            /// in Projet.xml.
            /// </summary>
            public string Nom;
            /// <summary>
            /// Structures copied from the drawing by AjouterUnCanevas, still in the current unit;
            /// they are converted to metres as they are written.
            /// </summary>
            public List<D2ElementStruct> ListeEltStruct;

            //NE pas réutiliser ces variables, pas reinitialisée
            //à chaque appel
            private int m_iNumeroPt = 1;
            private int m_iNumeroSeg = 1;

            /// <summary>
            /// Name and elements are filled by AjouterUnCanevas after construction.
            /// </summary>
            public InfosCanevas()
            {
            }

            /// <summary>
            /// Ecriture d'un canevas sur disque
            /// </summary>
            /// <param name="strRepDonnees"></param>
            /// <param name="iNumero"></param>
            /// <param name="lesUnites"></param>
            /// <returns></returns>
            public bool EcrireLeCanevas(string strRepDonnees, int iNumero, Unites lesUnites)
            {
                // A canvas is written only with a folder, a positive number and a name; otherwise
                // false is returned and the canvas is left out of Projet.xml.
                if (strRepDonnees != null && strRepDonnees.Length > 0 && iNumero > 0 && Nom != null && Nom.Length > 0)
                {
                    try
                    {
                        //Fichier
                        string strNomFichier = strRepDonnees + "C" + iNumero.ToString() + ".xml";
                        // Unlike the level and room files, canvas files are built as a DOM and
                        // saved in one call.
                        XmlDocument xmlDoc = new XmlDocument();
                        // The counters are reset so each canvas file numbers its points and
                        // segments from 1.
                        m_iNumeroPt = 1;
                        m_iNumeroSeg = 1;

                        Hashtable hashAtt = new Hashtable();
                        hashAtt.Add("Magic", "7");
                        hashAtt.Add("Nom", Nom);
                        // The Canevas root is created with no parent, so it becomes the document
                        // element.
                        XmlNode xmlNodeFilleCanevas = Donnees.CreerUnNoeud(xmlDoc, null, "Canevas", hashAtt);
                        // Without elements the file holds only the root node and true is still
                        // returned.
                        if (xmlNodeFilleCanevas != null && ListeEltStruct != null)
                        {
                            // Les points
                            XmlNode xmlNodeFilLesPts = Donnees.CreerUnNoeud(xmlDoc, xmlNodeFilleCanevas, "LesPoints", null);
                            // Les Segments
                            XmlNode xmlNodeFilLesSegs = Donnees.CreerUnNoeud(xmlDoc, xmlNodeFilleCanevas, "LesSegments", null);
                            if (xmlNodeFilLesPts != null && xmlNodeFilLesSegs != null)
                            {
                                foreach (D2ElementStruct eltStruct in ListeEltStruct)
                                {
                                    // Points and segments of every element go under the two
                                    // section nodes, in list order.
                                    EcrireEltStruct(xmlDoc, eltStruct, lesUnites, xmlNodeFilLesPts, xmlNodeFilLesSegs);
                                }
                            }
                        }

                        // Saving overwrites any existing C<number>.xml.
                        xmlDoc.Save(strNomFichier);

                        return true;
                    }
                    catch (Exception e)
                    {
                        Program.GererException(e);
                    }
                }

                return false;
            }

            /// <summary>
            /// Ecrit un eltStruct sur le disque dans le format du TalteNex
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="eltStruct"></param>
            /// <param name="lesUnites"></param>
            /// <param name="xmlNodeLesPoints"></param>
            /// <param name="xmlNodeLesSegments"></param>
            protected void EcrireEltStruct(XmlDocument doc, D2ElementStruct eltStruct, Unites lesUnites, XmlNode xmlNodeLesPoints, XmlNode xmlNodeLesSegments)
            {
                // Writes each element as its own run of points, with no joining of shared
                // endpoints and no direction handling, unlike RenseignerLesPoints.
                if (doc != null && eltStruct != null && xmlNodeLesPoints != null && xmlNodeLesSegments != null)
                {	//Convertir en struct C++ pointU
                    switch (eltStruct.Type)
                    {
                        case D2ElementType.CompCurve:
                            // Composite curves and sets are written by recursing into their parts
                            // with the same section nodes.
                            foreach (D2ElementStruct info in (eltStruct as D2CompCurveStruct).Curves)
                            {
                                EcrireEltStruct(doc, info, lesUnites, xmlNodeLesPoints, xmlNodeLesSegments);
                            }
                            break;
                        case D2ElementType.Set:
                            foreach (D2ElementStruct info in (eltStruct as D2SetStruct).Elements)
                            {
                                EcrireEltStruct(doc, info, lesUnites, xmlNodeLesPoints, xmlNodeLesSegments);
                            }
                            break;
                        case D2ElementType.Line:
                            {
                                // A line gives two points: its start with segment marker 5 and its
                                // end with marker 6.
                                D2LineStruct ligne = eltStruct as D2LineStruct;
                                Vect2D vect = MathTalteNex.ConvertirEnMetre(lesUnites, ligne.Begin);
                                int iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                EcrireUnSegment(doc, iNumeroPt, 5, xmlNodeLesSegments);
                                //
                                vect = MathTalteNex.ConvertirEnMetre(lesUnites, ligne.End);
                                iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                EcrireUnSegment(doc, iNumeroPt, 6, xmlNodeLesSegments);
                            }
                            break;
                        case D2ElementType.Polygon:
                            // A polygon with at least two vertices gives its first vertex marker
                            // 5, its middle vertices marker 0 and its last vertex marker 6.
                            Vect2DCollection lstPoints = (eltStruct as D2PolygonStruct).Points;
                            if (lstPoints.Count > 1)
                            {
                                Vect2D vect = MathTalteNex.ConvertirEnMetre(lesUnites, lstPoints[0]);
                                int iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                EcrireUnSegment(doc, iNumeroPt, 5, xmlNodeLesSegments);
                                //
                                for (int i = 1; i < lstPoints.Count - 1; i++)
                                {
                                    vect = MathTalteNex.ConvertirEnMetre(lesUnites, lstPoints[i]);
                                    iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                    EcrireUnSegment(doc, iNumeroPt, 0, xmlNodeLesSegments);
                                }
                                //
                                vect = MathTalteNex.ConvertirEnMetre(lesUnites, lstPoints[lstPoints.Count - 1]);
                                iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                EcrireUnSegment(doc, iNumeroPt, 6, xmlNodeLesSegments);
                            }
                            break;
                        case D2ElementType.Circle:
                            {
                                D2CircleStruct cercle = eltStruct as D2CircleStruct;
                                // Only arcs are written, as start, midpoint and end with markers
                                // 5, 4 and 6; full circles add nothing.
                                if (cercle.IsPartial)
                                {	//Si c'est un arc
                                    Vect2D vect = MathTalteNex.ConvertirEnMetre(lesUnites, cercle.ParameterPoint(0.0));
                                    int iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                    EcrireUnSegment(doc, iNumeroPt, 5, xmlNodeLesSegments);
                                    //
                                    vect = MathTalteNex.ConvertirEnMetre(lesUnites, cercle.ParameterPoint(0.5));
                                    iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                    EcrireUnSegment(doc, iNumeroPt, 4, xmlNodeLesSegments);
                                    //
                                    vect = MathTalteNex.ConvertirEnMetre(lesUnites, cercle.ParameterPoint(1.0));
                                    iNumeroPt = EcrireUnPoint(doc, vect, xmlNodeLesPoints);
                                    EcrireUnSegment(doc, iNumeroPt, 6, xmlNodeLesSegments);
                                }
                            }
                            break;
                        // Other element types, such as points or texts, are not written to the
                        // canvas.
                        default:
                            break;
                    }
                }
            }

            /// <summary>
            /// Ecriture d'un point dans le doc xml
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="vect"></param>
            /// <param name="xmlNodeLesPoints"></param>
            /// <returns></returns>
            protected int EcrireUnPoint(XmlDocument doc, Vect2D vect, XmlNode xmlNodeLesPoints)
            {
                // The point takes the current counter as its number, the counter moves on, and
                // that number is returned; the Z is always 0 in a canvas.
                if (doc != null && xmlNodeLesPoints != null)
                {
                    Hashtable hashAtt = new Hashtable();
                    hashAtt.Add("Numero", m_iNumeroPt.ToString());
                    m_iNumeroPt++;
                    hashAtt.Add("X", Donnees.NombreDansFichier(vect.X));
                    hashAtt.Add("Y", Donnees.NombreDansFichier(vect.Y));
                    hashAtt.Add("Z", "0.000");
                    hashAtt.Add("Hauteur", "-1.000");
                    hashAtt.Add("Calcul", "1");
                    hashAtt.Add("Caractere", "2");
                    Donnees.CreerUnNoeud(doc, xmlNodeLesPoints, "Point", hashAtt);
                    return m_iNumeroPt - 1;
                }
                // 0 is returned when the point was not written, and EcrireUnSegment then writes no
                // segment because it requires a positive point number.
                return 0;
            }

            /// <summary>
            /// Ecriture d'un segment dans le document
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="iNumeroPt"></param>
            /// <param name="iMarqueur"></param>
            /// <param name="xmlNodeLesSegments"></param>
            /// <returns></returns>
            protected int EcrireUnSegment(XmlDocument doc, int iNumeroPt, int iMarqueur, XmlNode xmlNodeLesSegments)
            {
                // The segment takes the current segment counter as its number and refers to the
                // given point number with the given marker; the value, calculation and character
                // attributes are fixed.
                if (doc != null && iNumeroPt > 0 && xmlNodeLesSegments != null)
                {
                    Hashtable hashAtt = new Hashtable();
                    hashAtt.Add("Numero", m_iNumeroSeg.ToString());
                    m_iNumeroSeg++;
                    hashAtt.Add("NumPt", iNumeroPt.ToString());
                    hashAtt.Add("Marqueur", iMarqueur.ToString());
                    hashAtt.Add("Valeur", "0.000");
                    hashAtt.Add("Calcul", "1");
                    hashAtt.Add("Caractere", "0");
                    Donnees.CreerUnNoeud(doc, xmlNodeLesSegments, "Segment", hashAtt);
                    return m_iNumeroSeg - 1;
                }
                // 0 means no segment was written, because of a null document or section or a point
                // number that is not positive.
                return 0;
            }
        }
        #endregion
    }
}
