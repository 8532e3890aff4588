using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;

namespace TalteNex.Forms
{
	partial class TreeProjet
	{
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeProjet));
			this.treeCtrlProjet = new Crownwood.DotNetMagic.Controls.TreeControl();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.toolStripTree = new System.Windows.Forms.ToolStrip();
			this.toolStripDropBtnTree = new System.Windows.Forms.ToolStripDropDownButton();
			this.toutdéplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.pièceParOrdrealphabétiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.affichageParzoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtn2D = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtn3D = new System.Windows.Forms.ToolStripButton();
			this.toolStripBtnVisuFichier = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripBtnAjouter = new System.Windows.Forms.ToolStripButton();
			this.toolStripDropDownBtnEdit = new System.Windows.Forms.ToolStripDropDownButton();
			this.renommerToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.copierToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.collerToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.collerspécialToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.avecSymétriehorizontaleToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.avecSymétrieVerticaleToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.supprimerToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_Root = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toutdéplierRootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7_filtre12 = new System.Windows.Forms.ToolStripSeparator();
			this.créerEtiquettesRootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_ItemArbo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.visualiserEn2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visualiserAvecPiecesLieesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visualiserEn3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compléterLeProjetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.intégrerPièceAuNiveauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportIFCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMIAOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
			this.exporttableurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
			this.exportZIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
			this.PerformanceénergétiqueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.réorganiserLesNiveauxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.altitudeDesNiveauxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.descendreDunÉtageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monterDunÉtageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5_filtre12 = new System.Windows.Forms.ToolStripSeparator();
			this.ajouterUnÉlémentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.renommerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.copierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collerspécialToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.avecSymétriehorizontaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.avecSymétrieVerticaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
			this.supprimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ajouterUnefaçadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.fichiersLiesItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.descriptionsItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_Doc = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.afficherFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editerFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.créerEtiquettesSurFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_ItemSurFichier = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.visualiserItemSurFichierEn2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visualiserItemSurFichierEn3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.créerEtiquettesItemFichierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9_filtre12 = new System.Windows.Forms.ToolStripSeparator();
			this.fichierLieSurItemFichierMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_Descr = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.créerEtiquettesDescrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_ItemSurDescr = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.visualiserItemSurDescEn2DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visualiserItemSurDescEn3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.créerEtiquettesItemDescToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.descriptionsSurItemDescToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_ItemCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStrip_visualiserCanevas = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStrip_RenommerCanevas = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStrip_SupprimerCanevas = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_AddCanevas = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copieContourExtérieurDunNiveauToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importDxfDwgDuCanevasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_ItemFacade = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStrip_visualiser2DFacade = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStrip_RenommerFacade = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
			this.fichiersLiesFacadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.descriptionsFacadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStrip_SupprimerFacade = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_RootFacades = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newFacadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu_BatimentOuSiteSurFacade = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.visualiserBatSurFacadeEn3DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.AjouterFacadetoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip_visualiser3DFacade = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripTree.SuspendLayout();
			this.contextMenu_Root.SuspendLayout();
			this.contextMenu_ItemArbo.SuspendLayout();
			this.contextMenu_Doc.SuspendLayout();
			this.contextMenu_ItemSurFichier.SuspendLayout();
			this.contextMenu_Descr.SuspendLayout();
			this.contextMenu_ItemSurDescr.SuspendLayout();
			this.contextMenu_ItemCanevas.SuspendLayout();
			this.contextMenu_AddCanevas.SuspendLayout();
			this.contextMenu_ItemFacade.SuspendLayout();
			this.contextMenu_RootFacades.SuspendLayout();
			this.contextMenu_BatimentOuSiteSurFacade.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeCtrlProjet
			// 
			this.treeCtrlProjet.BorderStyle = Crownwood.DotNetMagic.Controls.TreeBorderStyle.FixedSingle;
			this.treeCtrlProjet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeCtrlProjet.FocusNode = null;
			this.treeCtrlProjet.GroupColoring = Crownwood.DotNetMagic.Controls.GroupColoring.HeadingRows;
			this.treeCtrlProjet.GroupDoubleClickExpand = Crownwood.DotNetMagic.Controls.ClickExpandAction.Toggle;
			this.treeCtrlProjet.GroupExpandOnDragHover = false;
			this.treeCtrlProjet.GroupNodesSelectable = false;
			this.treeCtrlProjet.HotBackColor = System.Drawing.Color.Empty;
			this.treeCtrlProjet.HotForeColor = System.Drawing.Color.Empty;
			this.treeCtrlProjet.Location = new System.Drawing.Point(0, 25);
			this.treeCtrlProjet.Name = "treeCtrlProjet";
			this.treeCtrlProjet.SelectedNode = null;
			this.treeCtrlProjet.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
			this.treeCtrlProjet.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Sticky;
			this.helpProvider1.SetShowHelp(this.treeCtrlProjet, false);
			this.treeCtrlProjet.Size = new System.Drawing.Size(233, 491);
			this.treeCtrlProjet.TabIndex = 1;
			this.treeCtrlProjet.Text = "Projet";
			this.treeCtrlProjet.AfterSelect += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeCtrlProjet_AfterSelect);
			this.treeCtrlProjet.BeforeExpand += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeCtrlProjet_BeforeExpand);
			this.treeCtrlProjet.BeforeCollapse += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeCtrlProjet_BeforeCollapse);
			this.treeCtrlProjet.BeforeLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeCtrlProjet_BeforeLabelEdit);
			this.treeCtrlProjet.AfterLabelEdit += new Crownwood.DotNetMagic.Controls.LabelEditEventHandler(this.treeCtrlProjet_AfterLabelEdit);
			this.treeCtrlProjet.DoubleClick += new System.EventHandler(this.treeCtrlProjet_DoubleClick);
			this.treeCtrlProjet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeCtrlProjet_KeyDown);
			this.treeCtrlProjet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeCtrlProjet_MouseDown);
			this.treeCtrlProjet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeCtrlProjet_MouseUp);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// toolStripTree
			// 
			this.toolStripTree.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTree.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.toolStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropBtnTree,
            this.toolStripSeparator1,
            this.toolStripBtn2D,
            this.toolStripBtn3D,
            this.toolStripBtnVisuFichier,
            this.toolStripSeparator2,
            this.toolStripBtnAjouter,
            this.toolStripDropDownBtnEdit});
			this.toolStripTree.Location = new System.Drawing.Point(0, 0);
			this.toolStripTree.Name = "toolStripTree";
			this.toolStripTree.Size = new System.Drawing.Size(233, 25);
			this.toolStripTree.TabIndex = 0;
			this.toolStripTree.Text = "Arborescence";
			// 
			// toolStripDropBtnTree
			// 
			this.toolStripDropBtnTree.AutoToolTip = false;
			this.toolStripDropBtnTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropBtnTree.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toutdéplierToolStripMenuItem,
            this.toolStripSeparator13,
            this.pièceParOrdrealphabétiqueToolStripMenuItem,
            this.affichageParzoneToolStripMenuItem});
			this.toolStripDropBtnTree.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropBtnTree.Image")));
			this.toolStripDropBtnTree.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropBtnTree.Name = "toolStripDropBtnTree";
			this.toolStripDropBtnTree.Size = new System.Drawing.Size(30, 22);
			this.toolStripDropBtnTree.ToolTipText = "Affichage dans la hiérarchie";
			this.toolStripDropBtnTree.DropDownOpening += new System.EventHandler(this.toolStripDropBtnTree_DropDownOpening);
			// 
			// toutdéplierToolStripMenuItem
			// 
			this.toutdéplierToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toutdéplierToolStripMenuItem.Name = "toutdéplierToolStripMenuItem";
			this.toutdéplierToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.toutdéplierToolStripMenuItem.Text = "Tout &déplier";
			this.toutdéplierToolStripMenuItem.ToolTipText = "Développe toute l\'arborescence de l\'élément sélectionné";
			this.toutdéplierToolStripMenuItem.Click += new System.EventHandler(this.menuDeplier_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(222, 6);
			// 
			// pièceParOrdrealphabétiqueToolStripMenuItem
			// 
			this.pièceParOrdrealphabétiqueToolStripMenuItem.Name = "pièceParOrdrealphabétiqueToolStripMenuItem";
			this.pièceParOrdrealphabétiqueToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.pièceParOrdrealphabétiqueToolStripMenuItem.Text = "Pièce par ordre &alphabétique";
			this.pièceParOrdrealphabétiqueToolStripMenuItem.ToolTipText = "Afficher les pièces par ordre alphabétique";
			this.pièceParOrdrealphabétiqueToolStripMenuItem.Click += new System.EventHandler(this.pièceParOrdrealphabétiqueToolStripMenuItem_Click);
			// 
			// affichageParzoneToolStripMenuItem
			// 
			this.affichageParzoneToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("affichageParzoneToolStripMenuItem.Image")));
			this.affichageParzoneToolStripMenuItem.Name = "affichageParzoneToolStripMenuItem";
			this.affichageParzoneToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
			this.affichageParzoneToolStripMenuItem.Text = "Affichage par &zone";
			this.affichageParzoneToolStripMenuItem.ToolTipText = "Afficher les zones dans l\'arborescence";
			this.affichageParzoneToolStripMenuItem.Click += new System.EventHandler(this.affichageParzoneToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtn2D
			// 
			this.toolStripBtn2D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtn2D.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn2D.Image")));
			this.toolStripBtn2D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtn2D.Name = "toolStripBtn2D";
			this.toolStripBtn2D.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtn2D.Text = "Visualiser 2D";
			this.toolStripBtn2D.ToolTipText = "Visualise l\'élément sélectionné en 2D";
			this.toolStripBtn2D.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// toolStripBtn3D
			// 
			this.toolStripBtn3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtn3D.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn3D.Image")));
			this.toolStripBtn3D.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtn3D.Name = "toolStripBtn3D";
			this.toolStripBtn3D.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtn3D.Text = "Visualiser 3D";
			this.toolStripBtn3D.ToolTipText = "Visualise l\'élément sélectionné en 3D";
			this.toolStripBtn3D.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// toolStripBtnVisuFichier
			// 
			this.toolStripBtnVisuFichier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnVisuFichier.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnVisuFichier.Image")));
			this.toolStripBtnVisuFichier.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnVisuFichier.Name = "toolStripBtnVisuFichier";
			this.toolStripBtnVisuFichier.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnVisuFichier.Text = "Voir fichier";
			this.toolStripBtnVisuFichier.ToolTipText = "Affiche le fichier sélectionné";
			this.toolStripBtnVisuFichier.Click += new System.EventHandler(this.menuAfficherDoc_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripBtnAjouter
			// 
			this.toolStripBtnAjouter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnAjouter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnAjouter.Image")));
			this.toolStripBtnAjouter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnAjouter.Name = "toolStripBtnAjouter";
			this.toolStripBtnAjouter.Size = new System.Drawing.Size(23, 22);
			this.toolStripBtnAjouter.Text = "Ajouter";
			this.toolStripBtnAjouter.ToolTipText = "Ajoute un élément dessous la sélection";
			this.toolStripBtnAjouter.Click += new System.EventHandler(this.menuAjouter_Click);
			// 
			// toolStripDropDownBtnEdit
			// 
			this.toolStripDropDownBtnEdit.AutoToolTip = false;
			this.toolStripDropDownBtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripDropDownBtnEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renommerToolStripMenu,
            this.toolStripSeparator14,
            this.copierToolStripMenu,
            this.collerToolStripMenu,
            this.collerspécialToolStripMenu,
            this.toolStripSeparator15,
            this.supprimerToolStripMenu});
			this.toolStripDropDownBtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownBtnEdit.Image")));
			this.toolStripDropDownBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownBtnEdit.Name = "toolStripDropDownBtnEdit";
			this.toolStripDropDownBtnEdit.Size = new System.Drawing.Size(30, 22);
			this.toolStripDropDownBtnEdit.ToolTipText = "Commandes d\'édition sur la sélection";
			this.toolStripDropDownBtnEdit.DropDownOpening += new System.EventHandler(this.toolStripDropDownBtnEdit_DropDownOpening);
			// 
			// renommerToolStripMenu
			// 
			this.renommerToolStripMenu.Image = ((System.Drawing.Image)(resources.GetObject("renommerToolStripMenu.Image")));
			this.renommerToolStripMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.renommerToolStripMenu.Name = "renommerToolStripMenu";
			this.renommerToolStripMenu.Size = new System.Drawing.Size(144, 22);
			this.renommerToolStripMenu.Text = "Renommer";
			this.renommerToolStripMenu.ToolTipText = "Renomme l\'élément sélectionné";
			this.renommerToolStripMenu.Click += new System.EventHandler(this.menuRenommer_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(141, 6);
			// 
			// copierToolStripMenu
			// 
			this.copierToolStripMenu.Name = "copierToolStripMenu";
			this.copierToolStripMenu.Size = new System.Drawing.Size(144, 22);
			this.copierToolStripMenu.Text = "Copier";
			this.copierToolStripMenu.ToolTipText = "Place de l\'objet sélectionné dans le Presse-papiers";
			this.copierToolStripMenu.Click += new System.EventHandler(this.menuCopier_Click);
			// 
			// collerToolStripMenu
			// 
			this.collerToolStripMenu.Name = "collerToolStripMenu";
			this.collerToolStripMenu.Size = new System.Drawing.Size(144, 22);
			this.collerToolStripMenu.Text = "Coller";
			this.collerToolStripMenu.ToolTipText = "Insère le contenu du Presse-papiers sous l\'élément sélectionné";
			this.collerToolStripMenu.Click += new System.EventHandler(this.menuColler_Click);
			// 
			// collerspécialToolStripMenu
			// 
			this.collerspécialToolStripMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.avecSymétriehorizontaleToolStripMenu,
            this.avecSymétrieVerticaleToolStripMenu});
			this.collerspécialToolStripMenu.Name = "collerspécialToolStripMenu";
			this.collerspécialToolStripMenu.Size = new System.Drawing.Size(144, 22);
			this.collerspécialToolStripMenu.Text = "Coller &spécial";
			// 
			// avecSymétriehorizontaleToolStripMenu
			// 
			this.avecSymétriehorizontaleToolStripMenu.Name = "avecSymétriehorizontaleToolStripMenu";
			this.avecSymétriehorizontaleToolStripMenu.Size = new System.Drawing.Size(182, 22);
			this.avecSymétriehorizontaleToolStripMenu.Text = "Symétrie &horizontale";
			this.avecSymétriehorizontaleToolStripMenu.Click += new System.EventHandler(this.avecSymétriehorizontaleToolStripMenuItem_Click);
			// 
			// avecSymétrieVerticaleToolStripMenu
			// 
			this.avecSymétrieVerticaleToolStripMenu.Name = "avecSymétrieVerticaleToolStripMenu";
			this.avecSymétrieVerticaleToolStripMenu.Size = new System.Drawing.Size(182, 22);
			this.avecSymétrieVerticaleToolStripMenu.Text = "Symétrie &verticale";
			this.avecSymétrieVerticaleToolStripMenu.Click += new System.EventHandler(this.avecSymétrieVerticaleToolStripMenuItem_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(141, 6);
			// 
			// supprimerToolStripMenu
			// 
			this.supprimerToolStripMenu.Image = ((System.Drawing.Image)(resources.GetObject("supprimerToolStripMenu.Image")));
			this.supprimerToolStripMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.supprimerToolStripMenu.Name = "supprimerToolStripMenu";
			this.supprimerToolStripMenu.Size = new System.Drawing.Size(144, 22);
			this.supprimerToolStripMenu.Text = "Supprimer";
			this.supprimerToolStripMenu.ToolTipText = "Supprime l\'élément sélectionné";
			this.supprimerToolStripMenu.Click += new System.EventHandler(this.menuSupprimer_Click);
			// 
			// contextMenu_Root
			// 
			this.contextMenu_Root.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_Root.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toutdéplierRootToolStripMenuItem,
            this.toolStripSeparator7_filtre12,
            this.créerEtiquettesRootToolStripMenuItem});
			this.contextMenu_Root.Name = "contextMenu_Root";
			this.contextMenu_Root.Size = new System.Drawing.Size(158, 54);
			this.contextMenu_Root.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuRoot_Opening);
			// 
			// toutdéplierRootToolStripMenuItem
			// 
			this.toutdéplierRootToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toutdéplierRootToolStripMenuItem.Name = "toutdéplierRootToolStripMenuItem";
			this.toutdéplierRootToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.toutdéplierRootToolStripMenuItem.Text = "Tout &déplier";
			this.toutdéplierRootToolStripMenuItem.ToolTipText = "Développe toute l\'arborescence de l\'élément sélectionné";
			this.toutdéplierRootToolStripMenuItem.Click += new System.EventHandler(this.menuDeplier_Click);
			// 
			// toolStripSeparator7_filtre12
			// 
			this.toolStripSeparator7_filtre12.Name = "toolStripSeparator7_filtre12";
			this.toolStripSeparator7_filtre12.Size = new System.Drawing.Size(154, 6);
			// 
			// créerEtiquettesRootToolStripMenuItem
			// 
			this.créerEtiquettesRootToolStripMenuItem.Name = "créerEtiquettesRootToolStripMenuItem";
			this.créerEtiquettesRootToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.créerEtiquettesRootToolStripMenuItem.Text = "Créer &Etiquettes";
			this.créerEtiquettesRootToolStripMenuItem.ToolTipText = "Création d\'étiquette sur les objets portant la description / fichier lié sélecti" +
    "onné";
			this.créerEtiquettesRootToolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
			// 
			// contextMenu_ItemArbo
			// 
			this.contextMenu_ItemArbo.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_ItemArbo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualiserEn2DToolStripMenuItem,
            this.visualiserAvecPiecesLieesToolStripMenuItem,
            this.visualiserEn3DToolStripMenuItem,
            this.compléterLeProjetToolStripMenuItem,
            this.toolStripSeparator3,
            this.intégrerPièceAuNiveauToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator19,
            this.PerformanceénergétiqueToolStripMenuItem,
            this.toolStripSeparator4,
            this.réorganiserLesNiveauxToolStripMenuItem,
            this.altitudeDesNiveauxToolStripMenuItem,
            this.descendreDunÉtageToolStripMenuItem,
            this.monterDunÉtageToolStripMenuItem,
            this.toolStripSeparator5_filtre12,
            this.ajouterUnÉlémentToolStripMenuItem,
            this.editionToolStripMenuItem,
            this.ajouterUnefaçadeToolStripMenuItem,
            this.toolStripSeparator5,
            this.fichiersLiesItemsToolStripMenuItem,
            this.descriptionsItemToolStripMenuItem});
			this.contextMenu_ItemArbo.Name = "contextMenu_ItemArbo";
			this.contextMenu_ItemArbo.Size = new System.Drawing.Size(219, 418);
			this.contextMenu_ItemArbo.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_ItemArbo_Opening);
			// 
			// visualiserEn2DToolStripMenuItem
			// 
			this.visualiserEn2DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserEn2DToolStripMenuItem.Image")));
			this.visualiserEn2DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserEn2DToolStripMenuItem.Name = "visualiserEn2DToolStripMenuItem";
			this.visualiserEn2DToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.visualiserEn2DToolStripMenuItem.Text = "Visualiser en &2D";
			this.visualiserEn2DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 2D";
			this.visualiserEn2DToolStripMenuItem.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// visualiserAvecPiecesLieesToolStripMenuItem
			// 
			this.visualiserAvecPiecesLieesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserAvecPiecesLieesToolStripMenuItem.Image")));
			this.visualiserAvecPiecesLieesToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserAvecPiecesLieesToolStripMenuItem.Name = "visualiserAvecPiecesLieesToolStripMenuItem";
			this.visualiserAvecPiecesLieesToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.visualiserAvecPiecesLieesToolStripMenuItem.Text = "Aperçu avec pièces liées";
			this.visualiserAvecPiecesLieesToolStripMenuItem.ToolTipText = "Visualise la pièce avec ses pièces liées";
			this.visualiserAvecPiecesLieesToolStripMenuItem.Click += new System.EventHandler(this.visualiserAvecPiecesLieesToolStripMenuItem_Click);
			// 
			// visualiserEn3DToolStripMenuItem
			// 
			this.visualiserEn3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserEn3DToolStripMenuItem.Image")));
			this.visualiserEn3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserEn3DToolStripMenuItem.Name = "visualiserEn3DToolStripMenuItem";
			this.visualiserEn3DToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.visualiserEn3DToolStripMenuItem.Text = "Visualiser en &3D";
			this.visualiserEn3DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 3D";
			this.visualiserEn3DToolStripMenuItem.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// compléterLeProjetToolStripMenuItem
			// 
			this.compléterLeProjetToolStripMenuItem.Name = "compléterLeProjetToolStripMenuItem";
			this.compléterLeProjetToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.compléterLeProjetToolStripMenuItem.Text = "&Compléter le projet";
			this.compléterLeProjetToolStripMenuItem.ToolTipText = "Complète le projet courant par un projet local";
			this.compléterLeProjetToolStripMenuItem.Click += new System.EventHandler(this.menuCompleterLocal_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(215, 6);
			// 
			// intégrerPièceAuNiveauToolStripMenuItem
			// 
			this.intégrerPièceAuNiveauToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.White;
			this.intégrerPièceAuNiveauToolStripMenuItem.Name = "intégrerPièceAuNiveauToolStripMenuItem";
			this.intégrerPièceAuNiveauToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.intégrerPièceAuNiveauToolStripMenuItem.Text = "Inté&grer pièce au niveau...";
			this.intégrerPièceAuNiveauToolStripMenuItem.ToolTipText = "Intègre la pièce sélectionnée dans le niveau";
			this.intégrerPièceAuNiveauToolStripMenuItem.Click += new System.EventHandler(this.menuIntegrerPiece_Click);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportIFCToolStripMenuItem,
            this.exportMIAOToolStripMenuItem,
            this.toolStripMenuSep1,
            this.exporttableurToolStripMenuItem,
            this.toolStripMenuSep2,
            this.exportZIPToolStripMenuItem});
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.exportToolStripMenuItem.Text = "Export";
			// 
			// exportIFCToolStripMenuItem
			// 
			this.exportIFCToolStripMenuItem.Name = "exportIFCToolStripMenuItem";
			this.exportIFCToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.exportIFCToolStripMenuItem.Text = "Export &IFC...";
			this.exportIFCToolStripMenuItem.ToolTipText = "Export du projet au format IFC";
			this.exportIFCToolStripMenuItem.Click += new System.EventHandler(this.exportIFCToolStripMenuItem_Click);
			// 
			// exportMIAOToolStripMenuItem
			// 
			this.exportMIAOToolStripMenuItem.Name = "exportMIAOToolStripMenuItem";
			this.exportMIAOToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.exportMIAOToolStripMenuItem.Text = "Export &MIAO...";
			this.exportMIAOToolStripMenuItem.ToolTipText = "Export du projet au format MIAO";
			this.exportMIAOToolStripMenuItem.Click += new System.EventHandler(this.exportMIAOToolStripMenuItem_Click);
			// 
			// toolStripMenuSep1
			// 
			this.toolStripMenuSep1.Name = "toolStripMenuSep1";
			this.toolStripMenuSep1.Size = new System.Drawing.Size(147, 6);
			// 
			// exporttableurToolStripMenuItem
			// 
			this.exporttableurToolStripMenuItem.Name = "exporttableurToolStripMenuItem";
			this.exporttableurToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.exporttableurToolStripMenuItem.Text = "Export &Excel...";
			this.exporttableurToolStripMenuItem.ToolTipText = "Export des dimensions vers Microsoft Excel";
			this.exporttableurToolStripMenuItem.Click += new System.EventHandler(this.menuExportTableur_Click);
			// 
			// toolStripMenuSep2
			// 
			this.toolStripMenuSep2.Name = "toolStripMenuSep2";
			this.toolStripMenuSep2.Size = new System.Drawing.Size(147, 6);
			// 
			// exportZIPToolStripMenuItem
			// 
			this.exportZIPToolStripMenuItem.Name = "exportZIPToolStripMenuItem";
			this.exportZIPToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.exportZIPToolStripMenuItem.Text = "Export &ZIP...";
			this.exportZIPToolStripMenuItem.ToolTipText = "Export le projet dans un fichier ZIP";
			this.exportZIPToolStripMenuItem.Click += new System.EventHandler(this.menuExportZip_Click);
			// 
			// toolStripSeparator19
			// 
			this.toolStripSeparator19.Name = "toolStripSeparator19";
			this.toolStripSeparator19.Size = new System.Drawing.Size(215, 6);
			// 
			// PerformanceénergétiqueToolStripMenuItem
			// 
			this.PerformanceénergétiqueToolStripMenuItem.Name = "PerformanceénergétiqueToolStripMenuItem";
			this.PerformanceénergétiqueToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.PerformanceénergétiqueToolStripMenuItem.Text = "Per&formance énergétique...";
			this.PerformanceénergétiqueToolStripMenuItem.ToolTipText = "Affiche la performance énergétique";
			this.PerformanceénergétiqueToolStripMenuItem.Click += new System.EventHandler(this.PerformanceénergétiqueToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(215, 6);
			// 
			// réorganiserLesNiveauxToolStripMenuItem
			// 
			this.réorganiserLesNiveauxToolStripMenuItem.Name = "réorganiserLesNiveauxToolStripMenuItem";
			this.réorganiserLesNiveauxToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.réorganiserLesNiveauxToolStripMenuItem.Text = "Réorga&niser les niveaux...";
			this.réorganiserLesNiveauxToolStripMenuItem.ToolTipText = "Modifie le numéro d\'empilement des niveaux";
			this.réorganiserLesNiveauxToolStripMenuItem.Click += new System.EventHandler(this.menuReorganiserNiv_Click);
			// 
			// altitudeDesNiveauxToolStripMenuItem
			// 
			this.altitudeDesNiveauxToolStripMenuItem.Name = "altitudeDesNiveauxToolStripMenuItem";
			this.altitudeDesNiveauxToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.altitudeDesNiveauxToolStripMenuItem.Text = "Altitude des ni&veaux...";
			this.altitudeDesNiveauxToolStripMenuItem.ToolTipText = "Modifie l\'altitude des niveaux";
			this.altitudeDesNiveauxToolStripMenuItem.Click += new System.EventHandler(this.menuAltitudeNiv_Click);
			// 
			// descendreDunÉtageToolStripMenuItem
			// 
			this.descendreDunÉtageToolStripMenuItem.Name = "descendreDunÉtageToolStripMenuItem";
			this.descendreDunÉtageToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.descendreDunÉtageToolStripMenuItem.Text = "De&scendre d\'un étage";
			this.descendreDunÉtageToolStripMenuItem.ToolTipText = "Inverse le niveau avec celui en dessous";
			this.descendreDunÉtageToolStripMenuItem.Click += new System.EventHandler(this.menuDescendreNiv_Click);
			// 
			// monterDunÉtageToolStripMenuItem
			// 
			this.monterDunÉtageToolStripMenuItem.Name = "monterDunÉtageToolStripMenuItem";
			this.monterDunÉtageToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.monterDunÉtageToolStripMenuItem.Text = "&Monter d\'un étage";
			this.monterDunÉtageToolStripMenuItem.ToolTipText = "Inverse le niveau avec celui en dessus";
			this.monterDunÉtageToolStripMenuItem.Click += new System.EventHandler(this.menuMonterNiv_Click);
			// 
			// toolStripSeparator5_filtre12
			// 
			this.toolStripSeparator5_filtre12.Name = "toolStripSeparator5_filtre12";
			this.toolStripSeparator5_filtre12.Size = new System.Drawing.Size(215, 6);
			// 
			// ajouterUnÉlémentToolStripMenuItem
			// 
			this.ajouterUnÉlémentToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ajouterUnÉlémentToolStripMenuItem.Image")));
			this.ajouterUnÉlémentToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ajouterUnÉlémentToolStripMenuItem.Name = "ajouterUnÉlémentToolStripMenuItem";
			this.ajouterUnÉlémentToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.ajouterUnÉlémentToolStripMenuItem.Text = "A&jouter un élément";
			this.ajouterUnÉlémentToolStripMenuItem.ToolTipText = "Ajoute un élément dessous la sélection";
			this.ajouterUnÉlémentToolStripMenuItem.Click += new System.EventHandler(this.menuAjouter_Click);
			// 
			// editionToolStripMenuItem
			// 
			this.editionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renommerToolStripMenuItem,
            this.toolStripSeparator17,
            this.copierToolStripMenuItem,
            this.collerToolStripMenuItem,
            this.collerspécialToolStripMenuItem,
            this.toolStripSeparator16,
            this.supprimerToolStripMenuItem});
			this.editionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editionToolStripMenuItem.Image")));
			this.editionToolStripMenuItem.Name = "editionToolStripMenuItem";
			this.editionToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.editionToolStripMenuItem.Text = "&Edition";
			this.editionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editionToolStripMenuItem_DropDownOpening);
			// 
			// renommerToolStripMenuItem
			// 
			this.renommerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("renommerToolStripMenuItem.Image")));
			this.renommerToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.renommerToolStripMenuItem.Name = "renommerToolStripMenuItem";
			this.renommerToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.renommerToolStripMenuItem.Text = "&Renommer";
			this.renommerToolStripMenuItem.ToolTipText = "Renomme l\'élément sélectionné";
			this.renommerToolStripMenuItem.Click += new System.EventHandler(this.menuRenommer_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(141, 6);
			// 
			// copierToolStripMenuItem
			// 
			this.copierToolStripMenuItem.Name = "copierToolStripMenuItem";
			this.copierToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.copierToolStripMenuItem.Text = "&Copier";
			this.copierToolStripMenuItem.ToolTipText = "Place de l\'objet sélectionné dans le Presse-papiers";
			this.copierToolStripMenuItem.Click += new System.EventHandler(this.menuCopier_Click);
			// 
			// collerToolStripMenuItem
			// 
			this.collerToolStripMenuItem.Name = "collerToolStripMenuItem";
			this.collerToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.collerToolStripMenuItem.Text = "Co&ller";
			this.collerToolStripMenuItem.ToolTipText = "Insère le contenu du Presse-papiers sous l\'élément sélectionné";
			this.collerToolStripMenuItem.Click += new System.EventHandler(this.menuColler_Click);
			// 
			// collerspécialToolStripMenuItem
			// 
			this.collerspécialToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.avecSymétriehorizontaleToolStripMenuItem,
            this.avecSymétrieVerticaleToolStripMenuItem});
			this.collerspécialToolStripMenuItem.Name = "collerspécialToolStripMenuItem";
			this.collerspécialToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.collerspécialToolStripMenuItem.Text = "Coller &spécial";
			// 
			// avecSymétriehorizontaleToolStripMenuItem
			// 
			this.avecSymétriehorizontaleToolStripMenuItem.Name = "avecSymétriehorizontaleToolStripMenuItem";
			this.avecSymétriehorizontaleToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.avecSymétriehorizontaleToolStripMenuItem.Text = "Symétrie &horizontale";
			this.avecSymétriehorizontaleToolStripMenuItem.Click += new System.EventHandler(this.avecSymétriehorizontaleToolStripMenuItem_Click);
			// 
			// avecSymétrieVerticaleToolStripMenuItem
			// 
			this.avecSymétrieVerticaleToolStripMenuItem.Name = "avecSymétrieVerticaleToolStripMenuItem";
			this.avecSymétrieVerticaleToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
			this.avecSymétrieVerticaleToolStripMenuItem.Text = "Symétrie &verticale";
			this.avecSymétrieVerticaleToolStripMenuItem.Click += new System.EventHandler(this.avecSymétrieVerticaleToolStripMenuItem_Click);
			// 
			// toolStripSeparator16
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
			this.toolStripSeparator16.Size = new System.Drawing.Size(141, 6);
			// 
			// supprimerToolStripMenuItem
			// 
			this.supprimerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("supprimerToolStripMenuItem.Image")));
			this.supprimerToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
			this.supprimerToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.supprimerToolStripMenuItem.Text = "&Supprimer";
			this.supprimerToolStripMenuItem.ToolTipText = "Supprime l\'élément sélectionné";
			this.supprimerToolStripMenuItem.Click += new System.EventHandler(this.menuSupprimer_Click);
			// 
			// ajouterUnefaçadeToolStripMenuItem
			// 
			this.ajouterUnefaçadeToolStripMenuItem.Name = "ajouterUnefaçadeToolStripMenuItem";
			this.ajouterUnefaçadeToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.ajouterUnefaçadeToolStripMenuItem.Text = "Ajouter une façade";
			this.ajouterUnefaçadeToolStripMenuItem.Click += new System.EventHandler(this.ajouterUnefaçade_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(215, 6);
			// 
			// fichiersLiesItemsToolStripMenuItem
			// 
			this.fichiersLiesItemsToolStripMenuItem.Name = "fichiersLiesItemsToolStripMenuItem";
			this.fichiersLiesItemsToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.fichiersLiesItemsToolStripMenuItem.Text = "Fichiers &liés...";
			this.fichiersLiesItemsToolStripMenuItem.ToolTipText = "Modifie les fichiers portés sur le ou les objets sélectionnés";
			this.fichiersLiesItemsToolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
			// 
			// descriptionsItemToolStripMenuItem
			// 
			this.descriptionsItemToolStripMenuItem.Name = "descriptionsItemToolStripMenuItem";
			this.descriptionsItemToolStripMenuItem.Size = new System.Drawing.Size(218, 24);
			this.descriptionsItemToolStripMenuItem.Text = "&Descriptions...";
			this.descriptionsItemToolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
			this.descriptionsItemToolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
			// 
			// contextMenu_Doc
			// 
			this.contextMenu_Doc.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_Doc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.afficherFichierToolStripMenuItem,
            this.editerFichierToolStripMenuItem,
            this.toolStripSeparator7,
            this.créerEtiquettesSurFichierToolStripMenuItem});
			this.contextMenu_Doc.Name = "contextMenu_Doc";
			this.contextMenu_Doc.Size = new System.Drawing.Size(159, 82);
			this.contextMenu_Doc.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Fichier_Opening);
			// 
			// afficherFichierToolStripMenuItem
			// 
			this.afficherFichierToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("afficherFichierToolStripMenuItem.Image")));
			this.afficherFichierToolStripMenuItem.Name = "afficherFichierToolStripMenuItem";
			this.afficherFichierToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.afficherFichierToolStripMenuItem.Text = "&Afficher fichier";
			this.afficherFichierToolStripMenuItem.ToolTipText = "Affiche le fichier sélectionné";
			this.afficherFichierToolStripMenuItem.Click += new System.EventHandler(this.menuAfficherDoc_Click);
			// 
			// editerFichierToolStripMenuItem
			// 
			this.editerFichierToolStripMenuItem.Name = "editerFichierToolStripMenuItem";
			this.editerFichierToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.editerFichierToolStripMenuItem.Text = "E&diter fichier";
			this.editerFichierToolStripMenuItem.ToolTipText = "Edite le fichier sélectionné";
			this.editerFichierToolStripMenuItem.Click += new System.EventHandler(this.menuEditerDoc_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(155, 6);
			// 
			// créerEtiquettesSurFichierToolStripMenuItem
			// 
			this.créerEtiquettesSurFichierToolStripMenuItem.Name = "créerEtiquettesSurFichierToolStripMenuItem";
			this.créerEtiquettesSurFichierToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.créerEtiquettesSurFichierToolStripMenuItem.Text = "Créer &Etiquettes";
			this.créerEtiquettesSurFichierToolStripMenuItem.ToolTipText = "Création d\'étiquette sur les objets portant le fichier sélectionné";
			this.créerEtiquettesSurFichierToolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
			// 
			// contextMenu_ItemSurFichier
			// 
			this.contextMenu_ItemSurFichier.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_ItemSurFichier.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualiserItemSurFichierEn2DToolStripMenuItem,
            this.visualiserItemSurFichierEn3DToolStripMenuItem,
            this.toolStripSeparator8,
            this.créerEtiquettesItemFichierToolStripMenuItem,
            this.toolStripSeparator9_filtre12,
            this.fichierLieSurItemFichierMenuItem});
			this.contextMenu_ItemSurFichier.Name = "contextMenu_ItemSurFichier";
			this.contextMenu_ItemSurFichier.Size = new System.Drawing.Size(159, 112);
			this.contextMenu_ItemSurFichier.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_ItemSurFichier_Opening);
			// 
			// visualiserItemSurFichierEn2DToolStripMenuItem
			// 
			this.visualiserItemSurFichierEn2DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserItemSurFichierEn2DToolStripMenuItem.Image")));
			this.visualiserItemSurFichierEn2DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserItemSurFichierEn2DToolStripMenuItem.Name = "visualiserItemSurFichierEn2DToolStripMenuItem";
			this.visualiserItemSurFichierEn2DToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.visualiserItemSurFichierEn2DToolStripMenuItem.Text = "Visualiser en &2D";
			this.visualiserItemSurFichierEn2DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 2D";
			this.visualiserItemSurFichierEn2DToolStripMenuItem.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// visualiserItemSurFichierEn3DToolStripMenuItem
			// 
			this.visualiserItemSurFichierEn3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserItemSurFichierEn3DToolStripMenuItem.Image")));
			this.visualiserItemSurFichierEn3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserItemSurFichierEn3DToolStripMenuItem.Name = "visualiserItemSurFichierEn3DToolStripMenuItem";
			this.visualiserItemSurFichierEn3DToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.visualiserItemSurFichierEn3DToolStripMenuItem.Text = "Visualiser en &3D";
			this.visualiserItemSurFichierEn3DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 3D";
			this.visualiserItemSurFichierEn3DToolStripMenuItem.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(155, 6);
			// 
			// créerEtiquettesItemFichierToolStripMenuItem
			// 
			this.créerEtiquettesItemFichierToolStripMenuItem.Name = "créerEtiquettesItemFichierToolStripMenuItem";
			this.créerEtiquettesItemFichierToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.créerEtiquettesItemFichierToolStripMenuItem.Text = "Créer &Etiquettes";
			this.créerEtiquettesItemFichierToolStripMenuItem.ToolTipText = "Création d\'étiquette sur les objets portant la description / fichier sélectionné";
			this.créerEtiquettesItemFichierToolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
			// 
			// toolStripSeparator9_filtre12
			// 
			this.toolStripSeparator9_filtre12.Name = "toolStripSeparator9_filtre12";
			this.toolStripSeparator9_filtre12.Size = new System.Drawing.Size(155, 6);
			// 
			// fichierLieSurItemFichierMenuItem
			// 
			this.fichierLieSurItemFichierMenuItem.Name = "fichierLieSurItemFichierMenuItem";
			this.fichierLieSurItemFichierMenuItem.Size = new System.Drawing.Size(158, 24);
			this.fichierLieSurItemFichierMenuItem.Text = "Fichiers &liés...";
			this.fichierLieSurItemFichierMenuItem.ToolTipText = "Modifie les fichiers portés sur le ou les objets sélectionnés";
			this.fichierLieSurItemFichierMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
			// 
			// contextMenu_Descr
			// 
			this.contextMenu_Descr.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_Descr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.créerEtiquettesDescrToolStripMenuItem});
			this.contextMenu_Descr.Name = "contextMenu_Descr";
			this.contextMenu_Descr.Size = new System.Drawing.Size(158, 26);
			this.contextMenu_Descr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Descr_Opening);
			// 
			// créerEtiquettesDescrToolStripMenuItem
			// 
			this.créerEtiquettesDescrToolStripMenuItem.Name = "créerEtiquettesDescrToolStripMenuItem";
			this.créerEtiquettesDescrToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.créerEtiquettesDescrToolStripMenuItem.Text = "Créer &Etiquettes";
			this.créerEtiquettesDescrToolStripMenuItem.ToolTipText = "Création d\'étiquette sur les objets portant la description sélectionnée";
			this.créerEtiquettesDescrToolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
			// 
			// contextMenu_ItemSurDescr
			// 
			this.contextMenu_ItemSurDescr.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_ItemSurDescr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualiserItemSurDescEn2DToolStripMenuItem,
            this.visualiserItemSurDescEn3DToolStripMenuItem,
            this.toolStripSeparator10,
            this.créerEtiquettesItemDescToolStripMenuItem,
            this.toolStripSeparator11,
            this.descriptionsSurItemDescToolStripMenuItem});
			this.contextMenu_ItemSurDescr.Name = "contextMenu_ItemSurDescr";
			this.contextMenu_ItemSurDescr.Size = new System.Drawing.Size(159, 112);
			this.contextMenu_ItemSurDescr.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_ItemSurDescr_Opening);
			// 
			// visualiserItemSurDescEn2DToolStripMenuItem
			// 
			this.visualiserItemSurDescEn2DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserItemSurDescEn2DToolStripMenuItem.Image")));
			this.visualiserItemSurDescEn2DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserItemSurDescEn2DToolStripMenuItem.Name = "visualiserItemSurDescEn2DToolStripMenuItem";
			this.visualiserItemSurDescEn2DToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.visualiserItemSurDescEn2DToolStripMenuItem.Text = "Visualiser en &2D";
			this.visualiserItemSurDescEn2DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 2D";
			this.visualiserItemSurDescEn2DToolStripMenuItem.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// visualiserItemSurDescEn3DToolStripMenuItem
			// 
			this.visualiserItemSurDescEn3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserItemSurDescEn3DToolStripMenuItem.Image")));
			this.visualiserItemSurDescEn3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserItemSurDescEn3DToolStripMenuItem.Name = "visualiserItemSurDescEn3DToolStripMenuItem";
			this.visualiserItemSurDescEn3DToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.visualiserItemSurDescEn3DToolStripMenuItem.Text = "Visualiser en &3D";
			this.visualiserItemSurDescEn3DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 3D";
			this.visualiserItemSurDescEn3DToolStripMenuItem.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(155, 6);
			// 
			// créerEtiquettesItemDescToolStripMenuItem
			// 
			this.créerEtiquettesItemDescToolStripMenuItem.Name = "créerEtiquettesItemDescToolStripMenuItem";
			this.créerEtiquettesItemDescToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.créerEtiquettesItemDescToolStripMenuItem.Text = "Créer &Etiquettes";
			this.créerEtiquettesItemDescToolStripMenuItem.ToolTipText = "Création d\'étiquette sur les objets portant la description sélectionnée";
			this.créerEtiquettesItemDescToolStripMenuItem.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(155, 6);
			// 
			// descriptionsSurItemDescToolStripMenuItem
			// 
			this.descriptionsSurItemDescToolStripMenuItem.Name = "descriptionsSurItemDescToolStripMenuItem";
			this.descriptionsSurItemDescToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
			this.descriptionsSurItemDescToolStripMenuItem.Text = "&Descriptions...";
			this.descriptionsSurItemDescToolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
			this.descriptionsSurItemDescToolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
			// 
			// contextMenu_ItemCanevas
			// 
			this.contextMenu_ItemCanevas.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenu_ItemCanevas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_visualiserCanevas,
            this.toolStripSeparator18,
            this.ToolStrip_RenommerCanevas,
            this.toolStripSeparator6,
            this.ToolStrip_SupprimerCanevas});
			this.contextMenu_ItemCanevas.Name = "contextMenu_ItemCanevas";
			this.contextMenu_ItemCanevas.Size = new System.Drawing.Size(161, 94);
			this.contextMenu_ItemCanevas.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_ItemCanevas_Opening);
			// 
			// toolStrip_visualiserCanevas
			// 
			this.toolStrip_visualiserCanevas.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_visualiserCanevas.Image")));
			this.toolStrip_visualiserCanevas.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_visualiserCanevas.Name = "toolStrip_visualiserCanevas";
			this.toolStrip_visualiserCanevas.Size = new System.Drawing.Size(160, 26);
			this.toolStrip_visualiserCanevas.Text = "Visualiser en &2D";
			this.toolStrip_visualiserCanevas.ToolTipText = "Visualise le canevas sélectionné en 2D";
			this.toolStrip_visualiserCanevas.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// toolStripSeparator18
			// 
			this.toolStripSeparator18.Name = "toolStripSeparator18";
			this.toolStripSeparator18.Size = new System.Drawing.Size(157, 6);
			// 
			// ToolStrip_RenommerCanevas
			// 
			this.ToolStrip_RenommerCanevas.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrip_RenommerCanevas.Image")));
			this.ToolStrip_RenommerCanevas.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStrip_RenommerCanevas.Name = "ToolStrip_RenommerCanevas";
			this.ToolStrip_RenommerCanevas.Size = new System.Drawing.Size(160, 26);
			this.ToolStrip_RenommerCanevas.Text = "&Renommer";
			this.ToolStrip_RenommerCanevas.ToolTipText = "Renomme le canevas sélectionné";
			this.ToolStrip_RenommerCanevas.Click += new System.EventHandler(this.menuRenommer_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(157, 6);
			// 
			// ToolStrip_SupprimerCanevas
			// 
			this.ToolStrip_SupprimerCanevas.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrip_SupprimerCanevas.Image")));
			this.ToolStrip_SupprimerCanevas.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStrip_SupprimerCanevas.Name = "ToolStrip_SupprimerCanevas";
			this.ToolStrip_SupprimerCanevas.Size = new System.Drawing.Size(160, 26);
			this.ToolStrip_SupprimerCanevas.Text = "&Supprimer";
			this.ToolStrip_SupprimerCanevas.ToolTipText = "Supprime le canevas sélectionné";
			this.ToolStrip_SupprimerCanevas.Click += new System.EventHandler(this.menuSupprimer_Click);
			// 
			// contextMenu_AddCanevas
			// 
			this.contextMenu_AddCanevas.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenu_AddCanevas.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copieContourExtérieurDunNiveauToolStripMenuItem,
            this.importDxfDwgDuCanevasToolStripMenuItem});
			this.contextMenu_AddCanevas.Name = "contextMenu_AddCanevas";
			this.contextMenu_AddCanevas.Size = new System.Drawing.Size(281, 48);
			this.contextMenu_AddCanevas.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_AddCanevas_Opening);
			// 
			// copieContourExtérieurDunNiveauToolStripMenuItem
			// 
			this.copieContourExtérieurDunNiveauToolStripMenuItem.Name = "copieContourExtérieurDunNiveauToolStripMenuItem";
			this.copieContourExtérieurDunNiveauToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.copieContourExtérieurDunNiveauToolStripMenuItem.Text = "Copie du contour extérieur d\'un niveau";
			this.copieContourExtérieurDunNiveauToolStripMenuItem.Click += new System.EventHandler(this.copieContourExtérieurDunNiveauToolStripMenuItem_Click);
			// 
			// importDxfDwgDuCanevasToolStripMenuItem
			// 
			this.importDxfDwgDuCanevasToolStripMenuItem.Name = "importDxfDwgDuCanevasToolStripMenuItem";
			this.importDxfDwgDuCanevasToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
			this.importDxfDwgDuCanevasToolStripMenuItem.Text = "Import dxf - dwg du canevas";
			this.importDxfDwgDuCanevasToolStripMenuItem.Click += new System.EventHandler(this.importDxfDwgDuCanevasToolStripMenuItem_Click);
			// 
			// contextMenu_ItemFacade
			// 
			this.contextMenu_ItemFacade.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenu_ItemFacade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStrip_visualiser2DFacade,
            this.toolStrip_visualiser3DFacade,
            this.toolStripSeparator9,
            this.ToolStrip_RenommerFacade,
            this.toolStripSeparator20,
            this.fichiersLiesFacadeToolStripMenuItem,
            this.descriptionsFacadeToolStripMenuItem,
            this.toolStripSeparator12,
            this.ToolStrip_SupprimerFacade});
			this.contextMenu_ItemFacade.Name = "contextMenu_ItemCanevas";
			this.contextMenu_ItemFacade.Size = new System.Drawing.Size(185, 200);
			this.contextMenu_ItemFacade.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_ItemFacade_Opening);
			// 
			// toolStrip_visualiser2DFacade
			// 
			this.toolStrip_visualiser2DFacade.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_visualiser2DFacade.Image")));
			this.toolStrip_visualiser2DFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_visualiser2DFacade.Name = "toolStrip_visualiser2DFacade";
			this.toolStrip_visualiser2DFacade.Size = new System.Drawing.Size(184, 26);
			this.toolStrip_visualiser2DFacade.Text = "Visualiser en &2D";
			this.toolStrip_visualiser2DFacade.ToolTipText = "Visualise la façade sélectionnée en 2D";
			this.toolStrip_visualiser2DFacade.Click += new System.EventHandler(this.menuVisualiser2D_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(181, 6);
			// 
			// ToolStrip_RenommerFacade
			// 
			this.ToolStrip_RenommerFacade.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrip_RenommerFacade.Image")));
			this.ToolStrip_RenommerFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStrip_RenommerFacade.Name = "ToolStrip_RenommerFacade";
			this.ToolStrip_RenommerFacade.Size = new System.Drawing.Size(184, 26);
			this.ToolStrip_RenommerFacade.Text = "&Renommer";
			this.ToolStrip_RenommerFacade.ToolTipText = "Renomme la façade sélectionnée";
			this.ToolStrip_RenommerFacade.Click += new System.EventHandler(this.menuRenommer_Click);
			// 
			// toolStripSeparator20
			// 
			this.toolStripSeparator20.Name = "toolStripSeparator20";
			this.toolStripSeparator20.Size = new System.Drawing.Size(181, 6);
			// 
			// fichiersLiesFacadeToolStripMenuItem
			// 
			this.fichiersLiesFacadeToolStripMenuItem.Name = "fichiersLiesFacadeToolStripMenuItem";
			this.fichiersLiesFacadeToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			this.fichiersLiesFacadeToolStripMenuItem.Text = "Fichiers &liés...";
			this.fichiersLiesFacadeToolStripMenuItem.ToolTipText = "Modifie les fichiers portés sur le ou les objets sélectionnés";
			this.fichiersLiesFacadeToolStripMenuItem.Click += new System.EventHandler(this.menuLesFichiersLies_Click);
			// 
			// descriptionsFacadeToolStripMenuItem
			// 
			this.descriptionsFacadeToolStripMenuItem.Name = "descriptionsFacadeToolStripMenuItem";
			this.descriptionsFacadeToolStripMenuItem.Size = new System.Drawing.Size(184, 26);
			this.descriptionsFacadeToolStripMenuItem.Text = "&Descriptions...";
			this.descriptionsFacadeToolStripMenuItem.ToolTipText = "Modifie les descriptions portées sur le ou les objets sélectionnés";
			this.descriptionsFacadeToolStripMenuItem.Click += new System.EventHandler(this.menuLesDescriptions_Click);
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(181, 6);
			// 
			// ToolStrip_SupprimerFacade
			// 
			this.ToolStrip_SupprimerFacade.Image = ((System.Drawing.Image)(resources.GetObject("ToolStrip_SupprimerFacade.Image")));
			this.ToolStrip_SupprimerFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ToolStrip_SupprimerFacade.Name = "ToolStrip_SupprimerFacade";
			this.ToolStrip_SupprimerFacade.Size = new System.Drawing.Size(184, 26);
			this.ToolStrip_SupprimerFacade.Text = "&Supprimer";
			this.ToolStrip_SupprimerFacade.ToolTipText = "Supprime la façade sélectionnée";
			this.ToolStrip_SupprimerFacade.Click += new System.EventHandler(this.menuSupprimer_Click);
			// 
			// contextMenu_RootFacades
			// 
			this.contextMenu_RootFacades.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenu_RootFacades.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFacadeToolStripMenuItem});
			this.contextMenu_RootFacades.Name = "contextMenu_AddCanevas";
			this.contextMenu_RootFacades.Size = new System.Drawing.Size(223, 26);
			// 
			// newFacadeToolStripMenuItem
			// 
			this.newFacadeToolStripMenuItem.Name = "newFacadeToolStripMenuItem";
			this.newFacadeToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
			this.newFacadeToolStripMenuItem.Text = "Ajouter une nouvelle façade";
			this.newFacadeToolStripMenuItem.Click += new System.EventHandler(this.ajouterUnefaçade_Click);
			// 
			// contextMenu_BatimentOuSiteSurFacade
			// 
			this.contextMenu_BatimentOuSiteSurFacade.ImageScalingSize = new System.Drawing.Size(17, 17);
			this.contextMenu_BatimentOuSiteSurFacade.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualiserBatSurFacadeEn3DToolStripMenuItem,
            this.toolStripMenuItem2,
            this.AjouterFacadetoolStripMenuItem});
			this.contextMenu_BatimentOuSiteSurFacade.Name = "contextMenu_ItemSurFichier";
			this.contextMenu_BatimentOuSiteSurFacade.Size = new System.Drawing.Size(224, 58);
			this.contextMenu_BatimentOuSiteSurFacade.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_BatimentOuSiteSurFacade_Opening);
			// 
			// visualiserBatSurFacadeEn3DToolStripMenuItem
			// 
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("visualiserBatSurFacadeEn3DToolStripMenuItem.Image")));
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.Name = "visualiserBatSurFacadeEn3DToolStripMenuItem";
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.Size = new System.Drawing.Size(223, 24);
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.Text = "Visualiser en &3D";
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.ToolTipText = "Visualise l\'élément sélectionné en 3D";
			this.visualiserBatSurFacadeEn3DToolStripMenuItem.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(220, 6);
			// 
			// AjouterFacadetoolStripMenuItem
			// 
			this.AjouterFacadetoolStripMenuItem.Name = "AjouterFacadetoolStripMenuItem";
			this.AjouterFacadetoolStripMenuItem.Size = new System.Drawing.Size(223, 24);
			this.AjouterFacadetoolStripMenuItem.Text = "Ajouter une nouvelle façade";
			this.AjouterFacadetoolStripMenuItem.Click += new System.EventHandler(this.ajouterUnefaçade_Click);
			// 
			// toolStrip_visualiser3DFacade
			// 
			this.toolStrip_visualiser3DFacade.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_visualiser3DFacade.Image")));
			this.toolStrip_visualiser3DFacade.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStrip_visualiser3DFacade.Name = "toolStrip_visualiser3DFacade";
			this.toolStrip_visualiser3DFacade.Size = new System.Drawing.Size(184, 26);
			this.toolStrip_visualiser3DFacade.Text = "Visualiser en &3D";
			this.toolStrip_visualiser3DFacade.ToolTipText = "Visualise la façade sélectionnée en 3D";
			this.toolStrip_visualiser3DFacade.Click += new System.EventHandler(this.MenuVisualiser3DClick);
			// 
			// TreeProjet
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(233, 516);
			this.ControlBox = false;
			this.Controls.Add(this.treeCtrlProjet);
			this.Controls.Add(this.toolStripTree);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.helpProvider1.SetHelpKeyword(this, "Web_Tree.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TreeProjet";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.Text = "Hiérarchie";
			this.Load += new System.EventHandler(this.TreeProjet_Load);
			this.Enter += new System.EventHandler(this.TreeProjet_Enter);
			this.Leave += new System.EventHandler(this.TreeProjet_Leave);
			this.toolStripTree.ResumeLayout(false);
			this.toolStripTree.PerformLayout();
			this.contextMenu_Root.ResumeLayout(false);
			this.contextMenu_ItemArbo.ResumeLayout(false);
			this.contextMenu_Doc.ResumeLayout(false);
			this.contextMenu_ItemSurFichier.ResumeLayout(false);
			this.contextMenu_Descr.ResumeLayout(false);
			this.contextMenu_ItemSurDescr.ResumeLayout(false);
			this.contextMenu_ItemCanevas.ResumeLayout(false);
			this.contextMenu_AddCanevas.ResumeLayout(false);
			this.contextMenu_ItemFacade.ResumeLayout(false);
			this.contextMenu_RootFacades.ResumeLayout(false);
			this.contextMenu_BatimentOuSiteSurFacade.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
