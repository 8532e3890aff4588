/*
 * Fills a Telerik property grid with facts about whatever is selected in the project. It asks the
 * native bridge FormPrincipale.PontTalteNex for each value as text, parses numbers with
 * ConvertirEnDouble and formats them with Unites. Every public Charger method first calls
 * DebutChargement, which skips an unchanged selection and records it in the MLast fields, then
 * adds rows through AddText, and ends with FinChargement, which shows the store and re-enables the
 * check-box handler. Toggling the walls or openings check box saves the setting and replays the
 * recorded selection with bForcer set. A lower panel shows a 3D preview of a wall or a facade
 * through native view handles that DeleteApercus releases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Commun;
using Commun.Various.AppSettings.Profile;
using Telerik.WinControls.UI;
using VizaLien;

namespace TalteNex.Forms
{
    /// <summary>
    /// The kinds of cut-out that GetDecoupesPiece filters on (VizaPont.enumTypeObjet.ALL takes
    /// them all): floor and ceiling cut-outs of a room, and the cut-outs of the level surface
    /// that the tree shows under the rooms and zones.
    /// </summary>
    public enum enumTypeDecoupe : short
    {
        /// <summary>
        /// Each value is cast to short when passed to GetDecoupesPiece. PLAFOND lists a room's
        /// ceiling cut-outs, whose names and heights the room case shows. SOL lists its floor
        /// cut-outs: a single floor cut-out supplies the first ceiling height of a room and the
        /// figures of a zone's room.
        /// </summary>
        SOL = 0,
        PLAFOND = 1,
        NIVEAU = 2
    }

    /// <summary>
    /// The form filter of GetLesDescriptions: any form. The descriptions dialog asks for 1 (plain
    /// descriptions) and 2 (descriptions on coverings).
    /// </summary>
    public enum enumTypeFormeDescr : short
    {
        /// <summary>
        /// The only member. Every GetLesDescriptions call in this form passes it cast to short, so
        /// descriptions of every form are listed, whatever kind of owner is asked for.
        /// </summary>
        FORMDESCRQUELCONQUE = 0
    }

    public partial class Proprietes : Form
    {
        // La précision admise pour considérer que le zéro est atteind
        private const double Precision = 0.001;

        // La vue en 3D de la paroi sélectionnée
        private IntPtr MLaVueParoi;

        /// <summary>
        /// La vue en 3D d'une façade (empilée)
        /// </summary>
        private IntPtr MLaVueFacade;

        // La largeur de la vue en 3D
        private int MVueWidth;

        // La hauteur de la vue en 3D
        private int MVueHeight;

        // La prise en compte ou non des ouvertures dans les calculs
        private bool MAvecOuverture;

        // La prise en compte ou non des murs/poteaux intérieurs dans les calculs
        private bool MAvecMurs;

        // Pour éviter de charger à chaque fois les mèmes infos
        private IntPtr[] MLastTabData;
        /// <summary>
        /// Object handles of the last selection, or null when it held only data handles.
        /// RepositionnerApresCheckDim uses the null to send a replay to the Data loaders rather
        /// than the Objet loaders.
        /// </summary>
        private IntPtr[] MLastTabObj;
        /// <summary>
        /// Per-object kind of the last selection, parallel to MLastTabObj. The loaders read 0 as an
        /// item of a room or level, 1 as a canvas item and any other value as a facade item.
        /// </summary>
        private short[] MLastTabType;
        /// <summary>
        /// Type of the last loaded selection. DebutChargement compares it with the requested type,
        /// so the same handles loaded as another type are rebuilt rather than skipped.
        /// </summary>
        private VizaPont.enumTypeObjet MLastEnumType;

        // Déclaration des catégories de propriétés
        private readonly string MStrCategorie1 = "Caractéristiques";
        /// <summary>
        /// The category names also act as keys. The double-click handler compares a row's Category
        /// with MStrCategorie1 and MStrCategorie4, so renaming one of them changes which rows can
        /// open a file.
        /// </summary>
        private readonly string MStrCategorie2 = "Dimensions";
        /// <summary>
        /// Holds every room, cut-out and level dimension row, together with the calculation check
        /// boxes that AjoutCheckDim and the segment pass add.
        /// </summary>
        private readonly string MStrCategorie3 = "Dimensions Plafond";
        /// <summary>
        /// Used for the ceiling height and for the flat, sloped and vertical ceiling surfaces of
        /// rooms and cut-outs.
        /// </summary>
        private readonly string MStrCategorie4 = "Les fichiers liés";
        /// <summary>
        /// Category of the rows that AjouterDescription builds, one row per description group.
        /// </summary>
        private readonly string MStrCategorie5 = "Les descriptions";
        /// <summary>
        /// Name of the INFORMATION row that holds a file path. The double-click handler finds that
        /// row by this name inside MStrCategorie1 and opens its value.
        /// </summary>
        private readonly string MStrFichierLie = "Fichier sur disque";

        // Pour savoir si la fenêtre est en cours de chargement des propriétés
        // ... du côté .net
        private bool MInitCharger = true;

        // La liste des noms de propriétés importantes à mettre en évidence
        private readonly List<string> MLstImportantItemName = new List<string>();
        // La mémoire de la position du Spliter
        private int MLastSplitterDistance = -1;
        /// <summary>
        /// Builds the controls, puts the panel in its empty state and reads the two calculation
        /// switches from the profile. No selection is remembered yet, so the first load always runs
        /// in full.
        /// </summary>
        public Proprietes()
        {
            InitializeComponent();

            // The help bar stays hidden until a selected row has a non-empty description, which
            // SelectedGridItemChanged checks. The preview panel stays collapsed until a wall or
            // facade view is created.
            radPropertyGrid.HelpVisible = false;
            radLabelNoValid.Visible = true;
            splitContainer.Panel2Collapsed = true;
            MLaVueFacade = IntPtr.Zero;
            MLaVueParoi = IntPtr.Zero;

            // A missing key reads as 1, so both switches start on. Any stored value other than 1
            // means off. BoolitemDimensions_PropertyChanged writes 1 or 0 back under the same
            // section and keys.
            MAvecOuverture = FormPrincipale.M_iniParam.GetValue("General", "Avec Ouvertures", 1) == 1;
            MAvecMurs = FormPrincipale.M_iniParam.GetValue("General", "Avec Murs-Poteaux", 1) == 1;
        }

        // Pour mettre en évidence les propriétés dites importantes
        // -------------------------------------------------------------------------------------
        private void radPropertyGrid_ItemFormatting(object sender, PropertyGridItemFormattingEventArgs e)
        {
            // Runs each time the grid formats a row. Only PropertyGridItem rows are styled; any
            // other item passed in keeps the theme colours.
            PropertyGridItem item = e.Item as PropertyGridItem;
            if (item != null)
            {
                // Rows whose value prints as True or False get a plain CornflowerBlue fill. These
                // are the check boxes added by AjoutCheckDim, by the facade case and by the
                // segment pass. One colour means the fill has no gradient.
                if (item.Value != null && (item.Value.ToString() == "True" || item.Value.ToString() == "False"))
                {
                    e.VisualElement.NumberOfColors = 1;
                    e.VisualElement.BackColor = Color.CornflowerBlue;
                }
                else
                {
                    // Each branch that does not colour resets the local value. Without this, a
                    // colour set while formatting one row would stay when the same visual element
                    // is formatted for another row.
                    e.VisualElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                }

                // The label is matched against the names AddText recorded for rows flagged
                // important. DebutChargement and Initialiser clear that list, so only rows of the
                // current store turn red.
                if (MLstImportantItemName.Contains(item.Label))
                {
                    e.VisualElement.ForeColor = Color.Red;
                }
                else
                {
                    e.VisualElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                }
            }
        }

        /// <summary>
        /// L'évènement dit que la dimension à changé
        /// </summary>
        // ---------------------------------------------------------------------------
        private void splitContainer_SizeChanged(object sender, EventArgs e)
        {
            // Places the preview beside the grid when the form is wider than tall, and below it
            // otherwise; Orientation.Vertical puts the two panels side by side. The splitter is
            // recomputed only when the orientation actually flips, so an ordinary resize keeps its
            // position.
            if (Width > Height)
            {
                if (splitContainer.Orientation == Orientation.Horizontal)
                {
                    splitContainer.Orientation = Orientation.Vertical;
                    InitDimSplitContainer();
                }
            }
            else
            {
                if (splitContainer.Orientation == Orientation.Vertical)
                {
                    splitContainer.Orientation = Orientation.Horizontal;
                    InitDimSplitContainer();
                }
            }
        }

        /// <summary>
        /// L'évènement dit ques l'affichage de la vue client du panel 2 a changé
        /// </summary>
        // ---------------------------------------------------------------------------
        private void splitContainer_Panel2_SizeChanged(object sender, EventArgs e)
        {
            // The cached size is what Paint passes to the drawing calls and what the InitVue calls
            // receive when a preview is created. It is only read, never used to resize anything.
            MVueWidth = splitContainer.Panel2.Width;
            MVueHeight = splitContainer.Panel2.Height;
        }

        /// <summary>
        /// L'évènement dit que le splitter vient de changer de place
        /// </summary>
        // ---------------------------------------------------------------------------
        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The field starts at -1 and changes only here. While it is -1, the facade and wall
            // loaders call InitDimSplitContainer before creating a preview; after that they leave
            // the splitter where it is.
            MLastSplitterDistance = splitContainer.SplitterDistance;
        }

        /// <summary>
        /// L'évènement déclenché lors d'un Paint du panel de dessnin
        /// </summary>
        // ---------------------------------------------------------------------------
        private void splitContainer_Panel2_Paint(object sender, PaintEventArgs e)
        {
            // The wall view is tested first. DebutChargement releases both views before each load,
            // and a load creates at most one of them, so normally only one handle is non-zero. A
            // zero cached width or height skips the native call.
            if (MLaVueParoi != IntPtr.Zero && MVueWidth > 0 && MVueHeight > 0)
            {
                // Drawing goes to the panel's window handle with the cached size, so the size must
                // be current before the first Paint after a view is created.
                FormPrincipale.PontTalteNex.DessinerParoiDeFace(splitContainer.Panel2.Handle, MLaVueParoi, MVueWidth, MVueHeight);
            }
            else if (MLaVueFacade != IntPtr.Zero && MVueWidth > 0 && MVueHeight > 0)
            {
                FormPrincipale.PontTalteNex.DessinerFacadeDeDessus(splitContainer.Panel2.Handle, MLaVueFacade, MVueWidth, MVueHeight);
            }
        }

        /// <summary>
        /// Double-clique sur un champ de propriétés
        /// </summary>
        // ---------------------------------------------------------------------------
        private void radPropertyGrid_DoubleClick(object sender, EventArgs e)
        {
            // Opens the file behind a linked-file row, or the file of a selected linked-file item,
            // by handing the row's text value to Process.Start.
            if ((radPropertyGrid?.SelectedGridItem != null))
            {
                // Only PropertyGridItem rows carry a Category, a Name and a Value to test, so
                // other selected items are ignored.
                if (radPropertyGrid.SelectedGridItem is PropertyGridItem gridItem)
                {
                    // A missing file, or a path that Process.Start cannot open, throws. The
                    // exception is swallowed, so the double-click simply does nothing.
                    try
                    {
                        // Check-box rows hold bool values and never match here, so only string
                        // rows can open anything.
                        if (gridItem.Value is string val)
                        {
                            // Sinon, on ouvre le fichier lié
                            if (gridItem.Category == MStrCategorie4 && gridItem.Value != null)
                            {
                                // On ouvre le fichier ...
                                Process.Start(val);
                            }
                            else if (gridItem.Category == MStrCategorie1 && gridItem.Name == MStrFichierLie)
                            {
                                // On ouvre le fichier de la fenêtre
                                Process.Start(val);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
        }

        /// <summary>
        /// Evènement déclenché à la fermeture de la fenêtre
        /// </summary>
        // ---------------------------------------------------------------------------
        private void Proprietes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The native preview views are released when the form closes, so their handles do not
            // outlive it.
            DeleteApercus();
        }

        /// <summary>
        /// Evènement déclenché lors du clique sur une case à cocher
        /// </summary>
        // ---------------------------------------------------------------------------
        private void BoolitemDimensions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Notifications raised while a store is being built or handed to the grid are ignored.
            // DebutChargement sets the flag and FinChargement clears it once the store is on
            // screen.
            if (MInitCharger)
            {
                return;
            }

            // Only the check-box items created by AjoutCheckDim, by the facade case and by
            // RenseignerDimensionsSegments are wired to this handler.
            if (!(sender is PropertyStoreItem item))
            {
                return;
            }

            // The comparison uses PropertyName, not the shown label, so these strings must stay
            // equal to the names given when the check items are created.
            if (string.CompareOrdinal(item.PropertyName, "Avec Murs") == 0)
            {
                // The new value picks the AVECINT or SANSINT tag on the next calculation and is
                // written to the profile, which the constructor reads at the next start.
                MAvecMurs = (bool)item.Value;
                FormPrincipale.M_iniParam.SetValue("General", "Avec Murs-Poteaux", MAvecMurs ? 1 : 0);

                // The flag is raised again before the reload, so the check items of the rebuilt
                // store cannot re-enter this handler while it is built. The replay runs with
                // bForcer true, so DebutChargement rebuilds the unchanged selection instead of
                // returning null.
                MInitCharger = true;
                RepositionnerApresCheckDim();
                // The setting is shared through the profile, so once this panel is rebuilt every
                // view is refreshed in UPDATE mode.
                FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);
            }
            else if (string.CompareOrdinal(item.PropertyName, "Avec Ouvertures") == 0)
            {
                // Same sequence for openings. The AVECOUV or SANSOUV tag chosen from this value
                // picks the wall surfaces, perimeters, linear lengths and facade surface on the
                // next load.
                MAvecOuverture = (bool)item.Value;
                FormPrincipale.M_iniParam.SetValue("General", "Avec Ouvertures", MAvecOuverture ? 1 : 0);

                // As for walls, the rebuild must run with the handler muted, and FinChargement
                // unmutes it at the end of the replay.
                MInitCharger = true;
                RepositionnerApresCheckDim();
                FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE);
            }
        }

        /// <summary>
        /// Evènement déclenché lors du changement de la sélection d'une propriété
        /// </summary>
        // ---------------------------------------------------------------------------
        private void radPropertyGrid_SelectedGridItemChanged(object sender, RadPropertyGridEventArgs e)
        {
            // Pour cacher l'aide s'il n'y en a pas d'affectée qui n'est pas nulle ou vide à la propriété en cours
            radPropertyGrid.HelpVisible = e.Item != null && !string.IsNullOrEmpty(e.Item.Description);
        }

        /// <summary>
        /// Init de l'emplacement du Splitter
        /// </summary>
        // ---------------------------------------------------------------------------
        private void InitDimSplitContainer()
        {
            // Panel 2 is expanded while the splitter is placed, so its size is measured as when it
            // is shown. Its earlier collapsed state is put back at the end.
            bool bCollapsed = splitContainer.Panel2Collapsed;
            splitContainer.Panel2Collapsed = false;
            if (splitContainer.Orientation == Orientation.Horizontal)
            {
                // In the stacked layout panel 2 gets a height of about 0.7 times its width, while
                // the grid keeps at least half of the form. With the designer size 233 by 516, 516
                // minus (int)163.1 gives 353, which is above 258, so the splitter goes to 353.
                int splitterHeight = Height - (int)((0.7) * splitContainer.Panel2.Width);
                if (splitterHeight < (int)(0.5 * Height))
                {
                    // The floor at half the form height wins when the form is short and wide. A
                    // 400 by 420 form gives 420 minus 280, that is 140, below 210, so the splitter
                    // goes to 210.
                    splitContainer.SplitterDistance = (int)(0.5 * Height);
                }
                else
                {
                    splitContainer.SplitterDistance = splitterHeight;
                }
            }
            else
            {
                // In the side-by-side layout panel 2 gets a width of about 1.3 times its height,
                // again leaving at least half of the form to the grid. An 800 by 400 form with a
                // 400 high panel gives 800 minus 520, that is 280, below 400, so the splitter goes
                // to 400.
                int splitterWidth = Width - (int)((1.3) * splitContainer.Panel2.Height);
                if (splitterWidth < (int)(0.5 * Width))
                {
                    splitContainer.SplitterDistance = (int)(0.5 * Width);
                }
                else
                {
                    // A much wider form, for example 1200 by 400, gives 1200 minus 520, that is
                    // 680, above 600, so the computed distance is kept.
                    splitContainer.SplitterDistance = splitterWidth;
                }
            }

            // The size is read while panel 2 is expanded, so the next InitVue call gets the real
            // drawing area rather than that of a collapsed panel.
            MVueWidth = splitContainer.Panel2.Width;
            MVueHeight = splitContainer.Panel2.Height;

            // Callers then set Panel2Collapsed themselves, according to whether the native view
            // was created.
            splitContainer.Panel2Collapsed = bCollapsed;
        }

        /*
        * Méthode qui tente de sauver la situation de la fenêtre après l'action Avec murs
        */
        // ---------------------------------------------------------------------------
        private void RepositionnerApresCheckDim()
        {
            // Replays the last load after a check box changes, choosing the loader from the shape
            // of the remembered arrays: data handles only go to the Data loaders, data with
            // objects to the Objet loaders, always with bForcer true. One handle uses the
            // single-item loader, several the set loader. When nothing is remembered, as after
            // Initialiser, nothing is reloaded.
            if (MLastTabData != null && MLastTabObj == null)
            {
                // On a affaire à des Ids
                if (MLastTabData.Length == 1)
                {
                    // Une seul item est sélectionné
                    ChargerFenetreProprietesData(MLastTabData[0], MLastEnumType, true);
                }
                else if (MLastTabData.Length > 1)
                {
                    // Un ensemble d'items est sélectionné
                    ChargerFenetreProprietesTabData(MLastTabData, MLastEnumType, true);
                }
            }
            else if (MLastTabData != null && MLastTabObj != null)
            {
                // On a affaire à des Ids ET des Objs
                if (MLastTabObj.Length == 1)
                {
                    // Une seul item est sélectionné
                    ChargerFenetreProprietesObjet(MLastTabObj[0], MLastEnumType, MLastTabData[0], MLastTabType[0], true);

                }
                else if (MLastTabData.Length > 1)
                {
                    // Un ensemble d'items est sélectionné
                    ChargerFenetreProprietesTabObjet(MLastTabObj, MLastEnumType, MLastTabData, MLastTabType, true);
                }
            }
        }

        /// <summary>
        /// Convertir en double une chaine
        /// </summary>
        // ---------------------------------------------------------------------------
        private static double ConvertirEnDouble(string strChaine)
        {
            // Bridge values arrive as text using either a dot or a comma. Both marks become the
            // current culture's decimal separator before double.TryParse reads the text with that
            // culture. In a comma culture, 12.50 becomes 12,50 and parses to 12.5.
            if (strChaine != null)
            {
                try
                {
                    string strSeparateur = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                    // The dot is replaced first and the comma second. Both end up as the same
                    // separator, so the result does not depend on which mark the bridge used.
                    strChaine = strChaine.Replace(".", strSeparateur);
                    strChaine = strChaine.Replace(",", strSeparateur);
                    // The success flag is not checked. A failed parse leaves resultat at 0, and
                    // many callers add a row only when the number is above 0, so unreadable text
                    // usually hides the row.
                    double.TryParse(strChaine, out var resultat);
                    return resultat;
                }
                catch (Exception)
                {
                    // ignored
                }
            }

            // Null text returns 0 without any parsing, like a failed parse.
            return 0;
        }

        /// <summary>
        /// Supprimer les aperçus en 3D
        /// </summary>
        // ---------------------------------------------------------------------------
        public void DeleteApercus()
        {
            // Each native view is released through its own end call and then zeroed. Repeated
            // calls, such as DebutChargement followed by FormClosing, therefore release each view
            // only once, and Paint stops drawing it.
            if (MLaVueParoi != IntPtr.Zero)
            {
                FormPrincipale.PontTalteNex.FinVueParoiDeFace(MLaVueParoi);
                MLaVueParoi = IntPtr.Zero;
            }

            if (MLaVueFacade != IntPtr.Zero)
            {
                FormPrincipale.PontTalteNex.FinVueFacadeDeDessus(MLaVueFacade);
                MLaVueFacade = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Dit si la sélection est une sélection multiple ou une non sélection
        /// </summary>
        // ---------------------------------------------------------------------------
        private void SelectionMultiple(bool bMultiple)
        {
            // Puts the panel in its empty state: the grid is cleared, and the preview is hidden
            // and released.
            radPropertyGrid.SelectedObject = null;
            splitContainer.Panel2Collapsed = true;

            DeleteApercus();

            // The label tells several items apart from no valid item. Every loader sends unknown
            // types to the false form, and sends DIVERS_SELECT or unsupported sets to the true
            // form.
            radLabelNoValid.Text = bMultiple ? "Sélection multiple" : "Aucune propriété";
            radLabelNoValid.Visible = true;

            // Forgetting the last selection means a later load of the same handles is not skipped
            // by DebutChargement, and a check-box change has nothing to replay.
            Initialiser();
        }

        /// <summary>
        /// Méthode d'initialisation commune aux méthodes de renseignement des propriétés
        /// </summary>
        // ---------------------------------------------------------------------------
        private RadPropertyStore DebutChargement(IntPtr[] tabData, IntPtr[] tabObj, VizaPont.enumTypeObjet enumType, short[] tabType, bool bForcer = false)
        {
            // Vérifier si les items sélectionnés ne sont pas éffectivement déjà les bons
            if (!bForcer && MLastTabData != null && tabData != null && MLastTabData.Length == tabData.Length && MLastTabData.SequenceEqual(tabData) && enumType == MLastEnumType)
            {
                // The selection counts as unchanged only when the data handles, the type and the
                // object handles all match; two null object arrays count as a match, one null and
                // one not does not. The null return tells each caller to stop and leave the grid
                // as it is.
                if ((MLastTabObj == null && tabObj == null) || (MLastTabObj != null && tabObj != null && MLastTabObj.Length == tabObj.Length && MLastTabObj.SequenceEqual(tabObj)))
                {
                    return null;
                }
            }

            // From here the new load is committed. The label and preview are hidden, any earlier
            // 3D view is released before a new one can be made, and the check-box handler is muted
            // until FinChargement.
            radLabelNoValid.Visible = false;
            splitContainer.Panel2Collapsed = true;
            DeleteApercus();
            MInitCharger = true;
            // The arrays are kept by reference. RepositionnerApresCheckDim replays them, and the
            // next DebutChargement compares against them.
            MLastTabType = tabType;
            MLastTabData = tabData;
            MLastTabObj = tabObj;
            MLastEnumType = enumType;

            // Important names are cleared for each load, so the red highlighting only follows rows
            // of the new store.
            MLstImportantItemName.RemoveAll(item => true);

            // Pour cibler la boite à propriétés
            return new RadPropertyStore();
        }

        /// <summary>
        /// Méthode de fin de chargement partagée par toutes les méthodes de renseignement des propriétés
        /// </summary>
        // ---------------------------------------------------------------------------
        private void FinChargement(RadPropertyStore store)
        {
            //  On affiche les propriétés à l'écran
            radPropertyGrid.SelectedObject = store;

            // The flag is cleared only after SelectedObject is set, so any change notification
            // raised while the grid takes the store is still ignored by
            // BoolitemDimensions_PropertyChanged.
            MInitCharger = false;
        }

        /// <summary>
        /// Permet d'initialiser la fenêtre de l'agencement
        /// </summary>
        // ---------------------------------------------------------------------------
        public void Initialiser()
        {
            // Public so the owner can drop the remembered selection. The next load of any
            // selection then runs in full, and the important-row list starts empty.
            MLastTabType = null;
            MLastTabData = null;
            MLastTabObj = null;
            MLstImportantItemName.RemoveAll(item => true);
        }

        /// <summary>
        /// Permet de remplir les propriétés liées à ce qui est sélectionné avec les valeurs courantes
        /// </summary>
        ///<param="tabdata">Les données sélectionnées</param>
        // ---------------------------------------------------------------------------
        public void ChargerFenetreProprietesTabData(IntPtr[] tabData, VizaPont.enumTypeObjet enumType, bool bForcer = false)
        {
            // Handles a set of data items. One handle is passed to the single-item loader, several
            // rooms get summed dimensions, other types show the multiple-selection label, and a
            // null or empty array shows nothing. An exception from the bridge ends the load
            // silently.
            try
            {
                if (tabData != null && tabData.Length > 0)
                {
                    // A single handle is passed with the same type and bForcer, so it uses the
                    // detailed room, level or facade view rather than a summary.
                    if (tabData.Length == 1)
                    {
                        // On a finalement un seul objet sélectionné ... on utilise directement la méthode prévue pour un seul objet
                        ChargerFenetreProprietesData(tabData[0], enumType, bForcer);
                    }
                    else if (enumType == VizaPont.enumTypeObjet.PIECE)
                    {
                        // Debut
                        RadPropertyStore store = DebutChargement(tabData, null, enumType, null, bForcer);
                        // Null means the same set of rooms is already shown.
                        if (store == null)
                        {
                            return;
                        }

                        // False means no room in the set is measured with a floor surface above 0,
                        // and the red row explains why the dimension rows are missing. A set of
                        // rooms gets no ceiling rows, unlike the project, site, building and level
                        // cases.
                        if (!RenseignerDimensionsPieces(ref store, tabData))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce du projet n'est mesurée !", true));
                        }

                        // The store is only shown after every row has been added, so the grid
                        // never sees a half-built store.
                        FinChargement(store);
                    }
                    else
                    {
                        // Several items of a type other than room have no combined view.
                        SelectionMultiple(true);
                    }
                }
                else
                {
                    SelectionMultiple(false);
                }
            }
            catch (Exception)
            {
                //
            }
        }

        /// <summary>
        /// Permet de remplir les propriétés liées à ce qui est sélectionné avec les valeurs courantes
        /// </summary>
        ///<param="dataObj">L'Obj sélectionné</param>
        ///<param="enumType">Le type d'Obj VizaAll</param>
        ///<param="data">La donnée Viza sélectionnée</param>
        ///<param="type">Pour connaître le type d'Obj sélectionné (0 Paroi - 1 Paroi canevas - 2 Segmrnt de façade)</param>
        // ---------------------------------------------------------------------------
        public void ChargerFenetreProprietesTabObjet(IntPtr[] tabObj, VizaPont.enumTypeObjet enumType, IntPtr[] tabData, short[] type, bool bForcer = false)
        {
            try
            {
                // The three arrays are parallel: entry i gives a sub-object, its owning data item
                // and its kind. A null array, an empty selection or any length mismatch shows
                // 'Aucune propriété'.
                if (tabObj != null && tabData != null && tabObj.Length > 0 && tabObj.Length == tabData.Length && type != null && tabObj.Length == type.Length)
                {
                    // Points: one point goes to the single-object loader, two give their distance,
                    // and more show the multiple-selection label.
                    if (enumType == VizaPont.enumTypeObjet.POINT)
                    {
                        // On a affaire à des points ...
                        if(tabObj.Length == 1)
                        {
                            ChargerFenetreProprietesObjet(tabObj[0], VizaPont.enumTypeObjet.POINT, tabData[0], type[0], bForcer);
                        }
                        else if (tabObj.Length == 2)
                        {
                            // Début
                            RadPropertyStore store = DebutChargement(tabData, tabObj, enumType, type, bForcer);
                            if (store == null)
                            {
                                return;
                            }

                            // The element row names the pair, since no single point is described.
                            store.Add(AddText(store, MStrCategorie1, "Eléments", "2 Points",
                                "Le type d'élément sélectionné", false));

                            // The calculation context opened here is closed by FinCalculParam
                            // before FinChargement. An exception in between skips that close and
                            // is swallowed at the end of the method.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);
                            
                            double dX1, dY1;
                            // Coordinates are read through the call that matches the point's kind:
                            // 0 an item point, 1 a canvas point, any other value a facade point.
                            // The two points may be of different kinds.
                            if (type[0] == 0)
                            {
                                dX1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[0], tabObj[0], true, "COORD_X"));
                                dY1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[0], tabObj[0], true, "COORD_Y"));
                            }
                            else if (type[0] == 1)
                            {
                                dX1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, tabData[0], tabObj[0], "COORD_X"));
                                dY1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, tabData[0], tabObj[0], "COORD_Y"));
                            }
                            else
                            {
                                dX1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, tabData[0], tabObj[0], "COORD_X"));
                                dY1 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, tabData[0], tabObj[0], "COORD_Y"));
                            }

                            double dX2, dY2;
                            if (type[1] == 0)
                            {
                                dX2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[1], tabObj[1], true, "COORD_X"));
                                dY2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[1], tabObj[1], true, "COORD_Y"));
                            }
                            else if (type[1] == 1)
                            {
                                dX2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, tabData[1], tabObj[1], "COORD_X"));
                                dY2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, tabData[1], tabObj[1], "COORD_Y"));
                            }
                            else
                            {
                                dX2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, tabData[1], tabObj[1], "COORD_X"));
                                dY2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, tabData[1], tabObj[1], "COORD_Y"));
                            }

                            // Plane distance from the two X and Y pairs. Points at (1, 2) and (4,
                            // 6) give the square root of 9 plus 16, that is 5.
                            double longueur = Math.Sqrt((dX1 - dX2) * (dX1 - dX2) + (dY1 - dY2) * (dY1 - dY2));
                            // Coincident points, closer than 0.001, add no distance row, so the
                            // store then holds only the element row.
                            if (longueur > Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Distance",
                                    Unites.GetNombreFormate(longueur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La distance entre les 2 points sélectionnés", false));
                            }

                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                            FinChargement(store);
                        }
                        else
                        {
                            // Sets of three or more points have no combined view.
                            SelectionMultiple(true);
                        }
                    }
                    else if (enumType == VizaPont.enumTypeObjet.SEGMENT)
                    {
                        // On a affaire à des parois ...
                        if (tabObj.Length == 1)
                        {
                            // Une seul paroi est sélectionné ... on appelle la Méthode prévue pour du un seul objet sélectionné
                            ChargerFenetreProprietesObjet(tabObj[0], VizaPont.enumTypeObjet.SEGMENT, tabData[0], type[0], bForcer);
                        }
                        else
                        {
                            // Début
                            RadPropertyStore store = DebutChargement(tabData, tabObj, enumType, type, bForcer);
                            // Null means the same segments of the same items are already shown.
                            if (store == null)
                            {
                                return;
                            }

                            // Several walls, canvas segments or facade segments are summed by
                            // RenseignerDimensionsSegments, which also adds the angle between them
                            // when there are exactly two.
                            store.Add(AddText(store, MStrCategorie1, "Eléments", "Segments",
                                "Le type d'élément sélectionné", false));

                            RenseignerDimensionsSegments(ref store, tabObj, tabData, type);

                            FinChargement(store);
                        }
                    }
                    else
                    {
                        // On n'a pas affaire à des objets gérés ...
                        SelectionMultiple(true);
                    }
                }
                else
                {
                    // Sélection non valide
                    SelectionMultiple(false);
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Permet de remplir les propriétés liées à ce qui est sélectionné avec les valeurs courantes
        /// </summary>
        ///<param="data">La donnée sélectionnée</param>
        ///<param="enumType">Le type de donnée VizaAll</param>
        // ---------------------------------------------------------------------------
        public void ChargerFenetreProprietesData(IntPtr data, VizaPont.enumTypeObjet enumType, bool bForcer = false)
        {
            // Loads one data item: project, site, building, level, room, zone, canvas, facade,
            // linked file or cut-out. Each case asks the bridge for its own fields, and the shared
            // FinChargement at the end shows the store. Types without a case show 'Aucune
            // propriété'. Any exception abandons the load silently.
            try 
            {
                // DIVERS_SELECT is tested first and shown as a multiple selection, before
                // the null data check.
                if (enumType == VizaPont.enumTypeObjet.DIVERS_SELECT)
                {
                    // Cas d'une sélection multiple ...
                    SelectionMultiple(true);
                    return;
                }
                else if (data == IntPtr.Zero || enumType == VizaPont.enumTypeObjet.NOTHING)
                {
                    // Sélection non valide ...
                    SelectionMultiple(false);
                    return;
                }

                // Début
                RadPropertyStore store = DebutChargement(new[] { data }, null, enumType, null, bForcer);
                // Null means this item of this type is already displayed.
                if (store == null)
                {
                    return;
                }

                // Le paramétrage global des appels de fonction
                IntPtr iniParam;
                string strValue;
                IntPtr[] tTmp;
                double dValue;
                // Cases that open a calculation context with InitCalculParam close it with
                // FinCalculParam before their break. An exception in between skips the close and
                // reaches the catch below.
                switch (enumType)
                {
                    // --- Un projet---
                    case VizaPont.enumTypeObjet.PROJET:
                        // Project: name, save file, description, creation date, then dimensions
                        // and ceilings summed over the rooms the bridge lists for the project,
                        // followed by linked files and descriptions.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Projet",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexte(data),
                            "Le nom du projet", false));

                        strValue = FormPrincipale.PontTalteNex.NomFichier();
                        // A project with no file name, or one in the old format, is flagged in red
                        // instead of showing a file name.
                        if (string.IsNullOrEmpty(strValue) || FormPrincipale.PontTalteNex.AncienFormatProjet())
                        {
                            store.Add(AddText(store, MStrCategorie1, "Fichier de sauvegarde", "Projet non sauvegardé !",
                                "Le nom du projet sauvegardé sur le disque dur", true));
                        }
                        else
                        {
                            store.Add(AddText(store, MStrCategorie1, "Fichier de sauvegarde", strValue,
                                "Le nom du projet sauvegardé sur le disque dur", false));
                        }

                        strValue = FormPrincipale.PontTalteNex.GetDescriptionProjet();
                        // An empty description adds no row, so a project without one shows no
                        // Description line.
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            store.Add(AddText(store, MStrCategorie1, "Description", strValue,
                                "La description du projet", false));
                        }

                        // The creation date is asked for with a zero data handle; an empty answer
                        // adds no row.
                        strValue = FormPrincipale.PontTalteNex.CalculParamData(iniParam, IntPtr.Zero, false, "DATE_RELEVE");
                        if (!string.IsNullOrEmpty(strValue))
                        {
                            store.Add(AddText(store, MStrCategorie1, "Date de création", strValue,
                                "La date de création du projet", false));
                        }

                        // Rooms listed under the project. Ceiling surfaces are summed only when
                        // the dimension pass found a measured floor, otherwise a red row replaces
                        // them.
                        IntPtr[] items = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, data);
                        if (!RenseignerDimensionsPieces(ref store, items))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce du projet n'est mesurée !", true));
                        }
                        else
                        {
                            RenseignerPlafondPieces(ref store, items);
                        }

                        // Linked files and descriptions come last, so they sit after the
                        // dimensions in their own categories.
                        RenseignerFichiersLies(ref store, data, enumType);
                        RenseignerDescriptionsDataItem(ref store, data, IntPtr.Zero, enumType);
                        
                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Un site ---
                    case VizaPont.enumTypeObjet.SITE:
                        // Site, building and level follow the project pattern with their own
                        // number field, and sum over the rooms listed under the item.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Site",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexte(data),
                            "Le nom du site", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamData(iniParam, data, false, "NUMERO_SITES"),
                            "Le numéro d'identification du site", false));

                        // When no room under the site is measured, the red row replaces the
                        // dimensions and no ceiling rows are added.
                        tTmp = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, data);
                        if (!RenseignerDimensionsPieces(ref store, tTmp))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce du site n'est mesurée !", true));
                        }
                        else
                        {
                            RenseignerPlafondPieces(ref store, tTmp);
                        }

                        RenseignerFichiersLies(ref store, data, enumType);
                        RenseignerDescriptionsDataItem(ref store, data, IntPtr.Zero, enumType);

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Un batiment ---
                    case VizaPont.enumTypeObjet.BATIMENT:
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Bâtiment",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexte(data),
                            "Le nom du batiment", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamData(iniParam, data, false, "NUMERO_BATIMENTS"),
                            "Le numéro d'identification du batiment", false));

                        // Same rule for a building: no measured room means a red row and no
                        // ceiling rows.
                        tTmp = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, data);
                        if (!RenseignerDimensionsPieces(ref store, tTmp))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce du bâtiment n'est mesurée !", true));
                        }
                        else
                        {
                            RenseignerPlafondPieces(ref store, tTmp);
                        }

                        RenseignerFichiersLies(ref store, data, enumType);
                        RenseignerDescriptionsDataItem(ref store, data, IntPtr.Zero, enumType);

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Un niveau---
                    case VizaPont.enumTypeObjet.NIVEAU:
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Niveau",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexte(data),
                            "Le nom du niveau", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamData(iniParam, data, false, "NUMERO_NIVEAUX"),
                            "Le numéro d'identification du niveau", false));

                        // NombrePiecesSpeciales fills the four counters by reference.
                        int iNb = 0;
                        int iNbNonLiees = 0;
                        int iNbNonCalculees = 0;
                        int iNbNonMiseAEchelle = 0;
                        FormPrincipale.PontTalteNex.NombrePiecesSpeciales(data, ref iNb, ref iNbNonLiees, ref iNbNonCalculees, ref iNbNonMiseAEchelle);

                        // The total is always shown, while each problem count appears only when it
                        // is non-zero and then in red.
                        store.Add(AddText(store, MStrCategorie1, "Pièces du niveau", iNb.ToString(), "Le nombre de pièces du niveau", false));
                        if (iNbNonLiees > 0)
                        {
                            store.Add(AddText(store, MStrCategorie1, "Non liées", iNbNonLiees.ToString(), "Le nombre de pièces non liées au niveau", true));
                        }
                        if (iNbNonMiseAEchelle > 0)
                        {
                            store.Add(AddText(store, MStrCategorie1, "Non entièrement mesurées", iNbNonMiseAEchelle.ToString(), "Le nombre de pièces non entièrement mesurées dans le niveau", true));
                        }
                        if (iNbNonCalculees > 0)
                        {
                            store.Add(AddText(store, MStrCategorie1, "Non mesurées", iNbNonCalculees.ToString(), "Le nombre de pièces non mesurées du niveau", true));
                        }
                        
                        tTmp = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, data);
                        // The level handle is passed as dataNiveau, so the level's outer contour
                        // can add its exterior perimeter, floor and wall rows.
                        if (!RenseignerDimensionsPieces(ref store, tTmp, data))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce du niveau n'est mesurée !", true));
                        }
                        else
                        {
                            RenseignerPlafondPieces(ref store, tTmp);
                        }

                        RenseignerFichiersLies(ref store, data, enumType);
                        RenseignerDescriptionsDataItem(ref store, data, IntPtr.Zero, enumType);

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Une pièce ---
                    case VizaPont.enumTypeObjet.PIECE:
                        // Room: identity, cut-outs, level offset, link and measurement state,
                        // dimensions, ceiling height and surfaces, then files and descriptions.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Pièce",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexte(data),
                            "Le nom de la pièce", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamData(iniParam, data, false, "NUMERO_PIECES"),
                            "Le numéro d'identification de la pièce", false));

                        // tabTmp stays null unless cut-outs are defined. The ceiling-height branch
                        // below then uses it to choose per-cut-out heights.
                        IntPtr[] tabTmp = null;
                        if (FormPrincipale.PontTalteNex.DecoupesSontDefinies(data))
                        {
                            tabTmp = FormPrincipale.PontTalteNex.GetDecoupesPiece(data, (short)enumTypeDecoupe.PLAFOND);
                            if (tabTmp != null)
                            {
                                string temp = "";
                                // Names are joined with ' / ', the first without a separator, so
                                // cut-outs A and B give 'A / B'. An empty array still adds the row
                                // with an empty value.
                                foreach (IntPtr tmp in tabTmp)
                                {
                                    string tmpName = FormPrincipale.PontTalteNex.GetTexteDecoupe(tmp);
                                    if (temp.Length == 0)
                                    {
                                        temp = tmpName;
                                    }
                                    else
                                    {
                                        temp += " / " + tmpName;
                                    }
                                }
                                store.Add(AddText(store, MStrCategorie1, "Découpes", temp,
                                    "Le nom de toutes les découpes dans la pièce", false));
                            }
                        }

                        // The level offset is shown with an explicit sign: -0.15 gives '-' and the
                        // formatted 0.15, and +0.15 gives '+' and the same number. A zero offset
                        // adds no row.
                        dValue = FormPrincipale.PontTalteNex.GetNiveauBase(data);
                        if (dValue > 0.0)
                        {
                            store.Add(AddText(store, MStrCategorie1, "Différence de niveau", "+" + Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La différence de niveau entre la pièce et celle de référence", false));
                        }
                        else if (dValue < 0.0)
                        {
                            store.Add(AddText(store, MStrCategorie1, "Différence de niveau", "-" + Unites.GetNombreFormate(Math.Abs(dValue), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La différence de niveau entre la pièce et celle de référence", false));
                        }

                        if (FormPrincipale.PontTalteNex.PieceEstLieeAuNiveau(data))
                        {
                            store.Add(AddText(store, MStrCategorie1, "Pièce liée au niveau", "Oui",
                                "La pièce est-elle liée au niveau", false));
                        }
                        else
                        {
                            // A room that is not linked to its level is flagged in red.
                            store.Add(AddText(store, MStrCategorie1, "Pièce liée au niveau", "Non",
                                "La pièce est-elle liée au niveau", true));
                        }

                        // Three states from two bridge checks: not scaled, scaled with parts still
                        // uncalculated, or fully measured. The first two are flagged in red.
                        if (!FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(data))
                        {
                            store.Add(AddText(store, MStrCategorie1, "Etat de mesure", "Non mesurée",
                                "La pièce est-elle entièrement, partiellement ou pas du tout mesurée", true));
                        }
                        else if (FormPrincipale.PontTalteNex.PieceResteNonCalcule(data))
                        {
                            store.Add(AddText(store, MStrCategorie1, "Etat de mesure", "Non entièrement mesurée",
                                "La pièce est-elle entièrement, partiellement ou pas du tout mesurée", true));
                        }
                        else
                        {
                            store.Add(AddText(store, MStrCategorie1, "Etat de mesure", "Entièrement mesurée",
                                "La pièce est-elle entièrement, partiellement ou pas du tout mesurée", false));
                        }

                        tTmp = new[] { data };
                        // The room is passed as dataPiece, so a room with cut-outs is broken down
                        // per cut-out. False means no floor surface: a scaled room then names the
                        // target room its dimensions go to, and an unscaled one says it is not
                        // measured.
                        if (!RenseignerDimensionsPieces(ref store, tTmp, null, data))
                        {
                            if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(data))
                            {
                                string strTemp = FormPrincipale.PontTalteNex.GetNomPieceCible(data);
                                store.Add(AddText(store, MStrCategorie2, "Dimensions vers", strTemp,
                                    "Les dimensions de cette pièce sont reportées vers une pièce cible !", true));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie2, "Pièce non mesurée", "",
                                    "Calcul des dimensions impossible car la pièce n'est pas mesurée !", true));
                            }
                        }

                        // The sign of GetHauteurPlafond selects the wording: above 0, a flat
                        // ceiling at that height; below 0, a varying ceiling shown by average
                        // heights; 0, a room open to the sky.
                        dValue = FormPrincipale.PontTalteNex.GetHauteurPlafond(data);
                        if (dValue > 0.0)
                        {
                            string valeurStr = Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                               Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
                            store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", valeurStr + " (Plat)", "La hauteur du plafond de la pièce", false));
                        }
                        else if (dValue < 0.0)
                        {
                            string tampon = "";

                            // With ceiling cut-outs, a single floor cut-out gives its height
                            // first, then each ceiling cut-out adds its own. The result reads like
                            // '2.5 / 2.4 / 2.6', followed by the unit and '(Moyenne)'.
                            if (tabTmp != null)
                            {
                                IntPtr[] tabTmp2 = FormPrincipale.PontTalteNex.GetDecoupesPiece(data, (short)enumTypeDecoupe.SOL);
                                // Zero floor cut-outs or several add no leading height, so the
                                // list then holds only the ceiling cut-outs.
                                if (tabTmp2 != null && tabTmp2.Length == 1)
                                {
                                    tampon = Unites.GetNombreFormate(ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, data, tabTmp2[0], "HAUTEUR_PLAFOND")),
                                        VizaPont.enumTypeUnite.LONGUEUR, false);
                                }
                                foreach (IntPtr tmp in tabTmp)
                                {
                                    string tmpValue = Unites.GetNombreFormate(ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, data, tmp, "HAUTEUR_PLAFOND")),
                                        VizaPont.enumTypeUnite.LONGUEUR, false);
                                    if (tampon.Length == 0)
                                    {
                                        tampon = tmpValue;
                                    }
                                    else
                                    {
                                        tampon += " / " + tmpValue;
                                    }
                                }
                            }
                            else
                            {
                                // Without cut-outs, the room's own HAUTEUR_PLAFOND is shown as one
                                // average.
                                tampon = Unites.GetNombreFormate(ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, data, false, "HAUTEUR_PLAFOND")),
                                    VizaPont.enumTypeUnite.LONGUEUR, false);
                            }

                            // An empty list adds no ceiling-height row. This happens when the
                            // ceiling cut-out array is empty and there is no single floor cut-out.
                            if (!string.IsNullOrEmpty(tampon))
                            {
                                string valeurStr = tampon + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
                                store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", valeurStr + " (Moyenne)",
                                    "La hauteur du plafond de la pièce", false));
                            }
                        }
                        else
                        {
                            store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", "Pièce à ciel ouvert",
                                "La hauteur du plafond de la pièce", false));
                        }
                        // bPlat is true only for a flat ceiling, which lets
                        // RenseignerPlafondPieces show one surface row instead of the breakdown.
                        RenseignerPlafondPieces(ref store, tTmp, data, dValue > 0);

                        RenseignerFichiersLies(ref store, data, enumType);
                        RenseignerDescriptionsDataItem(ref store, data, IntPtr.Zero, enumType);

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Une zone ---
                    case VizaPont.enumTypeObjet.ZONE:
                        // Zone: name and number, then dimensions summed by
                        // RenseignerDimensionsZone from the zone's rooms and cut-outs. No ceiling,
                        // file or description rows are added.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Zone",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexteZone(data),
                            "Le nom de la zone", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamZone(iniParam, data, "NUMERO_ZONES"),
                            "Le numéro d'identification de la zone", false));

                        // False means neither the zone's rooms nor its cut-outs gave a floor
                        // surface, so the red row stands in for the dimensions.
                        if (!RenseignerDimensionsZone(ref store, data))
                        {
                            store.Add(AddText(store, MStrCategorie2, "Aucune pièce mesurée", "",
                                "Calcul des dimensions impossible car aucune pièce de la zone n'est mesurée !", true));
                        }

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Un canevas ---
                    case VizaPont.enumTypeObjet.CANEVAS:
                        // Canvas: only the name and the number, which is read with a zero object
                        // handle.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Canevas",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetNomCanevas(data),
                            "Le nom du canevas", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, IntPtr.Zero, "NUMERO_CANEVAS"),
                            "Le numéro d'identification du canevas", false));

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // --- Une façade ---
                    case VizaPont.enumTypeObjet.FACADE:
                        // Facade: identity, a plane count, the openings check box, perimeter,
                        // surfaces, height, files, descriptions and a top-view preview.
                        iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                        store.Add(AddText(store, MStrCategorie1, "Elément", "Façade",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetNomFacade(data),
                            "Le nom de la façade", false));
                        store.Add(AddText(store, MStrCategorie1, "Numéro",
                            FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "NUMERO_FACADE"),
                            "Le numéro d'identification de la façade", false));

                        // NB_PLAN_FACADE is compared as text. Any answer other than '1', including
                        // an empty one, adds the plane count and the side and total surface rows.
                        string nbPlan = FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "NB_PLAN_FACADE");
                        if(nbPlan != "1")
                        {
                            store.Add(AddText(store, MStrCategorie1, "Nb plans",
                                nbPlan,
                                "Le nombre de plan constituant la façade", false));
                        }

                        // Only the openings switch applies to a facade, so the walls check box is
                        // not added here.
                        var itemDimensions = new PropertyStoreItem(typeof(bool),
                            "Avec Ouvertures",
                            MAvecOuverture,
                            "Doit-on tenir compte des ouvertures dans les calculs" + "\n" +
                            (MAvecOuverture ? "Oui" : "Non"),
                            MStrCategorie2);
                        itemDimensions.PropertyChanged += BoolitemDimensions_PropertyChanged;
                        store.Add(itemDimensions);

                        // The tag picks the facade surface with or without openings, for example
                        // SURFACE_FACADE_SANSOUV when the switch is off. The perimeter key has no
                        // tag.
                        string tag = MAvecOuverture ? "AVECOUV" : "SANSOUV";
                        double perimetreFacade = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "PERIMETRE_FACADE"));
                        store.Add(AddText(store, MStrCategorie2, "Périmètre",
                            Unites.GetNombreFormate(perimetreFacade, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                            "Le périmètre de la façade", false));

                        double surfaceFacade = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "SURFACE_FACADE_" + tag));
                        store.Add(AddText(store, MStrCategorie2, "Surface",
                            Unites.GetNombreFormate(surfaceFacade, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), 
                            "La surface de la façade", false));

                        if(nbPlan != "1")
                        {
                            double surfaceCotesFacade = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "SURFACE_COTES_FACADE"));
                            store.Add(AddText(store, MStrCategorie2, "Surface côtés",
                                Unites.GetNombreFormate(surfaceCotesFacade, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                "La surface des côtés", false));

                            // The total is front plus sides: 42.5 and 6.3 give 48.8.
                            double surfaceTotaleFacade = surfaceFacade + surfaceCotesFacade;
                            store.Add(AddText(store, MStrCategorie2, "Surface totale",
                                Unites.GetNombreFormate(surfaceTotaleFacade, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                "La surface totale de la façade", false));
                        }

                        double hauteurFacade = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, IntPtr.Zero, "HAUTEUR_FACADE"));
                        store.Add(AddText(store, MStrCategorie2, "Hauteur max.",
                            Unites.GetNombreFormate(hauteurFacade, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                            "La différence de hauteur entre les points le plus haut et le plus bas de la façade", false));

                        RenseignerFichiersLiesFacade(ref store, data, enumType);
                        RenseignerDescriptionsFacade(ref store, data, IntPtr.Zero, enumType);

                        // The splitter is placed automatically until the user moves it.
                        // InitDimSplitContainer also refreshes the cached size that the bridge
                        // receives next.
                        if(MLastSplitterDistance < 0)
                        {
                            InitDimSplitContainer();
                        }
                        // The view handle is kept for Paint and released by DeleteApercus. A zero
                        // handle keeps the preview panel collapsed.
                        MLaVueFacade = FormPrincipale.PontTalteNex.InitVueDessusDeFacade(data, MVueWidth, MVueHeight);
                        splitContainer.Panel2Collapsed = (MLaVueFacade == IntPtr.Zero);

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        break;
                    // Linked file: no calculation context is opened. The row named MStrFichierLie
                    // is the one the double-click handler opens.
                    case VizaPont.enumTypeObjet.INFORMATION:
                        store.Add(AddText(store, MStrCategorie1, "Elément", "Fichier lié",
                            "Le type d'élément sélectionné", false));

                        store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexteFichiersLies(data),
                            "Le nom du fichier", false));
                        store.Add(AddText(store, MStrCategorie1, MStrFichierLie, FormPrincipale.PontTalteNex.GetFichierFichiersLies(data),
                            "Double-cliquez pour ouvrir le fichier", false));
                        break;
                    // --- Une découpe---
                    case VizaPont.enumTypeObjet.DECOUPE:
                        {
                            // Cut-out: name, then, when its room is found, the room, the check
                            // boxes, the dimensions and the ceiling. A cut-out without a room
                            // shows only the first two rows.
                            store.Add(AddText(store, MStrCategorie1, "Elément", "Découpe",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Nom", FormPrincipale.PontTalteNex.GetTexteDecoupe(data),
                                "Le nom de la découpe", false));

                            IntPtr dataPiece = FormPrincipale.PontTalteNex.GetDataPieceDuneDecoupe(data);
                            if (dataPiece != IntPtr.Zero)
                            {
                                store.Add(AddText(store, MStrCategorie1, "Pièce", FormPrincipale.PontTalteNex.GetTexte(dataPiece),
                                    "Le nom de la pièce d'origine de la découpe", false));

                                // Demande des informations en fonction des séparateurs
                                AjoutCheckDim(ref store);

                                // tag is the variable declared in the facade section. All sections
                                // of a switch share one scope, so it is assigned here before any
                                // use.
                                tag = MAvecMurs ? "AVECINT" : "SANSINT";
                                // The wall keys combine both tags. Walls off and openings on give
                                // SURFACE_MUR_SANSINT_AVECOUV and PERIMETRE_SANSINT_AVECOUV.
                                string tag2 = MAvecOuverture ? "AVECOUV" : "SANSOUV";
                                iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                    ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                                // A room whose dimensions go to a target room shows that target in
                                // red instead of the six figures. The same name later replaces the
                                // ceiling surfaces.
                                string nomPieceCible = FormPrincipale.PontTalteNex.GetNomPieceCible(dataPiece);
                                if (!string.IsNullOrEmpty(nomPieceCible))
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Dimensions vers", nomPieceCible,
                                        "Les dimensions de cette découpe sont reportées vers une pièce cible !", true));
                                }
                                else
                                {
                                    // Floor, habitable and volume keys carry only the walls tag;
                                    // the wall surface and wall perimeter carry both tags; the
                                    // cut-out perimeter carries none.
                                    double dSurfaceSol =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                            "SURFACE_SOL_" + tag));
                                    double dSurfaceHab =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                            "SURFACE_HABITABLE_" + tag));
                                    double dSurfaceMur =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                            "SURFACE_MUR_" + tag + "_" + tag2));
                                    double dPerimDecoupe =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                            "PERIMETRE_DECOUPE"));
                                    double dPerimMur =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                            "PERIMETRE_" + tag + "_" + tag2));
                                    double dVolume =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data, "VOLUME_" + tag));

                                    store.Add(AddText(store, MStrCategorie2, "Périmètre découpe",
                                        Unites.GetNombreFormate(dPerimDecoupe, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "Le périmètre de la découpe", false));
                                    store.Add(AddText(store, MStrCategorie2, "Périmètre murs",
                                        Unites.GetNombreFormate(dPerimMur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "Le périmètre des murs faisant parti de cette découpe", false));
                                    store.Add(AddText(store, MStrCategorie2, "Surface au sol",
                                        Unites.GetNombreFormate(dSurfaceSol, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                        "La surface au sol de la découpe", false));
                                    store.Add(AddText(store, MStrCategorie2, "Surface hab.",
                                        Unites.GetNombreFormate(dSurfaceHab, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                        "La surface habitable de la découpe", false));
                                    store.Add(AddText(store, MStrCategorie2, "Surface murs",
                                        Unites.GetNombreFormate(dSurfaceMur, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                        "La surface des murs faisant parti de cette découpe", false));
                                    store.Add(AddText(store, MStrCategorie2, "Volume",
                                        Unites.GetNombreFormate(dVolume, VizaPont.enumTypeUnite.VOLUME, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.VOLUME),
                                        "Le volume de la découpe", false));
                                }

                                // The ceiling wording follows the sign of the room's height, as in
                                // the room case, but a varying ceiling shows the cut-out's own
                                // average height.
                                bool plafondCielOuvert = false;
                                dValue = FormPrincipale.PontTalteNex.GetHauteurPlafond(dataPiece);
                                if (dValue > 0.0)
                                {
                                    string valeurStr =
                                        Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
                                    store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", valeurStr + " (Plat)",
                                        "La hauteur du plafond de la découpe", false));
                                }
                                else if (dValue < 0.0)
                                {
                                    string valeurStr =
                                        Unites.GetNombreFormate(
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                                "HAUTEUR_PLAFOND")), VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
                                    store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", valeurStr + " (Moyenne)",
                                        "La hauteur du plafond de la découpe", false));
                                }
                                else
                                {
                                    store.Add(AddText(store, MStrCategorie3, "Hauteur plafond", "Découpe à ciel ouvert",
                                        "La hauteur du plafond de la découpe", false));
                                    plafondCielOuvert = true;
                                }

                                // Ceiling surfaces are added only for a ceiling that is defined
                                // and not open to the sky.
                                if (!plafondCielOuvert && FormPrincipale.PontTalteNex.PlafondEstDefini(dataPiece))
                                {
                                    if (!string.IsNullOrEmpty(nomPieceCible))
                                    {
                                        store.Add(AddText(store, MStrCategorie3, "Plafond vers", nomPieceCible,
                                            "Les dimensions du plafond de cette découpe sont reportées vers une pièce cible !",
                                            true));
                                    }
                                    else
                                    {
                                        double dSurfacePlafondPlat =
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                                "SURFACE_PLAF_PLAT_" + tag));
                                        double dSurfacePlafondRamp =
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                                "SURFACE_PLAF_RAMP_" + tag));
                                        double dSurfacePlafondVert =
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, data,
                                                "SURFACE_PLAF_VERT_" + tag));

                                        // If the sloped and vertical surfaces are both under
                                        // 0.001, a single 'Surface' row holds the flat surface.
                                        // Otherwise the three parts are listed with their sum: 8,
                                        // 3 and 1 give a total of 12.
                                        if (dSurfacePlafondRamp < Precision && dSurfacePlafondVert < Precision)
                                        {
                                            store.Add(AddText(store, MStrCategorie3, "Surface",
                                                Unites.GetNombreFormate(dSurfacePlafondPlat, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), "La surface de plafond de la pièce", false));
                                        }
                                        else
                                        {
                                            store.Add(AddText(store, MStrCategorie3, "Plafonds plats",
                                                Unites.GetNombreFormate(dSurfacePlafondPlat, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                                "La surface de plafonds plats de la découpe", false));
                                            store.Add(AddText(store, MStrCategorie3, "Plafonds rampants",
                                                Unites.GetNombreFormate(dSurfacePlafondRamp, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                                "La surface de plafonds rampants de la découpe", false));
                                            store.Add(AddText(store, MStrCategorie3, "Plafonds verticaux",
                                                Unites.GetNombreFormate(dSurfacePlafondVert, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                                "La surface de plafonds verticaux de la découpe", false));
                                            store.Add(AddText(store, MStrCategorie3, "Surface totale",
                                                Unites.GetNombreFormate(dSurfacePlafondPlat + dSurfacePlafondRamp + dSurfacePlafondVert,
                                                    VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), "La surface totale de plafond de la découpe", false));
                                        }
                                    }
                                }

                                // Terminer
                                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                            }

                        }
                        break;
                    // Types without a case show the empty state and return before FinChargement.
                    default:
                        SelectionMultiple(false);
                        return;
                }

                // Fin
                FinChargement(store);
            }
            catch (Exception)
            {
                // Ignored
            }
        }

        /// <summary>
        /// Permet de remplir les propriétés liées à ce qui est sélectionné avec les valeurs courantes
        /// </summary>
        ///<param="dataObj">L'Obj sélectionné</param>
        ///<param="enumType">Le type d'Obj sélectionné</param>
        ///<param="data">La donnée sélectionnée</param>
        ///<param="type">Pour connaître le type d'Obj sélectionné (0 Paroi - 1 Paroi canevas - 2 Segmrnt de façade)</param>
        // ---------------------------------------------------------------------------
        public void ChargerFenetreProprietesObjet(IntPtr dataObj, VizaPont.enumTypeObjet enumType, IntPtr data, short type, bool bForcer = false)
        {
            // Loads one sub-object of a data item: point, opening, facade opening, wall or
            // segment, constraint, wall link, wall, post, equipment, 3D object or beam. Where a
            // case cares, type says whether the sub-object belongs to an item (0), a canvas (1) or
            // a facade (2).
            try
            {
                // Gestion des erreurs
                if (data == IntPtr.Zero || dataObj == IntPtr.Zero || enumType == VizaPont.enumTypeObjet.NOTHING)
                {
                    // Here the null checks come before DIVERS_SELECT, the reverse order of
                    // ChargerFenetreProprietesData.
                    SelectionMultiple(false);
                    return;
                }
                else if (enumType == VizaPont.enumTypeObjet.DIVERS_SELECT)
                {
                    // Cas d'une sélection multiple ...
                    SelectionMultiple(true);
                    return;
                }

                // Debut
                RadPropertyStore store = DebutChargement(new []{ data }, new[] { dataObj }, enumType, new[] { type }, bForcer);
                // Null means the same object of the same item and type is already shown.
                if (store == null)
                {
                    return;
                }

                switch (enumType)
                {
                    // ------ Les sous objets de données ------
                    // ---- Un point ----
                    case VizaPont.enumTypeObjet.POINT:
                        {
                            // Point: number and container according to kind, coordinates, room
                            // heights, then files and descriptions for item points and facade
                            // points.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Point",
                                "Le type d'élément sélectionné", false));

                            if (type == 0)
                            {
                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, false, "NUMERO_POINTS"),
                                    "Le numéro d'identification du point", false));

                                // The container text comes from the project tree; a null answer
                                // shows an empty value.
                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    TreeProjet.DonneTexteItem(data, false) ?? "",
                                    "Le conteneur du point", false));

                                // A point owned by a level, rather than by a room, is shown as
                                // lying on the level's outer contour.
                                if (FormPrincipale.PontTalteNex.GetTypeDataItem(data) == VizaPont.enumTypeObjet.NIVEAU)
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Contour extérieur", "Oui",
                                        "Le point est-il sur le contour extérieur du niveau", false));
                                }
                                // The 3D-measured row appears only when it applies; there is no
                                // 'Non' row.
                                if (FormPrincipale.PontTalteNex.PositionToujoursCalculee(dataObj))
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Mesuré avec l'appareil 3D", "Oui",
                                        "Le point a-t-il été mesuré avec un appareil de mesure 3D", false));
                                }

                                // A point outside any group gets no group row.
                                string groupeName = FormPrincipale.PontTalteNex.GetGoupePoint(dataObj);
                                if (!string.IsNullOrEmpty(groupeName))
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Nom du groupe",
                                        groupeName,
                                        "Le nom du groupe auquel appartient le point", false));
                                }
                            }
                            else if (type == 1)
                            {
                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, dataObj, "NUMERO_POINTS"),
                                    "Le numéro d'identification du point", false));

                                // Canvas and facade points name their container with a prefix
                                // instead of using the tree text.
                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    "Canevas : " + FormPrincipale.PontTalteNex.GetNomCanevas(data),
                                    "Le conteneur du point", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "NUMERO_POINTS"),
                                    "Le numéro d'identification du point", false));

                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    "Façade : " + FormPrincipale.PontTalteNex.GetNomFacade(data),
                                    "Le conteneur du point", false));
                            }

                            // For facade points the second coordinate is labelled Z rather than Y,
                            // using the same COORD_Y key.
                            if (type == 0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "X", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "COORD_X")),
                                        VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en X du point", false));
                                store.Add(AddText(store, MStrCategorie2, "Y", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "COORD_Y")),
                                        VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en Y du point", false));

                            }
                            else if (type == 1)
                            {
                                store.Add(AddText(store, MStrCategorie2, "X", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, dataObj, "COORD_X")), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en X du point", false));
                                store.Add(AddText(store, MStrCategorie2, "Y", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, dataObj, "COORD_Y")), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en Y du point", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie2, "X", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "COORD_X")), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en X du point", false));
                                store.Add(AddText(store, MStrCategorie2, "Z", Unites.GetNombreFormate(
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "COORD_Y")), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La coordonnée en Z du point", false));
                            }

                            // Heights only apply to points of rooms: the height from the floor
                            // when the bridge can identify the point in the room, and the ceiling
                            // height above it.
                            if (type == 0 && FormPrincipale.PontTalteNex.GetTypeDataItem(data) == VizaPont.enumTypeObjet.PIECE)
                            {
                                if (FormPrincipale.PontTalteNex.EstPointIdentifiable(dataObj, data))
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Hauteur", Unites.GetNombreFormate(
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "HAUTEUR_POINT")),
                                            VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "La hauteur du point depuis le sol de la pièce", false));
                                }

                                // This value is shown as returned, without ConvertirEnDouble or
                                // unit formatting; only the unit symbol is appended.
                                string hauteurPlafondPoint = FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "HAUTEUR_PLAFOND_POINT");
                                if (!string.IsNullOrEmpty(hauteurPlafondPoint))
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Hauteur plafond", hauteurPlafondPoint + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La hauteur du plafond sous le point", false));
                                }
                            }

                            // Canvas points get no files or descriptions.
                            if(type == 0)
                            {
                                RenseignerFichiersLies(ref store, dataObj, enumType);
                                RenseignerDescriptionsDataItem(ref store, data, dataObj, enumType);
                            }
                            else if (type == 2)
                            {
                                RenseignerFichiersLiesFacade(ref store, dataObj, enumType);
                                RenseignerDescriptionsFacade(ref store, data, dataObj, enumType);
                            }
                            

                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        }
                        break;

                    // ---- Une ouverture ----
                    case VizaPont.enumTypeObjet.OUVERTURE:
                        {
                            // Opening in a wall: number and rooms, kind, shape, widths, heights,
                            // arrows, sills, lintels, thicknesses, then files and descriptions.
                            // Most numeric rows appear only when the value is above 0.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Ouverture",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Numéro",
                                FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, false, "NUMERO_OUVERTURES"),
                                "Le numéro d'identification de l'ouverture", false));

                            string nomPieces = FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "NOM_PIECES");
                            string nomPieces2 = FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "NOM_PIECES_2");
                            // A second room name means the opening joins two rooms, and both names
                            // go into one 'Entre' row.
                            if (!string.IsNullOrEmpty(nomPieces2))
                            {
                                store.Add(AddText(store, MStrCategorie1, "Entre",
                                    nomPieces + " / " + nomPieces2,
                                    "Les 2 conteneur de l'ouverture", false));

                                // A second room numbered '0' keeps its name in the 'Entre' row,
                                // but the side labels further down then use an empty name.
                                if (FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "NUMERO_PIECES_2") == "0")
                                {
                                    nomPieces2 = "";
                                }
                            }
                            else
                            {
                                // nomPieces is kept as read and is reused in the per-side
                                // descriptions of widths, sills and lintels.
                                store.Add(AddText(store, MStrCategorie1, "Dans", nomPieces ?? "",
                                    "La pièce de définition de l'ouverture", false));
                            }
                            store.Add(AddText(store, MStrCategorie1, "Type", FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "TYPE") ?? "",
                                "Le type d'ouverture", false));
                            store.Add(AddText(store, MStrCategorie1, "Ouvrant", FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "TYPE_OUVRANT") ?? "",
                                "Le type d'ouvrant de l'ouverture", false));

                            store.Add(AddText(store, MStrCategorie1, "Forme", FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "FORME"),
                                "La forme de l'ouverture", false));
                            // Only COMPLEXE_DROITE and COMPLEXE_INCLINEE openings have a hole distinct from the
                            // frame, and every hole row below is limited to those two kinds.
                            VizaPont.enumTypeEmbrasure TypeEmbrasure =
                                FormPrincipale.PontTalteNex.OuvertureTypeEmbrasure(dataObj);
                            // The hole shape and the embrasure kind are shown only for the two
                            // kinds that have a hole distinct from the frame.
                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                store.Add(AddText(store, MStrCategorie1, "Forme trou",
                                    FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "FORME_TROU"),
                                    "La forme du trou dans le mur", false));
                                store.Add(AddText(store, MStrCategorie1, "Embrasure",
                                    TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ? "Droite" : "Biaisée",
                                    "La forme du trou dans le mur", false));

                            }

                            // LARGEUR is the frame width. For the two embrasure kinds, the rows
                            // depend on the hole widths. When a COMPLEXE_INCLINEE embrasure has two hole
                            // widths that differ, a frame narrower than the hole gives one row per
                            // side; otherwise the frame row takes hole 1 and the hole row takes
                            // hole 2. Otherwise the rows are either frame plus hole, or a single
                            // width taken from hole 1.
                            double dValue = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "LARGEUR"));
                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                double dValue2 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "LARGEUR_TROU_1"));
                                double dValue3 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "LARGEUR_TROU_2"));
                                // For COMPLEXE_INCLINEE with holes of 0.90 and 1.00 and a frame of
                                // 0.80 narrower than the hole, three rows appear: frame 0.80, hole
                                // 1 0.90 and hole 2 1.00. Without the narrower frame, the rows
                                // show 0.90 as frame and 1.00 as hole.
                                if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE && Math.Abs(dValue2 - dValue3) > Precision)
                                {
                                    if (FormPrincipale.PontTalteNex.OuvEmbrasure_DormantMoinsLargeQueTrou(dataObj) && dValue > 0.0)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Largeur dormant",
                                        Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));
                                        store.Add(AddText(store, MStrCategorie2, "Largeur trou 1",
                                            Unites.GetNombreFormate(dValue2, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "La largeur du trou dans le mur, côté '" + nomPieces + "'", false));
                                        store.Add(AddText(store, MStrCategorie2, "Largeur trou 2",
                                            Unites.GetNombreFormate(dValue3, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "La largeur du trou dans le mur, côté '" + nomPieces2 + "'", false));
                                    }
                                    else
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Largeur dormant",
                                            Unites.GetNombreFormate(dValue2, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));
                                        store.Add(AddText(store, MStrCategorie2, "Largeur trou",
                                            Unites.GetNombreFormate(dValue3, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "La largeur du trou dans le mur à l'opposé du dormant", false));
                                    }
                                }
                                else if (FormPrincipale.PontTalteNex.OuvEmbrasure_DormantMoinsLargeQueTrou(dataObj) && dValue > 0.0)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Largeur dormant",
                                        Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));
                                    store.Add(AddText(store, MStrCategorie2, "Largeur trou",
                                        Unites.GetNombreFormate(dValue2, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur du trou dans le mur", false));
                                }
                                else
                                {
                                    // For a hole no wider than the frame, one width row shows hole
                                    // 1, not LARGEUR.
                                    store.Add(AddText(store, MStrCategorie2, "Largeur",
                                        Unites.GetNombreFormate(dValue2, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));
                                }
                            }
                            else if (dValue > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Largeur",
                                    Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));
                            }

                            // The frame height is always read; the hole height below is compared
                            // with it.
                            double dValue4 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "HAUTEUR"));
                            if (dValue4 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Hauteur",
                                    Unites.GetNombreFormate(dValue4, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La hauteur de l'ouverture", false));
                            }
                            double dValue8 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "HAUTEUR_TROU"));
                            // True when both heights exist and differ by more than 0.001, so a
                            // hole of 2.20 above a frame of 2.15 sets it and equal heights do not.
                            // When true, it also forces the hole arrow and hole small-height rows
                            // below.
                            bool bHauteurTroudifferentDeHauteur = (dValue8 > 0 && dValue4 > 0 && Math.Abs(dValue8 - dValue4) > Precision);
                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                if (bHauteurTroudifferentDeHauteur)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Hauteur trou",
                                        Unites.GetNombreFormate(dValue8, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La hauteur du trou dans le mur", false));
                                }
                            }

                            double dValue5 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "FLECHE"));
                            if (dValue5 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Flèche",
                                    Unites.GetNombreFormate(dValue5, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La flèche de l'ouverture", false));
                            }
                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                double dValue9 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "FLECHE_TROU"));
                                if (dValue9 > 0.0)
                                {
                                    // The hole arrow is shown when the hole height differs, when
                                    // the frame has no arrow, or when the two arrows differ. Equal
                                    // arrows of 0.30 over equal heights add no row.
                                    if (bHauteurTroudifferentDeHauteur || dValue5 <= 0 || Math.Abs(dValue9 - dValue5) > Precision)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Flèche trou",
                                            Unites.GetNombreFormate(dValue9, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "La flèche du trou dans le mur", false));
                                    }
                                }
                            }

                            double dValue6 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "PETITE_HAUTEUR"));
                            if (dValue6 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Petite hauteur",
                                    Unites.GetNombreFormate(dValue6, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La petite hauteur de l'ouverture", false));
                            }
                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                double dValue10 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "PETITE_HAUTEUR_TROU"));
                                if (dValue10 > 0.0) {
                                    // Same rule for the small height of the hole, against the
                                    // frame's small height.
                                    if (bHauteurTroudifferentDeHauteur || dValue6 <= 0 || Math.Abs(dValue10 - dValue6) > Precision)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Petite hauteur trou",
                                            Unites.GetNombreFormate(dValue10, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "La petite hauteur du trou dans le mur", false));
                                    }
                                }
                            }

                            double dValue12 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "ALLEGE_PIECE_1"));
                            // A missing or negative side-1 sill becomes 0, so a sill row is always
                            // added.
                            if (dValue12 <= 0) { dValue12 = 0; }
                            double dValue13 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "ALLEGE_PIECE_2"));
                            // One 'Allège' row when side 2 has no value or matches side 1 within
                            // 0.001, such as 0.90 and 0.90. Values of 0.90 and 1.10 give two rows,
                            // each named after its room.
                            if (dValue13 <= 0 || Math.Abs(dValue12 - dValue13) <= Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Allège",
                                    Unites.GetNombreFormate(dValue12, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "L'allège de l'ouverture", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie2, "Allège 1",
                                    Unites.GetNombreFormate(dValue12, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "L'allège côté '" + nomPieces + "'", false));
                                store.Add(AddText(store, MStrCategorie2, "Allège 2",
                                    Unites.GetNombreFormate(dValue13, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "L'allège côté '" + nomPieces2 + "'", false));
                            }

                            double dValue14 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "LINTEAU_PIECE_1"));
                            // Lintels follow the sill rule: side 1 clamped at 0, one row when side
                            // 2 is missing or equal, otherwise one row per side.
                            if (dValue14 <= 0) { dValue14 = 0; }
                            double dValue15 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "LINTEAU_PIECE_2"));
                            if (dValue15 <= 0 || Math.Abs(dValue14 - dValue15) <= Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Linteau",
                                    Unites.GetNombreFormate(dValue14, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "Le linteau de l'ouverture", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie2, "Linteau 1",
                                    Unites.GetNombreFormate(dValue14, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "Le linteau côté '" + nomPieces + "'", false));
                                store.Add(AddText(store, MStrCategorie2, "Linteau 2",
                                    Unites.GetNombreFormate(dValue15, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "Le linteau côté '" + nomPieces2 + "'", false));
                            }

                            if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_DROITE ||
                                TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                            {
                                double dValue16 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "ALLEGE_TROU_PIECE_1"));
                                if (dValue16 <= 0)
                                {
                                    dValue16 = 0;
                                }

                                double dValue17 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "ALLEGE_TROU_PIECE_2"));
                                // Hole sills are listed only if they differ from the frame sills
                                // on either side. Frame 0.90/0.90 with hole 0.85/0.85 adds one
                                // 'Allège trou' row of 0.85; a hole equal to the frame adds none.
                                if (Math.Abs(dValue12 - dValue16) > Precision || Math.Abs(dValue13 - dValue17) > Precision)
                                {
                                    if (dValue17 <= 0 || Math.Abs(dValue16 - dValue17) <= Precision)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Allège trou",
                                            Unites.GetNombreFormate(dValue16, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                            " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "L'allège du trou dans le mur", false));
                                    }
                                    else
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Allège trou 1",
                                            Unites.GetNombreFormate(dValue16, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                            " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "L'allège du trou dans le mur, côté '" + nomPieces + "'", false));
                                        store.Add(AddText(store, MStrCategorie2, "Allège trou 2",
                                            Unites.GetNombreFormate(dValue17, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                            " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "L'allège du trou dans le mur, côté '" + nomPieces2 + "'", false));
                                    }
                                }

                                double dValue18 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "LINTEAU_TROU_PIECE_1"));
                                if (dValue18 <= 0)
                                {
                                    dValue18 = 0;
                                }

                                double dValue19 =
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                        "LINTEAU_TROU_PIECE_2"));
                                // Hole lintels use the same comparison against the frame lintels,
                                // with side 1 clamped at 0 first.
                                if (Math.Abs(dValue14 - dValue18) > Precision || Math.Abs(dValue15 - dValue19) > Precision)
                                {
                                    if (dValue19 <= 0 || Math.Abs(dValue18 - dValue19) <= Precision)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Linteau trou",
                                            Unites.GetNombreFormate(dValue18, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "Le linteau du trou dans le mur", false));
                                    }
                                    else
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Linteau trou 1",
                                            Unites.GetNombreFormate(dValue18, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "Le linteau du trou dans le mur, côté '" + nomPieces + "'", false));
                                        store.Add(AddText(store, MStrCategorie2, "Linteau trou 2",
                                            Unites.GetNombreFormate(dValue19, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "Le linteau du trou dans le mur, côté '" + nomPieces2 + "'", false));
                                    }
                                }
                            }

                            double dValue20 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "EPAISSEUR"));
                            if (dValue20 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Epaisseur mur",
                                    Unites.GetNombreFormate(dValue20, VizaPont.enumTypeUnite.LONGUEUR, false) +
                                    " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "L'épaisseur du mur", false));
                            }

                            // Frame thickness is considered for both embrasure kinds; the
                            // right-hand part only for COMPLEXE_INCLINEE.
                            if (TypeEmbrasure != VizaPont.enumTypeEmbrasure.AUCUNE)
                            {
                                // The frame thickness row needs a value above 0.
                                double dValue21 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "DORMANT"));
                                if (dValue21 > 0.0)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Epaisseur dormant",
                                        Unites.GetNombreFormate(dValue21, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                        Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "L'épaisseur du dormant de l'ouverture",
                                        false));
                                }

                                // EPAISSEUR_DROITE is read only for the inclined kind.
                                if (TypeEmbrasure == VizaPont.enumTypeEmbrasure.COMPLEXE_INCLINEE)
                                {
                                    double dValue22 =
                                        ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true,
                                            "EPAISSEUR_DROITE"));
                                    if (dValue21 > 0.0)
                                    {
                                        store.Add(AddText(store, MStrCategorie2, "Epaisseur droite",
                                            Unites.GetNombreFormate(dValue22, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                            "L'épaisseur de la partie 'droite' du mur", false));
                                    }
                                }
                            }

                            // Only openings of items (type 0) get files and descriptions.
                            if (type == 0)
                            {
                                RenseignerFichiersLies(ref store, dataObj, enumType);
                                RenseignerDescriptionsDataItem(ref store, data, dataObj, enumType);
                            }

                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        }
                        break;

                    // ---- Une ouverture sur un segment de façade ----
                    case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                        {
                            // Facade opening: width and height are always added, even at 0, while
                            // the arrow and the small height need a value above 0.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), true);

                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Ouverture de façade",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Numéro",
                                FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "NUMERO_OUVERTURES"),
                                "Le numéro d'identification de l'ouverture", false));

                            // The container is always the facade, named with a prefix like the
                            // facade points and segments.
                            store.Add(AddText(store, MStrCategorie1, "Dans",
                                "Façade : " + FormPrincipale.PontTalteNex.GetNomFacade(data),
                                "Le conteneur du segment", false));

                            store.Add(AddText(store, MStrCategorie1, "Type", FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "TYPE") ?? "",
                                "Le type d'ouverture", false));
                            store.Add(AddText(store, MStrCategorie1, "Ouvrant", FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "OUVRANT") ?? "",
                                "Le type d'ouvrant de l'ouverture", false));

                            store.Add(AddText(store, MStrCategorie1, "Forme", FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "FORME"),
                                "La forme de l'ouverture", false));

                            double dValue = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "LARGEUR"));
                            store.Add(AddText(store, MStrCategorie2, "Largeur",
                                Unites.GetNombreFormate(dValue, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La largeur de l'ouverture", false));

                            double dValue2 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "HAUTEUR"));
                            store.Add(AddText(store, MStrCategorie2, "Hauteur",
                                Unites.GetNombreFormate(dValue2, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La hauteur de l'ouverture", false));

                            double dValue4 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "FLECHE"));
                            if (dValue4 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Flèche",
                                    Unites.GetNombreFormate(dValue4, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La flèche de l'ouverture", false));
                            }

                            double dValue5 = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "PETITE_HAUTEUR"));
                            if (dValue5 > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Petite hauteur",
                                    Unites.GetNombreFormate(dValue5, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR), "La petite hauteur de l'ouverture", false));
                            }

                            // A facade opening gets files and descriptions only when its kind is
                            // 2.
                            if (type == 2)
                            {
                                RenseignerFichiersLiesFacade(ref store, dataObj, enumType);
                                RenseignerDescriptionsFacade(ref store, data, dataObj, enumType);
                            }

                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        }
                        break;

                    // ---- Une paroi ----
                    case VizaPont.enumTypeObjet.SEGMENT:
                        {
                            // Wall or segment: identity according to kind, then the shared
                            // dimension pass for one segment, files and descriptions, and a
                            // front-view preview for walls of items.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                            if (type == 0)
                            {
                                store.Add(AddText(store, this.MStrCategorie1, "Elément", "Paroi",
                                    "Le type d'élément sélectionné", false));

                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "NUMERO_PAROIS"),
                                    "Le numéro d'identification de la paroi", false));

                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    TreeProjet.DonneTexteItem(data, false) ?? "",
                                    "Le conteneur de la paroi", false));

                                // A wall owned by a level, rather than by a room, is shown as
                                // lying on the outer contour.
                                if (FormPrincipale.PontTalteNex.GetTypeDataItem(data) == VizaPont.enumTypeObjet.NIVEAU)
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Contour extérieur", "Oui",
                                        "La paroi est-elle sur le contour extérieur du niveau", false));
                                }

                                // An empty profile adds no row, for each of the three kinds.
                                string profil = FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, data, dataObj, true, "TYPE_PAROI");
                                if (!string.IsNullOrEmpty(profil))
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Profil", profil,
                                        "Le profil (droit, arc, cercle) de la paroi", false));
                                }
                            }
                            else if (type == 1)
                            {
                                store.Add(AddText(store, this.MStrCategorie1, "Elément", "Paroi",
                                    "Le type d'élément sélectionné", false));

                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, dataObj, "NUMERO_PAROIS"),
                                    "Le numéro d'identification de la paroi", false));

                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    "Canevas : " + FormPrincipale.PontTalteNex.GetNomCanevas(data),
                                    "Le conteneur de la paroi", false));

                                string profil = FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, data, dataObj, "TYPE_PAROI");
                                if (!string.IsNullOrEmpty(profil))
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Profil", profil,
                                        "Le profil (droit, arc, cercle) de la paroi", false));
                                }
                            }
                            else
                            {
                                store.Add(AddText(store, this.MStrCategorie1, "Elément", "Segment de façade",
                                    "Le type d'élément sélectionné", false));

                                store.Add(AddText(store, MStrCategorie1, "Numéro",
                                    FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "NUMERO_PAROIS"),
                                    "Le numéro d'identification du segment", false));

                                store.Add(AddText(store, MStrCategorie1, "Dans",
                                    "Façade : " + FormPrincipale.PontTalteNex.GetNomFacade(data),
                                    "Le conteneur du segment", false));

                                string profil = FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, data, dataObj, "TYPE_PAROI");
                                if (!string.IsNullOrEmpty(profil))
                                {
                                    store.Add(AddText(store, MStrCategorie1, "Profil", profil,
                                        "Le profil (droit, arc, cercle) du segment", false));
                                }
                            }
                            
                            // The context is closed before RenseignerDimensionsSegments, which
                            // opens and closes its own.
                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);

                            // Remplir les propriétés des pieces
                            RenseignerDimensionsSegments(ref store, new [] { dataObj }, new[] { data }, new [] { type });

                            if (type == 0)
                            {
                                RenseignerFichiersLies(ref store, dataObj, enumType);
                                RenseignerDescriptionsDataItem(ref store, data, dataObj, enumType);
                            }
                            else if (type == 2)
                            {
                                RenseignerFichiersLiesFacade(ref store, dataObj, enumType);
                                RenseignerDescriptionsFacade(ref store, data, dataObj, enumType);
                            }

                            // Only walls of items get a 3D preview. Canvas and facade segments
                            // leave panel 2 collapsed, as DebutChargement set it.
                            if (type == 0)
                            {
                                // Demander l'aperçu 3D
                                if (MLastSplitterDistance < 0)
                                {
                                    InitDimSplitContainer();
                                }
                                // The preview is built from the wall and its item at the cached
                                // panel size. A zero handle keeps the panel collapsed.
                                MLaVueParoi = FormPrincipale.PontTalteNex.InitVueParoiDeFace(data, dataObj, MVueWidth, MVueHeight);
                                splitContainer.Panel2Collapsed = (MLaVueParoi == IntPtr.Zero);
                            }
                        }
                        break;

                    // ---- Une contrainte distance ----
                    case VizaPont.enumTypeObjet.MESURE:
                        {
                            // Distance constraint: GetValeursContrainte fills the measured and
                            // calculated values and both deviations by reference. Each deviation
                            // above 0 is shown in red with its amount.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément",
                                ResourceLoader.LoadString("IDS_CONTRAINTE_DISTANCE"),
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Dans",
                                TreeProjet.DonneTexteItem(data, false) ?? "",
                                "Le conteneur de la mesure", false));

                            double dValeurMesuree = 0.0;
                            double dValeurCalculee = 0.0;
                            double dEcartDistance = 0.0;
                            double dEcartAngle = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursContrainte(data, dataObj, ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);

                            store.Add(AddText(store, MStrCategorie2, "Distance",
                                Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La longueur calculée", false));
                            store.Add(AddText(store, MStrCategorie2, "Valeur mesurée",
                                Unites.GetNombreFormate(dValeurMesuree, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La longueur mesurée", false));
                            if (dEcartDistance > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart",
                                    Unites.GetNombreFormate(dEcartDistance, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "L'écart de distance est hors tolérance", true));
                            }
                            if (dEcartAngle > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart angle",
                                    Unites.GetNombreFormate(dEcartAngle, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                    "L'écart d'angle est hors tolérance", true));
                            }
                        }
                        break;

                    // ---- Une contrainte angle ----
                    case VizaPont.enumTypeObjet.ANGLE:
                        {
                            // Angle constraint: same call, but only the calculated angle and the
                            // angle deviation are shown.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément",
                                ResourceLoader.LoadString("IDS_CONTRAINTE_ANGLE"),
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Dans",
                                TreeProjet.DonneTexteItem(data, false) ?? "",
                                "Le conteneur de l'angle", false));

                            double dValeurMesuree = 0.0;
                            double dValeurCalculee = 0.0;
                            double dEcartDistance = 0.0;
                            double dEcartAngle = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursContrainte(data, dataObj, ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);
                            
                            store.Add(AddText(store, MStrCategorie2, "Angle",
                                Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                "L'angle calculée", false));
                            if (dEcartAngle > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart angle",
                                    Unites.GetNombreFormate(dEcartAngle, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                    "L'écart d'angle est hors tolérance", true));
                            }
                        }
                        break;

                    // ---- Une contrainte "parallélisme" ----
                    case VizaPont.enumTypeObjet.PARALLELE:
                        {
                            // Parallel constraint: an angle deviation above 0.001 is reported as
                            // the words 'Hors tolérance' rather than as a number.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément",
                                ResourceLoader.LoadString("IDS_CONTRAINTE_PARALLELE"),
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Dans",
                                TreeProjet.DonneTexteItem(data, false) ?? "",
                                "Le conteneur du parallélisme", false));

                            double dValeurMesuree = 0.0;
                            double dValeurCalculee = 0.0;
                            double dEcartDistance = 0.0;
                            double dEcartAngle = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursContrainte(data, dataObj, ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);

                            store.Add(AddText(store, MStrCategorie2, "Angle",
                                Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                "L'angle calculée", false));
                            if (dEcartAngle > Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart angle", "Hors tolérance",
                                    "L'écart d'angle est hors tolérance", true));
                            }
                        }
                        break;

                    // ---- Une contrainte "superposion/alignement" ----
                    case VizaPont.enumTypeObjet.SEG_CONFONDUS:
                        {
                            // Alignment constraint: the angle comes from the calculated value and
                            // the distance from the measured one. Each deviation above 0.001 is
                            // reported in words.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément",
                                ResourceLoader.LoadString("IDS_CONTRAINTE_CONFONDUS"),
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Dans",
                                TreeProjet.DonneTexteItem(data, false) ?? "",
                                "Le conteneur de l'alignement", false));

                            double dValeurMesuree = 0.0;
                            double dValeurCalculee = 0.0;
                            double dEcartDistance = 0.0;
                            double dEcartAngle = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursContrainte(data, dataObj, ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);
                            
                            store.Add(AddText(store, MStrCategorie2, "Angle",
                                Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                "L'angle calculée", false));
                            store.Add(AddText(store, MStrCategorie2, "Distance",
                                Unites.GetNombreFormate(dValeurMesuree, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La distance entre les 2 segments", false));
                            if (dEcartAngle > Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart angle", "Hors tolérance",
                                    "L'écart d'angle est hors tolérance", true));
                            }
                            if (dEcartDistance > Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Ecart distance", "Hors tolérance",
                                    "L'écart de distance est hors tolérance", true));
                            }
                        }
                        break;

                    // ---- Une contrainte "liaisons" ----
                    case VizaPont.enumTypeObjet.LIAISON_PAROI:
                        {
                            // Wall link: both sides, the kind of link, then one of three layouts
                            // chosen below.
                            store.Add(AddText(store, MStrCategorie1, "Elément", "Liaison entre parois",
                                "Le type d'élément sélectionné", false));

                            string cote1 = FormPrincipale.PontTalteNex.DonneNomCote1Liaison(dataObj);
                            string cote2 = FormPrincipale.PontTalteNex.DonneNomCote2Liaison(dataObj);
                            // The 'Entre' row needs the second side; with only the first, no row
                            // is added.
                            if (!string.IsNullOrEmpty(cote2))
                            {
                                store.Add(AddText(store, MStrCategorie1, "Entre",
                                    cote1 + " / " + cote2,
                                    "Les conteneurs de la liaison", false));
                            }
                            if (FormPrincipale.PontTalteNex.EstLiaisonParProlongement(dataObj))
                            {
                                store.Add(AddText(store, MStrCategorie1, "Type",
                                    ResourceLoader.LoadString("IDS_LIAISON_PROLONG") ?? "",
                                    "Le type de liaison", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie1, "Type",
                                    ResourceLoader.LoadString("IDS_LIAISON_PAROI_OPP") ?? "",
                                    "Le type de liaison", false));
                            }

                            double dEpaisseurMur = FormPrincipale.PontTalteNex.GetEpaisseurMurLiaison(dataObj);

                            double dValeurMesuree = 0.0;
                            double dValeurCalculee = 0.0;
                            double dEcartDistance = 0.0;
                            double dEcartAngle = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursLiaison(data, dataObj, ref dValeurMesuree, ref dValeurCalculee, ref dEcartDistance, ref dEcartAngle);

                            // An extension link shows the measured value as an angle and the
                            // calculated value as a distance. A negative wall thickness shows only
                            // the angle. Any other link is shown as a distance across a wall.
                            if (FormPrincipale.PontTalteNex.EstLiaisonParProlongement(dataObj))
                            {
                                store.Add(AddText(store, MStrCategorie2, "Angle",
                                    Unites.GetNombreFormate(dValeurMesuree, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                    "L'angle calculée", false));
                                store.Add(AddText(store, MStrCategorie2, "Distance",
                                    Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La distance calculée", false));
                                if (dEcartAngle > Precision)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Ecart angle", "Hors tolérance",
                                        "L'écart d'angle est hors tolérance", true));
                                }
                                if (dEcartDistance > Precision)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Ecart distance", "Hors tolérance",
                                        "L'écart de distance est hors tolérance", true));
                                }
                            }
                            else if (dEpaisseurMur < 0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Angle",
                                    Unites.GetNombreFormate(dValeurMesuree, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                    "L'angle calculée", false));
                                if (dEcartAngle > Precision)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Ecart angle", "Hors tolérance",
                                        "L'écart d'angle est hors tolérance", true));
                                }
                            }
                            else
                            {
                                // The wall thickness row is added only when it differs from the
                                // measured value by more than 0.001.
                                if (Math.Abs(dEpaisseurMur - dValeurMesuree) > Precision)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Epaisseur mur",
                                        Unites.GetNombreFormate(dEpaisseurMur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "L'épaisseur du mur", false));
                                }
                                store.Add(AddText(store, MStrCategorie2, "Distance",
                                    Unites.GetNombreFormate(dValeurCalculee, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La longueur calculée", false));
                                store.Add(AddText(store, MStrCategorie2, "Valeur mesurée",
                                    Unites.GetNombreFormate(dValeurMesuree, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La longueur mesurée", false));
                                if (dEcartDistance > 0.0)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Ecart",
                                        Unites.GetNombreFormate(dEcartDistance, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "L'écart de distance est hors tolérance", true));
                                }
                                if (dEcartAngle > 0.0)
                                {
                                    store.Add(AddText(store, MStrCategorie2, "Ecart angle",
                                        Unites.GetNombreFormate(dEcartAngle, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                                        "L'écart d'angle est hors tolérance", true));
                                }
                            }
                        }
                        break;

                    // ---- Un mur ----
                    case VizaPont.enumTypeObjet.MUR:
                        {
                            // Wall: number, outside flag and kind, then thickness, height and
                            // length rows, each only when its value is above 0.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Mur",
                                "Le type d'élément sélectionné", false));

                            // string.Format prints whatever number the bridge returns as text.
                            store.Add(AddText(store, MStrCategorie1, "Numéro", string.Format("{0}", FormPrincipale.PontTalteNex.DonneNumeroUniqueMur(dataObj, data)),
                                "Le numéro d'identification du mur", false));
                            store.Add(AddText(store, MStrCategorie1, "Contour bâtiment",
                                FormPrincipale.PontTalteNex.MurEstExterieur(dataObj) ? "Oui" : "Non",
                                "Le mur est-il extérieur ou mitoyen", false));
                            store.Add(AddText(store, MStrCategorie1, "Type", FormPrincipale.PontTalteNex.GetTypeMur(dataObj) ?? "",
                                "Le type du mur", false));

                            double dEpaisseurMur = FormPrincipale.PontTalteNex.GetEpaisseurMur(dataObj);
                            if (dEpaisseurMur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Epaisseur",
                                    Unites.GetNombreFormate(dEpaisseurMur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "L'épaisseur du mur", false));
                            }

                            double dHauteur = 0.0;
                            bool bHauteurFixe = true;
                            double dLongueurMur = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursMur(data, dataObj, ref dHauteur, ref bHauteurFixe, ref dLongueurMur);
                            if (dHauteur > 0.0)
                            {
                                // A height that is not fixed is labelled and described as an
                                // average.
                                store.Add(AddText(store, MStrCategorie2, bHauteurFixe ? "Hauteur" : "Hauteur moyenne",
                                    Unites.GetNombreFormate(dHauteur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    bHauteurFixe ? "La hauteur du mur" : "La hauteur moyenne du mur", false));
                            }
                            if (dLongueurMur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Longueur",
                                    Unites.GetNombreFormate(dLongueurMur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La longueur du mur", false));
                            }
                        }
                        break;

                    // ---- Un poteau ----
                    case VizaPont.enumTypeObjet.POTEAU_OSS:
                        {
                            // Post: number, then height, perimeter and surface when each is above
                            // 0.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Poteau",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Numéro", string.Format("{0}", FormPrincipale.PontTalteNex.DonneNumeroUniquePoteau(dataObj, data)),
                                "Le numéro d'identification du poteau", false));
                            
                            double dHauteur = 0.0;
                            double dPerimetre = 0.0;
                            double dSurface = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursPoteau(data, dataObj, ref dHauteur, ref dPerimetre, ref dSurface);
                            if (dHauteur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Hauteur",
                                    Unites.GetNombreFormate(dHauteur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La hauteur du poteau", false));
                            }
                            if (dPerimetre > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Périmètre",
                                    Unites.GetNombreFormate(dPerimetre, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "Le périmètre du poteau", false));
                            }
                            if (dSurface > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Surface",
                                    Unites.GetNombreFormate(dSurface, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                    "La surface du poteau", false));
                            }
                        }
                        break;

                    // ---- Un équipement ----
                    case VizaPont.enumTypeObjet.EQUIPEMENT:
                        {
                            // Equipment: name and footprint, then its effect on the room surfaces
                            // around the bridge's height limit.
                            IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                                ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Equipement",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Nom",
                                FormPrincipale.PontTalteNex.CalculParamEquipement(iniParam, data, dataObj, "NOM"),
                                "Le nom de l'équipement", false));

                            store.Add(AddText(store, MStrCategorie2, "Largeur",
                                Unites.GetNombreFormate(
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamEquipement(iniParam, data, dataObj, "EQUIPEMENT_TAILLE_X")),
                                    VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La largeur de l'équipement", false));
                            store.Add(AddText(store, MStrCategorie2, "Profondeur",
                                Unites.GetNombreFormate(
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamEquipement(iniParam, data, dataObj, "EQUIPEMENT_TAILLE_Y")),
                                    VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                "La profondeur de l'équipement", false));

                            double dSurfaceHautPiece = 0.0, dSurfaceBasPiece = 0.0, dTransfertBasPiece = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursEquipement(data, dataObj, ref dSurfaceHautPiece, ref dSurfaceBasPiece, ref dTransfertBasPiece);
                            // The limit height is formatted once and reused in the labels, giving
                            // labels such as 'Surface > 1.8 m'.
                            string strHauteur = Unites.GetNombreFormate(FormPrincipale.PontTalteNex.GetHauteurLimite(), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR);
                            // A signed surface picks the verb and the magnitude is shown: -1.2
                            // gives 'Retirer 1.2' with the unit. Values within 0.001 of 0 add no
                            // row.
                            if (Math.Abs(dSurfaceHautPiece) > Precision)
                            {
                                string strAction = (dSurfaceHautPiece > 0) ? "Ajouter" : "Retirer";
                                store.Add(AddText(store, MStrCategorie2, "Surface > " + strHauteur, strAction + " " + Unites.GetNombreFormate(Math.Abs(dSurfaceHautPiece), VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                    "La surface à " + ((dSurfaceHautPiece > 0) ? "ajouter" : "retirer") + " de la surface de la pièce supérieure à " + strHauteur, false));
                            }
                            if (Math.Abs(dSurfaceBasPiece) > Precision)
                            {
                                string strAction = (dSurfaceBasPiece > 0) ? "Ajouter" : "Retirer";
                                store.Add(AddText(store, MStrCategorie2, "Surface < " + strHauteur, strAction + " " + Unites.GetNombreFormate(Math.Abs(dSurfaceBasPiece), VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                    "La surface à " + ((dSurfaceBasPiece > 0) ? "ajouter" : "retirer") + " de la surface de la pièce inférieure à " + strHauteur, false));
                            }
                            // The transfer is shown as a magnitude, without a verb.
                            if (Math.Abs(dTransfertBasPiece) > Precision)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Transfert < " + strHauteur, Unites.GetNombreFormate(Math.Abs(dTransfertBasPiece), VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                                    "La surface à transférer vers celle inférieure à " + strHauteur, false));
                            }

                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        }
                        break;

                    // ---- Un objet 3D ----
                    case VizaPont.enumTypeObjet.OBJET_3D:
                        {
                            // 3D object: GetValeursObjet3D returns the value and sets its unit
                            // kind. Surfaces and volumes get their own labels; any other kind is
                            // shown as a length.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Objet 3D",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Nom", string.Format("{0}", FormPrincipale.PontTalteNex.DonneNomObjet3D(dataObj)),
                                "Le nom de l'objet 3D", false));
                            store.Add(AddText(store, MStrCategorie1, "Numéro", string.Format("{0}", FormPrincipale.PontTalteNex.DonneNumeroUniqueObjet3D(dataObj, data)),
                                "Le numéro d'identification de l'objet 3D", false));
                            
                            store.Add(AddText(store, MStrCategorie1, "Type", FormPrincipale.PontTalteNex.DonneTypeObjet3D(dataObj) ?? "",
                                "Le type de l'objet 3D", false));

                            VizaPont.enumTypeUnite eTypeMesure = VizaPont.enumTypeUnite.LONGUEUR;
                            double dValeur = FormPrincipale.PontTalteNex.GetValeursObjet3D(dataObj, ref eTypeMesure);
                            switch (eTypeMesure)
                            {
                                case VizaPont.enumTypeUnite.SURFACE:
                                    store.Add(AddText(store, MStrCategorie2, "Surface",
                                        Unites.GetNombreFormate(dValeur, eTypeMesure, false) + " " + Unites.GetSymboleUnite(eTypeMesure),
                                        "La surface de l'objet 3D", false));
                                    break;
                                case VizaPont.enumTypeUnite.VOLUME:
                                    store.Add(AddText(store, MStrCategorie2, "Volume",
                                        Unites.GetNombreFormate(dValeur, eTypeMesure, false) + " " + Unites.GetSymboleUnite(eTypeMesure),
                                        "Le volume de l'objet 3D", false));
                                    break;
                                default:
                                    store.Add(AddText(store, MStrCategorie2, "Linéaire",
                                        Unites.GetNombreFormate(dValeur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                        "La linéaire de l'objet 3D", false));
                                    break;
                            }
                        }
                        break;

                    // ---- Une poutre ----
                    case VizaPont.enumTypeObjet.POUTRE:
                        {
                            // Beam: material, orientation, an error text if the bridge reports
                            // one, then length, thickness and height when each is above 0.
                            store.Add(AddText(store, this.MStrCategorie1, "Elément", "Poutre",
                                "Le type d'élément sélectionné", false));

                            store.Add(AddText(store, MStrCategorie1, "Numéro", string.Format("{0}", FormPrincipale.PontTalteNex.DonneNumeroUniquePoutre(dataObj, data)),
                                "Le numéro d'identification de la poutre", false));
                            store.Add(AddText(store, MStrCategorie1, "Matériau", FormPrincipale.PontTalteNex.DonneMateriauPoutre(dataObj) ?? "",
                                "Le matériau constituant la poutre", false));
                            // Only a horizontal beam gets a height under it, measured from the
                            // floor.
                            if (FormPrincipale.PontTalteNex.DonneEstHorizontalePoutre(data, dataObj))
                            {
                                store.Add(AddText(store, MStrCategorie1, "Horizontale", "Oui",
                                    "La poutre est-elle horizontale", false));
                                store.Add(AddText(store, MStrCategorie1, "Hauteur sous poutre",
                                    Unites.GetNombreFormate(FormPrincipale.PontTalteNex.DonneHauteurDepuisSolPoutre(data, dataObj), VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "Hauteur sous la poutre horizontale", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie1, "Horizontale", "Non",
                                    "La poutre est-elle horizontale", false));
                            }

                            string typeErreur = FormPrincipale.PontTalteNex.DonneTypeErreurPoutre(dataObj);
                            if (!string.IsNullOrEmpty(typeErreur))
                            {
                                store.Add(AddText(store, MStrCategorie1, "Erreur", typeErreur ?? "",
                                    "Erreur dans le calcul géométrique de la poutre", false));
                            }

                            double dLongueur = 0.0;
                            double dEpaisseur = 0.0;
                            double dHauteur = 0.0;
                            FormPrincipale.PontTalteNex.GetValeursPoutre(data, dataObj, ref dLongueur, ref dEpaisseur, ref dHauteur);
                            if (dLongueur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Longueur",
                                    Unites.GetNombreFormate(dLongueur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La longueur de la poutre", false));
                            }
                            if (dEpaisseur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Epaisseur",
                                    Unites.GetNombreFormate(dEpaisseur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "L'épaisseur de la poutre", false));
                            }
                            if (dHauteur > 0.0)
                            {
                                store.Add(AddText(store, MStrCategorie2, "Hauteur",
                                    Unites.GetNombreFormate(dHauteur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                                    "La hauteur de la poutre", false));
                            }
                        }
                        break;
                    // Types without a case show the empty state and return before FinChargement.
                    default:
                        SelectionMultiple(false);
                        return;
                }

                // Fin
                FinChargement(store);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Méthodes locales ...
        /// </summary>
        // ---------------------------------------------------------------------------
        private PropertyStoreItem AddText(RadPropertyStore store, string categorie, string uniqueName, string value, string description, bool bImportant = false)
        {
            // Builds one text row, which the caller must add to the store. The loop pads the name
            // with spaces until it is unique in the store: a second 'Distance' becomes 'Distance '
            // and a third 'Distance  ', so repeated labels still look alike.
            if (store != null)
            {
                // On vérifie que la sotore n'a pas déjà une propriété de ce nom, sinon on rajoute une espace !!!
                while (store.Any(x => x.PropertyName == uniqueName))
                {
                    uniqueName += " ";
                }
            }

            // The description repeats the value after the text, as 'text :', a new line, then the
            // value. The final true makes the row read-only, unlike the check-box items.
            var item = new PropertyStoreItem(typeof(string),
                uniqueName,
                value,
                description + " :" + "\n" + value,
                categorie,
                true);

            // The padded name is what gets recorded, so the important flag stays tied to this
            // exact row and not to an earlier row with the same label.
            if (bImportant)
            {
                MLstImportantItemName.Add(uniqueName);
            }

            return item;
        }

        /// <summary>
        /// Rajouter les fichiers liés
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerFichiersLies(ref RadPropertyStore store, IntPtr data, VizaPont.enumTypeObjet enumType)
        {
            // A bridge exception drops the remaining files silently.
            try
            {
                IntPtr[] fichiers = null;
                // Containers from project to room ask for every linked file (ALL). Points,
                // openings and walls pass their own type as the filter. Other types list nothing.
                switch (enumType)
                {
                    case VizaPont.enumTypeObjet.PROJET:
                    case VizaPont.enumTypeObjet.SITE:
                    case VizaPont.enumTypeObjet.BATIMENT:
                    case VizaPont.enumTypeObjet.NIVEAU:
                    case VizaPont.enumTypeObjet.PIECE:
                        // Pour les sous types d'items on souhaite ramener tous le fichiers liés
                        fichiers = FormPrincipale.PontTalteNex.GetLesFichiersLies(data, (short)VizaPont.enumTypeObjet.ALL);
                        break;
                    case VizaPont.enumTypeObjet.POINT:
                    case VizaPont.enumTypeObjet.OUVERTURE:
                    case VizaPont.enumTypeObjet.SEGMENT:
                        fichiers = FormPrincipale.PontTalteNex.GetLesFichiersLies(data, (short)enumType);
                        break;
                }

                // Each file becomes a row in the linked-files category, labelled with its text and
                // its extension in parentheses and holding the path that a double-click opens. A
                // null path is stored as empty.
                if (fichiers != null)
                {
                    foreach (IntPtr file in fichiers)
                    {
                        store.Add(AddText(store, MStrCategorie4,
                            FormPrincipale.PontTalteNex.GetTexteFichiersLies(file) + " (" + FormPrincipale.PontTalteNex.GetExtensionFichiersLies(file) + ")",
                            FormPrincipale.PontTalteNex.GetFichierFichiersLies(file) ?? "",
                            "Double-cliquez pour ouvrir le fichier", false));
                    }
                }
            }
            catch (Exception)
            {
                //
            }
        }

        /// <summary>
        /// Rajouter les fichiers liés sur une item partie de façade
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerFichiersLiesFacade(ref RadPropertyStore store, IntPtr data, VizaPont.enumTypeObjet enumType)
        {
            try
            {
                IntPtr[] fichiers = null;
                // Facade-side items are filtered by their own type: points, segments, the facade
                // itself and facade openings. Any other type lists nothing.
                switch (enumType)
                {
                    case VizaPont.enumTypeObjet.POINT:
                    case VizaPont.enumTypeObjet.SEGMENT:
                    case VizaPont.enumTypeObjet.FACADE:
                    case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                        fichiers = FormPrincipale.PontTalteNex.GetLesFichiersLies(data, (short)enumType);
                        break;
                }

                if (fichiers != null)
                {
                    foreach (IntPtr file in fichiers)
                    {
                        store.Add(AddText(store, MStrCategorie4,
                            FormPrincipale.PontTalteNex.GetTexteFichiersLies(file) + " (" + FormPrincipale.PontTalteNex.GetExtensionFichiersLies(file) + ")",
                            FormPrincipale.PontTalteNex.GetFichierFichiersLies(file) ?? "",
                            "Double-cliquez pour ouvrir le fichier", false));
                    }
                }
            }
            catch (Exception)
            {
                //
            }
        }

        /// <summary>
        /// Rajouter les descriptions des pièces liées
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerDescriptionsDataItem(ref RadPropertyStore store, IntPtr dataItem, IntPtr obj, VizaPont.enumTypeObjet enumTypeObj)
        {

            try
            {
                // Containers from project to level ask for five kinds of descriptions on the item,
                // each group label getting the kind as a suffix such as ' (Porte)'. A room lists
                // its own room descriptions without a suffix, and points, openings and walls use
                // the descriptions of the object.
                switch (enumTypeObj)
                {
                    case VizaPont.enumTypeObjet.PROJET:
                    case VizaPont.enumTypeObjet.SITE:
                    case VizaPont.enumTypeObjet.BATIMENT:
                    case VizaPont.enumTypeObjet.NIVEAU:
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_PIECE, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "Pièce", this.MStrCategorie5);
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "Paroi", this.MStrCategorie5);
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_PORTE, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "Porte", this.MStrCategorie5);
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_FENETRE, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "Fenêtre", this.MStrCategorie5);
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_POINT, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "Point", this.MStrCategorie5);
                        break;
                    case VizaPont.enumTypeObjet.PIECE:
                        AjouterDescription(ref store, FormPrincipale.PontTalteNex.GetLesDescriptions(VizaPont.enumTypeDescr.DESCR_SUR_PIECE, dataItem, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE), "", this.MStrCategorie5);
                        break;
                    case VizaPont.enumTypeObjet.POINT:
                    case VizaPont.enumTypeObjet.OUVERTURE:
                    case VizaPont.enumTypeObjet.SEGMENT:
                        AjouterDescription(ref store, GetDescriptionsObjet(dataItem, obj, enumTypeObj), "", this.MStrCategorie5);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                //
            }
        }

        /// <summary>
        /// The descriptions held by an object, or by the facade itself when obj is zero. The
        /// bridge lists descriptions by kind with their owner, here the object: a point, a wall,
        /// a door or a window by what the opening is, a facade opening as a window.
        /// </summary>
        // ---------------------------------------------------------------------------
        private static IntPtr[] GetDescriptionsObjet(IntPtr data, IntPtr obj, VizaPont.enumTypeObjet enumTypeObj)
        {
            VizaPont.enumTypeDescr eType;
            switch (enumTypeObj)
            {
                case VizaPont.enumTypeObjet.POINT:
                    eType = VizaPont.enumTypeDescr.DESCR_SUR_POINT;
                    break;
                case VizaPont.enumTypeObjet.SEGMENT:
                    eType = VizaPont.enumTypeDescr.DESCR_SUR_SEGMENT;
                    break;
                case VizaPont.enumTypeObjet.OUVERTURE:
                    // The bridge decides whether an opening counts as a door or a window.
                    eType = FormPrincipale.PontTalteNex.OuvertureEstUnePorte(obj) ? VizaPont.enumTypeDescr.DESCR_SUR_PORTE : VizaPont.enumTypeDescr.DESCR_SUR_FENETRE;
                    break;
                case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                    eType = VizaPont.enumTypeDescr.DESCR_SUR_FENETRE;
                    break;
                default:
                    eType = VizaPont.enumTypeDescr.DESCR_SUR_FACADE;
                    break;
            }
            // A zero obj falls back to data; the facade case uses this to ask for the facade's own
            // descriptions.
            return FormPrincipale.PontTalteNex.GetLesDescriptions(eType, obj == IntPtr.Zero ? data : obj, true, (short)enumTypeFormeDescr.FORMDESCRQUELCONQUE);
        }

        /// <summary>
        /// Rajouter les descriptions d'objets des façades
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerDescriptionsFacade(ref RadPropertyStore store, IntPtr dataFacade, IntPtr obj, VizaPont.enumTypeObjet enumTypeObj)
        {

            try
            {
                // Facade sub-objects use their own handle, while the facade itself passes a zero
                // object so its data handle is used.
                switch (enumTypeObj)
                {
                    case VizaPont.enumTypeObjet.POINT:
                    case VizaPont.enumTypeObjet.SEGMENT:
                    case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                        AjouterDescription(ref store, GetDescriptionsObjet(dataFacade, obj, enumTypeObj), "", this.MStrCategorie5);
                        break;
                    case VizaPont.enumTypeObjet.FACADE:
                        AjouterDescription(ref store, GetDescriptionsObjet(dataFacade, IntPtr.Zero, enumTypeObj), "", this.MStrCategorie5);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                //
            }
        }

        private void AjouterDescription(ref RadPropertyStore store, IntPtr[] tabDesc, string strTypeHerite, string strCategorie)
        {
            try
            {
                // Groups descriptions by group id. Texts of one group are joined with ' / ' in
                // array order, empty texts are skipped, and each group becomes one row.
                if ((store != null) && (tabDesc != null))
                {
                    var grpList = new Dictionary<int, string>();
                    foreach (IntPtr desc in tabDesc)
                    {
                        int groupe = FormPrincipale.PontTalteNex.GetGroupeDescription(desc);
                        string descTexte = FormPrincipale.PontTalteNex.GetTexteDescription(desc, true);
                        if (!string.IsNullOrEmpty(descTexte))
                        {
                            if (grpList.ContainsKey(groupe))
                            {
                                grpList[groupe] += " / " + descTexte;
                            }
                            else
                            {
                                grpList.Add(groupe, descTexte);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, string> pair in grpList)
                    {
                        // A group without a name is shown as 'Non référencé', and with an
                        // inherited kind it reads like 'Non référencé (Paroi)'.
                        string nomGrp = FormPrincipale.PontTalteNex.GetTexteGroupeDescription(pair.Key);
                        if (string.IsNullOrEmpty(nomGrp))
                        {
                            nomGrp = "Non référencé";
                        }
                        if (!string.IsNullOrEmpty(strTypeHerite))
                        {
                            nomGrp += " (" + strTypeHerite + ")";
                        }
                        // Groups come out in the dictionary's enumeration order. Equal group names
                        // from different kinds are kept apart by the padding in AddText.
                        store.Add(AddText(store, strCategorie, nomGrp ?? "", pair.Value ?? "", "La ou les descriptions", false));
                    }
                }
            }
            catch (Exception)
            {
                //
            }
        }
        
        /// <summary>
        /// Rajouter les Infos de plafond sur des pièces
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerPlafondPieces(ref RadPropertyStore store, IntPtr[] tabDataPiece, IntPtr? dataPiece=null, bool? bPlat=null)
        {
            // Sums the ceiling surfaces of the given rooms and adds ceiling rows. dataPiece
            // selects the single-room detail and bPlat the flat-ceiling shortcut. Every return
            // path closes the calculation context first.
            try
            {
                double dSurfacePlafPlat = 0.0;
                double dSurfacePlafRamp = 0.0;
                double dSurfacePlafVert = 0.0;

                IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                    ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                string tag = MAvecMurs ? "AVECINT" : "SANSINT";
                // Only scaled rooms with a defined ceiling contribute, using the interior-walls
                // tag, for example SURFACE_PLAF_RAMP_SANSINT when walls are off.
                foreach (IntPtr tmp in tabDataPiece)
                {
                    if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(tmp))
                    {
                        if (FormPrincipale.PontTalteNex.PlafondEstDefini(tmp))
                        {
                            dSurfacePlafPlat += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false, "SURFACE_PLAF_PLAT_" + tag));
                            dSurfacePlafRamp += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false, "SURFACE_PLAF_RAMP_" + tag));
                            dSurfacePlafVert += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false, "SURFACE_PLAF_VERT_" + tag));
                        }
                    }
                }

                // The single-room detail applies only when the caller passes the room itself, as
                // the room case does. Project, site, building and level fall through to the four
                // summed rows.
                if (tabDataPiece.Length == 1 && dataPiece.HasValue && dataPiece.Value != IntPtr.Zero)
                {
                    // A total under 0.001 adds at most one row. An unscaled room, an undefined
                    // ceiling or a height between 0 and 0.001 adds nothing; a defined ceiling with
                    // any other height names the target room in red.
                    if ((dSurfacePlafPlat + dSurfacePlafRamp + dSurfacePlafVert) < Precision)
                    {
                        // Pas de découpes sur cette pièce ... soit elle n'est pas mise à l'échelle, soit c'est un plafond caché ...
                        if (!FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(dataPiece.Value))
                        {
                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                            return;
                        }
                        if (FormPrincipale.PontTalteNex.PlafondEstDefini(dataPiece.Value))
                        {
                            double val = FormPrincipale.PontTalteNex.GetHauteurPlafond(dataPiece.Value);
                            if (val > Precision || val < 0.0)
                            {
                                string nomPieceCible = FormPrincipale.PontTalteNex.GetNomPieceCible(dataPiece.Value);
                                store.Add(AddText(store, MStrCategorie3, "Plafond vers", nomPieceCible,
                                    "Les dimensions du plafond de cette pièce sont reportées vers une pièce cible !", true));
                                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                                return;
                            }
                            FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                            return;
                        }
                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        return;
                    }
                    // With cut-outs, each surface lists one value per cut-out with the room total
                    // in parentheses, so flat cut-outs of 10 and 5 give '10 / 5 ( = 15' with the
                    // unit. The totals are the room-level sums, not the sum of the listed values.
                    if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(dataPiece.Value) && FormPrincipale.PontTalteNex.DecoupesSontDefinies(dataPiece.Value))
                    {
                        IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetDecoupesPiece(dataPiece.Value);
                        if (tabTmp != null)
                        {
                            string strPlafonsPlats = "";
                            string strPlafonsRampants = "";
                            string strPlafonsVerticaux = "";
                            string strTotal = "";
                            bool bPlatOnly = true;
                            foreach (IntPtr tmp in tabTmp)
                            {
                                double dSurfacePlafPlatLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece.Value, tmp, "SURFACE_PLAF_PLAT_" + tag));
                                double dSurfacePlafRampLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece.Value, tmp, "SURFACE_PLAF_RAMP_" + tag));
                                double dSurfacePlafVertLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece.Value, tmp, "SURFACE_PLAF_VERT_" + tag));
                                // One cut-out with a sloped or vertical surface of at least 0.001
                                // switches the whole room to the four-row breakdown.
                                if(dSurfacePlafRampLocal >= Precision || dSurfacePlafVertLocal >= Precision)
                                {
                                    bPlatOnly = false;
                                }
                                string tmpPlat = Unites.GetNombreFormate(dSurfacePlafPlatLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                if (strPlafonsPlats.Length == 0)
                                {
                                    strPlafonsPlats = tmpPlat ?? "";
                                }
                                else
                                {
                                    strPlafonsPlats += " / " + Unites.GetNombreFormate(dSurfacePlafPlatLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strPlafonsRampants.Length == 0)
                                {
                                    strPlafonsRampants = Unites.GetNombreFormate(dSurfacePlafRampLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strPlafonsRampants += " / " + Unites.GetNombreFormate(dSurfacePlafRampLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strPlafonsVerticaux.Length == 0)
                                {
                                    strPlafonsVerticaux = Unites.GetNombreFormate(dSurfacePlafVertLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strPlafonsVerticaux += " / " + Unites.GetNombreFormate(dSurfacePlafVertLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strTotal.Length == 0)
                                {
                                    strTotal = Unites.GetNombreFormate(dSurfacePlafPlatLocal + dSurfacePlafRampLocal + dSurfacePlafVertLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strTotal += " / " + Unites.GetNombreFormate(dSurfacePlafPlatLocal + dSurfacePlafRampLocal + dSurfacePlafVertLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                            }
                            if (bPlatOnly)
                            {
                                store.Add(AddText(store, MStrCategorie3, "Surface", strTotal +
                                    " ( = " + Unites.GetNombreFormate(dSurfacePlafPlat + dSurfacePlafRamp + dSurfacePlafVert, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface de plafond de la pièce", false));
                            }
                            else
                            {
                                store.Add(AddText(store, MStrCategorie3, "Plafonds plats", strPlafonsPlats +
                                    " ( = " + Unites.GetNombreFormate(dSurfacePlafPlat, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface de plafonds plats de la pièce", false));
                                store.Add(AddText(store, MStrCategorie3, "Plafonds rampants", strPlafonsRampants +
                                    " ( = " + Unites.GetNombreFormate(dSurfacePlafRamp, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")",
                                    "La surface de plafonds rampants de la pièce", false));
                                store.Add(AddText(store, MStrCategorie3, "Plafonds verticaux", strPlafonsVerticaux +
                                    " ( = " + Unites.GetNombreFormate(dSurfacePlafVert, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")",
                                    "La surface de plafonds verticaux de la pièce", false));
                                store.Add(AddText(store, MStrCategorie3, "Surface totale", strTotal +
                                    " ( = " + Unites.GetNombreFormate(dSurfacePlafPlat + dSurfacePlafRamp + dSurfacePlafVert, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface totale de plafond de la pièce", false));

                            }
                        }
                        // Terminer
                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        return;
                    }
                    // A flat ceiling without cut-outs gets a single surface row holding the summed
                    // flat surface.
                    if(bPlat.HasValue && bPlat.Value)
                    {
                        store.Add(AddText(store, MStrCategorie3, "Surface",
                            Unites.GetNombreFormate(dSurfacePlafPlat, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                            Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), "La surface de plafond de la pièce", false));
                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        return;
                    }
                }

                // Terminer
                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                // The summed rows. Each description switches between one room and a sum of rooms
                // according to the array length.
                store.Add(AddText(store, MStrCategorie3, "Plafonds plats",
                    Unites.GetNombreFormate(dSurfacePlafPlat, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), tabDataPiece.Length == 1 ? "La surface de plafonds plats de la pièce" : "La somme des surfaces de plafonds plats des pièces", false));
                store.Add(AddText(store, MStrCategorie3, "Plafonds rampants",
                    Unites.GetNombreFormate(dSurfacePlafRamp, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), tabDataPiece.Length == 1 ? "La surface de plafonds rampants de la pièce" : "La somme des surfaces de plafonds rampants des pièces", false));
                store.Add(AddText(store, MStrCategorie3, "Plafonds verticaux",
                    Unites.GetNombreFormate(dSurfacePlafVert, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), tabDataPiece.Length == 1 ? "La surface de plafonds verticaux de la pièce" : "La somme des surfaces de plafonds verticaux des pièces", false));
                store.Add(AddText(store, MStrCategorie3, "Surface totale",
                    Unites.GetNombreFormate(dSurfacePlafPlat + dSurfacePlafRamp + dSurfacePlafVert, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                    Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE), tabDataPiece.Length == 1 ? "La surface totale de plafond de la pièce" : "La somme des surfaces totales de plafonds des pièces", false));
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Rajouter les cases à cocher pour le calcul des dimensions sur les pièces
        /// </summary>
        // ---------------------------------------------------------------------------
        private void AjoutCheckDim(ref RadPropertyStore store)
        {
            // Adds the two editable check boxes that choose the AVECOUV/SANSOUV and
            // AVECINT/SANSINT tags; their descriptions show the current state as Oui or Non. Both
            // are wired to BoolitemDimensions_PropertyChanged, which reloads the panel when either
            // one is toggled.
            var itemDimensions = new PropertyStoreItem(typeof(bool), 
                "Avec Ouvertures",
                MAvecOuverture,
                "Doit-on tenir compte des ouvertures dans les calculs" + "\n" +
                (MAvecOuverture ? "Oui" : "Non"),
                MStrCategorie2);
            itemDimensions.PropertyChanged += BoolitemDimensions_PropertyChanged;
            store.Add(itemDimensions);

            var itemDimensions2 = new PropertyStoreItem(typeof(bool),
                "Avec Murs",
                MAvecMurs,
                "Doit-on tenir compte des murs intérieurs et des poteaux dans les calculs" + "\n" +
                (MAvecMurs ? "Oui" : "Non"),
                MStrCategorie2);
            itemDimensions2.PropertyChanged += BoolitemDimensions_PropertyChanged;
            store.Add(itemDimensions2);
        }

        /// <summary>
        /// Rajouter les informations sur les dimensions des pièces
        /// </summary>
        // ---------------------------------------------------------------------------
        private bool RenseignerDimensionsPieces(ref RadPropertyStore store, IntPtr[] tabDataPiece, IntPtr? dataNiveau=null, IntPtr? dataPiece = null)
        {
            // Adds dimension rows for a set of rooms and reports whether any floor surface was
            // found. The check boxes are added first, so they appear even when the method returns
            // false. dataNiveau adds the level's outer contour, and dataPiece the per-cut-out
            // detail of one room.
            try
            {
                // Demande des informations en fonction des séparateurs
                AjoutCheckDim(ref store);

                // Contour du niveau (auquel appartiennent les pièces) s'il est défini
                IntPtr contour = dataNiveau ?? IntPtr.Zero;

                // A null or empty room list returns false before any calculation context is
                // opened.
                if (tabDataPiece == null || tabDataPiece.Length < 1)
                {
                    return false;
                }

                // Pour retrouver les informations sur le niveau et les différentes pièces
                double dSurfaceSol = 0.0, dSurfaceHabitable = 0.0, dSurfaceMurs = 0.0, dPerimMurs = 0.0,
                    dVolume = 0.0, dSurfaceSolExt = 0.0, dSurfaceMursExt = 0.0, dPerimExt = 0.0;

                IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                    ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                string tagAvecMurs = MAvecMurs ? "AVECINT" : "SANSINT";
                string tagAvecOuv = MAvecOuverture ? "AVECOUV" : "SANSOUV";
                // Only scaled rooms are summed. The keys follow the two switches, for example
                // SURFACE_SOL_AVECINT and PERIMETRE_AVECINT_SANSOUV.
                foreach (IntPtr tmp in tabDataPiece)
                {
                    if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(tmp))
                    {
                        dSurfaceSol +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                "SURFACE_SOL_" + tagAvecMurs));
                        dSurfaceHabitable +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                "SURFACE_HABITABLE_" + tagAvecMurs));
                        dSurfaceMurs +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                "SURFACE_MUR_" + tagAvecMurs + "_" + tagAvecOuv));
                        dPerimMurs +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                        dVolume += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                            "VOLUME_" + tagAvecMurs));
                    }
                }

                // Surface habitable <= Surface au sol
                if (dSurfaceHabitable > dSurfaceSol)
                {
                    // A habitable sum of 21 against a floor sum of 20 is shown as 20.
                    dSurfaceHabitable = dSurfaceSol;
                }

                // The exterior wall surface is the level height times the exterior perimeter, so
                // 2.5 and 40 give 100.
                if (contour != IntPtr.Zero && FormPrincipale.PontTalteNex.ContourExiste(contour))
                {
                    dSurfaceSolExt = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, contour, true, "SURFACE_SOL_" + tagAvecMurs));
                    dPerimExt = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, contour, true, "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                    dSurfaceMursExt = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, contour, true, "HAUTEUR_NIVEAU")) * dPerimExt;
                }

                // Infos uniquement s'il y a au moins une pièce
                if(dSurfaceSol > 0)
                {
                    // For one scaled room with cut-outs, each figure becomes a ' / ' list per
                    // cut-out followed by the room total in parentheses. The cut-out perimeter
                    // list has no total.
                    IntPtr dataTmp = dataPiece ?? IntPtr.Zero;
                    if (dataTmp != IntPtr.Zero && FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(dataTmp) && FormPrincipale.PontTalteNex.DecoupesSontDefinies(dataTmp))
                    {
                        IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetDecoupesPiece(dataTmp);
                        if (tabTmp != null)
                        {
                            string strPerimLocal = "";
                            string strPerimMursLocal = "";
                            string strSurfaceMursLocal = "";
                            string strSurfaceSolLocal = "";
                            string strSurfaceHabLocal = "";
                            string strVolumeLocal = "";
                            foreach (IntPtr tmp in tabTmp)
                            {
                                double dSurfaceSolLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "SURFACE_SOL_" + tagAvecMurs));
                                double dSurfaceHabLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "SURFACE_HABITABLE_" + tagAvecMurs));
                                double dSurfaceMurLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "SURFACE_MUR_" + tagAvecMurs + "_" + tagAvecOuv));
                                double dPerimMurLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                                double dPerimLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "PERIMETRE_DECOUPE"));
                                double dVolumeLocal = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataTmp, tmp, "VOLUME_" + tagAvecMurs));
                                if (strPerimLocal.Length == 0)
                                {
                                    strPerimLocal = Unites.GetNombreFormate(dPerimLocal, VizaPont.enumTypeUnite.LONGUEUR, false) ?? "";
                                }
                                else
                                {
                                    strPerimLocal += " / " + Unites.GetNombreFormate(dPerimLocal, VizaPont.enumTypeUnite.LONGUEUR, false);
                                }
                                if (strPerimMursLocal.Length == 0)
                                {
                                    strPerimMursLocal = Unites.GetNombreFormate(dPerimMurLocal, VizaPont.enumTypeUnite.LONGUEUR, false) ?? "";
                                }
                                else
                                {
                                    strPerimMursLocal += " / " + Unites.GetNombreFormate(dPerimMurLocal, VizaPont.enumTypeUnite.LONGUEUR, false);
                                }
                                if (strSurfaceMursLocal.Length == 0)
                                {
                                    strSurfaceMursLocal = Unites.GetNombreFormate(dSurfaceMurLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strSurfaceMursLocal += " / " + Unites.GetNombreFormate(dSurfaceMurLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strSurfaceSolLocal.Length == 0)
                                {
                                    strSurfaceSolLocal = Unites.GetNombreFormate(dSurfaceSolLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strSurfaceSolLocal += " / " + Unites.GetNombreFormate(dSurfaceSolLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strSurfaceHabLocal.Length == 0)
                                {
                                    strSurfaceHabLocal = Unites.GetNombreFormate(dSurfaceHabLocal, VizaPont.enumTypeUnite.SURFACE, false) ?? "";
                                }
                                else
                                {
                                    strSurfaceHabLocal += " / " + Unites.GetNombreFormate(dSurfaceHabLocal, VizaPont.enumTypeUnite.SURFACE, false);
                                }
                                if (strVolumeLocal.Length == 0)
                                {
                                    strVolumeLocal = Unites.GetNombreFormate(dVolumeLocal, VizaPont.enumTypeUnite.VOLUME, false) ?? "";
                                }
                                else
                                {
                                    strVolumeLocal += " / " + Unites.GetNombreFormate(dVolumeLocal, VizaPont.enumTypeUnite.VOLUME, false);
                                }
                            }
                            store.Add(AddText(store, MStrCategorie2, "Périmètre des découpes", strPerimLocal ?? "",
                                "Le périmètre des différentes découpes de la pièce", false));
                            store.Add(AddText(store, MStrCategorie2, "Périmètre murs pièce",
                                strPerimMursLocal + " ( = " + Unites.GetNombreFormate(dPerimMurs, VizaPont.enumTypeUnite.LONGUEUR, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR) + ")", "Le périmètre des murs de la pièce réparti sur chaque  découpe",
                                false));
                            store.Add(AddText(store, MStrCategorie2, "Surface au sol",
                                strSurfaceSolLocal + " ( = " + Unites.GetNombreFormate(dSurfaceSol, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface au sol des différentes découpes de la pièce", false));
                            store.Add(AddText(store, MStrCategorie2, "Surface hab.",
                                strSurfaceHabLocal + " ( = " + Unites.GetNombreFormate(dSurfaceHabitable, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface habitable des différentes découpes de la pièce", false));
                            store.Add(AddText(store, MStrCategorie2, "Surface murs pièce",
                                strSurfaceMursLocal + " ( = " + Unites.GetNombreFormate(dSurfaceMurs, VizaPont.enumTypeUnite.SURFACE, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE) + ")", "La surface des murs de la pièce répartie sur chaque  découp", false));
                            store.Add(AddText(store, MStrCategorie2, "Volume", strVolumeLocal +
                                " ( = " + Unites.GetNombreFormate(dVolume, VizaPont.enumTypeUnite.VOLUME, false) + " " +
                                Unites.GetSymboleUnite(VizaPont.enumTypeUnite.VOLUME) + ")",
                                "Le volume des différentes découpes de la pièce", false));
                        }

                        FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                        // Returning here skips the plain rows and the exterior rows.
                        return true;
                    }

                    store.Add(AddText(store, MStrCategorie2, "Périmètre",
                        Unites.GetNombreFormate(dPerimMurs, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                        "Le périmètre",
                        false));
                    store.Add(AddText(store, MStrCategorie2, "Surface au sol",
                        Unites.GetNombreFormate(dSurfaceSol, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface au sol",
                        false));
                    store.Add(AddText(store, MStrCategorie2, "Surface hab.",
                        Unites.GetNombreFormate(dSurfaceHabitable, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface habitable",
                        false));
                    store.Add(AddText(store, MStrCategorie2, "Surface murs",
                        Unites.GetNombreFormate(dSurfaceMurs, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface des murs",
                        false));
                    store.Add(AddText(store, MStrCategorie2, "Volume",
                        Unites.GetNombreFormate(dVolume, VizaPont.enumTypeUnite.VOLUME, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.VOLUME),
                        "Le volume",
                        false));
                    // Exterior rows appear only for a level with an existing contour, and only for
                    // positive values.
                    if(dPerimExt > 0)
                    {
                        store.Add(AddText(store, MStrCategorie2, "Périmètre extérieur",
                        Unites.GetNombreFormate(dPerimExt, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                        "Le périmètre du contour extérieur",
                        false));
                    }
                    if(dSurfaceSolExt > 0)
                    {
                        store.Add(AddText(store, MStrCategorie2, "Surface au sol extérieur",
                        Unites.GetNombreFormate(dSurfaceSolExt, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface au sol du contour extérieur",
                        false));
                    }
                    if(dSurfaceMursExt > 0)
                    {
                        store.Add(AddText(store, MStrCategorie2, "Surface murs extérieur",
                            Unites.GetNombreFormate(dSurfaceMursExt, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                            "La surface des murs du contour extérieur",
                            false));
                    }

                    FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
                    return true;
                }

                // No floor surface: the context is closed and the method falls through to false,
                // leaving only the check boxes.
                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
            }
            catch (Exception)
            {
                //
            }

            return false;
        }

        /// <summary>
        /// Rajouter les informations sur les dimensions d'une zone
        /// </summary>
        // ---------------------------------------------------------------------------
        private bool RenseignerDimensionsZone(ref RadPropertyStore store, IntPtr zone)
        {
            // Sums a zone from two sources, its rooms and the cut-outs assigned to it, and returns
            // true only when some floor surface was found.
            try
            {
                // Demande des informations en fonction des séparateurs
                AjoutCheckDim(ref store);

                double dSurfaceSol = 0.0, dSurfaceHabitable = 0.0, dSurfaceMurs = 0.0, dPerimMurs = 0.0,
                    dVolume = 0.0;

                IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                    ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                string tagAvecMurs = MAvecMurs ? "AVECINT" : "SANSINT";
                string tagAvecOuv = MAvecOuverture ? "AVECOUV" : "SANSOUV";

                IntPtr[] tabTmp = FormPrincipale.PontTalteNex.GetPiecesZone(zone);
                if(tabTmp != null)
                {
                    foreach (IntPtr tmp in tabTmp)
                    {
                        if (FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(tmp))
                        {
                            // A room with cut-outs contributes only when it has exactly one floor
                            // cut-out, and then uses that cut-out's values; with several, this
                            // loop adds nothing for it. A room without cut-outs contributes its
                            // whole values.
                            if(FormPrincipale.PontTalteNex.DecoupesSontDefinies(tmp))
                            {
                                IntPtr[] tabTmp2 = FormPrincipale.PontTalteNex.GetDecoupesPiece(tmp, (short)enumTypeDecoupe.SOL);
                                if (tabTmp2 != null)
                                {
                                    if(tabTmp2.Length == 1)
                                    {
                                        dSurfaceSol +=
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, tmp,
                                                tabTmp2[0], "SURFACE_SOL_" + tagAvecMurs));
                                        dSurfaceHabitable +=
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, tmp,
                                                tabTmp2[0], "SURFACE_HABITABLE_" + tagAvecMurs));
                                        dSurfaceMurs +=
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, tmp,
                                                tabTmp2[0], "SURFACE_MUR_" + tagAvecMurs + "_" + tagAvecOuv));
                                        dPerimMurs +=
                                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, tmp,
                                                tabTmp2[0], "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                                        dVolume += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(
                                            iniParam, tmp, tabTmp2[0], "VOLUME_" + tagAvecMurs));
                                    }
                                }
                            }
                            else
                            {
                                dSurfaceSol +=
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                        "SURFACE_SOL_" + tagAvecMurs));
                                dSurfaceHabitable +=
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                        "SURFACE_HABITABLE_" + tagAvecMurs));
                                dSurfaceMurs +=
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                        "SURFACE_MUR_" + tagAvecMurs + "_" + tagAvecOuv));
                                dPerimMurs +=
                                    ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp, false,
                                        "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                                dVolume += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamData(iniParam, tmp,
                                    false, "VOLUME_" + tagAvecMurs));
                            }
                        }
                    }
                }

                IntPtr[] tabTmp3 = FormPrincipale.PontTalteNex.GetDecoupesZone(zone);
                if (tabTmp3 != null)
                {
                    // Each zone cut-out is counted through its room, provided that room is found
                    // and scaled.
                    foreach (IntPtr tmp in tabTmp3)
                    {
                        IntPtr dataPiece = FormPrincipale.PontTalteNex.GetDataPieceDuneDecoupe(tmp);
                        if(dataPiece != IntPtr.Zero && FormPrincipale.PontTalteNex.PieceEstMiseAEchelle(dataPiece))
                        {
                            dSurfaceSol +=
                                ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, tmp, 
                                    "SURFACE_SOL_" + tagAvecMurs));
                            dSurfaceHabitable +=
                                ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, tmp,
                                    "SURFACE_HABITABLE_" + tagAvecMurs));
                            dSurfaceMurs +=
                                ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, tmp,
                                    "SURFACE_MUR_" + tagAvecMurs + "_" + tagAvecOuv));
                            dPerimMurs +=
                                ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, tmp,
                                    "PERIMETRE_" + tagAvecMurs + "_" + tagAvecOuv));
                            dVolume += ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamDecoupe(iniParam, dataPiece, tmp,
                                "VOLUME_" + tagAvecMurs));
                        }
                    }
                }

                // Surface habitable <= Surface au sol
                if (dSurfaceHabitable > dSurfaceSol)
                {
                    dSurfaceHabitable = dSurfaceSol;
                }

                // The context is closed before the rows are built, since the rows only use the
                // sums.
                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);

                // Infos uniquement s'il y a au moins une pièce
                if (dSurfaceSol > 0)
                {
                    store.Add(AddText(store, this.MStrCategorie2, "Périmètre",
                        Unites.GetNombreFormate(dPerimMurs, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                        "Le périmètre",
                        false));
                    store.Add(AddText(store, this.MStrCategorie2, "Surface au sol",
                        Unites.GetNombreFormate(dSurfaceSol, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface au sol",
                        false));
                    store.Add(AddText(store, this.MStrCategorie2, "Surface hab.",
                        Unites.GetNombreFormate(dSurfaceHabitable, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface habitable",
                        false));
                    store.Add(AddText(store, this.MStrCategorie2, "Surface murs",
                        Unites.GetNombreFormate(dSurfaceMurs, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        "La surface des murs",
                        false));
                    store.Add(AddText(store, this.MStrCategorie2, "Volume",
                        Unites.GetNombreFormate(dVolume, VizaPont.enumTypeUnite.VOLUME, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.VOLUME),
                        "Le volume",
                        false));

                    return true;
                }
            }
            catch (Exception)
            {
                //
            }

            return false;
        }

        /// <summary>
        /// Rajouter les informations sur les dimensions des segments de paroi (Sélection multiple de parois)
        /// </summary>
        // ---------------------------------------------------------------------------
        private void RenseignerDimensionsSegments(ref RadPropertyStore store, IntPtr[] tabSegments, IntPtr[] tabData, short[] tabType)
        {
            try
            {
                // Parallel arrays again; a null or mismatched set adds nothing. MLastTabData is
                // set by DebutChargement before this runs.
                if (tabSegments == null || MLastTabData == null || tabType == null || tabSegments.Length == 0 || tabSegments.Length != tabData.Length ||
                    tabSegments.Length != tabType.Length)
                {
                    return;
                }

                /*
                 * -2 non défini -1 indéterminé 0 pièces classiques 1 pièces détectées 2 façades
                 */
                short typeImbric = -2;
                // Classifies the whole set: the first segment fixes the kind, and any later
                // segment of another kind makes the set mixed. Two room walls give 0, two level
                // walls give 1, and a room wall with a facade segment gives -1.
                for (int i = 0; i < tabSegments.Length; i++)
                {
                    if (tabType[i] == 0)
                    {
                        if (FormPrincipale.PontTalteNex.GetTypeDataItem(tabData[i]) == VizaPont.enumTypeObjet.NIVEAU)
                        {
                            if (typeImbric < -1)
                            {
                                typeImbric = 1;
                            }
                            else if (typeImbric != 1)
                            {
                                typeImbric = -1;
                            }
                        }
                        else
                        {
                            if (typeImbric < -1)
                            {
                                typeImbric = 0;
                            }
                            else if (typeImbric != 0)
                            {
                                typeImbric = -1;
                            }
                        }
                    }
                    else
                    {
                        if (typeImbric < -1)
                        {
                            typeImbric = 2;
                        }
                        else if (typeImbric != 2)
                        {
                            typeImbric = -1;
                        }
                    }
                }

                // The openings check box is offered unless every segment belongs to a facade. The
                // walls switch is not used by this method.
                if (typeImbric != 2)
                {
                    var itemDimensions = new PropertyStoreItem(typeof(bool),
                        "Avec Ouvertures",
                        MAvecOuverture,
                        "Doit-on tenir compte des ouvertures dans les calculs" + "\n" +
                        (MAvecOuverture ? "Oui" : "Non"),
                        MStrCategorie2);
                    itemDimensions.PropertyChanged += BoolitemDimensions_PropertyChanged;
                    store.Add(itemDimensions);
                }
                
                IntPtr iniParam = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true,
                    ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);

                string tagAvecOuv = MAvecOuverture ? "AVECOUV" : "SANSOUV";

                double dSurface = 0.0;
                double dLineaire = 0.0;
                double dHauteur = 0.0;
                bool bToujoursLaMemeHauteurPlate = true;
                int nbParoisTotal = tabSegments.Length;
                // Every segment adds its linear length with or without openings. Surfaces and
                // heights are gathered only for a set made only of room walls or only of level
                // walls.
                for (int i = 0; i < tabSegments.Length; i++)
                {
                    if (tabType[i] == 0)
                    {
                        dLineaire +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[i], tabSegments[i], true,
                                "LINEAIRE_" + tagAvecOuv));

                        if (typeImbric == 0 || typeImbric == 1)
                        {
                            dSurface +=
                                ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[i], tabSegments[i], true,
                                    "SURFACE_" + tagAvecOuv));
                            double hauteurTmp = ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[i],tabSegments[i], true, "HAUTEUR_PAROI"));
                            // HAUT_PLAT above 0.001 counts as a flat height. A single room wall
                            // without it turns the label into 'Hauteur moyenne'.
                            bool bMemeHauteurPlate = (ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjet(iniParam, tabData[i], tabSegments[i], true, "HAUT_PLAT")) > Precision);
                            if (typeImbric == 0)
                            {
                                if(bToujoursLaMemeHauteurPlate && !bMemeHauteurPlate)
                                {
                                    bToujoursLaMemeHauteurPlate = false;
                                }
                                // A negative height on a room wall is left out of both the sum and
                                // the count.
                                if (hauteurTmp < 0.0)
                                {
                                    nbParoisTotal--;
                                }
                                else
                                {
                                    dHauteur += hauteurTmp;
                                }
                            }
                            else
                            {
                                dHauteur += hauteurTmp;
                            }
                        }
                    }
                    else if (tabType[i] == 1)
                    {
                        dLineaire +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetCanevas(iniParam, tabData[i], tabSegments[i],
                                "LINEAIRE_" + tagAvecOuv));
                    }
                    else
                    {
                        dLineaire +=
                            ConvertirEnDouble(FormPrincipale.PontTalteNex.CalculParamObjetFacade(iniParam, tabData[i], tabSegments[i],
                                "LINEAIRE_" + tagAvecOuv));
                    }
                }

                if (typeImbric == 0 || typeImbric == 1)
                {
                    // The average is taken over the counted walls: heights 2.5, 2.5 and -1 give 5
                    // over 2, that is 2.5. If every wall was left out, the height stays 0 and no
                    // row is added.
                    if(nbParoisTotal > 1)
                    {
                        dHauteur /= nbParoisTotal;
                    }
                }

                // Infos uniquement s'il y a au moins 1 segment
                if (dHauteur > 0.0)
                {
                    // One segment is described in the singular, while several are always described
                    // as an average over the walls.
                    store.Add(AddText(store, this.MStrCategorie2, bToujoursLaMemeHauteurPlate ? "Hauteur" : "Hauteur moyenne",
                        Unites.GetNombreFormate(dHauteur, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                        tabSegments.Length == 1 ? (bToujoursLaMemeHauteurPlate ? "La hauteur de la paroi" : "La hauteur moyenne de la paroi") : "La hauteur moyenne des parois",
                        false));
                }
                if (dLineaire > 0.0)
                {
                    store.Add(AddText(store, this.MStrCategorie2, "Longueur",
                        Unites.GetNombreFormate(dLineaire, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                        tabSegments.Length == 1 ? "La longueur de la paroi" : "La somme des longueurs des parois",
                        false));
                }
                if (dSurface > 0.0)
                {
                    store.Add(AddText(store, this.MStrCategorie2, "Surface",
                        Unites.GetNombreFormate(dSurface, VizaPont.enumTypeUnite.SURFACE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.SURFACE),
                        tabSegments.Length == 1 ? "La surface de la paroi" : "La somme des surfaces des parois",
                        false));
                }

                // Gestion des géométries particulières lors du calcul de 2 parois
                if (tabSegments.Length == 2)
                {
                    // For exactly two segments the bridge gives the angle between them, shown in
                    // red, and a distance, shown only when above 0, which the description ties to
                    // parallel walls.
                    double dValeurCalcule = 0.0;
                    double dEcartDistance = 0.0;
                    FormPrincipale.PontTalteNex.GetValeurs2Parois(tabData[0], tabSegments[0], tabType[0], tabData[1], tabSegments[1], tabType[1],   ref dValeurCalcule, ref dEcartDistance);
                    store.Add(AddText(store, this.MStrCategorie2, "Angle",
                        Unites.GetNombreFormate(dValeurCalcule, VizaPont.enumTypeUnite.ANGLE, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.ANGLE),
                        "L'angle entre les 2 parois",
                        true));
                    if(dEcartDistance > 0)
                    {
                        store.Add(AddText(store, this.MStrCategorie2, "Distance",
                            Unites.GetNombreFormate(dEcartDistance, VizaPont.enumTypeUnite.LONGUEUR, false) + " " + Unites.GetSymboleUnite(VizaPont.enumTypeUnite.LONGUEUR),
                            "La distance entre les 2 parois parallèles",
                            false));

                    }
                }

                // Terminer
                FormPrincipale.PontTalteNex.FinCalculParam(iniParam);
            }
            catch (Exception)
            {
                //
            }
        }

    }
}
