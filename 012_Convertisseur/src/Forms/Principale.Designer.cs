using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace Convertisseur.Forms
{
	public partial class Principale
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
	    private IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Support de vue concepteur - ne créez pas l'objet 
        /// et positionnez les composants en appelant InitializeComponent.
        /// </summary>
        private void InitializeComponent()
		{
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principale));
            ouvrirFileDialog = new OpenFileDialog();
            saveFileDialog = new SaveFileDialog();
            statusStrip = new StatusStrip();
            toolStripStatusX = new ToolStripStatusLabel();
            toolStripStatusValX = new ToolStripStatusLabel();
            toolStripStatusY = new ToolStripStatusLabel();
            toolStripStatusValY = new ToolStripStatusLabel();
            toolStripStatusLabel = new ToolStripStatusLabel();
            toolStripStatusAide = new ToolStripStatusLabel();
            toolTipAide = new ToolTip(components);
            helpProvider = new HelpProvider();
            radRibbonBar = new RadRibbonBar();
            ribbonTabAccueil = new RibbonTab();
            radRibbonBarGroupProjet = new RadRibbonBarGroup();
            radButtonElementOuvrir = new RadButtonElement();
            radDropDownButtonElementCreerProjet = new RadDropDownButtonElement();
            radMenuItemTalteNexNouveauProjet = new RadMenuItem();
            radMenuItemTalteNexProjetExiste = new RadMenuItem();
            radMenuItemTalteNexEquipement = new RadMenuItem();
            radMenuSeparatorItem1 = new RadMenuSeparatorItem();
            radMenuItemTopNouveauProjet = new RadMenuItem();
            radToggleButtonElementCalques = new RadToggleButtonElement();
            ribbonTabAide = new RibbonTab();
            radRibbonBarGroupAide = new RadRibbonBarGroup();
            radButtonElementAideSommaire = new RadButtonElement();
            radButtonElementAideSiteWeb = new RadButtonElement();
            radButtonElementApropos = new RadButtonElement();
            radMenuItemPreferences = new RadMenuItem();
            toolStripAffichage = new ToolStrip();
            toolStripBtnZoomAll = new ToolStripButton();
            toolStripDropDownZoom = new ToolStripDropDownButton();
            toolStripBtnTrans = new ToolStripMenuItem();
            toolStripBtnZoom = new ToolStripMenuItem();
            toolStripBtnZoomRect = new ToolStripMenuItem();
            contextMenuSurToolbarAffichage = new ContextMenuStrip(components);
            enhautToolStripMenuItem = new ToolStripMenuItem();
            enbasToolStripMenuItem = new ToolStripMenuItem();
            agaucheToolStripMenuItem = new ToolStripMenuItem();
            adroiteToolStripMenuItem = new ToolStripMenuItem();
            statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).BeginInit();
            this.toolStripAffichage.SuspendLayout();
            this.contextMenuSurToolbarAffichage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ouvrirFileDialog
            // 
            this.ouvrirFileDialog.DefaultExt = "dxf";
            this.ouvrirFileDialog.Filter = "Fichiers Autocad (*.dxf;*.dwg)|*.dxf;*.dwg|Fichiers TopArchiPro 2D (*.d2d)|*.d2d" +
    "|Tous les fichiers (*.*)|*.*";
            this.ouvrirFileDialog.Title = "Ouverture d\'un fichier";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "d2d";
            this.saveFileDialog.Filter = "Fichiers TopArchiPro 2D (*.d2d)|*.d2d|Tous les fichiers|*.*";
            this.saveFileDialog.Title = "Enregistrer le document";
            this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusX,
            this.toolStripStatusValX,
            this.toolStripStatusY,
            this.toolStripStatusValY,
            this.toolStripStatusLabel,
            this.toolStripStatusAide});
            this.statusStrip.Location = new System.Drawing.Point(0, 454);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(700, 24);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "Barre d\'état";
            // 
            // toolStripStatusX
            // 
            this.toolStripStatusX.Name = "toolStripStatusX";
            this.toolStripStatusX.Size = new System.Drawing.Size(17, 19);
            this.toolStripStatusX.Text = "X:";
            // 
            // toolStripStatusValX
            // 
            this.toolStripStatusValX.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusValX.Name = "toolStripStatusValX";
            this.toolStripStatusValX.Size = new System.Drawing.Size(20, 19);
            this.toolStripStatusValX.Text = "   ";
            this.toolStripStatusValX.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // toolStripStatusY
            // 
            this.toolStripStatusY.Name = "toolStripStatusY";
            this.toolStripStatusY.Size = new System.Drawing.Size(17, 19);
            this.toolStripStatusY.Text = "Y:";
            // 
            // toolStripStatusValY
            // 
            this.toolStripStatusValY.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right) 
            | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.toolStripStatusValY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusValY.Name = "toolStripStatusValY";
            this.toolStripStatusValY.Size = new System.Drawing.Size(20, 19);
            this.toolStripStatusValY.Text = "   ";
            this.toolStripStatusValY.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(525, 19);
            this.toolStripStatusLabel.Spring = true;
            // 
            // toolStripStatusAide
            // 
            this.toolStripStatusAide.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusAide.Name = "toolStripStatusAide";
            this.toolStripStatusAide.Size = new System.Drawing.Size(86, 19);
            this.toolStripStatusAide.Text = "Aide Sélection";
            this.toolStripStatusAide.MouseEnter += new System.EventHandler(this.toolStripStatusAide_MouseEnter);
            this.toolStripStatusAide.MouseLeave += new System.EventHandler(this.toolStripStatusAide_MouseLeave);
            // 
            // toolTipAide
            // 
            this.toolTipAide.Active = false;
            this.toolTipAide.AutoPopDelay = 5000;
            this.toolTipAide.InitialDelay = 200;
            this.toolTipAide.ReshowDelay = 1;
            this.toolTipAide.ShowAlways = true;
            this.toolTipAide.Tag = "";
            this.toolTipAide.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipAide.ToolTipTitle = "Aide";
            this.toolTipAide.UseAnimation = false;
            this.toolTipAide.UseFading = false;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "TalteNex_fr.chm";
            // 
            // radRibbonBar
            // 
            this.radRibbonBar.CommandTabs.AddRange(new Telerik.WinControls.RadItem[] {
            this.ribbonTabAccueil,
            this.ribbonTabAide});
            this.radRibbonBar.ExitButton.ButtonElement.ToolTipText = "Quitte le convertisseur";
            this.radRibbonBar.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.ExitButton.Image")));
            this.radRibbonBar.ExitButton.Text = "Quitter";
            this.radRibbonBar.ExitButton.ToolTipText = "Quitte le convertisseur";
            this.radRibbonBar.ExitButton.Click += new System.EventHandler(this.toolStripButtonQuit_Click);
            this.radRibbonBar.LocalizationSettings.LayoutModeText = "Simplified Layout";
            this.radRibbonBar.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar.Name = "radRibbonBar";
            this.radRibbonBar.OptionsButton.Text = "Options";
            this.radRibbonBar.OptionsButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            this.radRibbonBar.ShowExpandButton = false;
        	this.radRibbonBar.Size = new System.Drawing.Size(700, 162);
            this.radRibbonBar.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.StartButtonImage")));
            this.radRibbonBar.StartMenuItems.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemPreferences});
            this.radRibbonBar.StartMenuWidth = 200;
            this.radRibbonBar.TabIndex = 3;
            this.radRibbonBar.Text = "Viz\'Convert";
            ((RadRibbonBarElement)this.radRibbonBar.GetChildAt(0)).QuickAccessMenuHeight = 30;
            (this.radRibbonBar.GetChildAt(0) as Telerik.WinControls.RadItem).Text = "Viz\'Convert";
            (this.radRibbonBar.GetChildAt(0).GetChildAt(2) as RadQuickAccessToolBar).Visibility = Telerik.WinControls.ElementVisibility.Hidden;
            (this.radRibbonBar.GetChildAt(0).GetChildAt(2) as RadQuickAccessToolBar).MinSize = new Size(0, 30);
            (this.radRibbonBar.GetChildAt(0).GetChildAt(2) as RadQuickAccessToolBar).MaxSize = new Size(0, 30);
            // 
            // ribbonTabAccueil
            // 
            this.ribbonTabAccueil.IsSelected = true;
            this.ribbonTabAccueil.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupProjet});
            this.ribbonTabAccueil.Name = "ribbonTabAccueil";
            this.ribbonTabAccueil.Text = "Accueil";
            this.ribbonTabAccueil.UseMnemonic = false;
            // 
            // radRibbonBarGroupProjet
            // 
            this.radRibbonBarGroupProjet.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementOuvrir,
            this.radDropDownButtonElementCreerProjet,
            this.radToggleButtonElementCalques});
            this.radRibbonBarGroupProjet.Name = "radRibbonBarGroupProjet";
            this.radRibbonBarGroupProjet.Text = "Projet";
            // 
            // radButtonElementOuvrir
            // 
            this.radButtonElementOuvrir.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementOuvrir.Image")));
            this.radButtonElementOuvrir.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementOuvrir.Name = "radButtonElementOuvrir";
            this.radButtonElementOuvrir.Text = "  Ouvrir  ";
            this.radButtonElementOuvrir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementOuvrir.ToolTipText = "Ouvre un document";
            this.radButtonElementOuvrir.Click += new System.EventHandler(this.ouvrirToolStripMenuItem_Click);
            // 
            // radDropDownButtonElementCreerProjet
            // 
            this.radDropDownButtonElementCreerProjet.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementCreerProjet.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementCreerProjet.ExpandArrowButton = false;
            this.radDropDownButtonElementCreerProjet.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementCreerProjet.Image")));
            this.radDropDownButtonElementCreerProjet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementCreerProjet.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemTalteNexNouveauProjet,
            this.radMenuItemTalteNexProjetExiste,
            this.radMenuItemTalteNexEquipement,
            this.radMenuSeparatorItem1,
            this.radMenuItemTopNouveauProjet});
            this.radDropDownButtonElementCreerProjet.Name = "radDropDownButtonElementCreerProjet";
            this.radDropDownButtonElementCreerProjet.Text = "  Créer";
            this.radDropDownButtonElementCreerProjet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // radMenuItemTalteNexNouveauProjet
            // 
            this.radMenuItemTalteNexNouveauProjet.Name = "radMenuItemTalteNexNouveauProjet";
            this.radMenuItemTalteNexNouveauProjet.Text = "Nouveau Projet Viz\'All";
            this.radMenuItemTalteNexNouveauProjet.ToolTipText = "Création d\'un nouveau Projet Viz\'All";
            this.radMenuItemTalteNexNouveauProjet.Click += new System.EventHandler(this.projetTalteNexToolStripMenuItem_Click);
            // 
            // radMenuItemTalteNexProjetExiste
            // 
            this.radMenuItemTalteNexProjetExiste.Name = "radMenuItemTalteNexProjetExiste";
            this.radMenuItemTalteNexProjetExiste.Text = "Projet Viz\'All existant";
            this.radMenuItemTalteNexProjetExiste.ToolTipText = "Utilisation d\'un projet Viz\'All existant";
            this.radMenuItemTalteNexProjetExiste.Click += new System.EventHandler(this.projetTalteNexExistantToolStripMenuItem_Click);
            // 
            // radMenuItemTalteNexEquipement
            // 
            this.radMenuItemTalteNexEquipement.Name = "radMenuItemTalteNexEquipement";
            this.radMenuItemTalteNexEquipement.Text = "Equipement Viz\'All";
            this.radMenuItemTalteNexEquipement.ToolTipText = "Création d\'un nouvel équipement Viz\'All";
            this.radMenuItemTalteNexEquipement.Click += new System.EventHandler(this.equipementTalteNexToolStripMenuItem_Click);
            // 
            // radMenuSeparatorItem1
            // 
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radMenuItemTopNouveauProjet
            // 
            this.radMenuItemTopNouveauProjet.Name = "radMenuItemTopNouveauProjet";
            this.radMenuItemTopNouveauProjet.Text = "Projet TopArchiPro 2D";
            this.radMenuItemTopNouveauProjet.ToolTipText = "Création d\'un nouveau projet TopArchiPro 2D";
            this.radMenuItemTopNouveauProjet.Click += new System.EventHandler(this.documentTopAEC2DToolStripMenuItem_Click);
            // 
            // radToggleButtonElementCalques
            // 
            this.radToggleButtonElementCalques.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementCalques.Image")));
            this.radToggleButtonElementCalques.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementCalques.Name = "radToggleButtonElementCalques";
            this.radToggleButtonElementCalques.ReadOnly = false;
            this.radToggleButtonElementCalques.Text = "Calques";
            this.radToggleButtonElementCalques.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementCalques.ToolTipText = "Affichage des calques";
            this.radToggleButtonElementCalques.Click += new System.EventHandler(this.toolStripButtonLayer_Click);
            // 
            // ribbonTabAide
            // 
            this.ribbonTabAide.IsSelected = false;
            this.ribbonTabAide.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupAide});
            this.ribbonTabAide.Name = "ribbonTabAide";
            this.ribbonTabAide.Text = "Aide";
            this.ribbonTabAide.UseMnemonic = false;
            // 
            // radRibbonBarGroupAide
            // 
            this.radRibbonBarGroupAide.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementAideSommaire,
            this.radButtonElementAideSiteWeb,
            this.radButtonElementApropos});
            this.radRibbonBarGroupAide.Name = "radRibbonBarGroupAide";
            this.radRibbonBarGroupAide.Text = "Aide";
            // 
            // radButtonElementAideSommaire
            // 
            this.radButtonElementAideSommaire.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAideSommaire.Image")));
            this.radButtonElementAideSommaire.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAideSommaire.Name = "radButtonElementAideSommaire";
            this.radButtonElementAideSommaire.Text = "Document ";
            this.radButtonElementAideSommaire.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAideSommaire.ToolTipText = "Affiche l\'aide";
            this.radButtonElementAideSommaire.Click += new System.EventHandler(this.radButtonElementAideSommaire_Click);
            // 
            // radButtonElementAideSiteWeb
            // 
            this.radButtonElementAideSiteWeb.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAideSiteWeb.Image")));
            this.radButtonElementAideSiteWeb.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAideSiteWeb.Name = "radButtonElementAideSiteWeb";
            this.radButtonElementAideSiteWeb.Text = "Site web";
            this.radButtonElementAideSiteWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAideSiteWeb.ToolTipText = "Affiche le site web de Viz\'All";
            this.radButtonElementAideSiteWeb.Click += new System.EventHandler(this.radButtonElementAideSiteWeb_Click);
            // 
            // radButtonElementApropos
            // 
            this.radButtonElementApropos.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementApropos.Image")));
            this.radButtonElementApropos.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementApropos.Name = "radButtonElementApropos";
            this.radButtonElementApropos.Text = " A propos";
            this.radButtonElementApropos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementApropos.ToolTipText = "Affiche le dialogue \"A propos\"";
            this.radButtonElementApropos.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
            // 
            // radMenuItemPreferences
            // 
            this.radMenuItemPreferences.Image = ((System.Drawing.Image)(resources.GetObject("radMenuItemPreferences.Image")));
            this.radMenuItemPreferences.Name = "radMenuItemPreferences";
            this.radMenuItemPreferences.Text = "Préférences";
            this.radMenuItemPreferences.ToolTipText = "Affiche les préférences";
            this.radMenuItemPreferences.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
            // 
            // toolStripAffichage
            // 
            this.toolStripAffichage.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripAffichage.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripAffichage.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.toolStripAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnZoomAll,
            this.toolStripDropDownZoom});
            this.toolStripAffichage.Location = new System.Drawing.Point(676, 162);
            this.toolStripAffichage.Name = "toolStripAffichage";
            this.toolStripAffichage.Size = new System.Drawing.Size(24, 292);
            this.toolStripAffichage.TabIndex = 4;
            this.toolStripAffichage.Text = "Barre d\'affichage";
            this.toolStripAffichage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripAffichage_MouseUp);
            // 
            // toolStripBtnZoomAll
            // 
            this.toolStripBtnZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnZoomAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomAll.Image")));
            this.toolStripBtnZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoomAll.Name = "toolStripBtnZoomAll";
            this.toolStripBtnZoomAll.Size = new System.Drawing.Size(21, 21);
            this.toolStripBtnZoomAll.Text = "Vue d\'ensemble";
            this.toolStripBtnZoomAll.ToolTipText = "Vue d\'ensemble de la vue courante";
            this.toolStripBtnZoomAll.Click += new System.EventHandler(this.menuZoomTout_Click);
            // 
            // toolStripDropDownZoom
            // 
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
            // 
            // toolStripBtnTrans
            // 
            this.toolStripBtnTrans.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnTrans.Image")));
            this.toolStripBtnTrans.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnTrans.Name = "toolStripBtnTrans";
            this.toolStripBtnTrans.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnTrans.Text = "Translation";
            this.toolStripBtnTrans.ToolTipText = "Le mode de mouvement dynamique devient la translation";
            this.toolStripBtnTrans.Click += new System.EventHandler(this.menuTranslation_Click);
            // 
            // toolStripBtnZoom
            // 
            this.toolStripBtnZoom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoom.Image")));
            this.toolStripBtnZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoom.Name = "toolStripBtnZoom";
            this.toolStripBtnZoom.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnZoom.Text = "Zoom Avant / Arrière";
            this.toolStripBtnZoom.ToolTipText = "Le mode de mouvement dynamique devient le zoom";
            this.toolStripBtnZoom.Click += new System.EventHandler(this.menuZoom_Click);
            // 
            // toolStripBtnZoomRect
            // 
            this.toolStripBtnZoomRect.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnZoomRect.Image")));
            this.toolStripBtnZoomRect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnZoomRect.Name = "toolStripBtnZoomRect";
            this.toolStripBtnZoomRect.Size = new System.Drawing.Size(186, 22);
            this.toolStripBtnZoomRect.Text = "Zoom rectangle";
            this.toolStripBtnZoomRect.ToolTipText = "Le mode de mouvement dynamique devient le zoom sur un rectangle";
            this.toolStripBtnZoomRect.Click += new System.EventHandler(this.menuZoomRectangle_Click);
            // 
            // contextMenuSurToolbarAffichage
            // 
            this.contextMenuSurToolbarAffichage.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.contextMenuSurToolbarAffichage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enhautToolStripMenuItem,
            this.enbasToolStripMenuItem,
            this.agaucheToolStripMenuItem,
            this.adroiteToolStripMenuItem});
            this.contextMenuSurToolbarAffichage.Name = "contextMenuSurToolbarAffichage";
            this.contextMenuSurToolbarAffichage.Size = new System.Drawing.Size(125, 92);
            this.contextMenuSurToolbarAffichage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuSurToolbarAffichage_Opening);
            // 
            // enhautToolStripMenuItem
            // 
            this.enhautToolStripMenuItem.Name = "enhautToolStripMenuItem";
            this.enhautToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.enhautToolStripMenuItem.Text = "En &haut";
            this.enhautToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en haut";
            this.enhautToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnHaut_Click);
            // 
            // enbasToolStripMenuItem
            // 
            this.enbasToolStripMenuItem.Name = "enbasToolStripMenuItem";
            this.enbasToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.enbasToolStripMenuItem.Text = "En &bas";
            this.enbasToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils en bas";
            this.enbasToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuEnBas_Click);
            // 
            // agaucheToolStripMenuItem
            // 
            this.agaucheToolStripMenuItem.Name = "agaucheToolStripMenuItem";
            this.agaucheToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.agaucheToolStripMenuItem.Text = "A &gauche";
            this.agaucheToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à gauche";
            this.agaucheToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuAGauche_Click);
            // 
            // adroiteToolStripMenuItem
            // 
            this.adroiteToolStripMenuItem.Name = "adroiteToolStripMenuItem";
            this.adroiteToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.adroiteToolStripMenuItem.Text = "A &droite";
            this.adroiteToolStripMenuItem.ToolTipText = "Ancre cette barre d\'outils à droite";
            this.adroiteToolStripMenuItem.Click += new System.EventHandler(this.menuBarreVisuADroite_Click);
            // 
            // Principale
            // 
            this.AllowAero = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(700, 478);
            this.Controls.Add(this.toolStripAffichage);
            this.Controls.Add(this.radRibbonBar);
            this.Controls.Add(this.statusStrip);
            this.ForeColor = System.Drawing.Color.Coral;
            this.helpProvider.SetHelpKeyword(this, "Web_VizConvert.htm");
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Principale";
            this.RootElement.ApplyShapeToControl = true;
            this.helpProvider.SetShowHelp(this, true);
            this.Text = "Viz\'Convert";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Principale_FormClosing);
            this.Load += new System.EventHandler(this.Principale_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).EndInit();
            this.toolStripAffichage.ResumeLayout(false);
            this.toolStripAffichage.PerformLayout();
            this.contextMenuSurToolbarAffichage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
		
		private System.Windows.Forms.OpenFileDialog ouvrirFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValX;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusY;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusValY;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusAide;
		private System.Windows.Forms.ToolTip toolTipAide;
		private System.Windows.Forms.HelpProvider helpProvider;
        private RadRibbonBar radRibbonBar;
        private RibbonTab ribbonTabAccueil;
        private RadRibbonBarGroup radRibbonBarGroupProjet;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementOuvrir;
        private RadToggleButtonElement radToggleButtonElementCalques;
        private RadMenuItem radMenuItemPreferences;
        private RadDropDownButtonElement radDropDownButtonElementCreerProjet;
        private RadMenuItem radMenuItemTalteNexNouveauProjet;
        private RadMenuItem radMenuItemTalteNexProjetExiste;
        private RadMenuItem radMenuItemTalteNexEquipement;
        private RadMenuSeparatorItem radMenuSeparatorItem1;
        private RadMenuItem radMenuItemTopNouveauProjet;
        private RibbonTab ribbonTabAide;
        private RadRibbonBarGroup radRibbonBarGroupAide;
        private RadButtonElement radButtonElementAideSommaire;
        private RadButtonElement radButtonElementApropos;
        private RadButtonElement radButtonElementAideSiteWeb;
        private System.Windows.Forms.ToolStrip toolStripAffichage;
        private System.Windows.Forms.ToolStripButton toolStripBtnZoomAll;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownZoom;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnTrans;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZoom;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZoomRect;
        private System.Windows.Forms.ContextMenuStrip contextMenuSurToolbarAffichage;
        private System.Windows.Forms.ToolStripMenuItem enhautToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enbasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agaucheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adroiteToolStripMenuItem;
	}
}
