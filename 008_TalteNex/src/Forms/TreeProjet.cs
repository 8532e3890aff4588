/*
 * Shows the project as a tree whose nodes carry data-item pointers obtained through
 * FormPrincipale.PontTalteNex. ParcoursProjetEntite walks the item hierarchy from a parent node:
 * non-level items get a node each and are expanded recursively, while a level's children (rooms
 * and the level's cuts) are placed either flat or grouped under zone nodes. Each node's Tag holds
 * the item's IntPtr, so RechercheFirstNodeItem can find the node for an item selected elsewhere
 * and SelectionnerFirstItem can mirror that selection in the tree. Zone icons are drawn at run
 * time as 16x16 bitmaps and appended to the tree's ImageList, so that list must be set up before
 * any node is built.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Commun;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Graphic;
using VizaLien;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Telerik.WinControls.UI;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms
{
    public partial class TreeProjet : Form
    {
        /// <summary>
        /// Image index for the "no zone" group node, also returned by MakeBitmap when it gets no
        /// tree control; generated icons are appended to the ImageList after the strip images.
        /// </summary>
        private const int DernierNumIconeZone = 33;
        private const int NumIconeDecoupe = 32;

        /// <summary>
        /// Reset to null by Init.
        /// </summary>
        private string m_strLastAffectedZone;
        private bool m_bDleClkLeft;
        /// <summary>
        /// Root under which the project's item hierarchy hangs; RechercheFirstNodeItemDansProjet
        /// searches from here, and SelectionnerFirstItem searches here first.
        /// </summary>
        private Node m_nodeItems;
        /// <summary>
        /// Root of the facade nodes; RechercheFirstFacade searches from here, and
        /// SelectionnerFirstItem searches here second.
        /// </summary>
        private Node m_nodeFacades;
        /// <summary>
        /// Root of the canevas nodes; SelectionnerFirstItem searches here last, only when neither
        /// of the other roots holds the item.
        /// </summary>
        private Node m_nodeCanevas;
        private Node m_nodeFichiersLies;
        private Node m_nodeDescrip;
        /// <summary>
        /// While true, SelectionnerFirstItem returns at once, so outside selection changes are not
        /// mirrored into the tree.
        /// </summary>
        private bool m_bSuspendSelect;
        /// <summary>
        /// Set to null in the constructor and again by Init.
        /// </summary>
        private Node m_nodeCopier;
        /// <summary>
        /// True by default; the constructor clears it only when the Vue3D/DirectX setting is
        /// explicitly 0.
        /// </summary>
        private bool m_bAutoriserVue3D = true;

        private System.ComponentModel.IContainer components;
        private HelpProvider helpProvider1;
        private TreeControl treeCtrlProjet;
        private ToolStrip toolStripTree;
        private ContextMenuStrip contextMenu_Root;
        private ContextMenuStrip contextMenu_ItemArbo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripBtn2D;
        private ToolStripButton toolStripBtn3D;
        private ToolStripButton toolStripBtnVisuFichier;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripBtnAjouter;
        private ToolStripMenuItem toutdéplierRootToolStripMenuItem;
        private ToolStripMenuItem compléterLeProjetToolStripMenuItem;
        private ToolStripMenuItem visualiserEn2DToolStripMenuItem;
        private ToolStripMenuItem visualiserEn3DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem intégrerPièceAuNiveauToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem réorganiserLesNiveauxToolStripMenuItem;
        private ToolStripMenuItem altitudeDesNiveauxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5_filtre12;
        private ToolStripMenuItem ajouterUnÉlémentToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem fichiersLiesItemsToolStripMenuItem;
        private ToolStripMenuItem descriptionsItemToolStripMenuItem;
        private ToolStripMenuItem descendreDunÉtageToolStripMenuItem;
        private ToolStripMenuItem monterDunÉtageToolStripMenuItem;
        private ToolStripMenuItem créerEtiquettesRootToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7_filtre12;
        private ContextMenuStrip contextMenu_Doc;
        private ToolStripMenuItem afficherFichierToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem créerEtiquettesSurFichierToolStripMenuItem;
        private ContextMenuStrip contextMenu_ItemSurFichier;
        private ToolStripMenuItem visualiserItemSurFichierEn3DToolStripMenuItem;
        private ToolStripMenuItem visualiserItemSurFichierEn2DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem créerEtiquettesItemFichierToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9_filtre12;
        private ToolStripMenuItem fichierLieSurItemFichierMenuItem;
        private ContextMenuStrip contextMenu_Descr;
        private ToolStripMenuItem créerEtiquettesDescrToolStripMenuItem;
        private ContextMenuStrip contextMenu_ItemSurDescr;
        private ToolStripMenuItem visualiserItemSurDescEn2DToolStripMenuItem;
        private ToolStripMenuItem visualiserItemSurDescEn3DToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem créerEtiquettesItemDescToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem descriptionsSurItemDescToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropBtnTree;
        private ToolStripMenuItem pièceParOrdrealphabétiqueToolStripMenuItem;
        private ToolStripMenuItem toutdéplierToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem affichageParzoneToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownBtnEdit;
        private ToolStripMenuItem renommerToolStripMenu;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem supprimerToolStripMenu;
        private ToolStripMenuItem copierToolStripMenu;
        private ToolStripMenuItem collerToolStripMenu;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem editionToolStripMenuItem;
        private ToolStripMenuItem renommerToolStripMenuItem;
        private ToolStripMenuItem copierToolStripMenuItem;
        private ToolStripMenuItem collerToolStripMenuItem;
        private ToolStripMenuItem supprimerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem collerspécialToolStripMenu;
        private ToolStripMenuItem avecSymétriehorizontaleToolStripMenu;
        private ToolStripMenuItem avecSymétrieVerticaleToolStripMenu;
        private ToolStripMenuItem collerspécialToolStripMenuItem;
        private ToolStripMenuItem avecSymétriehorizontaleToolStripMenuItem;
        private ToolStripMenuItem avecSymétrieVerticaleToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem exporttableurToolStripMenuItem;
        private ToolStripMenuItem exportZIPToolStripMenuItem;
        private ToolStripSeparator toolStripMenuSep1;
        private ToolStripSeparator toolStripMenuSep2;
        private ToolStripMenuItem exportMIAOToolStripMenuItem;
        private ToolStripMenuItem exportIFCToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem PerformanceénergétiqueToolStripMenuItem;
        private ToolStripMenuItem visualiserAvecPiecesLieesToolStripMenuItem;
        private ContextMenuStrip contextMenu_ItemCanevas;
        private ToolStripMenuItem toolStrip_visualiserCanevas;
        private ToolStripMenuItem ToolStrip_RenommerCanevas;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem ToolStrip_SupprimerCanevas;
        private ContextMenuStrip contextMenu_AddCanevas;
        private ToolStripMenuItem copieContourExtérieurDunNiveauToolStripMenuItem;
        private ToolStripMenuItem importDxfDwgDuCanevasToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem editerFichierToolStripMenuItem;
        private ContextMenuStrip contextMenu_ItemFacade;
        private ToolStripMenuItem toolStrip_visualiser2DFacade;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem ToolStrip_RenommerFacade;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem ToolStrip_SupprimerFacade;
        private ContextMenuStrip contextMenu_RootFacades;
        private ToolStripMenuItem newFacadeToolStripMenuItem;
        private ContextMenuStrip contextMenu_BatimentOuSiteSurFacade;
        private ToolStripMenuItem visualiserBatSurFacadeEn3DToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem AjouterFacadetoolStripMenuItem;
        private ToolStripMenuItem ajouterUnefaçadeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem fichiersLiesFacadeToolStripMenuItem;
        private ToolStripMenuItem descriptionsFacadeToolStripMenuItem;
        private ToolStripMenuItem toolStrip_visualiser3DFacade;

        public TreeProjet()
        {
            InitializeComponent();

            // Wheel events reaching this form are handed to the active view panel when the cursor
            // is over it (see TreeProjet_MouseWheel).
            MouseWheel += TreeProjet_MouseWheel;

            m_nodeCopier = null;

            // The default of 1 keeps 3D allowed when the key is missing; only an explicit 0 turns
            // it off.
            if (FormPrincipale.M_iniParam.GetValue("Vue3D", "DirectX", 1) == 0)
            {
                m_bAutoriserVue3D = false;
            }

            // This assigns the ImageList, and MakeBitmap adds zone icons to that list, so it must
            // run before the tree's nodes are built.
            InitializeTreeControl();

            InitialiserNoeudsTree();
        }
        #region Methodes Gestions Tree Niveaux

        #region Methodes Gestion Tree
        /// <summary>
        /// Clears the remembered zone and the copied node without touching the tree's nodes.
        /// </summary>
        public void Init()
        {
            m_strLastAffectedZone = null;
            m_nodeCopier = null;
        }

        /// <summary>
        /// Passes each of the four toolbar buttons to the update routine of its matching command so
        /// the toolbar follows the same rules as the menus.
        /// </summary>
        public void UpdateOnIdle()
        {
            menuVisualiser2D_Update(toolStripBtn2D);
            menuVisualiser3D_Update(toolStripBtn3D);
            menuAfficherDoc_Update(toolStripBtnVisuFichier);
            menuAjouter_Update(toolStripBtnAjouter);
        }

        private void InitializeTreeControl()
        {
            // Configure the treeview
            treeCtrlProjet.SetTreeControlStyle(TreeControlStyles.MultiSelectOnControl | TreeControlStyles.EnhancedLeafColoring);

            // Setup image references
            treeCtrlProjet.ImageList = ResourceHelper.LoadBitmapStrip(GetType(),
                "TalteNex.Resource_Files.Bitmaps.TreeView.bmp",
                new Size(16, 16));

            // Node selection Properties
            treeCtrlProjet.SelectMode = SelectMode.Multi;
            // Group nodes (such as the top-level sections) can be selected as well as ordinary
            // nodes.
            treeCtrlProjet.GroupNodesSelectable = true;
            treeCtrlProjet.GroupArrows = true;

            // Node Expand/Collapse Properties
            treeCtrlProjet.GroupExpandOnDragHover = false;
            // Group nodes toggle on a single click anywhere, and a double-click does nothing more
            // to them.
            treeCtrlProjet.GroupClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.ClickAnywhere;
            treeCtrlProjet.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            treeCtrlProjet.GroupAutoCollapse = false;
            // Ordinary nodes ignore single clicks for expanding, so a click only selects them; a
            // double-click anywhere expands or collapses them.
            treeCtrlProjet.ClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.None;
            treeCtrlProjet.DoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.ClickAnywhere;
            treeCtrlProjet.AutoCollapse = false;
            treeCtrlProjet.NodesSelectable = true;
            // Label editing is allowed, but AutoEdit is off, so it is not started automatically on
            // the node.
            treeCtrlProjet.AutoEdit = false;
            treeCtrlProjet.LabelEdit = true;
            treeCtrlProjet.CanUserExpandCollapse = true;
            treeCtrlProjet.ExpandOnDragHover = false;

            // Ajoute les actions lors de la sélection d'un menu
            for (int i = 0; i < contextMenu_Root.Items.Count; i++)
            {
                if (contextMenu_Root.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu((ToolStripMenuItem)contextMenu_Root.Items[i]);
                }
            }

            for (int i = 0; i < contextMenu_ItemArbo.Items.Count; i++)
            {
                if (contextMenu_ItemArbo.Items[i] is ToolStripMenuItem)
                {
                    AffecterSelectedSurItemMenu((ToolStripMenuItem)contextMenu_ItemArbo.Items[i]);
                }
            }
        }

        private void TreeProjet_Load(object sender, EventArgs e)
        {
            toolStripTree.BackColor = Color.FromArgb(255, 216, 228, 248);
            // Custom renderer for the toolbar buttons, applied on Load together with the toolbar's
            // background colour.
            toolStripTree.Renderer = (ToolStripRenderer)new RendererToolStripButton();
        }

        public void ChangerTailleIcones(Size sizeIcone)
        {
            toolStripTree.ImageScalingSize = sizeIcone;
            // Growing the width by one and shrinking it back leaves the size unchanged but makes
            // the toolbar go through a resize, so its items are laid out again with the new image
            // scaling size.
            toolStripTree.Width = toolStripTree.Width + 1;
            toolStripTree.Width = toolStripTree.Width - 1;
        }

        public void ChangerTailleMenus(int iTexte, Size sizeIconeMenu)
        {
            // Each new Font keeps the current family name and uses iTexte points in the default
            // style. Only these six context menus are resized; the canevas and facade menus keep
            // their fonts.
            contextMenu_Doc.Font = new Font(contextMenu_Doc.Font.Name, iTexte);
            contextMenu_ItemSurFichier.Font = new Font(contextMenu_ItemSurFichier.Font.Name, iTexte);
            contextMenu_Descr.Font = new Font(contextMenu_Descr.Font.Name, iTexte);
            contextMenu_ItemSurDescr.Font = new Font(contextMenu_ItemSurDescr.Font.Name, iTexte);
            contextMenu_Root.Font = new Font(contextMenu_Root.Font.Name, iTexte);
            contextMenu_ItemArbo.Font = new Font(contextMenu_ItemArbo.Font.Name, iTexte);

            contextMenu_Doc.ImageScalingSize = sizeIconeMenu;
            contextMenu_ItemSurFichier.ImageScalingSize = sizeIconeMenu;
            contextMenu_Descr.ImageScalingSize = sizeIconeMenu;
            contextMenu_ItemSurDescr.ImageScalingSize = sizeIconeMenu;
            contextMenu_Root.ImageScalingSize = sizeIconeMenu;
            contextMenu_ItemArbo.ImageScalingSize = sizeIconeMenu;
        }

        private void TreeProjet_MouseWheel(object sender, MouseEventArgs e)
        {
            // Without an active panel there is nothing to scroll, and the event is dropped.
            PanelView panel = FormPrincipale.THIS.clientView.GetPanelActive();
            if (panel == null) return;

            // The panel's display area and the wheel position are both converted to screen
            // coordinates so the two can be compared even though they are relative to different
            // controls.
            Rectangle rectangleScreen = panel.RectangleToScreen(panel.DisplayRectangle);

            Point pointScreen = PointToScreen(e.Location);
            if (rectangleScreen.Contains(pointScreen))
            {
                // The screen point is converted back to the panel's client coordinates, so the
                // panel zooms or scrolls around the point under the cursor.
                panel.Action_MouseWheel(e.Delta, panel.PointToClient(pointScreen));
            }
        }
        #endregion
        /// <summary>
        /// Hooks the hover handlers onto the item, then recurses into every ToolStripMenuItem of
        /// its drop-down, so nested submenus are covered to any depth. A null item is ignored;
        /// calling this twice on the same item registers its handlers twice.
        /// </summary>
        private void AffecterSelectedSurItemMenu(ToolStripMenuItem t)
        {
            if (t != null)
            {
                t.MouseEnter += menuItem_Selected;
                t.MouseLeave += menuItem_Deselected;

                if (t.HasDropDownItems)
                {
                    for (int i = 0; i < t.DropDownItems.Count; i++)
                    {
                        if (t.DropDownItems[i] is ToolStripMenuItem)
                        {
                            AffecterSelectedSurItemMenu((ToolStripMenuItem)t.DropDownItems[i]);
                        }
                    }
                }
            }
        }
        #endregion
        #region Methodes Gestions du TreeView

        /// <summary>
        /// Depth-first search under the item hierarchy root only.
        /// </summary>
        public Node RechercheFirstNodeItemDansProjet(IntPtr tag)
        {
            return RechercheFirstNodeItem(m_nodeItems, tag);
        }

        /// <summary>
        /// Same search, restricted to the facade root.
        /// </summary>
        public Node RechercheFirstFacade(IntPtr facade)
        {
            return RechercheFirstNodeItem(m_nodeFacades, facade);
        }

        /// <summary>
        /// Depth-first pre-order search: each child is tested before its own subtree, so the first
        /// match in display order is returned even if the pointer appears in several zones. A null
        /// parent or a zero pointer gives null. Nodes with a null Tag, such as the "no zone" group,
        /// are not matched, but their children are still searched; every non-null Tag must be a
        /// boxed IntPtr for the cast to hold.
        /// </summary>
        public static Node RechercheFirstNodeItem(Node parentNode, IntPtr tag)
        {
            if (parentNode == null || tag == IntPtr.Zero) return null;

            foreach (Node fileNode in parentNode.Nodes)
            {
                if (fileNode.Tag != null)
                {
                    if ((IntPtr)fileNode.Tag == tag)
                        return fileNode;
                }
                Node nodeFind = RechercheFirstNodeItem(fileNode, tag);
                if (nodeFind != null) return nodeFind;
            }
            return null;
        }

        /// <summary>
        /// Looks for the item under the item root, then the facades, then the canevas, and selects
        /// the first node found; when nothing matches, the current selection stays as it is.
        /// </summary>
        public void SelectionnerFirstItem(IntPtr tag)
        {
            if (m_bSuspendSelect == false && tag != IntPtr.Zero)
            {

                Node nodeRecherche;

                nodeRecherche = RechercheFirstNodeItem(m_nodeItems, tag);

                if (nodeRecherche != null)
                {
                    treeCtrlProjet.SelectedNode = nodeRecherche;
                }
                else
                {
                    nodeRecherche = RechercheFirstNodeItem(m_nodeFacades, tag);
                    if (nodeRecherche != null)
                    {
                        treeCtrlProjet.SelectedNode = nodeRecherche;
                    }
                    else
                    {
                        nodeRecherche = RechercheFirstNodeItem(m_nodeCanevas, tag);
                        if (nodeRecherche != null)
                        {
                            treeCtrlProjet.SelectedNode = nodeRecherche;
                        }
                    }
                }

                // The properties are refreshed only when the tree has focus, whether or not a node
                // was found, so a selection driven from another view does not trigger it here.
                if (treeCtrlProjet.Focused == true)
                {
                    MajProprietesSelection();
                }
            }
        }

        /// <summary>
        /// Builds the subtree for dataItem under parentNode. Levels (NIVEAU) get their rooms and
        /// level cuts as leaves; every other item type gets one node per child, built by CreerNoeud
        /// and expanded recursively with the same zone option. A null parent node stops the walk,
        /// and a null child array adds nothing.
        /// </summary>
        public static void ParcoursProjetEntite(TreeControl treeControl, Node parentNode, IntPtr dataItem, bool bAffichageAvecZones)
        {

            if (parentNode == null)
            {
                return;
            }

            IntPtr[] childrenItem = FormPrincipale.PontTalteNex.GetFilsNoeud(dataItem);

            if (childrenItem != null)
            {
                // A level's children are its rooms, the leaves of the hierarchy: they are placed
                // here (by zone, in alphabetical order) and not expanded. Every other type is
                // expanded recursively through CreerNoeud.
                if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem) == VizaPont.enumTypeObjet.NIVEAU)    //Affichage des PIECES (avec zones ou pas)
                {
                    // Zone layout, for example room A in zones Z1 and Z2 and room B with no zone:
                    // Z1 and Z2 each get a node under the level holding A, and B is collected in
                    // the list below for the "no zone" group. Cuts placed in zones are added at
                    // once, and zone-less cuts are collected too.
                    if (bAffichageAvecZones == true)
                    {
                        // Item2 is true for a room and false for a cut, so the loop below knows
                        // which node builder to use.
                        List<Tuple<IntPtr, bool>> lesAAfficherzonerdefaut = new List<Tuple<IntPtr, bool>>();

                        foreach (IntPtr tag in childrenItem)
                        {
                            IntPtr[] pzones = FormPrincipale.PontTalteNex.GetLesZonesPiece(tag);
                            if (pzones != null && pzones.Length > 0)
                            {
                                foreach (IntPtr p in pzones)
                                {
                                    Node zone = CreerNoeudZone(p, parentNode, treeControl);
                                    CreerNoeudPiece(tag, zone, true);

                                    // This runs once per zone of the room, so a room in two zones
                                    // returns its zone-less cuts twice; CreerNoeudDecoupe keeps
                                    // them from appearing twice under the "no zone" node, and
                                    // CreerNoeudZone reuses zone nodes that already exist.
                                    foreach (IntPtr decoupe in CreerLesDecoupesSiAffichageZone(treeControl, tag, parentNode))
                                    {
                                        lesAAfficherzonerdefaut.Add(new Tuple<IntPtr, bool>(decoupe, false));
                                    }
                                }
                            }
                            else
                            {
                                // On n'a pas créé de node 
                                lesAAfficherzonerdefaut.Add(new Tuple<IntPtr, bool>(tag, true));

                                foreach (IntPtr decoupe in CreerLesDecoupesSiAffichageZone(treeControl, tag, parentNode))
                                {
                                    lesAAfficherzonerdefaut.Add(new Tuple<IntPtr, bool>(decoupe, false));
                                }
                            }
                        }

                        if (lesAAfficherzonerdefaut.Count > 0)
                        {
                            // A zero pointer makes CreerNoeudZone build the "no zone" node, with a
                            // null Tag and DernierNumIconeZone as its icon. It is created only
                            // when something is left without a zone.
                            Node zone = CreerNoeudZone(IntPtr.Zero, parentNode, treeControl);

                            foreach (var tag in lesAAfficherzonerdefaut)
                            {
                                if (tag.Item2 == true)
                                {
                                    CreerNoeudPiece(tag.Item1, zone, true);
                                }
                                else
                                {
                                    // C'est une découpe
                                    CreerNoeudDecoupe(tag.Item1, zone);
                                }
                            }
                        }
                    }
                    else
                    {
                        //Affichage des pieces sans les zones
                        foreach (IntPtr tag in childrenItem)
                        {
                            // Without zones, rooms hang directly under the level node, and
                            // CreerNoeudPiece adds each room's level cuts next to it.
                            CreerNoeudPiece(tag, parentNode, false);
                        }

                        //On gère les découpes de ce type d'affichage ds creerNoeudPiece

                        return;
                    }
                }
                else                                                                                //Affichage des décompositions d'ensemble venant de l'IE
                {
                    // Non-level items: each child gets a node in the order the bridge returns them
                    // and is then expanded in turn, down to the levels.
                    foreach (IntPtr dataChildItem in childrenItem)
                    {
                        Node childNode = CreerNoeud(dataChildItem, parentNode);
                        ParcoursProjetEntite(treeControl, childNode, dataChildItem, bAffichageAvecZones);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a plain node always appended at the end, unlike rooms and cuts, which can be
        /// sorted. Its Tag holds the item pointer used by the searches, and the same image is shown
        /// whether or not it is selected.
        /// </summary>
        private static Node CreerNoeud(IntPtr dataItem, Node parentNode)
        {
            Node node = new Node();
            node.Text = DonneTexteItem(dataItem, false);
            node.Tag = dataItem;
            node.ImageIndex = (int)DonneImageItem(dataItem);
            node.SelectedImageIndex = node.ImageIndex;
            parentNode.Nodes.Add(node);

            return node;
        }

        /// <summary>
        /// For each level cut of the room: a cut with zones gets a node under each of its zone
        /// nodes (created or reused under the level), and a cut without any zone is returned so the
        /// caller can place it under the "no zone" group. A null cut array gives an empty list.
        /// </summary>
        private static List<IntPtr> CreerLesDecoupesSiAffichageZone(TreeControl treeControl, IntPtr dataItemPiece, Node parentNodeNiveau)
        {
            List<IntPtr> lesAAfficherzonerdefaut = new List<IntPtr>();

            IntPtr[] lesDecoupes = FormPrincipale.PontTalteNex.GetDecoupesPiece(dataItemPiece, (short)enumTypeDecoupe.NIVEAU);
            if (lesDecoupes != null)
            {
                foreach (IntPtr decoupe in lesDecoupes)
                {
                    IntPtr[] p = FormPrincipale.PontTalteNex.GetLesZonesDecoupe(decoupe);
                    if (p != null && p.Length > 0)
                    {
                        foreach (IntPtr zone in p)
                        {
                            Node zoneNode = CreerNoeudZone(zone, parentNodeNiveau, treeControl);
                            CreerNoeudDecoupe(decoupe, zoneNode);
                        }
                    }
                    else
                    {
                        lesAAfficherzonerdefaut.Add(decoupe);
                    }
                }
            }
            return lesAAfficherzonerdefaut;
        }

        /// <summary>
        /// Création du node dans l'arbre
        /// </summary>
        /// <param name="dataItem"></param>
        /// <param name="parentNode"></param>
        /// <param name="bAffichageAvecZones"></param>
        private static void CreerNoeudPiece(IntPtr dataItem, Node parentNode, bool bAffichageAvecZones)
        {
            Node node = new Node();
            node.Text = DonneTexteItem(dataItem, false);
            node.Tag = dataItem;
            node.ImageIndex = (int)DonneImageItem(dataItem);
            node.SelectedImageIndex = node.ImageIndex;
            // A non-zero PieceOrdreAlpha setting inserts the room in ordinal alphabetical order;
            // the default of 0 keeps the order returned by the bridge.
            if (FormPrincipale.M_iniParam.GetValue("Affichage", "PieceOrdreAlpha", 0) != 0)      //Ordre alphabétique
                AjouteNoeudOrdreAlphabetique(parentNode, node);
            else                                                                                 //Ordre des niveaux
                parentNode.Nodes.Add(node);

            // Cuts of the level (enumTypeDecoupe.NIVEAU) are added only in the no-zone layout. With zones, the caller
            // places them.
            if (bAffichageAvecZones == false)
            {
                //Récupération des decoupes pour pieces
                IntPtr[] lesDecoupes = FormPrincipale.PontTalteNex.GetDecoupesPiece(dataItem, (short)enumTypeDecoupe.NIVEAU);
                // In the flat layout each room's level cuts become its siblings under the level. A
                // cut shared by several rooms is fetched once per room, and the duplicate check in
                // CreerNoeudDecoupe keeps a single node.
                if (lesDecoupes != null)
                {
                    foreach (IntPtr decoupe in lesDecoupes)
                    {
                        CreerNoeudDecoupe(decoupe, parentNode);
                    }
                }
            }
        }

        /// <summary>
        /// Création du node pour une découpe
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="laDecoupe"></param>
        private static void CreerNoeudDecoupe(IntPtr laDecoupe, Node parentNode)
        {
            // Sans les zones , la même découpe  peut apparaitre plusieur fois ( une pour chaque pièce).
            // Il faut donc chercher avant d'insérer la même découpe.
            Node nodeDecoupe = null;
            foreach (Node node in parentNode.Nodes)
            {
                // The check covers only the direct children of parentNode, so the same cut can
                // still appear under several zone nodes.
                if ((IntPtr)laDecoupe == (IntPtr)node.Tag)
                {
                    return;
                }
            }

            nodeDecoupe = new Node();
            nodeDecoupe.Text = DonneTexteDecoupe(laDecoupe, false);
            nodeDecoupe.Tag = laDecoupe;
            nodeDecoupe.ImageIndex = (int)DonneImageDecoupe();
            nodeDecoupe.SelectedImageIndex = nodeDecoupe.ImageIndex;
            // Cuts follow the same ordering setting as rooms, so in alphabetical mode they are
            // sorted among the rooms of the same parent.
            if (FormPrincipale.M_iniParam.GetValue("Affichage", "PieceOrdreAlpha", 0) != 0)      //Ordre alphabétique
                AjouteNoeudOrdreAlphabetique(parentNode, nodeDecoupe);
            else                                                                                 //Ordre des niveaux
                parentNode.Nodes.Add(nodeDecoupe);

        }

        /// <summary>
        /// Returns the existing child of parentNode whose Tag equals the zone, or creates and
        /// appends one, so each zone appears once per level whatever the number of rooms in it. A
        /// zero zone gives the "no zone" node: null Tag, localized text and the fixed
        /// DernierNumIconeZone icon. A real zone gets its text and an icon drawn from its colour
        /// and hatching.
        /// </summary>
        private static Node CreerNoeudZone(IntPtr zone, Node parentNode, TreeControl treeControl)
        {

            Node zoneNode = null;
            foreach (Node node in parentNode.Nodes)
            {
                if ((IntPtr)zone == (IntPtr)node.Tag)
                {
                    zoneNode = node;
                    break;
                }
            }
            if (zoneNode == null)
            {
                zoneNode = new Node();
                if (zone != IntPtr.Zero)
                {
                    zoneNode.Tag = zone;
                    zoneNode.Text = FormPrincipale.PontTalteNex.GetTexteZone(zone);
                    zoneNode.ImageIndex = MakeBitmap(CouleurZone(zone), FormPrincipale.PontTalteNex.GetHachureZone(zone), treeControl, true);
                }
                else
                {
                    zoneNode.Tag = null;
                    zoneNode.Text = ResourceLoader.LoadString("IDS_AUCUNE_ZONE");
                    zoneNode.ImageIndex = DernierNumIconeZone;
                }
                zoneNode.SelectedImageIndex = zoneNode.ImageIndex;
                parentNode.Nodes.Add(zoneNode);
            }
            return zoneNode;
        }

        /// <summary>
        /// Inserts filsNode just before the first child whose text compares greater in ordinal
        /// order, otherwise appends it. Example: children "Bureau" and "Salon", adding "Cuisine":
        /// "Bureau" compares lower, "Salon" higher, so it goes at Salon's index 1. Ordinal order
        /// puts uppercase before lowercase, and a node with the same text as an existing one goes
        /// after it.
        /// </summary>
        public static void AjouteNoeudOrdreAlphabetique(Node parentNode, Node filsNode)
        {
            if (parentNode == null || filsNode == null) return;

            if (parentNode.GetNodeCount() > 0)
            {
                foreach (Node node in parentNode.Nodes)
                {
                    if (string.Compare(node.Text, filsNode.Text, StringComparison.Ordinal) > 0)
                    {
                        // Si le noeud est supérieur alphabétiquement alors on l'insère ici.
                        parentNode.Nodes.Insert(node.Index, filsNode);
                        // Returning right after the insert means the collection being enumerated
                        // is never read again once it has changed.
                        return;
                    }
                }
            }
            parentNode.Nodes.Add(filsNode);
        }

        /// <summary>
        /// A zero zone gives white; otherwise the bridge's colour value is converted into a
        /// System.Drawing.Color by Graphic.Couleur.Transforme.
        /// </summary>
        public static System.Drawing.Color CouleurZone(IntPtr zone)
        {

            if (zone != IntPtr.Zero)
            {
                return Graphic.Couleur.Transforme(FormPrincipale.PontTalteNex.GetCouleurZone(zone));
            }
            return System.Drawing.Color.White;

        }

        #region Methodes static de création d'icones

        /// <summary>
        /// Draws a 16x16 icon, appends it to the tree's ImageList and returns its index, which is
        /// Count - 1 right after the add. Without a tree control nothing is drawn and
        /// DernierNumIconeZone is returned.
        /// </summary>
        public static int MakeBitmap(string strFileBmp, TreeControl treeControl, bool bAvecBords)
        {
            if (treeControl != null)
            {
                // make an empty 16x16 bitmap
                Bitmap bm = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(bm);

                // An empty path or a missing file gives an X instead of a texture: for i from 3 to
                // 14 the pixels (i-1, i) and (i-1, 17-i) are set, i.e. two diagonals from (2,3) to
                // (13,14) and from (2,14) to (13,3).
                if (strFileBmp.Length == 0 || !File.Exists(strFileBmp))
                {
                    for (int i = 3; i < bm.Width - 1; i++)
                    {
                        bm.SetPixel(i - 1, i, Color.Black);
                        bm.SetPixel(i - 1, bm.Width - i + 1, Color.Black);
                    }
                }
                else
                {
                    TextureBrush r = new TextureBrush(Image.FromFile(strFileBmp));
                    // The image is tiled into the rectangle at x 2, y 3, 12 pixels wide and 11
                    // high, covering x 2..13 and y 3..13 inside the border drawn below.
                    g.FillRectangle(r, 2, 3, bm.Width - 4, bm.Height - 5);
                    r.Dispose();
                }
                g.Dispose();

                // The border runs along rows 3 and 14 from x 2 to 14, and along columns 2 and 14
                // from y 3 to 14. It frames the pattern and leaves the top rows and left column
                // transparent.
                if (bAvecBords)
                {
                    int i;
                    for (i = 2; i < bm.Width - 1; i++)
                    {
                        bm.SetPixel(i, 3, Color.Black);
                        bm.SetPixel(i, bm.Height - 2, Color.Black);
                    }
                    for (i = 3; i < bm.Height - 1; i++)
                    {
                        bm.SetPixel(2, i, Color.Black);
                        bm.SetPixel(bm.Width - 2, i, Color.Black);
                    }
                }
                // Add bitmap to ImageList
                treeControl.ImageList.Images.Add(bm);
                return treeControl.ImageList.Images.Count - 1;

            }
            else
            {
                return DernierNumIconeZone;
            }
        }

        #endregion
        #endregion
    }
}
