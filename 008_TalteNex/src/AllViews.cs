/*
 * Hosts the application's tabbed view area. Each tab holds either a PanelView showing an object (a
 * data item, zone, canvas, facade or wall elevation) in 2D or 3D, or the one Leica Disto 3D page,
 * which embeds an external process. The creation methods first search the open tabs by the
 * object's pointer tag, and only build a new PanelView and tab when nothing usable is found, so
 * repeated requests for the same object bring back its existing tab. Searches walk the tabs
 * through GetView, passing the previous page to reach the next one. The handlers wired in
 * InitializeComponent style new tab controls, allow or veto tab closes, and keep the project tree
 * and FormPrincipale's active view in step with the selected tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;

using VizaLien;
using VizaPont = VizaLien.VizaPont;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;
using TabControl = Crownwood.DotNetMagic.Controls.TabControl;

namespace TalteNex
{
    /// <summary>
    /// The view of the applicaiton
    /// </summary>
    public class AllViews : Commun.BrareDor.ClientView
    {
        #region Declarations
        /// <summary>
        /// Wrapper around the single Disto 3D tab, or null when that tab is not open.
        /// AllViews_PageCloseRequest resets it to null, so the next CreerVuePourDisto3D call builds
        /// a fresh page.
        /// </summary>
        private TagPageDisto3D m_pageDisto3D;
        /// <summary>
        /// Pixel width and height of the tab icons. AllViews_TabControlCreated applies it to every
        /// tab control created.
        /// </summary>
        private readonly int m_iBitmapSize;
        #endregion

        #region Constructors
        /// <summary>
        /// Designer-friendly constructor. It adds the view to the container, so the container's
        /// lifetime also governs this control.
        /// </summary>
        public AllViews(IContainer container, int iBitmapSize)
        {
            //Iinitialisation  
            m_iBitmapSize = iBitmapSize;

            //Requis pour la prise en compte des GUI à la conception
            container.Add(this);
            // m_iBitmapSize is assigned before this call, which wires AllViews_TabControlCreated,
            // so any tab control created from here on gets the right image size.
            InitializeComponent();
  
            //Quelques textes propre au fenêtre
            LesTextes();

            //Description du DRAG and DROP pour les pages
            FeedbackStyle = DragFeedbackStyle.SemiTransparent;

            m_pageDisto3D = null;
        }

        /// <summary>
        /// Constructor for code-only use: the same setup without registering in a container.
        /// </summary>
        public AllViews(int iBitmapSize)
        {
            //Iinitialisation  
            m_iBitmapSize = iBitmapSize;

            //La GUI
            InitializeComponent();

            //Quelques textes propre au fenêtre
            LesTextes();

            //Description du DRAG and DROP pour les pages
            FeedbackStyle = DragFeedbackStyle.SemiTransparent;

            m_pageDisto3D = null;
        }

        //Les textes
        private void LesTextes()
        {
            // The built-in context menu labels of the tabbed groups are replaced by strings from
            // the resource file, so the menus follow the application language.
            CloseAllMenuText = Commun.ResourceLoader.LoadString("IDS_CLOSEALLMENU");
            CloseMenuText = Commun.ResourceLoader.LoadString("IDS_CLOSEMENU");
            MoveNextMenuText = Commun.ResourceLoader.LoadString("IDS_MOVENEXTMENU");
            MovePreviousMenuText = Commun.ResourceLoader.LoadString("IDS_MOVEPREVIOUSMENU");
            NewHorizontalMenuText = Commun.ResourceLoader.LoadString("IDS_NEWHORZMENU");
            NewVerticalMenuText = Commun.ResourceLoader.LoadString("IDS_NEWVERTMENU");
            ProminentMenuText = Commun.ResourceLoader.LoadString("IDS_PROMINENTMENU");
            RebalanceMenuText = Commun.ResourceLoader.LoadString("IDS_REBALANCEMENU");
        }
        #endregion

        #region Gestions des vues

        /// <summary>
        /// Returns what ProcessIntegre gives for the Disto page, or IntPtr.Zero when that page is
        /// not open.
        /// </summary>
        public IntPtr HandleLeicaIntegreVue()
        {
            if (m_pageDisto3D != null)
            {
                return m_pageDisto3D.ProcessIntegre();
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens the Disto 3D tab, or reuses it, and links it to the external process window. The
        /// page is built with no control. If AddView returns null, the field stays null and null is
        /// returned.
        /// </summary>
        public TabPage CreerVuePourDisto3D(IntPtr handleExe)
        {
            TabPage page = null;
            if (m_pageDisto3D == null)
            {
                Bitmap bmp = ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Bitmaps.Disto3D.bmp"); 
                page = AddView("LEICA 3D Disto", null/*control sera un processus*/, bmp, null);
                if (page != null)
                {
                    m_pageDisto3D = new TagPageDisto3D(page);
                }
            }
            else
            {
                // A second call reuses the existing tab instead of adding a duplicate.
                page = m_pageDisto3D.GetTab();
            }

            // A zero handle only creates or returns the tab. A non-zero handle that cannot be
            // linked closes the tab again, and the page returned is then the one just closed.
            if (m_pageDisto3D != null && handleExe != IntPtr.Zero
                && !m_pageDisto3D.CreerLienHandle(handleExe))
            {
                FermerVueDisto3D();
            }
            return page;
        }

        /// <summary>
        /// Only closes the tab. m_pageDisto3D is not cleared here; AllViews_PageCloseRequest clears
        /// it when the close goes through.
        /// </summary>
        public void FermerVueDisto3D()
        {
            if (m_pageDisto3D != null && m_pageDisto3D.GetTab() != null)
            {
                CloseView(m_pageDisto3D.GetTab().Handle);
            }
        }

        /// <summary>
        /// Opens a data-item view next to an existing tab pageRef instead of in the default place.
        /// An existing view for the item is reused first. If pageRef is null, is not found in any
        /// leaf, or its leaf's parent is not a TabGroupSequence, the call falls back to the
        /// three-argument overload.
        /// </summary>
        public IntPtr CreerUneVueParData(IntPtr dataItem, bool bVue2D, int iImageIndex, TabPage pageRef)
        {
            IntPtr refVue = RechercherEtActive(dataItem, bVue2D);
            if (refVue != IntPtr.Zero)
            {
                return refVue;
            }

            if (pageRef != null)
            {
                TabGroupLeaf leafPrevious = null;
                TabGroupLeaf leafNext = null;
                // Walks the leaves in order. leafNext keeps the last leaf scanned before the one
                // holding pageRef; after the break, leaf holds the leaf that follows it, or null.
                TabGroupLeaf leaf = FirstLeaf();

                for (; leaf != null; leaf = NextLeaf(leaf))
                {
                    for (int i = 0; i < leaf.Count; i++)
                    {
                        if (leaf.TabPages[i] == pageRef)
                        {
                            leafPrevious = leaf;
                            break;
                        }
                    }

                    if (leafPrevious != null)
                    {
                        // Example: with leaves A, B, C and pageRef in B, leafNext is A,
                        // leafPrevious is B, and leaf becomes C, so the new tab goes into C.
                        leaf = NextLeaf(leaf);
                        break;
                    }

                    leafNext = leaf;
                }

                if (leafPrevious != null)
                {
                    TabGroupSequence sequence = leafPrevious.Parent as TabGroupSequence;
                    if (sequence != null)
                    {
                        PanelView panel = null;
                        if (bVue2D)
                        {
                            // Both 2D and 3D panels are built from the item pointer with the same
                            // second argument as the three-argument overload.
                            panel = new PanelView2D(dataItem, 0);
                        }
                        else
                        {
                            panel = new PanelView3D(dataItem, 0);
                        }
                        if (panel != null)
                        {
                            string strNom = Forms.TreeProjet.DonneTexteItem(dataItem, false, false);
                            string strPreixe = "";
                            // 3D tabs get a "[3D]  " title prefix so they can be told apart from
                            // the 2D tab of the same item.
                            if (!bVue2D)
                            {
                                strPreixe = "[3D]  ";
                                strNom = strPreixe + strNom;
                            }

                            TabPage page = new TabPage(strNom, panel, ImageList, iImageIndex);
                            if (!bVue2D)
                            {
                                // A dark grey inactive background also marks 3D tabs visually.
                                page.InactiveBackColor = Color.DarkGray;
                            }
                            // The tag is the item pointer, which is what RechercheVueParTag and
                            // AllViews_PageChanged later look up.
                            page.Tag = dataItem;

                            // Target leaf: the leaf after pageRef's leaf, else the one before it
                            // (pageRef in C with leaves A, B, C gives B), else a new leaf in the
                            // same sequence when pageRef's leaf is the only one.
                            TabGroupLeaf leafCible = null;
                            if (leaf != null)
                            {
                                leafCible = leaf;
                            }
                            else if (leafNext != null)
                            {
                                leafCible = leafNext;
                            }
                            else
                            {
                                leafCible = sequence.AddNewLeaf();
                            }

                            leafCible.TabPages.Add(page);
                            page.Selected = true;
                            // The layout is repositioned after the page is added to the leaf
                            // directly rather than through AddView, so the new tab is laid out and
                            // shown.
                            RootSequence.Reposition();
                            Show();
                            // Only 2D views are passed to VueAvecPiecesLiees, here with false.
                            if (bVue2D)
                                FormPrincipale.PontTalteNex.VueAvecPiecesLiees(panel.RefVue, false);

                            FormPrincipale.THIS.VueActiveChange(page);

                            return panel.RefVue;
                        }
                    }
                }
            }

            //en cas d'erreur :
            return CreerUneVueParData(dataItem, bVue2D, iImageIndex);
        }

        /// <summary>
        /// Finds the item's open 2D view (slot 0) or 3D view (slot 1), selects its tab, makes its
        /// leaf active and returns the panel's RefVue. It returns IntPtr.Zero when no such view
        /// exists, which tells the creation methods to build one.
        /// </summary>
        public IntPtr RechercherEtActive(IntPtr dataItem, bool bVue2D)
        {
            TabPage[] pages = RechercheVueParTag(dataItem);
            TabPage page;
            if (bVue2D)
            {
                page = pages[0];
            }
            else
            {
                page = pages[1];
            }

            if (page != null)
            {
                page.Selected = true;
                TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                {
                    ActiveLeaf = leaf;
                }

                // RechercheVueParTag only keeps pages whose control is a PanelView, so the cast
                // below is expected to succeed.
                if (page.Control != null)
                {
                    PanelView panel = null;
                    if (bVue2D)
                    {
                        panel = pages[0].Control as PanelView;
                    }
                    else
                    {
                        panel = pages[1].Control as PanelView;
                    }

                    if (panel != null)
                    {
                        // A 2D view brought back to the front is passed to VueAvecPiecesLiees in
                        // the same way as a newly created one.
                        if (bVue2D)
                            FormPrincipale.PontTalteNex.VueAvecPiecesLiees(panel.RefVue, false);

                        return panel.RefVue;
                    }
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens a 2D or 3D view of a data item at the default place chosen by AddView. It returns
        /// the existing view's RefVue if there is one; otherwise it builds the panel, titles the
        /// tab from the project tree text and zooms to fit.
        /// </summary>
        public IntPtr CreerUneVueParData(IntPtr dataItem, bool bVue2D, int iImageIndex)
        {
            IntPtr refVue = RechercherEtActive(dataItem, bVue2D);
            if (refVue != IntPtr.Zero)
            {
                return refVue;
            }

            PanelView panel = null;

            if (bVue2D)
            {
                panel = new PanelView2D(dataItem, 0);
            }
            else
            {
                panel = new PanelView3D(dataItem, 0);
            }

            if (panel != null)
            {

                string strNom = Forms.TreeProjet.DonneTexteItem(dataItem, false, false);
                string strPreixe = "";
                if (!bVue2D)
                {
                    strPreixe = "[3D]  ";
                    strNom = strPreixe + strNom;
                }

                // The item pointer passed last becomes the page tag used by the searches.
                TabPage page = AddView(strNom, panel, ImageList, iImageIndex, dataItem);
                if (!bVue2D)
                {
                    page.InactiveBackColor = Color.DarkGray;
                }

                if (bVue2D)
                    FormPrincipale.PontTalteNex.VueAvecPiecesLiees(panel.RefVue, false);

                FormPrincipale.THIS.VueActiveChange(page);

                // ZoomTout runs after the page is added and made active, so the new view opens
                // showing its whole content.
                FormPrincipale.PontTalteNex.ZoomTout(panel.RefVue);
                return panel.RefVue;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens the 3D view of a zone. Only slot 1 of the search is checked, because zone views
        /// are always built as PanelView3D here. An existing page whose control is not a PanelView
        /// yields IntPtr.Zero.
        /// </summary>
        public IntPtr CreerUneVueParZone(IntPtr zone, int iImageIndex)
        {
            TabPage page = RechercheVueParTag(zone)[1];
            if (page != null)
            {
                PanelView panel = ActiverPage(page);
                if (panel != null)
                    return panel.RefVue;
            }
            else
            {
                // Unlike the data-item views, this tab gets no "[3D]" prefix and no dark grey
                // background, and the view is not zoomed to fit.
                PanelView panel = new PanelView3D(zone, 1);
                if (panel != null)
                {
                    page = AddView(Forms.TreeProjet.DonneTexteZone(zone, false), panel, ImageList, iImageIndex, zone);
                    FormPrincipale.THIS.VueActiveChange(page);
                    return panel.RefVue;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens the zone-less view of a data item. It uses its own search, because
        /// GetViewParTagSaufSansZone leaves zone-less panels out of RechercheVueParTag.
        /// </summary>
        public IntPtr CreerUneVuePourSansZone(IntPtr dataItem, int iImageIndex)
        {
            TabPage page = RechercheVueSansZoneParTag(dataItem);
            if (page != null)
            {
                page.Selected = true;
                TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                {
                    ActiveLeaf = leaf;
                }

                if (page.Control != null)
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null)
                        return panel.RefVue;
                }
            }
            else
            {
                PanelView panel = new PanelView3D(dataItem, 2);
                if (panel != null)
                {
                    // The title is the localized "no zone" text, a dash and the item text.
                    // MAJNomVue rebuilds the same form when the item is renamed.
                    page = AddView(Commun.ResourceLoader.LoadString("IDS_AUCUNE_ZONE") + "-" + Forms.TreeProjet.DonneTexteItem(dataItem, false), panel, ImageList, iImageIndex, dataItem);
                    FormPrincipale.THIS.VueActiveChange(page);
                    return panel.RefVue;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens the 2D view of a canvas; only slot 0 is searched because canvas views are built as
        /// PanelView2D.
        /// </summary>
        public IntPtr CreerUneVueParCanevas(IntPtr canevas, int iImageIndex)
        {
            TabPage page = RechercheVueParTag(canevas)[0];
            if (page != null)
            {
                page.Selected = true;
                TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                {
                    ActiveLeaf = leaf;
                }

                if (page.Control != null)
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null)
                        return panel.RefVue;
                }
            }
            else
            {
                PanelView panel = new PanelView2D(canevas, 3);
                if (panel != null)
                {
                    page = AddView(Forms.TreeProjet.DonneTexteCanevas(canevas, false),
                                    panel,
                                    ImageList,
                                    iImageIndex, canevas);
                    FormPrincipale.THIS.VueActiveChange(page);
                    return panel.RefVue;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens a facade view in 2D or 3D. It reuses an existing view through RechercherEtActive
        /// and zooms a new one to fit. The facade title gets no "[3D]" prefix, but 3D tabs still
        /// get the dark grey background.
        /// </summary>
        public IntPtr CreerUneVueParFacade(IntPtr facade, bool bVue2D, int iImageIndex)
        {
            IntPtr refVue = RechercherEtActive(facade, bVue2D);
            if (refVue != IntPtr.Zero)
            {
                return refVue;
            }

            PanelView panel = null;

            if (bVue2D)
            {
                panel = new PanelView2D(facade, 4);
            }
            else
            {
                panel = new PanelView3D(facade, 4);
            }

            if (panel != null)
            {
                TabPage page= AddView(Forms.TreeProjet.DonneTexteFacade(facade, false),
                                panel,
                                ImageList,
                                iImageIndex, facade);
                if (!bVue2D)
                {
                    page.InactiveBackColor = Color.DarkGray;
                }
                FormPrincipale.THIS.VueActiveChange(page);
                FormPrincipale.PontTalteNex.ZoomTout(panel.RefVue);
                return panel.RefVue;
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Opens the 2D elevation view of a wall. The search and the page tag use the wall pointer
        /// only, so a second request for the same wall reuses the first view even if a different
        /// dataPiece is passed.
        /// </summary>
        public IntPtr CreerUneVueParParoiElevation(IntPtr dataParoi, IntPtr dataPiece, int iImageIndex)
        {
            TabPage page = RechercheVueParTag(dataParoi)[0];
            if (page != null)
            {
                page.Selected = true;
                TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                {
                    ActiveLeaf = leaf;
                }

                if (page.Control != null)
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null)
                        return panel.RefVue;
                }
            }
            else
            {
                PanelView panel = new PanelView2D(dataParoi, dataPiece);
                if (panel != null)
                {
                    // The title is built from the panel after it exists, because
                    // DonneTexteVueParoiElevation reads its ParentObj and SegmentElevation.
                    page = AddView(DonneTexteVueParoiElevation(panel),
                                    panel,
                                    ImageList,
                                    iImageIndex, dataParoi);
                    FormPrincipale.THIS.VueActiveChange(page);
                    return panel.RefVue;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Builds the title of a wall elevation view: the localized wall label, the wall number and
        /// the parent item text in brackets. For any other panel, or for null, it returns an empty
        /// string.
        /// </summary>
        public string DonneTexteVueParoiElevation(PanelView panel)
        {
            if( panel != null && panel.EstVueParoiElevation() )
            {
                // A calculation parameter set labelled with the outer contour resource string
                // feeds the "NUMERO_PAROIS" calculation on the wall segment; its string result is
                // used as the number.
                IntPtr paramCalculPropart
                    = FormPrincipale.PontTalteNex.InitCalculParam(false, false, true, Commun.ResourceLoader.LoadString("IDS_CONTOUR_EXT"), false);
                string strNum 
                    = FormPrincipale.PontTalteNex.CalculParamObjet(paramCalculPropart,
                                                                       panel.ParentObj,
                                                                       panel.SegmentElevation, 
                                                                       true, 
                                                                       "NUMERO_PAROIS");
                return Commun.ResourceLoader.LoadString("IDS_PAROI") + strNum 
                    + " (" + Forms.TreeProjet.DonneTexteItem(panel.ParentObj, false, false) + ")";
            }
            return "";
        }

        /// <summary>
        /// Linear scan of every tab. GetView with a null tag is used to walk all pages, and the
        /// first PanelView whose RefVue matches is returned. Pages without a PanelView, such as the
        /// Disto page, are skipped.
        /// </summary>
        public PanelView RetrouverPanel(IntPtr refVue)
        {
            for (TabPage page = GetView(null, null); page != null; page = GetView(null, page))
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null && panel.RefVue == refVue)
                    return panel;
            }
            return null;
        }

        /// <summary>
        /// Same scan as RetrouverPanel, but it returns the tab, which the callers need for
        /// selecting, closing or recolouring it.
        /// </summary>
        public TabPage RetrouverPage(IntPtr refVue)
        {
            for (TabPage page = GetView(null, null); page != null; page = GetView(null, page))
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null && panel.RefVue == refVue)
                    return page;
            }
            return null;
        }

        /// <summary>
        /// Returns false when no tab shows refVue. Otherwise it selects that tab and returns true.
        /// </summary>
        public bool ActiverVue(IntPtr refVue)
        {
            TabPage page = RetrouverPage(refVue);
            if (page != null)
            {
                ActiverPage(page);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the page and makes its leaf the active one, so keyboard and command focus follow
        /// the selection. It returns the page's PanelView, or null for a null page or a page with
        /// another kind of control.
        /// </summary>
        public PanelView ActiverPage(TabPage page)
        {
            if (page != null)
            {
                page.Selected = true;
                TabGroupLeaf leaf = GetLeaf(page);
                if (leaf != null)
                {
                    ActiveLeaf = leaf;
                }

                if (page.Control != null)
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null)
                        return panel;
                }
            }
            return null;
        }

        /// <summary>
        /// Closes both the 2D and the 3D view of the tag. Zone-less and temporary panels are not
        /// returned by the search and are left open.
        /// </summary>
        public void FermerVue(IntPtr tag)
        {
            TabPage[] pages = RechercheVueParTag(tag);
            if(pages[0] != null && pages[0].Control is PanelView)
                CloseView(pages[0].Handle);
            if(pages[1] != null && pages[1].Control is PanelView)
                CloseView(pages[1].Handle);
        }

        public void FermerVueSansZone(IntPtr tag)
        {
            TabPage page = RechercheVueSansZoneParTag(tag);
            if (page != null && page.Control is PanelView)
                CloseView(page.Handle);
        }

        /// <summary>
        /// Retitles every view tied to tag after the object is renamed. The title function is
        /// chosen from the panel's kind, and the zone-less view is retitled separately. A zero tag
        /// does nothing.
        /// </summary>
        public void MAJNomVue(IntPtr tag)
        {
            if (tag != IntPtr.Zero)
            {
                TabPage[] pages = RechercheVueParTag(tag);
                if (pages[0] != null || pages[1] != null)
                {
                    if (pages[0] != null)
                    {
                        PanelView panel = pages[0].Control as PanelView;
                        if (panel != null)
                        {
                            string strNom;
                            if (panel.EstVueZone())
                                strNom = Forms.TreeProjet.DonneTexteZone(tag, false);
                            else if (panel.EstVueCanevas())
                                strNom = Forms.TreeProjet.DonneTexteCanevas(tag, false);
                            else if (panel.EstVueFacade())
                                strNom = Forms.TreeProjet.DonneTexteFacade(tag, false);
                            else
                                strNom = Forms.TreeProjet.DonneTexteItem(tag, false, false);

                            pages[0].Title = strNom;
                        }
                    }
                    if (pages[1] != null)
                    {
                        PanelView panel = pages[1].Control as PanelView;
                        if (panel != null)
                        {
                            string strNom;
                            if (panel.EstVueZone())
                                strNom = Forms.TreeProjet.DonneTexteZone(tag, false);
                            else if (panel.EstVueCanevas())
                                strNom = Forms.TreeProjet.DonneTexteCanevas(tag, false);
                            else if (panel.EstVueFacade())
                                strNom = Forms.TreeProjet.DonneTexteFacade(tag, false);
                            else
                                strNom = Forms.TreeProjet.DonneTexteItem(tag, false, false);

                            pages[1].Title = strNom;
                        }
                    }
                }

                // This search is separate because RechercheVueParTag never returns zone-less
                // pages.
                TabPage pagesZ = RechercheVueSansZoneParTag(tag);
                if (pagesZ != null)
                {
                    PanelView panel = pagesZ.Control as PanelView;
                    if (panel != null && panel.EstVueSansZone())
                    {
                        pagesZ.Title = Commun.ResourceLoader.LoadString("IDS_AUCUNE_ZONE") + "-" + Forms.TreeProjet.DonneTexteItem(tag, false, false);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the icon of the 2D view only (slot 0) and zooms that view to fit; a 3D view of
        /// the same tag keeps its icon.
        /// </summary>
        public void MAJImageVue(IntPtr tag, int iIndexImage)
        {
            if (tag != IntPtr.Zero)
            {
                TabPage[] pages = RechercheVueParTag(tag);
                if (pages[0] != null)
                {
                    pages[0].ImageIndex = iIndexImage;

                    PanelView panel = pages[0].Control as PanelView;
                    if (panel != null)
                        FormPrincipale.PontTalteNex.ZoomTout(panel.RefVue);
                }
            }
        }

        public void DessinerToutesVues()
        {
            Refresh();
        }

        /// <summary>
        /// Steps through the pages tagged leTag after pageInit and returns the first one whose
        /// control is a PanelView that is neither zone-less nor temporary, or null when none
        /// remains. Passing the previous result continues the scan.
        /// </summary>
        private TabPage GetViewParTagSaufSansZone(IntPtr leTag, TabPage pageInit)
        {
            for (TabPage page = GetView(leTag, pageInit); page != null
                ; page = GetView(leTag, page))
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                {
                    //par conception une zone ne peut pas être en type isolé
                    if (!panel.EstVueSansZone() && !panel.PanelTemporaire)
                        return page;
                }
            }
            return null;
        }

        /// <summary>
        /// Retourne une vue pour chaque type (2D et 3D)
        /// </summary>
        /// <param name="leTag"></param>
        /// <returns></returns>
        public TabPage[] RechercheVueParTag(IntPtr leTag)
        {
            // Slot 0 receives a 2D view and slot 1 a 3D view. Both stay null for a zero tag or
            // when nothing matches.
            TabPage[] retTab = new TabPage[2];
            retTab[0] = null;
            retTab[1] = null;

            if (leTag != IntPtr.Zero)
            {

                TabPage page = GetViewParTagSaufSansZone(leTag, null);
                if (page != null)
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null)
                    {
                        if (panel.EstUneVue2D())
                            retTab[0] = page;
                        else
                            retTab[1] = page;
                    }

                    // Only the first two matching pages are examined. If both are of the same
                    // dimension, the second one fills the slot and the other slot stays null.
                    page = GetViewParTagSaufSansZone(leTag, page);
                    if (page != null)
                    {
                        panel = page.Control as PanelView;
                        if (panel != null)
                        {
                            if (panel.EstUneVue2D())
                                retTab[0] = page;
                            else
                                retTab[1] = page;
                        }
                    }
                }
            }
            return retTab;
        }

        /// <summary>
        /// Returns the first non-temporary zone-less view tagged leTag, or null. A zero tag returns
        /// null without scanning.
        /// </summary>
        public TabPage RechercheVueSansZoneParTag(IntPtr leTag)
        {
            if (leTag != IntPtr.Zero)
            {

                for (TabPage page = GetView(leTag, null); page != null
                    ; page = GetView(leTag, page))
                {
                    PanelView panel = page.Control as PanelView;
                    if (panel != null && panel.EstVueSansZone() && !panel.PanelTemporaire)
                    {
                        return page;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null, not an empty list, when no view matches. ALL (the default) matches every
        /// PanelView.
        /// </summary>
        public List<PanelView> RechercheLesVues(VizaPont.enumTypeObjet enumTypeObj = VizaPont.enumTypeObjet.ALL)
        {
            List<PanelView> listeRetour = null;
            for (TabPage page = GetView(null, null); page != null;
                page = GetView(null, page))
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                {
                    if (enumTypeObj == VizaPont.enumTypeObjet.ALL
                        || panel.EstTypeObjet(enumTypeObj))
                    {
                        if (listeRetour == null)
                            listeRetour = new List<PanelView>();
                        listeRetour.Add(panel);
                    }
                }
            }
            return listeRetour;
        }

        /// <summary>
        /// The same colours are applied in the selected and the inactive state, so this tab's text
        /// looks the same whether or not it is selected.
        /// </summary>
        public void SetPageTextBackColor(Color textbackColor, Color textColor,
                                                IntPtr refVue)
        {
            TabPage page = RetrouverPage(refVue);
            if (page != null)
            {
                page.InactiveTextBackColor = textbackColor;
                page.SelectTextBackColor = textbackColor;
                page.InactiveTextColor = textColor;
                page.SelectTextColor = textColor;
            }
        }

        /// <summary>
        /// Recolours every page, the Disto page included, since no control check is made. The
        /// selected background colour is also set here, unlike in SetPageTextBackColor.
        /// </summary>
        public void SetAllPagesTextBackColor(Color textbackColor, Color textColor,
            Color selectedColor)
        {
            for (TabPage page = GetView(null, null); page != null
                ; page = GetView(null, page))
            {
                page.InactiveTextBackColor = textbackColor;
                page.SelectTextBackColor = textbackColor;
                page.InactiveTextColor = textColor;
                page.SelectTextColor = textColor;
                page.SelectBackColor = selectedColor;
            }
        }

        /// <summary>
        /// Returns IntPtr.Zero when no tab is active or when the active tab is not a PanelView,
        /// such as the Disto page.
        /// </summary>
        public IntPtr GetRefVueActive()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.RefVue;
            }
            return IntPtr.Zero;
        }

        public PanelView GetPanelActive()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                return page.Control as PanelView;
            }
            return null;
        }

        /// <summary>
        /// The two dimension tests both return false when the active tab is not a PanelView, so a
        /// false from one does not imply the other is true.
        /// </summary>
        public bool VueActiveEst3D()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return !panel.EstUneVue2D();
            }
            return false;
        }

        public bool VueActiveEst2D()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.EstUneVue2D();
            }
            return false;
        }

        /// <summary>
        /// The test compares the active tab with the stored Disto page, since that page has no
        /// PanelView to ask.
        /// </summary>
        public bool VueActiveEstLeicaDisto3D()
        {
            if (m_pageDisto3D != null)
            {
                TabPage page = GetActiveView();
                if (page != null && page.Equals(m_pageDisto3D.GetTab()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Only views built on a data item are checked; the item's type comes from
        /// PontTalteNex.GetTypeDataItem.
        /// </summary>
        public bool VueActiveEstUnePiece()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null && panel.EstVueDataItem())
                    return FormPrincipale.PontTalteNex.GetTypeDataItem(panel.DataItem)
                        == VizaPont.enumTypeObjet.PIECE;
            }
            return false;
        }

        public bool VueActiveEstUnNiveau()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null && panel.EstVueDataItem())
                    return FormPrincipale.PontTalteNex.GetTypeDataItem(panel.DataItem)
                        == VizaPont.enumTypeObjet.NIVEAU;
            }
            return false;
        }

        /// <summary>
        /// True for a data-item view whose item is a building, a site or the project. The type is
        /// queried again for each comparison.
        /// </summary>
        public bool VueActiveEstUnBatSiteProjet()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null && panel.EstVueDataItem())
                    return FormPrincipale.PontTalteNex.GetTypeDataItem(panel.DataItem)
                        == VizaPont.enumTypeObjet.BATIMENT
                        || FormPrincipale.PontTalteNex.GetTypeDataItem(panel.DataItem)
                        == VizaPont.enumTypeObjet.SITE
                        || FormPrincipale.PontTalteNex.GetTypeDataItem(panel.DataItem)
                        == VizaPont.enumTypeObjet.PROJET;
            }
            return false;
        }

        /// <summary>
        /// True for a zone view or a zone-less view.
        /// </summary>
        public bool VueActiveEstUneZoneOuSansZone()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.EstVueZone() || panel.EstVueSansZone();
            }
            return false;
        }

        /// <summary>
        /// Grouped test: true when the active view is a facade, a canvas or a wall elevation.
        /// </summary>
        public bool VueActiveNEstPasUneListePiece()
        {
            return VueActiveEstUneFacade() || VueActiveEstUnCanevas() || VueActiveEstUneParoiElevation();
        }

        public bool VueActiveEstUnCanevas()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.EstVueCanevas();
            }
            return false;
        }

        public bool VueActiveEstUneFacade()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.EstVueFacade();
            }
            return false;
        }

        public bool VueActiveEstUneParoiElevation()
        {
            TabPage page = GetActiveView();
            if (page != null)
            {
                PanelView panel = page.Control as PanelView;
                if (panel != null)
                    return panel.EstVueParoiElevation();
            }
            return false;
        }

        /// <summary>
        /// Asks every tab except the Disto page to close, in leaf order, through the same close
        /// request the close button raises, so AllViews_PageCloseRequest can refuse. The first
        /// refusal stops both loops and the method returns false, leaving the remaining tabs open.
        /// </summary>
        public bool FermerToutesLesVues()
        {
            bool ret = true;
            bool bDisto3DClos = false;
            for (TabGroupLeaf leaf = FirstLeaf(); ret && leaf != null;
                    leaf = NextLeaf(leaf))
            {
                for (int i = 0; ret && i < leaf.Count; i++)
                {
                    // The Disto page is skipped and stays open; the flag records that it was seen.
                    if (m_pageDisto3D != null
                        && m_pageDisto3D.GetTab().Equals(leaf.TabPages[i]))
                    {
                        bDisto3DClos = true;
                        continue;
                    }

                    TGCloseRequestEventArgs e = new TGCloseRequestEventArgs(leaf, leaf.TabControl, leaf.TabPages[i]);
                    // Give the client a chance to veto the page close
                    OnPageCloseRequested(e);

                    // If they did not veto request close it ourselves
                    if (!e.Cancel)
                        leaf.TabPages.RemoveAt(i--);
                    else
                        ret = false;

                    // Once its TabControl is gone, the leaf is no longer scanned.
                    if (leaf.TabControl == null)
                       break;
                }
            }

            // Auto-hide is only updated when every tab closed and no Disto page remained open.
            if (ret && !bDisto3DClos)
            {
               UpdateAutoHide(false);
            }

            return ret;
        }
        #endregion

        #region Call Back
        /// <summary>
        /// Runs before a tab closes. A PanelView tab closes only if FormPrincipale allows it, and
        /// in that case its view is destroyed first. Otherwise a message is shown and the close is
        /// cancelled. The Disto page is unlinked from its process and the field is cleared. Any
        /// other tab closes without a check.
        /// </summary>
        private void AllViews_PageCloseRequest(TabbedGroups tg, TGCloseRequestEventArgs e)
        {
            //à noter le e.cancel :"Gets or sets a value indicating whether the page close event should be canccelled."
            //donc true si on ne veut pas fermer

            if(e.TabPage != null)
            {
                PanelView panel = e.TabPage.Control as PanelView;
                if(panel != null )
                {
                    if (FormPrincipale.THIS.PeutOnFermerVue(panel.RefVue))
                    {
                        panel.DetruireVue();
                        return;
                    }

                    //Fermer la commande en cours
                    FormPrincipale.ShowMessage(Commun.ResourceLoader.LoadString("IDS_FERMER_COMMANDE_AVANT_VUE"));
                    e.Cancel = true;
                    return;
                }
                else if (m_pageDisto3D != null && m_pageDisto3D.GetTab().Equals(e.TabPage))
                {
                    // Setting the field to null lets the next CreerVuePourDisto3D call build a new
                    // page instead of reusing the closed one.
                    m_pageDisto3D.DetruireLienHandle(false);
                    m_pageDisto3D = null;
                }
            }
}

        /// <summary>
        /// Called for each tab control the tabbed groups create, so every group gets the same look:
        /// icon size from the constructor, 3-pixel margins, tabs on top over several full-width
        /// rows, no scroll arrows, a close button, a drop-down list and a bold selected tab.
        /// </summary>
        private void AllViews_TabControlCreated(TabbedGroups tg, TabControl tc)
        {
            tc.ImageSize = new Size(m_iBitmapSize, m_iBitmapSize);
            tc.ControlTopOffset = 3;
            tc.ControlBottomOffset = 3;
            tc.ControlLeftOffset = 3;
            tc.ControlRightOffset = 3;
            tc.ShrinkPagesToFit = false;
            tc.PositionTop = true;

            //4 Onglets par lignes : Multiline = True
            tc.Multiline = true;
            tc.MultilineFullWidth = true;

            tc.ShowArrows = false;

            tc.ShowClose = true;
            tc.ShowDropSelect = true;
            tc.BoldSelectedPage = true;
        }

        /// <summary>
        /// On a tab change, selects the matching item in the project tree when the page carries a
        /// pointer tag, then tells FormPrincipale which view is now active, even when tp is null.
        /// </summary>
        private void AllViews_PageChanged(TabbedGroups tg, TabPage tp)
        {
            //sélection de l'item dans l'arbre
            Forms.TreeProjet tree = FormPrincipale.THIS.GetTreeProjet();
            if (tree != null && tp != null && tp.Control != null && tp.Tag is IntPtr)
            {
                //il se peut que le tag soit null car la changement de page c'est déclenché avant la prise en compte du tag
                tree.SelectionnerFirstItem((IntPtr)tp.Tag);
            }

            FormPrincipale.THIS.VueActiveChange(tp);
        }

        /// <summary>
        /// Gives focus ownership to the view area: the tree is marked inactive and the property
        /// editing state is refreshed.
        /// </summary>
        private void AllViews_Enter(object sender, EventArgs e)
        {
            FormPrincipale.THIS.TreeIsActif(false);
            FormPrincipale.THIS.cbModifProprietesObjet();
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires the four event handlers; the constructors rely on it running after m_iBitmapSize
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // AllViews
            // 
            BackColor = System.Drawing.SystemColors.Control;
            Name = "AllViews";
            TabControlCreated += new Crownwood.DotNetMagic.Controls.TabbedGroups.TabControlCreatedHandler(AllViews_TabControlCreated);
            PageCloseRequest += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageCloseRequestHandler(AllViews_PageCloseRequest);
            PageChanged += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageChangeHandler(AllViews_PageChanged);
            Enter += new EventHandler(AllViews_Enter);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are only released on an explicit dispose, not when the finalizer
            // runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Declaration-Container
        private System.ComponentModel.Container components;
        #endregion
    }
}
