namespace VizEdit.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Telerik.WinControls;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.Layouts;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.UI.Docking;
    using Telerik.WinControls.UI.Data;
    using System.Windows.Forms.Design;

    public partial class VizEditForm : RadRibbonForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VizEditForm));
            this.radRibbonBar = new Telerik.WinControls.UI.RadRibbonBar();
            this.ribbonTabAccueil = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupDocument = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementSave = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementFermer = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupTransfoEquipements = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementFlipHorizontal = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementFlipVertical = new Telerik.WinControls.UI.RadButtonElement();
            this.radDropDownButtonElementTransfo = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemTransfoAnnuler = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemTransfoDeplacer = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemTransfoTourner = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemTransfoAugmDim = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemTransfoAugmDimAvecDeformation = new Telerik.WinControls.UI.RadMenuItem();
            this.radRibbonBarGroupElemGraphique = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radDropDownButtonElementGraph = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemGraphSelection = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemGraphLigne = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphArc = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphLigneMulti = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphArcMulti = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemGraphRectangle = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphCercle = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphEllipse = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem6 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemGraphText = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemGraphCadrePage = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemGraphImage = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemGraphCadreVue = new Telerik.WinControls.UI.RadMenuItem();
            this.radRibbonBarButtonGroupDim = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroupDim1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radLabelElementLong = new Telerik.WinControls.UI.RadLabelElement();
            this.radTextBoxElementLongueur = new Telerik.WinControls.UI.RadTextBoxElement();
            this.radRibbonBarButtonGroupDim2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radLabelElementHauteur = new Telerik.WinControls.UI.RadLabelElement();
            this.radTextBoxElementHauteur = new Telerik.WinControls.UI.RadTextBoxElement();
            this.radRibbonBarButtonGroupStyle = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroupStyle1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownListStyleTrait = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radRibbonBarButtonGroupStyle2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radLabelElementEpaisseur = new Telerik.WinControls.UI.RadLabelElement();
            this.radDropDownListEpaisseur = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radLabelElementCouleur = new Telerik.WinControls.UI.RadLabelElement();
            this.radButtonElementCouleur = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupRemplir = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radLabelElementRemplir = new Telerik.WinControls.UI.RadLabelElement();
            this.radDropDownListRemplir = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radButtonElementGraphImage = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupPolice = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radRibbonBarButtonGroupPolice1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radLabelElementTexte = new Telerik.WinControls.UI.RadLabelElement();
            this.radTextBoxElementTexte = new Telerik.WinControls.UI.RadTextBoxElement();
            this.radButtonElementAddTexte = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupPolice2 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radTextBoxElementTaille = new Telerik.WinControls.UI.RadTextBoxElement();
            this.radDropDownListTaille = new Telerik.WinControls.UI.RadDropDownListElement();
            this.radButtonElementCouleurPolice = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonBarGroupSeparator1 = new Telerik.WinControls.UI.RibbonBarGroupSeparator();
            this.radButtonElementTexteGras = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementTexteItalic = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.ribbonBarGroupSeparator2 = new Telerik.WinControls.UI.RibbonBarGroupSeparator();
            this.radButtonElementTexteGauche = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementTexteCentre = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementTexteDroite = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementGraphSupp = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTabInfos = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupConfigurer = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementDescriptions = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementNoms = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementCatalogueOuv = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTabAffichage = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupPremierPlan = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementVoirArborescence = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupAide = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementAideSommaire = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementAideSiteWeb = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementAPropos = new Telerik.WinControls.UI.RadButtonElement();
            this.radMenuItemConfigDefaut = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemConfigRep = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemOpenConfigRep = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemExporterConfigRep = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemImporterConfigRep = new Telerik.WinControls.UI.RadMenuItem();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radDock = new Telerik.WinControls.UI.Docking.RadDock();
            this.documentContainer = new Telerik.WinControls.UI.Docking.DocumentContainer();
            this.radStatusStrip = new Telerik.WinControls.UI.RadStatusStrip();
            this.radLabelElementText = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElement1 = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElementX = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElement2 = new Telerik.WinControls.UI.RadLabelElement();
            this.radLabelElementY = new Telerik.WinControls.UI.RadLabelElement();
            this.toolStripAffichage = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnZoomAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBtnTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZoomRect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnMagnetisme = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnPaysage = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnA3 = new System.Windows.Forms.ToolStripButton();
            this.contextMenuSurToolbarAffichage = new System.Windows.Forms.ContextMenuStrip();
            this.enhautToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enbasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agaucheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adroiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListStyleTrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListEpaisseur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListRemplir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListTaille)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDock)).BeginInit();
            this.radDock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).BeginInit();
            this.toolStripAffichage.SuspendLayout();
            this.contextMenuSurToolbarAffichage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // radRibbonBar
            this.radRibbonBar.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTabAccueil,
            this.ribbonTabInfos,
            this.ribbonTabAffichage});
            this.radRibbonBar.ExitButton.ButtonElement.ToolTipText = "Quitte le configurateur";
            this.radRibbonBar.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.ExitButton.Image")));
            this.radRibbonBar.ExitButton.Text = "Quitter";
            this.radRibbonBar.ExitButton.ToolTipText = "Quitte le configurateur";
            this.radRibbonBar.ExitButton.Click += new System.EventHandler(this.radRibbonBar_ExitButton_Click);
            this.radRibbonBar.LocalizationSettings.LayoutModeText = "Simplified Layout";
            this.radRibbonBar.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar.Name = "radRibbonBar";
            this.radRibbonBar.OptionsButton.Text = "Options";
            this.radRibbonBar.OptionsButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radRibbonBar.ShowExpandButton = false;
            this.radRibbonBar.Size = new System.Drawing.Size(1302, 162);
            this.radRibbonBar.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.StartButtonImage")));
            this.radRibbonBar.StartMenuItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemConfigDefaut,
            this.radMenuItemConfigRep});
            this.radRibbonBar.StartMenuWidth = 200;
            this.radRibbonBar.TabIndex = 0;
            this.radRibbonBar.Text = "Viz\'Edit";
            // ribbonTabAccueil
            this.ribbonTabAccueil.IsSelected = true;
            this.ribbonTabAccueil.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupDocument,
            this.radRibbonBarGroupTransfoEquipements,
            this.radRibbonBarGroupElemGraphique});
            this.ribbonTabAccueil.Name = "ribbonTabAcccueil";
            this.ribbonTabAccueil.Text = "Accueil";
            this.ribbonTabAccueil.UseMnemonic = false;
            // radRibbonBarGroupDocument
            this.radRibbonBarGroupDocument.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementSave,
            this.radButtonElementFermer});
            this.radRibbonBarGroupDocument.Name = "radRibbonBarGroupDocument";
            this.radRibbonBarGroupDocument.Text = "Document";
            // radButtonElementSave
            this.radButtonElementSave.DisplayStyle = Telerik.WinControls.DisplayStyle.ImageAndText;
            this.radButtonElementSave.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementSave.Image")));
            this.radButtonElementSave.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementSave.Name = "radButtonElementSave";
            this.radButtonElementSave.Text = "Enregistrer";
            this.radButtonElementSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementSave.ToolTipText = "Enregistre le document actif";
            this.radButtonElementSave.Click += new System.EventHandler(this.radButtonElementSave_Click);
            // radButtonElementFermer
            this.radButtonElementFermer.AutoSize = false;
            this.radButtonElementFermer.Bounds = new System.Drawing.Rectangle(0, 0, 52, 62);
            this.radButtonElementFermer.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementFermer.Image")));
            this.radButtonElementFermer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementFermer.Name = "radButtonElementFermer";
            this.radButtonElementFermer.Text = "Fermer";
            this.radButtonElementFermer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementFermer.ToolTipText = "Ferme le document actif";
            this.radButtonElementFermer.Click += new System.EventHandler(this.radButtonElementFermer_Click);
            // radRibbonBarGroupTransfoEquipements
            this.radRibbonBarGroupTransfoEquipements.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementFlipHorizontal,
            this.radButtonElementFlipVertical,
            this.radDropDownButtonElementTransfo});
            this.radRibbonBarGroupTransfoEquipements.Name = "radRibbonBarGroupTransfoEquipements";
            this.radRibbonBarGroupTransfoEquipements.Text = "Transformations des équipements";
            // radButtonElementFlipHorizontal
            this.radButtonElementFlipHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementFlipHorizontal.Image")));
            this.radButtonElementFlipHorizontal.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementFlipHorizontal.Name = "radButtonElementFlipHorizontal";
            this.radButtonElementFlipHorizontal.Text = "Horizontal";
            this.radButtonElementFlipHorizontal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementFlipHorizontal.ToolTipText = "Retourner horizontalement";
            this.radButtonElementFlipHorizontal.Click += new System.EventHandler(this.radButtonElementFlipHorizontal_Click);
            // radButtonElementFlipVertical
            this.radButtonElementFlipVertical.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementFlipVertical.Image")));
            this.radButtonElementFlipVertical.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementFlipVertical.Name = "radButtonElementFlipVertical";
            this.radButtonElementFlipVertical.Text = "   Vertical  ";
            this.radButtonElementFlipVertical.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementFlipVertical.ToolTipText = "Retourner verticalement";
            this.radButtonElementFlipVertical.Click += new System.EventHandler(this.radButtonElementFlipVertical_Click);
            // radDropDownButtonElementTransfo
            this.radDropDownButtonElementTransfo.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementTransfo.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementTransfo.ExpandArrowButton = false;
            this.radDropDownButtonElementTransfo.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementTransfo.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemTransfoAnnuler,
            this.radMenuItemTransfoDeplacer,
            this.radMenuItemTransfoTourner,
            this.radMenuItemTransfoAugmDim,
            this.radMenuItemTransfoAugmDimAvecDeformation});
            this.radDropDownButtonElementTransfo.Name = "radDropDownButtonElementTransfo";
            this.radDropDownButtonElementTransfo.Text = "Autres transfo.";
            this.radDropDownButtonElementTransfo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.radDropDownButtonElementTransfo.ToolTipText = "Autres transformations à appliquer à l\'équipement";
            this.radDropDownButtonElementTransfo.DropDownOpening += new CancelEventHandler(this.radDropDownButtonElementTransfo_DropDownOpening);
            // radMenuItemTransfoAnnuler
            this.radMenuItemTransfoAnnuler.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemTransfoAnnuler.Image")));
            this.radMenuItemTransfoAnnuler.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemTransfoAnnuler.Name = "radMenuItemTransfoAnnuler";
            this.radMenuItemTransfoAnnuler.Text = "Annuler transformation";
            this.radMenuItemTransfoAnnuler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radMenuItemTransfoAnnuler.ToolTipText = "Annule la transformation courante";
            this.radMenuItemTransfoAnnuler.UseCompatibleTextRendering = false;
            this.radMenuItemTransfoAnnuler.Click += new System.EventHandler(this.radMenuItemTransfoAnnuler_Click);
            // radMenuItemTransfoDeplacer
            this.radMenuItemTransfoDeplacer.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemTransfoDeplacer.Image")));
            this.radMenuItemTransfoDeplacer.Name = "radMenuItemTransfoDeplacer";
            this.radMenuItemTransfoDeplacer.Text = "Déplacer";
            this.radMenuItemTransfoDeplacer.ToolTipText = "Déplacer l\'équipement par cliquer-glisser dans la vue";
            this.radMenuItemTransfoDeplacer.Click += new System.EventHandler(this.radMenuItemTransfoDeplacer_Click);
            // radMenuItemTransfoTourner
            this.radMenuItemTransfoTourner.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemTransfoTourner.Image")));
            this.radMenuItemTransfoTourner.Name = "radMenuItemTransfoTourner";
            this.radMenuItemTransfoTourner.Text = "Tourner";
            this.radMenuItemTransfoTourner.ToolTipText = "Rotation de l\'équipement par cliquer-glisser dans la vue";
            this.radMenuItemTransfoTourner.Click += new System.EventHandler(this.radMenuItemTransfoTourner_Click);
            // radMenuItemTransfoAugmDim
            this.radMenuItemTransfoAugmDim.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemTransfoAugmDim.Image")));
            this.radMenuItemTransfoAugmDim.Name = "radMenuItemTransfoAugmDim";
            this.radMenuItemTransfoAugmDim.Text = "Augmenter / Diminuer";
            this.radMenuItemTransfoAugmDim.ToolTipText = "Redimensionne l\'équipement par cliquer-glisser dans la vue";
            this.radMenuItemTransfoAugmDim.Click += new System.EventHandler(this.radMenuItemTransfoAugmDim_Click);
            // radMenuItemTransfoAugmDimAvecDeformation
            this.radMenuItemTransfoAugmDimAvecDeformation.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemTransfoAugmDimAvecDeformation.Image")));
            this.radMenuItemTransfoAugmDimAvecDeformation.Name = "radMenuItemTransfoAugmDimAvecDeformation";
            this.radMenuItemTransfoAugmDimAvecDeformation.Text = "Augm. / Dim. avec déformation";
            this.radMenuItemTransfoAugmDimAvecDeformation.ToolTipText = "Redimensionne l\'équipement par cliquer-glisser dans la vue";
            this.radMenuItemTransfoAugmDimAvecDeformation.Click += new System.EventHandler(this.radMenuItemTransfoAugmDimAvecDeformation_Click);
            // radRibbonBarGroupElemGraphique
            this.radRibbonBarGroupElemGraphique.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElementGraph,
            this.radRibbonBarButtonGroupDim,
            this.radRibbonBarButtonGroupStyle,
            this.radRibbonBarButtonGroupRemplir,
            this.radButtonElementGraphImage,
            this.radRibbonBarButtonGroupPolice,
            this.radButtonElementGraphSupp});
            this.radRibbonBarGroupElemGraphique.Name = "radRibbonBarGroupElemGraphique";
            this.radRibbonBarGroupElemGraphique.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.radRibbonBarGroupElemGraphique.Text = "Elements graphiques";
            // radDropDownButtonElementGraph
            this.radDropDownButtonElementGraph.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementGraph.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementGraph.ExpandArrowButton = false;
            this.radDropDownButtonElementGraph.Image = null;
            this.radDropDownButtonElementGraph.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementGraph.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemGraphSelection,
            this.radMenuSeparatorItem2,
            this.radMenuItemGraphLigne,
            this.radMenuItemGraphArc,
            this.radMenuItemGraphLigneMulti,
            this.radMenuItemGraphArcMulti,
            this.radMenuSeparatorItem4,
            this.radMenuItemGraphRectangle,
            this.radMenuItemGraphCercle,
            this.radMenuItemGraphEllipse,
            this.radMenuSeparatorItem6,
            this.radMenuItemGraphText,
            this.radMenuSeparatorItem3,
            this.radMenuItemGraphCadrePage,
            this.radMenuItemGraphImage,
            this.radMenuSeparatorItem5,
            this.radMenuItemGraphCadreVue});
            this.radDropDownButtonElementGraph.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.radDropDownButtonElementGraph.Name = "radDropDownButtonElementGraph";
            this.radDropDownButtonElementGraph.Text = "Mode sélection";
            this.radDropDownButtonElementGraph.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radDropDownButtonElementGraph.ToolTipText = "Sélection d\'un élement graphique dans la vue";
            this.radDropDownButtonElementGraph.DropDownOpening += new CancelEventHandler(this.radDropDownButtonElementGraph_DropDownOpening);
            // radMenuItemGraphSelection
            this.radMenuItemGraphSelection.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphSelection.Image")));
            this.radMenuItemGraphSelection.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphSelection.Name = "radMenuItemGraphSelection";
            this.radMenuItemGraphSelection.Text = "Mode sélection";
            this.radMenuItemGraphSelection.ToolTipText = "Sélection d\'un élement graphique dans la vue";
            this.radMenuItemGraphSelection.Click += new System.EventHandler(this.radMenuItemGraphSelection_Click);
            // radMenuSeparatorItem2
            this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radMenuItemGraphLigne
            this.radMenuItemGraphLigne.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphLigne.Image")));
            this.radMenuItemGraphLigne.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphLigne.Name = "radMenuItemGraphLigne";
            this.radMenuItemGraphLigne.Text = "Segment";
            this.radMenuItemGraphLigne.ToolTipText = "Création d\'un segment entre 2 points";
            this.radMenuItemGraphLigne.Click += new System.EventHandler(this.radMenuItemGraphLigne_Click);
            // radMenuItemGraphArc
            this.radMenuItemGraphArc.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphArc.Image")));
            this.radMenuItemGraphArc.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphArc.Name = "radMenuItemGraphArc";
            this.radMenuItemGraphArc.Text = "Arc";
            this.radMenuItemGraphArc.ToolTipText = "Création d\'un arc de cercle";
            this.radMenuItemGraphArc.Click += new System.EventHandler(this.radMenuItemGraphArc_Click);
            // radMenuItemGraphLigneMulti
            this.radMenuItemGraphLigneMulti.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphLigneMulti.Image")));
            this.radMenuItemGraphLigneMulti.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphLigneMulti.Name = "radMenuItemGraphLigneMulti";
            this.radMenuItemGraphLigneMulti.Text = "Série de segments";
            this.radMenuItemGraphLigneMulti.ToolTipText = "Création d\'un série de segments";
            this.radMenuItemGraphLigneMulti.Click += new System.EventHandler(this.radMenuItemGraphLigneMulti_Click);
            // radMenuItemGraphArcMulti
            this.radMenuItemGraphArcMulti.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphArcMulti.Image")));
            this.radMenuItemGraphArcMulti.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphArcMulti.Name = "radMenuItemGraphArcMulti";
            this.radMenuItemGraphArcMulti.Text = "Série d\'arcs";
            this.radMenuItemGraphArcMulti.ToolTipText = "Création d\'un série d\'arcs de cercle";
            this.radMenuItemGraphArcMulti.Click += new System.EventHandler(this.radMenuItemGraphArcMulti_Click);
            // radMenuSeparatorItem4
            this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radMenuItemGraphRectangle
            this.radMenuItemGraphRectangle.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphRectangle.Image")));
            this.radMenuItemGraphRectangle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphRectangle.Name = "radMenuItemGraphRectangle";
            this.radMenuItemGraphRectangle.Text = "Rectangle";
            this.radMenuItemGraphRectangle.ToolTipText = "Création d\'un rectangle";
            this.radMenuItemGraphRectangle.Click += new System.EventHandler(this.radMenuItemGraphRectangle_Click);
            // radMenuItemGraphCercle
            this.radMenuItemGraphCercle.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphCercle.Image")));
            this.radMenuItemGraphCercle.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphCercle.Name = "radMenuItemGraphCercle";
            this.radMenuItemGraphCercle.Text = "Cercle";
            this.radMenuItemGraphCercle.ToolTipText = "Création d\'un cercle";
            this.radMenuItemGraphCercle.Click += new System.EventHandler(this.radMenuItemGraphCercle_Click);
            // radMenuItemGraphEllipse
            this.radMenuItemGraphEllipse.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphEllipse.Image")));
            this.radMenuItemGraphEllipse.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.radMenuItemGraphEllipse.Name = "radMenuItemGraphEllipse";
            this.radMenuItemGraphEllipse.Text = "Ellipse";
            this.radMenuItemGraphEllipse.ToolTipText = "Création d\'une ellipse";
            this.radMenuItemGraphEllipse.Click += new System.EventHandler(this.radMenuItemGraphEllipse_Click);
            // radMenuSeparatorItem6
            this.radMenuSeparatorItem6.Name = "radMenuSeparatorItem6";
            this.radMenuSeparatorItem6.Text = "radMenuSeparatorItem6";
            this.radMenuSeparatorItem6.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radMenuItemGraphText
            this.radMenuItemGraphText.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphText.Image")));
            this.radMenuItemGraphText.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphText.Name = "radMenuItemGraphText";
            this.radMenuItemGraphText.Text = "Texte";
            this.radMenuItemGraphText.ToolTipText = "Création d\'un texte";
            this.radMenuItemGraphText.Click += new System.EventHandler(this.radMenuItemGraphText_Click);
            // radMenuSeparatorItem3
            this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Text = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radMenuItemGraphCadrePage
            this.radMenuItemGraphCadrePage.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphCadrePage.Image")));
            this.radMenuItemGraphCadrePage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphCadrePage.Name = "radMenuItemGraphCadrePage";
            this.radMenuItemGraphCadrePage.Text = "Cadre page";
            this.radMenuItemGraphCadrePage.ToolTipText = "Dessine un cadre autour de la page";
            this.radMenuItemGraphCadrePage.Click += new System.EventHandler(this.radMenuItemGraphCadrePage_Click);
            // radMenuItemGraphImage
            this.radMenuItemGraphImage.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphImage.Image")));
            this.radMenuItemGraphImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphImage.Name = "radMenuItemGraphImage";
            this.radMenuItemGraphImage.Text = "Image";
            this.radMenuItemGraphImage.ToolTipText = "Ajout d\'une image";
            this.radMenuItemGraphImage.Click += new System.EventHandler(this.radMenuItemGraphImage_Click);
            // radMenuSeparatorItem5
            this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // radMenuItemGraphCadreVue
            this.radMenuItemGraphCadreVue.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemGraphCadreVue.Image")));
            this.radMenuItemGraphCadreVue.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radMenuItemGraphCadreVue.Name = "radMenuItemGraphCadreVue";
            this.radMenuItemGraphCadreVue.Text = "Cadre vue";
            this.radMenuItemGraphCadreVue.ToolTipText = "Définie le cadre de la vue";
            this.radMenuItemGraphCadreVue.Click += new System.EventHandler(this.radMenuItemGraphCadreVue_Click);
            // radRibbonBarButtonGroupDim
            this.radRibbonBarButtonGroupDim.AutoSize = false;
            this.radRibbonBarButtonGroupDim.Bounds = new System.Drawing.Rectangle(0, 0, 112, 54);
            this.radRibbonBarButtonGroupDim.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupDim1,
            this.radRibbonBarButtonGroupDim2});
            this.radRibbonBarButtonGroupDim.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radRibbonBarButtonGroupDim.Name = "radRibbonBarButtonGroupDim";
            this.radRibbonBarButtonGroupDim.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupDim.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radRibbonBarButtonGroupDim.ShouldPaint = false;
            this.radRibbonBarButtonGroupDim.Text = "Dimensions";
            this.radRibbonBarButtonGroupDim.TextOrientation = System.Windows.Forms.Orientation.Horizontal;
            // radRibbonBarButtonGroupDim1
            this.radRibbonBarButtonGroupDim1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementLong,
            this.radTextBoxElementLongueur});
            this.radRibbonBarButtonGroupDim1.Name = "radRibbonBarButtonGroupDim1";
            this.radRibbonBarButtonGroupDim1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupDim1.ShowBorder = false;
            this.radRibbonBarButtonGroupDim1.Text = "";
            // radLabelElementLong
            this.radLabelElementLong.AutoSize = false;
            this.radLabelElementLong.Bounds = new System.Drawing.Rectangle(0, 0, 60, 22);
            this.radLabelElementLong.Name = "radLabelElementLong";
            this.radLabelElementLong.Text = "Longueur :";
            this.radLabelElementLong.TextWrap = true;
            // radTextBoxElementLongueur
            this.radTextBoxElementLongueur.AutoSize = false;
            this.radTextBoxElementLongueur.Bounds = new System.Drawing.Rectangle(0, 0, 44, 20);
            this.radTextBoxElementLongueur.Name = "radTextBoxElementLongueur";
            this.radTextBoxElementLongueur.Padding = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.radTextBoxElementLongueur.Text = "";
            this.radTextBoxElementLongueur.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBoxElementLongueur.ToolTipText = "Change la dimension";
            this.radTextBoxElementLongueur.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBoxElementLongueur_TextChanging);
            this.radTextBoxElementLongueur.TextChanged += new System.EventHandler(this.radTextBoxElementLongueur_TextChanged);
            // radRibbonBarButtonGroupDim2
            this.radRibbonBarButtonGroupDim2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementHauteur,
            this.radTextBoxElementHauteur});
            this.radRibbonBarButtonGroupDim2.Name = "radRibbonBarButtonGroupDim2";
            this.radRibbonBarButtonGroupDim2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupDim2.ShowBorder = false;
            this.radRibbonBarButtonGroupDim2.Text = "";
            // radLabelElementHauteur
            this.radLabelElementHauteur.AutoSize = false;
            this.radLabelElementHauteur.Bounds = new System.Drawing.Rectangle(0, 0, 60, 22);
            this.radLabelElementHauteur.Name = "radLabelElementHauteur";
            this.radLabelElementHauteur.Text = "Hauteur :";
            this.radLabelElementHauteur.TextWrap = true;
            // radTextBoxElementHauteur
            this.radTextBoxElementHauteur.AutoSize = false;
            this.radTextBoxElementHauteur.Bounds = new System.Drawing.Rectangle(0, 0, 44, 20);
            this.radTextBoxElementHauteur.Name = "radTextBoxElementHauteur";
            this.radTextBoxElementHauteur.Padding = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.radTextBoxElementHauteur.Text = "";
            this.radTextBoxElementHauteur.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBoxElementHauteur.ToolTipText = "Change la dimension";
            this.radTextBoxElementHauteur.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBoxElementHauteur_TextChanging);
            this.radTextBoxElementHauteur.TextChanged += new System.EventHandler(this.radTextBoxElementHauteur_TextChanged);
            // radRibbonBarButtonGroupStyle
            this.radRibbonBarButtonGroupStyle.AutoSize = false;
            this.radRibbonBarButtonGroupStyle.Bounds = new System.Drawing.Rectangle(0, 0, 154, 54);
            this.radRibbonBarButtonGroupStyle.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupStyle1,
            this.radRibbonBarButtonGroupStyle2});
            this.radRibbonBarButtonGroupStyle.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.radRibbonBarButtonGroupStyle.Name = "radRibbonBarButtonGroupStyle";
            this.radRibbonBarButtonGroupStyle.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupStyle.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radRibbonBarButtonGroupStyle.Text = "Style";
            // radRibbonBarButtonGroupStyle1
            this.radRibbonBarButtonGroupStyle1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownListStyleTrait});
            this.radRibbonBarButtonGroupStyle1.Name = "radRibbonBarButtonGroupStyle1";
            this.radRibbonBarButtonGroupStyle1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupStyle1.ShowBorder = false;
            this.radRibbonBarButtonGroupStyle1.Text = "";
            // radDropDownListStyleTrait
            this.radDropDownListStyleTrait.ArrowButtonMinWidth = 17;
            this.radDropDownListStyleTrait.AutoCompleteAppend = null;
            this.radDropDownListStyleTrait.AutoCompleteDataSource = null;
            this.radDropDownListStyleTrait.AutoCompleteSuggest = null;
            this.radDropDownListStyleTrait.AutoSize = false;
            this.radDropDownListStyleTrait.Bounds = new System.Drawing.Rectangle(0, 0, 146, 20);
            this.radDropDownListStyleTrait.DataMember = "";
            this.radDropDownListStyleTrait.DataSource = null;
            this.radDropDownListStyleTrait.DefaultValue = null;
            this.radDropDownListStyleTrait.DisplayMember = "";
            this.radDropDownListStyleTrait.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListStyleTrait.DropDownAnimationEnabled = true;
            this.radDropDownListStyleTrait.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListStyleTrait.EditableElementText = "";
            this.radDropDownListStyleTrait.EditorElement = this.radDropDownListStyleTrait;
            this.radDropDownListStyleTrait.EditorManager = null;
            this.radDropDownListStyleTrait.Filter = null;
            this.radDropDownListStyleTrait.FilterExpression = "";
            this.radDropDownListStyleTrait.Focusable = true;
            this.radDropDownListStyleTrait.FormatString = "";
            this.radDropDownListStyleTrait.FormattingEnabled = true;
            this.radDropDownListStyleTrait.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Continu", null));
            this.radDropDownListStyleTrait.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Pointillé long", null));
            this.radDropDownListStyleTrait.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Pointillé court", null));
            this.radDropDownListStyleTrait.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Pointillé mixte", null));
            this.radDropDownListStyleTrait.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Pointillé mixte double", null));
            this.radDropDownListStyleTrait.MaxDropDownItems = 0;
            this.radDropDownListStyleTrait.MaxLength = 32767;
            this.radDropDownListStyleTrait.MaxValue = null;
            this.radDropDownListStyleTrait.MinValue = null;
            this.radDropDownListStyleTrait.Name = "radDropDownListStyleTrait";
            this.radDropDownListStyleTrait.NullValue = null;
            this.radDropDownListStyleTrait.OwnerOffset = 0;
            this.radDropDownListStyleTrait.ShowImageInEditorArea = true;
            this.radDropDownListStyleTrait.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.radDropDownListStyleTrait.SyncSelectionWithText = false;
            this.radDropDownListStyleTrait.ToolTipText = "Change le style de trait";
            this.radDropDownListStyleTrait.Value = null;
            this.radDropDownListStyleTrait.ValueMember = "";
            this.radDropDownListStyleTrait.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListStyleTrait_SelectedIndexChanged);
            // radRibbonBarButtonGroupStyle2
            this.radRibbonBarButtonGroupStyle2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementEpaisseur,
            this.radDropDownListEpaisseur,
            this.radLabelElementCouleur,
            this.radButtonElementCouleur});
            this.radRibbonBarButtonGroupStyle2.Name = "radRibbonBarButtonGroupStyle2";
            this.radRibbonBarButtonGroupStyle2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupStyle2.ShowBorder = false;
            this.radRibbonBarButtonGroupStyle2.Text = " ";
            // radLabelElementEpaisseur
            this.radLabelElementEpaisseur.Name = "radLabelElementEpaisseur";
            this.radLabelElementEpaisseur.Text = "Epais. :";
            this.radLabelElementEpaisseur.TextWrap = true;
            // radDropDownListEpaisseur
            this.radDropDownListEpaisseur.ArrowButtonMinWidth = 17;
            this.radDropDownListEpaisseur.AutoCompleteAppend = null;
            this.radDropDownListEpaisseur.AutoCompleteDataSource = null;
            this.radDropDownListEpaisseur.AutoCompleteSuggest = null;
            this.radDropDownListEpaisseur.AutoSize = false;
            this.radDropDownListEpaisseur.Bounds = new System.Drawing.Rectangle(0, 0, 36, 20);
            this.radDropDownListEpaisseur.DataMember = "";
            this.radDropDownListEpaisseur.DataSource = null;
            this.radDropDownListEpaisseur.DefaultItemsCountInDropDown = 9;
            this.radDropDownListEpaisseur.DefaultValue = null;
            this.radDropDownListEpaisseur.DisplayMember = "";
            this.radDropDownListEpaisseur.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListEpaisseur.DropDownAnimationEnabled = true;
            this.radDropDownListEpaisseur.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListEpaisseur.EditableElementText = "1";
            this.radDropDownListEpaisseur.EditorElement = this.radDropDownListEpaisseur;
            this.radDropDownListEpaisseur.EditorManager = null;
            this.radDropDownListEpaisseur.Filter = null;
            this.radDropDownListEpaisseur.FilterExpression = "";
            this.radDropDownListEpaisseur.Focusable = true;
            this.radDropDownListEpaisseur.FormatString = "";
            this.radDropDownListEpaisseur.FormattingEnabled = true;
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("1", null) { Selected = true });
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("2", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("3", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("4", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("5", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("6", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("7", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("8", null));
            this.radDropDownListEpaisseur.Items.Add(new Telerik.WinControls.UI.RadListDataItem("9", null));
            this.radDropDownListEpaisseur.MaxDropDownItems = 0;
            this.radDropDownListEpaisseur.MaxLength = 32767;
            this.radDropDownListEpaisseur.MaxValue = null;
            this.radDropDownListEpaisseur.MinValue = null;
            this.radDropDownListEpaisseur.Name = "radDropDownListEpaisseur";
            this.radDropDownListEpaisseur.NullValue = null;
            this.radDropDownListEpaisseur.OwnerOffset = 0;
            this.radDropDownListEpaisseur.ShowImageInEditorArea = true;
            this.radDropDownListEpaisseur.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.radDropDownListEpaisseur.SyncSelectionWithText = false;
            this.radDropDownListEpaisseur.ToolTipText = "Change l\'épaisseur de trait";
            this.radDropDownListEpaisseur.Value = null;
            this.radDropDownListEpaisseur.ValueMember = "";
            this.radDropDownListEpaisseur.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListEpaisseur_SelectedIndexChanged);
            // radLabelElementCouleur
            this.radLabelElementCouleur.Name = "radLabelElementCouleur";
            this.radLabelElementCouleur.Text = "Couleur :";
            this.radLabelElementCouleur.TextWrap = true;
            // radButtonElementCouleur
            this.radButtonElementCouleur.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCouleur.Image")));
            this.radButtonElementCouleur.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementCouleur.Name = "radButtonElementCouleur";
            this.radButtonElementCouleur.ShowBorder = false;
            this.radButtonElementCouleur.Text = "";
            this.radButtonElementCouleur.ToolTipText = "Change la couleur";
            this.radButtonElementCouleur.Click += new System.EventHandler(this.radButtonElementCouleur_Click);
            // radRibbonBarButtonGroupRemplir
            this.radRibbonBarButtonGroupRemplir.AutoSize = false;
            this.radRibbonBarButtonGroupRemplir.Bounds = new System.Drawing.Rectangle(0, 0, 106, 54);
            this.radRibbonBarButtonGroupRemplir.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementRemplir,
            this.radDropDownListRemplir});
            this.radRibbonBarButtonGroupRemplir.Margin = new System.Windows.Forms.Padding(4, 5, 0, 0);
            this.radRibbonBarButtonGroupRemplir.Name = "radRibbonBarButtonGroupRemplir";
            this.radRibbonBarButtonGroupRemplir.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupRemplir.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radRibbonBarButtonGroupRemplir.Text = "Remplissage";
            // radLabelElementRemplir
            this.radLabelElementRemplir.AutoSize = false;
            this.radLabelElementRemplir.Bounds = new System.Drawing.Rectangle(0, 0, 100, 24);
            this.radLabelElementRemplir.Name = "radLabelElementRemplir";
            this.radLabelElementRemplir.Text = "Remplissage :";
            this.radLabelElementRemplir.TextWrap = true;
            // radDropDownListRemplir
            this.radDropDownListRemplir.ArrowButtonMinWidth = 17;
            this.radDropDownListRemplir.AutoCompleteAppend = null;
            this.radDropDownListRemplir.AutoCompleteDataSource = null;
            this.radDropDownListRemplir.AutoCompleteSuggest = null;
            this.radDropDownListRemplir.AutoSize = false;
            this.radDropDownListRemplir.Bounds = new System.Drawing.Rectangle(0, 0, 100, 20);
            this.radDropDownListRemplir.DataMember = "";
            this.radDropDownListRemplir.DataSource = null;
            this.radDropDownListRemplir.DefaultValue = null;
            this.radDropDownListRemplir.DisplayMember = "";
            this.radDropDownListRemplir.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListRemplir.DropDownAnimationEnabled = true;
            this.radDropDownListRemplir.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListRemplir.EditableElementText = "";
            this.radDropDownListRemplir.EditorElement = this.radDropDownListRemplir;
            this.radDropDownListRemplir.EditorManager = null;
            this.radDropDownListRemplir.Filter = null;
            this.radDropDownListRemplir.FilterExpression = "";
            this.radDropDownListRemplir.Focusable = true;
            this.radDropDownListRemplir.FormatString = "";
            this.radDropDownListRemplir.FormattingEnabled = true;
            this.radDropDownListRemplir.MaxDropDownItems = 0;
            this.radDropDownListRemplir.MaxLength = 32767;
            this.radDropDownListRemplir.MaxValue = null;
            this.radDropDownListRemplir.MinValue = null;
            this.radDropDownListRemplir.Name = "radDropDownListRemplir";
            this.radDropDownListRemplir.NullValue = null;
            this.radDropDownListRemplir.OwnerOffset = 0;
            this.radDropDownListRemplir.ShowImageInEditorArea = true;
            this.radDropDownListRemplir.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.radDropDownListRemplir.SyncSelectionWithText = false;
            this.radDropDownListRemplir.Value = null;
            this.radDropDownListRemplir.ValueMember = "";
            this.radDropDownListRemplir.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListRemplir_SelectedIndexChanged);
            // radButtonElementGraphImage
            this.radButtonElementGraphImage.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementGraphImage.Image")));
            this.radButtonElementGraphImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementGraphImage.Name = "radButtonElementGraphImage";
            this.radButtonElementGraphImage.Text = "  Image  ";
            this.radButtonElementGraphImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementGraphImage.ToolTipText = "Change l\'image";
            this.radButtonElementGraphImage.Click += new System.EventHandler(this.radButtonElementGraphImage_Click);
            // radRibbonBarButtonGroupPolice
            this.radRibbonBarButtonGroupPolice.AutoSize = false;
            this.radRibbonBarButtonGroupPolice.Bounds = new System.Drawing.Rectangle(0, 0, 345, 54);
            this.radRibbonBarButtonGroupPolice.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupPolice1,
            this.radRibbonBarButtonGroupPolice2});
            this.radRibbonBarButtonGroupPolice.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.radRibbonBarButtonGroupPolice.Name = "radRibbonBarButtonGroupPolice";
            this.radRibbonBarButtonGroupPolice.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupPolice.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.radRibbonBarButtonGroupPolice.Text = "Police";
            // radRibbonBarButtonGroupPolice1
            this.radRibbonBarButtonGroupPolice1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementTexte,
            this.radTextBoxElementTexte,
            this.radButtonElementAddTexte});
            this.radRibbonBarButtonGroupPolice1.Name = "radRibbonBarButtonGroupPolice1";
            this.radRibbonBarButtonGroupPolice1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupPolice1.ShowBorder = false;
            this.radRibbonBarButtonGroupPolice1.Text = "";
            // radLabelElementTexte
            this.radLabelElementTexte.Name = "radLabelElementTexte";
            this.radLabelElementTexte.Text = "Texte :";
            this.radLabelElementTexte.TextWrap = true;
            // radTextBoxElementTexte
            this.radTextBoxElementTexte.AutoSize = false;
            this.radTextBoxElementTexte.Bounds = new System.Drawing.Rectangle(0, 0, 282, 20);
            this.radTextBoxElementTexte.Name = "radTextBoxElementTexte";
            this.radTextBoxElementTexte.Padding = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.radTextBoxElementTexte.Text = "";
            this.radTextBoxElementTexte.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBoxElementTexte.ToolTipText = "Change le texte";
            this.radTextBoxElementTexte.TextChanged += new System.EventHandler(this.radTextBoxElementTexte_TextChanged);
            // radButtonElementAddTexte
            this.radButtonElementAddTexte.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAddTexte.Image")));
            this.radButtonElementAddTexte.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAddTexte.Name = "radButtonElementAddTexte";
            this.radButtonElementAddTexte.ShowBorder = false;
            this.radButtonElementAddTexte.Text = "";
            this.radButtonElementAddTexte.ToolTipText = "Insére un paramètre";
            this.radButtonElementAddTexte.Click += new System.EventHandler(this.radButtonElementAddTexte_Click);
            // radRibbonBarButtonGroupPolice2
            this.radRibbonBarButtonGroupPolice2.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radTextBoxElementTaille,
            this.radDropDownListTaille,
            this.radButtonElementCouleurPolice,
            this.ribbonBarGroupSeparator1,
            this.radButtonElementTexteGras,
            this.radButtonElementTexteItalic,
            this.ribbonBarGroupSeparator2,
            this.radButtonElementTexteGauche,
            this.radButtonElementTexteCentre,
            this.radButtonElementTexteDroite});
            this.radRibbonBarButtonGroupPolice2.Name = "radRibbonBarButtonGroupPolice2";
            this.radRibbonBarButtonGroupPolice2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.radRibbonBarButtonGroupPolice2.ShowBorder = false;
            this.radRibbonBarButtonGroupPolice2.Text = "";
            // radTextBoxElementTaille
            this.radTextBoxElementTaille.AutoSize = false;
            this.radTextBoxElementTaille.Bounds = new System.Drawing.Rectangle(0, 0, 44, 20);
            this.radTextBoxElementTaille.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radTextBoxElementTaille.Name = "radTextBoxElementTaille";
            this.radTextBoxElementTaille.Padding = new System.Windows.Forms.Padding(0, 2, 0, 1);
            this.radTextBoxElementTaille.Text = "";
            this.radTextBoxElementTaille.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.radTextBoxElementTaille.ToolTipText = "Change la taille de la police";
            this.radTextBoxElementTaille.TextChanging += new Telerik.WinControls.TextChangingEventHandler(this.radTextBoxElementTaille_TextChanging);
            this.radTextBoxElementTaille.TextChanged += new System.EventHandler(this.radTextBoxElementTaille_TextChanged);
            // radDropDownListTaille
            this.radDropDownListTaille.ArrowButtonMinWidth = 17;
            this.radDropDownListTaille.AutoCompleteAppend = null;
            this.radDropDownListTaille.AutoCompleteDataSource = null;
            this.radDropDownListTaille.AutoCompleteSuggest = null;
            this.radDropDownListTaille.AutoSize = false;
            this.radDropDownListTaille.Bounds = new System.Drawing.Rectangle(0, 0, 44, 20);
            this.radDropDownListTaille.DataMember = "";
            this.radDropDownListTaille.DataSource = null;
            this.radDropDownListTaille.DefaultItemsCountInDropDown = 10;
            this.radDropDownListTaille.DefaultValue = null;
            this.radDropDownListTaille.DisplayMember = "";
            this.radDropDownListTaille.DropDownAnimationEasing = Telerik.WinControls.RadEasingType.InQuad;
            this.radDropDownListTaille.DropDownAnimationEnabled = true;
            this.radDropDownListTaille.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListTaille.EditableElementText = "";
            this.radDropDownListTaille.EditorElement = this.radDropDownListTaille;
            this.radDropDownListTaille.EditorManager = null;
            this.radDropDownListTaille.Filter = null;
            this.radDropDownListTaille.FilterExpression = "";
            this.radDropDownListTaille.Focusable = true;
            this.radDropDownListTaille.FormatString = "";
            this.radDropDownListTaille.FormattingEnabled = true;
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("8", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("9", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("10", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("11", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("12", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("14", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("16", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("18", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("20", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("22", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("24", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("26", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("28", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("32", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("36", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("48", null));
            this.radDropDownListTaille.Items.Add(new Telerik.WinControls.UI.RadListDataItem("72", null));
            this.radDropDownListTaille.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radDropDownListTaille.MaxDropDownItems = 0;
            this.radDropDownListTaille.MaxLength = 32767;
            this.radDropDownListTaille.MaxValue = null;
            this.radDropDownListTaille.MinValue = null;
            this.radDropDownListTaille.Name = "radDropDownListTaille";
            this.radDropDownListTaille.NullValue = null;
            this.radDropDownListTaille.OwnerOffset = 0;
            this.radDropDownListTaille.ShowImageInEditorArea = true;
            this.radDropDownListTaille.SortStyle = Telerik.WinControls.Enumerations.SortStyle.None;
            this.radDropDownListTaille.SyncSelectionWithText = false;
            this.radDropDownListTaille.Value = null;
            this.radDropDownListTaille.ValueMember = "";
            this.radDropDownListTaille.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListTaille_SelectedIndexChanged);
            // radButtonElementCouleurPolice
            this.radButtonElementCouleurPolice.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCouleurPolice.Image")));
            this.radButtonElementCouleurPolice.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementCouleurPolice.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.radButtonElementCouleurPolice.Name = "radButtonElementCouleurPolice";
            this.radButtonElementCouleurPolice.ShowBorder = false;
            this.radButtonElementCouleurPolice.Text = "";
            this.radButtonElementCouleurPolice.ToolTipText = "Change la couleur de la police";
            this.radButtonElementCouleurPolice.Click += new System.EventHandler(this.radButtonElementCouleurPolice_Click);
            // ribbonBarGroupSeparator1
            this.ribbonBarGroupSeparator1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.ribbonBarGroupSeparator1.Name = "ribbonBarGroupSeparator1";
            this.ribbonBarGroupSeparator1.Opacity = 0.6D;
            this.ribbonBarGroupSeparator1.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ribbonBarGroupSeparator1.Text = "ribbonBarGroupSeparator1";
            // radButtonElementTexteGras
            this.radButtonElementTexteGras.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementTexteGras.Image")));
            this.radButtonElementTexteGras.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementTexteGras.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radButtonElementTexteGras.Name = "radButtonElementTexteGras";
            this.radButtonElementTexteGras.ReadOnly = false;
            this.radButtonElementTexteGras.Text = "";
            this.radButtonElementTexteGras.ToolTipText = "Met le texte en gras";
            this.radButtonElementTexteGras.Click += new System.EventHandler(this.radButtonElementTexteGras_Click);
            // radButtonElementTexteItalic
            this.radButtonElementTexteItalic.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementTexteItalic.Image")));
            this.radButtonElementTexteItalic.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementTexteItalic.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radButtonElementTexteItalic.Name = "radButtonElementTexteItalic";
            this.radButtonElementTexteItalic.ReadOnly = false;
            this.radButtonElementTexteItalic.Text = "";
            this.radButtonElementTexteItalic.ToolTipText = "Met le texte en italique";
            this.radButtonElementTexteItalic.Click += new System.EventHandler(this.radButtonElementTexteItalic_Click);
            // ribbonBarGroupSeparator2
            this.ribbonBarGroupSeparator2.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.ribbonBarGroupSeparator2.Name = "ribbonBarGroupSeparator2";
            this.ribbonBarGroupSeparator2.Opacity = 0.6D;
            this.ribbonBarGroupSeparator2.Text = "ribbonBarGroupSeparator2";
            // radButtonElementTexteGauche
            this.radButtonElementTexteGauche.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementTexteGauche.Image")));
            this.radButtonElementTexteGauche.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementTexteGauche.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radButtonElementTexteGauche.Name = "radButtonElementTexteGauche";
            this.radButtonElementTexteGauche.ReadOnly = false;
            this.radButtonElementTexteGauche.Text = "";
            this.radButtonElementTexteGauche.ToolTipText = "Aligne le texte à gauche";
            this.radButtonElementTexteGauche.Click += new System.EventHandler(this.radButtonElementTexteGauche_Click);
            // radButtonElementTexteCentre
            this.radButtonElementTexteCentre.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementTexteCentre.Image")));
            this.radButtonElementTexteCentre.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementTexteCentre.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radButtonElementTexteCentre.Name = "radButtonElementTexteCentre";
            this.radButtonElementTexteCentre.ReadOnly = false;
            this.radButtonElementTexteCentre.Text = "";
            this.radButtonElementTexteCentre.ToolTipText = "Centre le texte";
            this.radButtonElementTexteCentre.Click += new System.EventHandler(this.radButtonElementTexteCentre_Click);
            // radButtonElementTexteDroite
            this.radButtonElementTexteDroite.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementTexteDroite.Image")));
            this.radButtonElementTexteDroite.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementTexteDroite.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.radButtonElementTexteDroite.Name = "radButtonElementTexteDroite";
            this.radButtonElementTexteDroite.ReadOnly = false;
            this.radButtonElementTexteDroite.Text = "";
            this.radButtonElementTexteDroite.ToolTipText = "Aligne le texte à droite";
            this.radButtonElementTexteDroite.Click += new System.EventHandler(this.radButtonElementTexteDroite_Click);
            // radButtonElementGraphSupp
            this.radButtonElementGraphSupp.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementGraphSupp.Image")));
            this.radButtonElementGraphSupp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementGraphSupp.Name = "radButtonElementGraphSupp";
            this.radButtonElementGraphSupp.Text = "  Suppr.  ";
            this.radButtonElementGraphSupp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementGraphSupp.ToolTipText = "Supprime l\'élement sélectionné";
            this.radButtonElementGraphSupp.Click += new System.EventHandler(this.radButtonElementGraphSupp_Click);
            // ribbonTabInfos
            this.ribbonTabInfos.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupConfigurer});
            this.ribbonTabInfos.Name = "ribbonTabInfos";
            this.ribbonTabInfos.Text = "Informations";
            this.ribbonTabInfos.UseMnemonic = false;
            // radRibbonBarGroupConfigurer
            this.radRibbonBarGroupConfigurer.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementDescriptions,
            this.radButtonElementNoms,
            this.radButtonElementCatalogueOuv});
            this.radRibbonBarGroupConfigurer.Name = "radRibbonBarGroupConfigurer";
            this.radRibbonBarGroupConfigurer.Text = "Configurer";
            // radButtonElementDescriptions
            this.radButtonElementDescriptions.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDescriptions.Image")));
            this.radButtonElementDescriptions.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementDescriptions.Name = "radButtonElementDescriptions";
            this.radButtonElementDescriptions.Text = "Descriptions";
            this.radButtonElementDescriptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementDescriptions.ToolTipText = "Modification des descriptions";
            this.radButtonElementDescriptions.Click += new System.EventHandler(this.radMenuItemDescriptions_Click);
            // radButtonElementNoms
            this.radButtonElementNoms.AutoSize = false;
            this.radButtonElementNoms.Bounds = new System.Drawing.Rectangle(0, 0, 68, 62);
            this.radButtonElementNoms.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementNoms.Image")));
            this.radButtonElementNoms.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementNoms.Name = "radButtonElementNoms";
            this.radButtonElementNoms.Text = "Noms";
            this.radButtonElementNoms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementNoms.ToolTipText = "Modification des noms des pièces, des niveaux et des zones";
            this.radButtonElementNoms.Click += new System.EventHandler(this.radMenuItemNomsPieces_Click);
            // radButtonElementCatalogueOuv
            this.radButtonElementCatalogueOuv.AutoSize = false;
            this.radButtonElementCatalogueOuv.Bounds = new System.Drawing.Rectangle(0, 0, 68, 62);
            this.radButtonElementCatalogueOuv.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCatalogueOuv.Image")));
            this.radButtonElementCatalogueOuv.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementCatalogueOuv.Name = "radButtonElementCatalogueOuv";
            this.radButtonElementCatalogueOuv.Text = "Ouvertures";
            this.radButtonElementCatalogueOuv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementCatalogueOuv.ToolTipText = "Modification du catalogue des ouvertures";
            this.radButtonElementCatalogueOuv.Click += new System.EventHandler(this.radMenuItemCatalogueOuverture_Click);
            // ribbonTabAffichage
            this.ribbonTabAffichage.IsSelected = false;
            this.ribbonTabAffichage.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupPremierPlan,
            this.radRibbonBarGroupAide});
            this.ribbonTabAffichage.Name = "ribbonTabAffichage";
            this.ribbonTabAffichage.Text = "Affichage";
            this.ribbonTabAffichage.UseMnemonic = false;
            // radRibbonBarGroupPremierPlan
            this.radRibbonBarGroupPremierPlan.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementVoirArborescence});
            this.radRibbonBarGroupPremierPlan.Name = "radRibbonBarGroupPremierPlan";
            this.radRibbonBarGroupPremierPlan.Text = "Affichage";
            // radButtonElementVoirArborescence
            this.radButtonElementVoirArborescence.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementVoirArborescence.Image")));
            this.radButtonElementVoirArborescence.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementVoirArborescence.Name = "radButtonElementVoirArborescence";
            this.radButtonElementVoirArborescence.Text = "Arborescence";
            this.radButtonElementVoirArborescence.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementVoirArborescence.ToolTipText = "Affiche ou cache le dialogue de l\'arborescence des données";
            this.radButtonElementVoirArborescence.Click += new System.EventHandler(this.radButtonElementVoirArborescence_Click);
            // radRibbonBarGroupAide
            this.radRibbonBarGroupAide.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementAideSommaire,
            this.radButtonElementAideSiteWeb,
            this.radButtonElementAPropos});
            this.radRibbonBarGroupAide.Name = "radRibbonBarGroupAide";
            this.radRibbonBarGroupAide.Text = "Aide";
            // radButtonElementAideSommaire
            this.radButtonElementAideSommaire.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAideSommaire.Image")));
            this.radButtonElementAideSommaire.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAideSommaire.Name = "radButtonElementAideSommaire";
            this.radButtonElementAideSommaire.Text = "Document";
            this.radButtonElementAideSommaire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAideSommaire.ToolTipText = "Affiche l\'aide";
            this.radButtonElementAideSommaire.Click += new System.EventHandler(this.radButtonElementAideSommaire_Click);
            // radButtonElementAideSiteWeb
            this.radButtonElementAideSiteWeb.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAideSiteWeb.Image")));
            this.radButtonElementAideSiteWeb.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAideSiteWeb.Name = "radButtonElementAideSiteWeb";
            this.radButtonElementAideSiteWeb.Text = "Site web";
            this.radButtonElementAideSiteWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAideSiteWeb.ToolTipText = "Affiche le site web de Viz\'All";
            this.radButtonElementAideSiteWeb.Click += new System.EventHandler(this.radButtonElementAideSiteWeb_Click);
            // radButtonElementAPropos
            this.radButtonElementAPropos.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAPropos.Image")));
            this.radButtonElementAPropos.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAPropos.Name = "radButtonElementAPropos";
            this.radButtonElementAPropos.Text = " A Propos";
            this.radButtonElementAPropos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAPropos.ToolTipText = "Affiche le dialogue \"A propos\"";
            this.radButtonElementAPropos.Click += new System.EventHandler(this.radButtonElementAPropos_Click);
            // radMenuItemConfigDefaut
            this.radMenuItemConfigDefaut.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemConfigDefaut.Image")));
            this.radMenuItemConfigDefaut.Name = "radMenuItemConfigDefaut";
            this.radMenuItemConfigDefaut.Text = "Configuration par défaut";
            this.radMenuItemConfigDefaut.ToolTipText = "Remplace tous les fichiers de configuration par ceux par défaut";
            this.radMenuItemConfigDefaut.Click += new System.EventHandler(this.radMenuItemConfigDefaut_Click);
            // radMenuItemConfigRep
            this.radMenuItemConfigRep.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemConfigRep.Image")));
            this.radMenuItemConfigRep.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemOpenConfigRep,
            this.radMenuItemExporterConfigRep,
            this.radMenuItemImporterConfigRep});
            this.radMenuItemConfigRep.MinSize = new System.Drawing.Size(0, 40);
            this.radMenuItemConfigRep.Name = "radMenuItemConfigRep";
            this.radMenuItemConfigRep.Text = "Dossier des configurations";
            // radMenuItemOpenConfigRep
            this.radMenuItemOpenConfigRep.MinSize = new System.Drawing.Size(0, 40);
            this.radMenuItemOpenConfigRep.Name = "radMenuItemOpenConfigRep";
            this.radMenuItemOpenConfigRep.Text = "Ouvrir le dossier";
            this.radMenuItemOpenConfigRep.ToolTipText = "Explorer le répertoire des fichiers de configuration";
            this.radMenuItemOpenConfigRep.Click += new System.EventHandler(this.radMenuItemOpenConfigRep_Click);
            // radMenuItemExporterConfigRep
            this.radMenuItemExporterConfigRep.MinSize = new System.Drawing.Size(0, 40);
            this.radMenuItemExporterConfigRep.Name = "radMenuItemExporterConfigRep";
            this.radMenuItemExporterConfigRep.Text = "Exporter la configuration";
            this.radMenuItemExporterConfigRep.ToolTipText = "Zipper le répertoire des fichiers de configuration";
            this.radMenuItemExporterConfigRep.Click += new System.EventHandler(this.radMenuItemExporterConfigRep_Click);
            // radMenuItemImporterConfigRep
            this.radMenuItemImporterConfigRep.MinSize = new System.Drawing.Size(0, 40);
            this.radMenuItemImporterConfigRep.Name = "radMenuItemImporterConfigRep";
            this.radMenuItemImporterConfigRep.Text = "Importer la configuration";
            this.radMenuItemImporterConfigRep.ToolTipText = "Remplacer les fichiers de configuration par ceux du fichier zip";
            this.radMenuItemImporterConfigRep.Click += new System.EventHandler(this.radMenuItemImporterConfigRep_Click);
            // helpProvider1
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // radDock
            this.radDock.CausesValidation = false;
            this.radDock.Controls.Add(this.documentContainer);
            this.radDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radDock.IsCleanUpTarget = true;
            this.radDock.Location = new System.Drawing.Point(0, 162);
            this.radDock.MainDocumentContainer = this.documentContainer;
            this.radDock.Name = "radDock";
            this.radDock.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radDock.Size = new System.Drawing.Size(1278, 339);
            this.radDock.TabIndex = 2;
            this.radDock.TabStop = false;
            this.radDock.DockWindowClosing += new Telerik.WinControls.UI.Docking.DockWindowCancelEventHandler(this.radDock_DockWindowClosing);
            this.radDock.ActiveWindowChanged += new Telerik.WinControls.UI.Docking.DockWindowEventHandler(this.radDock_ActiveWindowChanged);
            this.radDock.DockWindowSerializing += new System.EventHandler<Telerik.WinControls.UI.Docking.DockWindowCancelEventArgs>(this.radDock_DockWindowSerializing);
            // documentContainer
            this.documentContainer.BackColor = System.Drawing.Color.LightGray;
            this.documentContainer.CausesValidation = false;
            this.documentContainer.Name = "documentContainer";
            this.documentContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.documentContainer.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Fill;
            this.documentContainer.TabIndex = 2;
            // radStatusStrip
            this.radStatusStrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radLabelElementText,
            this.radLabelElement1,
            this.radLabelElementX,
            this.radLabelElement2,
            this.radLabelElementY});
            this.radStatusStrip.Location = new System.Drawing.Point(0, 501);
            this.radStatusStrip.Name = "radStatusStrip";
            this.radStatusStrip.Size = new System.Drawing.Size(1302, 26);
            this.radStatusStrip.TabIndex = 1;
            // radLabelElementText
            this.radLabelElementText.Name = "radLabelElementText";
            this.radStatusStrip.SetSpring(this.radLabelElementText, true);
            this.radLabelElementText.Text = "";
            this.radLabelElementText.TextWrap = true;
            // radLabelElement1
            this.radLabelElement1.Name = "radLabelElement1";
            this.radStatusStrip.SetSpring(this.radLabelElement1, false);
            this.radLabelElement1.Text = "X=";
            this.radLabelElement1.TextWrap = true;
            // radLabelElementX
            this.radLabelElementX.AutoSize = false;
            this.radLabelElementX.BorderVisible = true;
            this.radLabelElementX.Bounds = new System.Drawing.Rectangle(0, 0, 50, 18);
            this.radLabelElementX.Name = "radLabelElementX";
            this.radStatusStrip.SetSpring(this.radLabelElementX, false);
            this.radLabelElementX.Text = "";
            this.radLabelElementX.TextWrap = true;
            // radLabelElement2
            this.radLabelElement2.Name = "radLabelElement2";
            this.radStatusStrip.SetSpring(this.radLabelElement2, false);
            this.radLabelElement2.Text = "Y=";
            this.radLabelElement2.TextWrap = true;
            // radLabelElementY
            this.radLabelElementY.AutoSize = false;
            this.radLabelElementY.BorderVisible = true;
            this.radLabelElementY.Bounds = new System.Drawing.Rectangle(0, 0, 50, 18);
            this.radLabelElementY.Name = "radLabelElementY";
            this.radStatusStrip.SetSpring(this.radLabelElementY, false);
            this.radLabelElementY.Text = "";
            this.radLabelElementY.TextWrap = true;
            // toolStripAffichage
            this.toolStripAffichage.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripAffichage.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripAffichage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.toolStripAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnZoomAll,
            this.toolStripDropDownZoom,
            this.toolStripSeparator1,
            this.toolStripBtnMagnetisme,
            this.toolStripSeparator2,
            this.toolStripBtnPaysage,
            this.toolStripBtnA3});
            this.toolStripAffichage.Location = new System.Drawing.Point(1278, 162);
            this.toolStripAffichage.Name = "toolStripAffichage";
            this.toolStripAffichage.Size = new System.Drawing.Size(24, 339);
            this.toolStripAffichage.TabIndex = 0;
            this.toolStripAffichage.Text = "Barre d\'affichage";
            this.toolStripAffichage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripAffichage_MouseUp);
            // toolStripBtnZoomAll
            this.toolStripBtnZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnZoomAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomAll.Image")));
            this.toolStripBtnZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoomAll.Name = "toolStripBtnZoomAll";
            this.toolStripBtnZoomAll.Size = new System.Drawing.Size(21, 21);
            this.toolStripBtnZoomAll.Text = "Vue d\'ensemble";
            this.toolStripBtnZoomAll.ToolTipText = "Vue d\'ensemble de la vue courante";
            this.toolStripBtnZoomAll.Click += new System.EventHandler(this.menuZoomTout_Click);
            // toolStripDropDownZoom
            this.toolStripDropDownZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnTrans,
            this.toolStripBtnZoom,
            this.toolStripBtnZoomRect});
            this.toolStripDropDownZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownZoom.Image")));
            this.toolStripDropDownZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownZoom.Name = "toolStripDropDownZoom";
            this.toolStripDropDownZoom.ShowDropDownArrow = false;
            this.toolStripDropDownZoom.Size = new System.Drawing.Size(21, 21);
            this.toolStripDropDownZoom.Text = "Mode mouvement dynanique";
            this.toolStripDropDownZoom.DropDownOpening += new System.EventHandler(this.toolStripDropDownZoom_DropDownOpening);
            // toolStripBtnTrans
            this.toolStripBtnTrans.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnTrans.Image")));
            this.toolStripBtnTrans.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnTrans.Name = "toolStripBtnTrans";
            this.toolStripBtnTrans.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnTrans.Text = "Translation";
            this.toolStripBtnTrans.ToolTipText = "Le mode de mouvement dynamique devient la translation";
            this.toolStripBtnTrans.Click += new System.EventHandler(this.menuTranslation_Click);
            // toolStripBtnZoom
            this.toolStripBtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoom.Image")));
            this.toolStripBtnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoom.Name = "toolStripBtnZoom";
            this.toolStripBtnZoom.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnZoom.Text = "Zoom Avant / Arrière";
            this.toolStripBtnZoom.ToolTipText = "Le mode de mouvement dynamique devient le zoom";
            this.toolStripBtnZoom.Click += new System.EventHandler(this.menuZoom_Click);
            // toolStripBtnZoomRect
            this.toolStripBtnZoomRect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomRect.Image")));
            this.toolStripBtnZoomRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoomRect.Name = "toolStripBtnZoomRect";
            this.toolStripBtnZoomRect.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnZoomRect.Text = "Zoom rectangle";
            this.toolStripBtnZoomRect.ToolTipText = "Le mode de mouvement dynamique devient le zoom sur un rectangle";
            this.toolStripBtnZoomRect.Click += new System.EventHandler(this.menuZoomRectangle_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(21, 6);
            // toolStripBtnMagnetisme
            this.toolStripBtnMagnetisme.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnMagnetisme.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnMagnetisme.Image")));
            this.toolStripBtnMagnetisme.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnMagnetisme.Name = "toolStripBtnMagnetisme";
            this.toolStripBtnMagnetisme.Size = new System.Drawing.Size(21, 21);
            this.toolStripBtnMagnetisme.Text = "Magnétisme";
            this.toolStripBtnMagnetisme.ToolTipText = "Active la grille magnétique (Barre d\'espace pour désactivation temporaire)";
            this.toolStripBtnMagnetisme.Click += new System.EventHandler(this.toolStripBtnMagnetisme_Click);
            // toolStripSeparator2
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(21, 6);
            // toolStripBtnPaysage
            this.toolStripBtnPaysage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPaysage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPaysage.Image")));
            this.toolStripBtnPaysage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPaysage.Name = "toolStripBtnPaysage";
            this.toolStripBtnPaysage.Size = new System.Drawing.Size(21, 21);
            this.toolStripBtnPaysage.Text = "Mode paysage";
            this.toolStripBtnPaysage.ToolTipText = "Change l\'orientation de la page";
            this.toolStripBtnPaysage.Click += new System.EventHandler(this.toolStripBtnPaysage_Click);
            // toolStripBtnA3
            this.toolStripBtnA3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnA3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnA3.Image")));
            this.toolStripBtnA3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnA3.Name = "toolStripBtnA3";
            this.toolStripBtnA3.Size = new System.Drawing.Size(21, 21);
            this.toolStripBtnA3.Text = "Format A3/A4";
            this.toolStripBtnA3.ToolTipText = "Format de la page : A3";
            this.toolStripBtnA3.Click += new System.EventHandler(this.toolStripBtnA3_Click);
            // contextMenuSurToolbarAffichage
            this.contextMenuSurToolbarAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenuSurToolbarAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enhautToolStripMenuItem,
            this.enbasToolStripMenuItem,
            this.agaucheToolStripMenuItem,
            this.adroiteToolStripMenuItem});
            this.contextMenuSurToolbarAffichage.Name = "contextMenuSurToolbarAffichage";
            this.contextMenuSurToolbarAffichage.Size = new System.Drawing.Size(125, 92);
            this.contextMenuSurToolbarAffichage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSurToolbarAffichage_Opening);
            // enhautToolStripMenuItem
            this.enhautToolStripMenuItem.Name = "enhautToolStripMenuItem";
            this.enhautToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.enhautToolStripMenuItem.Text = "En &haut";
            this.enhautToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en haut";
            this.enhautToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnHaut_Click);
            // enbasToolStripMenuItem
            this.enbasToolStripMenuItem.Name = "enbasToolStripMenuItem";
            this.enbasToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.enbasToolStripMenuItem.Text = "En &bas";
            this.enbasToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en bas";
            this.enbasToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnBas_Click);
            // agaucheToolStripMenuItem
            this.agaucheToolStripMenuItem.Name = "agaucheToolStripMenuItem";
            this.agaucheToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.agaucheToolStripMenuItem.Text = "A &gauche";
            this.agaucheToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à gauche";
            this.agaucheToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuAGauche_Click);
            // adroiteToolStripMenuItem
            this.adroiteToolStripMenuItem.Name = "adroiteToolStripMenuItem";
            this.adroiteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.adroiteToolStripMenuItem.Text = "A &droite";
            this.adroiteToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à droite";
            this.adroiteToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuADroite_Click);
            // radButtonElement1
            this.radButtonElement1.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement1.Image")));
            this.radButtonElement1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement1.Name = "radButtonElement1";
            this.radButtonElement1.Text = "Supprimer";
            this.radButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement1.ToolTipText = "Supprime l\'élement sélectionné";
            this.radButtonElement1.UseCompatibleTextRendering = false;
            // radButtonElement2
            this.radButtonElement2.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElement2.Image")));
            this.radButtonElement2.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElement2.Name = "radButtonElement2";
            this.radButtonElement2.Text = "Supprimer";
            this.radButtonElement2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElement2.ToolTipText = "Supprime l\'élement sélectionné";
            this.radButtonElement2.UseCompatibleTextRendering = false;
            // checkedListBox1
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(598, 160);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(120, 94);
            this.checkedListBox1.TabIndex = 0;
            // VizEditForm
            this.AllowAero = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(1302, 527);
            this.Controls.Add(this.radDock);
            this.Controls.Add(this.toolStripAffichage);
            this.Controls.Add(this.radStatusStrip);
            this.Controls.Add(this.radRibbonBar);
            this.helpProvider1.SetHelpKeyword(this, "Web_VizEdit.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VizEditForm";
            this.RootElement.ApplyShapeToControl = true;
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Viz\'Edit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.VizEditForm_Closing);
            this.Load += new System.EventHandler(this.VizEditForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListStyleTrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListEpaisseur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListRemplir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDropDownListTaille)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDock)).EndInit();
            this.radDock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.documentContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip)).EndInit();
            this.toolStripAffichage.ResumeLayout(false);
            this.toolStripAffichage.PerformLayout();
            this.contextMenuSurToolbarAffichage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
