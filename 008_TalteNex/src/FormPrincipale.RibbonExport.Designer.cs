using System.Drawing;
using System.Windows.Forms;

using VizaLien;
using Telerik.WinControls.UI;
using Telerik.WinControls;

using VizaExt;

namespace TalteNex
{
    public partial class FormPrincipale : RadRibbonForm
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipale));
            // 
            // radMenuItemEtqSurObjets3D
            // 
            this.radMenuItemEtqSurObjets3D.Name = "radMenuItemEtqSurObjets3D";
            this.radMenuItemEtqSurObjets3D.Text = "Sur les objets 3D";
            this.radMenuItemEtqSurObjets3D.ToolTipText = "Création et configuration de toutes les étiquettes sur les objets 3D";
            this.radMenuItemEtqSurObjets3D.Click += new System.EventHandler(this.menuCreerEtqObj3D_Click);
            // 
            // radDropDownButtonElementEtqSuivantDescrip
            // 
            this.radDropDownButtonElementEtqSuivantDescrip.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementEtqSuivantDescrip.ClickMode = Telerik.WinControls.ClickMode.Release;
            this.radDropDownButtonElementEtqSuivantDescrip.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementEtqSuivantDescrip.ExpandArrowButton = false;
            this.radDropDownButtonElementEtqSuivantDescrip.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementEtqSuivantDescrip.Image")));
            this.radDropDownButtonElementEtqSuivantDescrip.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemEtqDescFichierSelect,
            this.radMenuItemEtqFichierLie,
            this.radMenuItemEtqDescriptions});
            this.radDropDownButtonElementEtqSuivantDescrip.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.radDropDownButtonElementEtqSuivantDescrip.Name = "radDropDownButtonElementEtqSuivantDescrip";
            this.radDropDownButtonElementEtqSuivantDescrip.Text = "Créer suivant Desc. / Fichier";
            this.radDropDownButtonElementEtqSuivantDescrip.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radDropDownButtonElementEtqSuivantDescrip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radDropDownButtonElementEtqSuivantDescrip.ToolTipText = "Création d\'étiquettes sur les objets portant un fichier lié ou une description";
            this.radDropDownButtonElementEtqSuivantDescrip.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementEtqSuivantDescrip_DropDownOpening);
            // 
            // radMenuItemEtqDescFichierSelect
            // 
            this.radMenuItemEtqDescFichierSelect.Name = "radMenuItemEtqDescFichierSelect";
            this.radMenuItemEtqDescFichierSelect.Text = "Pour Description / Fichier sélectionné";
            this.radMenuItemEtqDescFichierSelect.ToolTipText = "Création d\'étiquette sur les objets portant la description / fichier sélectionné";
            this.radMenuItemEtqDescFichierSelect.Click += new System.EventHandler(this.menuCreerEtqDescFichierLieSelect_Click);
            // 
            // radMenuItemEtqFichierLie
            // 
            this.radMenuItemEtqFichierLie.Name = "radMenuItemEtqFichierLie";
            this.radMenuItemEtqFichierLie.Text = "Pour tous les fichiers liés";
            this.radMenuItemEtqFichierLie.ToolTipText = "Création d\'étiquette sur les objets ayant au moins un fichier lié";
            this.radMenuItemEtqFichierLie.Click += new System.EventHandler(this.menuCreerEtqFichiersLies_Click);
            // 
            // radMenuItemEtqDescriptions
            // 
            this.radMenuItemEtqDescriptions.Name = "radMenuItemEtqDescriptions";
            this.radMenuItemEtqDescriptions.Text = "Pour toutes les descriptions";
            this.radMenuItemEtqDescriptions.ToolTipText = "Création d\'étiquette sur les objets portant uau moins une description";
            this.radMenuItemEtqDescriptions.Click += new System.EventHandler(this.menuCreerEtqDesc_Click);
            // 
            // radButtonElementNumeroterAuto
            // 
            this.radButtonElementNumeroterAuto.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementNumeroterAuto.Image")));
            this.radButtonElementNumeroterAuto.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.radButtonElementNumeroterAuto.Name = "radButtonElementNumeroterAuto";
            this.radButtonElementNumeroterAuto.ShowBorder = false;
            this.radButtonElementNumeroterAuto.Text = "Numérotation auto.";
            this.radButtonElementNumeroterAuto.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementNumeroterAuto.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementNumeroterAuto.ToolTipText = "Numérote automatiquement chaque paroi de la pièce";
            this.radButtonElementNumeroterAuto.Click += new System.EventHandler(this.NumeroterAuto_Click);
            // 
            // radButtonElementEtqSelectionneObjet
            // 
            this.radButtonElementEtqSelectionneObjet.FlipText = false;
            this.radButtonElementEtqSelectionneObjet.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementEtqSelectionneObjet.Image")));
            this.radButtonElementEtqSelectionneObjet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementEtqSelectionneObjet.Name = "radButtonElementEtqSelectionneObjet";
            this.radButtonElementEtqSelectionneObjet.Text = "Sélectionner";
            this.radButtonElementEtqSelectionneObjet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementEtqSelectionneObjet.TextOrientation = Orientation.Horizontal;
            this.radButtonElementEtqSelectionneObjet.ToolTipText = "Sélectionne l\'objet propriétaire de l\'étiquette";
            this.radButtonElementEtqSelectionneObjet.Click += new System.EventHandler(this.menuObjSelectEtq_Click);
            // 
            // radDropDownButtonElementEtqSupp
            // 
            this.radDropDownButtonElementEtqSupp.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementEtqSupp.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementEtqSupp.ExpandArrowButton = false;
            this.radDropDownButtonElementEtqSupp.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementEtqSupp.Image")));
            this.radDropDownButtonElementEtqSupp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementEtqSupp.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemEtqSuppSelect,
            this.radMenuItemEtqSuppInView,
            this.radMenuItemEtqSuppInProject});
            this.radDropDownButtonElementEtqSupp.Name = "radDropDownButtonElementEtqSupp";
            this.radDropDownButtonElementEtqSupp.Text = "Supprimer";
            this.radDropDownButtonElementEtqSupp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementEtqSupp.ToolTipText = "Supprime une ou plusieurs étiquettes";
            this.radDropDownButtonElementEtqSupp.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementEtqSupp_DropDownOpening);
            // 
            // radMenuItemEtqSuppSelect
            // 
            this.radMenuItemEtqSuppSelect.Name = "radMenuItemEtqSuppSelect";
            this.radMenuItemEtqSuppSelect.Text = "Supprimer sélection";
            this.radMenuItemEtqSuppSelect.ToolTipText = "Supprime l\'étiquette sélectionnée";
            this.radMenuItemEtqSuppSelect.Click += new System.EventHandler(this.menuSupEtq_Click);
            // 
            // radMenuItemEtqSuppInView
            // 
            this.radMenuItemEtqSuppInView.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemEtqSuppAllInView,
            this.radMenuSeparatorItem4,
            this.radMenuItemEtqSuppPieceInView,
            this.radMenuItemEtqSuppParoiInView,
            this.radMenuItemEtqSuppOuvertureInView,
            this.radMenuItemEtqSuppPointInView,
            this.radMenuItemEtqSuppObjet3DInView});
            this.radMenuItemEtqSuppInView.Name = "radMenuItemEtqSuppInView";
            this.radMenuItemEtqSuppInView.Text = "Supprimer dans la vue";
            this.radMenuItemEtqSuppInView.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radMenuItemEtqSuppInView_DropDownOpening);
            // 
            // radMenuItemEtqSuppAllInView
            // 
            this.radMenuItemEtqSuppAllInView.Name = "radMenuItemEtqSuppAllInView";
            this.radMenuItemEtqSuppAllInView.Text = "Toutes";
            this.radMenuItemEtqSuppAllInView.ToolTipText = "Supprime toutes les étiquettes de la vue";
            this.radMenuItemEtqSuppAllInView.Click += new System.EventHandler(this.radMenuItemEtqSuppAllInView_Click);
            // 
            // radMenuSeparatorItem4
            // 
            this.radMenuSeparatorItem4.Name = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.Text = "radMenuSeparatorItem4";
            this.radMenuSeparatorItem4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radMenuItemEtqSuppPieceInView
            // 
            this.radMenuItemEtqSuppPieceInView.Name = "radMenuItemEtqSuppPieceInView";
            this.radMenuItemEtqSuppPieceInView.Text = "Que pour les pièces";
            this.radMenuItemEtqSuppPieceInView.ToolTipText = "Supprime toutes les étiquettes sur une pièce dans la vue";
            this.radMenuItemEtqSuppPieceInView.Click += new System.EventHandler(this.radMenuItemEtqSuppPieceInView_Click);
            // 
            // radMenuItemEtqSuppParoiInView
            // 
            this.radMenuItemEtqSuppParoiInView.Name = "radMenuItemEtqSuppParoiInView";
            this.radMenuItemEtqSuppParoiInView.Text = "Que pour les parois";
            this.radMenuItemEtqSuppParoiInView.ToolTipText = "Supprime toutes les étiquettes sur une paroi dans la vue";
            this.radMenuItemEtqSuppParoiInView.Click += new System.EventHandler(this.radMenuItemEtqSuppParoiInView_Click);
            // 
            // radMenuItemEtqSuppOuvertureInView
            // 
            this.radMenuItemEtqSuppOuvertureInView.Name = "radMenuItemEtqSuppOuvertureInView";
            this.radMenuItemEtqSuppOuvertureInView.Text = "Que pour les ouvertures";
            this.radMenuItemEtqSuppOuvertureInView.ToolTipText = "Supprime toutes les étiquettes sur une ouverture dans la vue";
            this.radMenuItemEtqSuppOuvertureInView.Click += new System.EventHandler(this.radMenuItemEtqSuppOuvertureInView_Click);
            // 
            // radMenuItemEtqSuppPointInView
            // 
            this.radMenuItemEtqSuppPointInView.Name = "radMenuItemEtqSuppPointInView";
            this.radMenuItemEtqSuppPointInView.Text = "Que pour les points";
            this.radMenuItemEtqSuppPointInView.ToolTipText = "Supprime toutes les étiquettes sur un point dans la vue";
            this.radMenuItemEtqSuppPointInView.Click += new System.EventHandler(this.radMenuItemEtqSuppPointInView_Click);
            // 
            // radMenuItemEtqSuppObjet3DInView
            // 
            this.radMenuItemEtqSuppObjet3DInView.Name = "radMenuItemEtqSuppObjet3DInView";
            this.radMenuItemEtqSuppObjet3DInView.Text = "Que pour les objets 3D";
            this.radMenuItemEtqSuppObjet3DInView.ToolTipText = "Supprime toutes les étiquettes sur un objet 3D dans la vue";
            this.radMenuItemEtqSuppObjet3DInView.Click += new System.EventHandler(this.radMenuItemEtqSuppObjet3DInView_Click);
            // 
            // radMenuItemEtqSuppInProject
            // 
            this.radMenuItemEtqSuppInProject.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemEtqSuppAllInProject,
            this.radMenuSeparatorItem5,
            this.radMenuItemEtqSuppPieceInProject,
            this.radMenuItemEtqSuppParoiInProject,
            this.radMenuItemEtqSuppOuvertureInProject,
            this.radMenuItemEtqSuppPointInProject,
            this.radMenuItemEtqSuppObjet3DInProject});
            this.radMenuItemEtqSuppInProject.Name = "radMenuItemEtqSuppInProject";
            this.radMenuItemEtqSuppInProject.Text = "Supprimer dans le projet";
            this.radMenuItemEtqSuppInProject.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radMenuItemEtqSuppInProjectDropDownOpening);
            // 
            // radMenuItemEtqSuppAllInProject
            // 
            this.radMenuItemEtqSuppAllInProject.Name = "radMenuItemEtqSuppAllInProject";
            this.radMenuItemEtqSuppAllInProject.Text = "Toutes";
            this.radMenuItemEtqSuppAllInProject.ToolTipText = "Supprime toutes les étiquettes du projet";
            this.radMenuItemEtqSuppAllInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppAllInProject_Click);
            // 
            // radMenuSeparatorItem5
            // 
            this.radMenuSeparatorItem5.Name = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.Text = "radMenuSeparatorItem5";
            this.radMenuSeparatorItem5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radMenuItemEtqSuppPieceInProject
            // 
            this.radMenuItemEtqSuppPieceInProject.Name = "radMenuItemEtqSuppPieceInProject";
            this.radMenuItemEtqSuppPieceInProject.Text = "Que pour les pièces";
            this.radMenuItemEtqSuppPieceInProject.ToolTipText = "Supprime toutes les étiquettes sur une pièce dans le projet";
            this.radMenuItemEtqSuppPieceInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppPieceInProject_Click);
            // 
            // radMenuItemEtqSuppParoiInProject
            // 
            this.radMenuItemEtqSuppParoiInProject.Name = "radMenuItemEtqSuppParoiInProject";
            this.radMenuItemEtqSuppParoiInProject.Text = "Que pour les parois";
            this.radMenuItemEtqSuppParoiInProject.ToolTipText = "Supprime toutes les étiquettes sur une paroi dans le projet";
            this.radMenuItemEtqSuppParoiInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppParoiInProject_Click);
            // 
            // radMenuItemEtqSuppOuvertureInProject
            // 
            this.radMenuItemEtqSuppOuvertureInProject.Name = "radMenuItemEtqSuppOuvertureInProject";
            this.radMenuItemEtqSuppOuvertureInProject.Text = "Que pour les ouvertures";
            this.radMenuItemEtqSuppOuvertureInProject.ToolTipText = "Supprime toutes les étiquettes sur une ouverture dans le projet";
            this.radMenuItemEtqSuppOuvertureInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppOuvertureInProject_Click);
            // 
            // radMenuItemEtqSuppPointInProject
            // 
            this.radMenuItemEtqSuppPointInProject.Name = "radMenuItemEtqSuppPointInProject";
            this.radMenuItemEtqSuppPointInProject.Text = "Que pour les points";
            this.radMenuItemEtqSuppPointInProject.ToolTipText = "Supprime toutes les étiquettes sur un point dans le projet";
            this.radMenuItemEtqSuppPointInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppPointInProject_Click);
            // 
            // radMenuItemEtqSuppObjet3DInProject
            // 
            this.radMenuItemEtqSuppObjet3DInProject.Name = "radMenuItemEtqSuppObjet3DInProject";
            this.radMenuItemEtqSuppObjet3DInProject.Text = "Que pour les objets 3D";
            this.radMenuItemEtqSuppObjet3DInProject.ToolTipText = "Supprime toutes les étiquettes sur un objet 3D dans le projet";
            this.radMenuItemEtqSuppObjet3DInProject.Click += new System.EventHandler(this.radMenuItemEtqSuppObjet3DInProject_Click);
            // 
            // ribbonTabExport
            // 
            this.ribbonTabExport.IsSelected = false;
            this.ribbonTabExport.Items.AddRange(new Telerik.WinControls.RadItem[] {
            radRibbonBarGroupCotation,
            radRibbonBarGroupExport,
            radRibbonBarGroupPerfEnergie,
            radRibbonBarGroupImpression});
            this.ribbonTabExport.KeyTip = "E";
            this.ribbonTabExport.Name = "ribbonTabExport";
            this.ribbonTabExport.Text = "Export et impression";
            this.ribbonTabExport.UseMnemonic = false;
            this.radRibbonBarGroupCotation.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementCreerCotation,
            this.radRibbonBarButtonGroupCotation});
            this.radRibbonBarGroupCotation.Name = "radRibbonBarGroupCotation";
            this.radRibbonBarGroupCotation.Text = "Cotation";
            // 
            // radToggleButtonElementCreerCotation
            // 
            this.radToggleButtonElementCreerCotation.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementCreerCotation.Image")));
            this.radToggleButtonElementCreerCotation.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementCreerCotation.Name = "radToggleButtonElementCreerCotation";
            this.radToggleButtonElementCreerCotation.ReadOnly = false;
            this.radToggleButtonElementCreerCotation.Text = "Créer/Config.";
            this.radToggleButtonElementCreerCotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementCreerCotation.ToolTipText = "Création et configuration d\'une cote";
            this.radToggleButtonElementCreerCotation.Click += new System.EventHandler(this.menuNewModifCote_Click);
            this.radRibbonBarButtonGroupCotation.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementCotationDeplacer,
            this.radButtonElementCotationSupp});
            this.radRibbonBarButtonGroupCotation.Name = "radRibbonBarButtonGroupCotation";
            this.radRibbonBarButtonGroupCotation.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupCotation.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupCotation.ShowBackColor = false;
            this.radRibbonBarButtonGroupCotation.ShowBorder = false;
            this.radRibbonBarButtonGroupCotation.Text = "";
            // 
            // radButtonElementCotationDeplacer
            // 
            this.radButtonElementCotationDeplacer.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCotationDeplacer.Image")));
            this.radButtonElementCotationDeplacer.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementCotationDeplacer.Name = "radButtonElementCotationDeplacer";
            this.radButtonElementCotationDeplacer.ShowBorder = false;
            this.radButtonElementCotationDeplacer.Text = "Déplacer";
            this.radButtonElementCotationDeplacer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementCotationDeplacer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementCotationDeplacer.ToolTipText = "Déplace la cote sélectionnée";
            this.radButtonElementCotationDeplacer.Click += new System.EventHandler(this.menuDeplaceCote_Click);
            // 
            // radButtonElementCotationSupp
            // 
            this.radButtonElementCotationSupp.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementCotationSupp.Image")));
            this.radButtonElementCotationSupp.ImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementCotationSupp.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElementCotationSupp.Name = "radButtonElementCotationSupp";
            this.radButtonElementCotationSupp.ShowBorder = false;
            this.radButtonElementCotationSupp.Text = "Supprimer";
            this.radButtonElementCotationSupp.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementCotationSupp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementCotationSupp.ToolTipText = "Supprime la cote sélectionnée";
            this.radButtonElementCotationSupp.Click += new System.EventHandler(this.menuSupCote_Click);
            // 
            // radRibbonBarGroupExport
            // 
            this.radRibbonBarGroupExport.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radDropDownButtonElementExportGraphique,
            this.radDropDownButtonElementExportProjet});
            this.radRibbonBarGroupExport.Name = "radRibbonBarGroupExport";
            this.radRibbonBarGroupExport.Text = "Export";
            // 
            // radDropDownButtonElementExportGraphique
            // 
            this.radDropDownButtonElementExportGraphique.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementExportGraphique.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementExportGraphique.ExpandArrowButton = false;
            this.radDropDownButtonElementExportGraphique.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementExportGraphique.Image")));
            this.radDropDownButtonElementExportGraphique.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementExportGraphique.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemExportDxfDwg,
            this.radMenuItemExportImage});
            this.radDropDownButtonElementExportGraphique.Name = "radDropDownButtonElementExportGraphique";
            this.radDropDownButtonElementExportGraphique.Text = "Graphique";
            this.radDropDownButtonElementExportGraphique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementExportGraphique.ToolTipText = "Export des données de la vue courante";
            this.radDropDownButtonElementExportGraphique.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementExportGraphique_DropDownOpening);
            // 
            // radMenuItemExportDxfDwg
            // 
            this.radMenuItemExportDxfDwg.Name = "radMenuItemExportDxfDwg";
            this.radMenuItemExportDxfDwg.Text = "Dxf, Dwg";
            this.radMenuItemExportDxfDwg.ToolTipText = "Export des données de la vue courante en DXF ou DWG";
            this.radMenuItemExportDxfDwg.Click += new System.EventHandler(this.menuExportDXF_Click);
            // 
            // radMenuItemExportImage
            // 
            this.radMenuItemExportImage.Name = "radMenuItemExportImage";
            this.radMenuItemExportImage.Text = "Image";
            this.radMenuItemExportImage.ToolTipText = "Export de la vue courante vers un fichier image";
            this.radMenuItemExportImage.Click += new System.EventHandler(this.menuExportImage_Click);
            // 
            // radDropDownButtonElementExportProjet
            // 
            this.radDropDownButtonElementExportProjet.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementExportProjet.ClickMode = Telerik.WinControls.ClickMode.Release;
            this.radDropDownButtonElementExportProjet.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementExportProjet.ExpandArrowButton = false;
            this.radDropDownButtonElementExportProjet.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementExportProjet.Image")));
            this.radDropDownButtonElementExportProjet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementExportProjet.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemExportIFC,
            this.radMenuItemExportMiao,
            this.radMenuItemExportExcel,
            this.radMenuItemExportZip});
            this.radDropDownButtonElementExportProjet.Name = "radDropDownButtonElementExportProjet";
            this.radDropDownButtonElementExportProjet.ShowArrow = true;
            this.radDropDownButtonElementExportProjet.Text = "Projet";
            this.radDropDownButtonElementExportProjet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementExportProjet.ToolTipText = "Export des données du projet";
            // 
            // radMenuItemExportIFC
            // 
            this.radMenuItemExportIFC.Name = "radMenuItemExportIFC";
            this.radMenuItemExportIFC.Text = "IFC";
            this.radMenuItemExportIFC.ToolTipText = "Export du projet au format IFC";
            this.radMenuItemExportIFC.Click += new System.EventHandler(this.exportIFCToolStripMenuItem_Click);
            // 
            // radMenuItemExportMiao
            // 
            this.radMenuItemExportMiao.Name = "radMenuItemExportMiao";
            this.radMenuItemExportMiao.Text = "MIAO";
            this.radMenuItemExportMiao.ToolTipText = "Export du projet pour le logiciel MIAO";
            this.radMenuItemExportMiao.Click += new System.EventHandler(this.exportMIAOToolStripMenuItem_Click);
            // 
            // radMenuItemExportExcel
            // 
            this.radMenuItemExportExcel.Name = "radMenuItemExportExcel";
            this.radMenuItemExportExcel.Text = "Excel";
            this.radMenuItemExportExcel.ToolTipText = "Export des dimensions vers Microsoft Excel";
            this.radMenuItemExportExcel.Click += new System.EventHandler(this.menuExportTableur_Click);
            // 
            // radMenuItemExportZip
            // 
            this.radMenuItemExportZip.Name = "radMenuItemExportZip";
            this.radMenuItemExportZip.Text = "ZIP";
            this.radMenuItemExportZip.ToolTipText = "Export le projet dans un fichier ZIP";
            this.radMenuItemExportZip.Click += new System.EventHandler(this.menuExportZip_Click);
            // 
            // radRibbonBarGroupPerfEnergie
            // 
            this.radRibbonBarGroupPerfEnergie.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementPerfEnergetique});
            this.radRibbonBarGroupPerfEnergie.Name = "radRibbonBarGroupPerfEnergie";
            this.radRibbonBarGroupPerfEnergie.Text = "Energétique";
            // 
            // radButtonElementPerfEnergetique
            // 
            this.radButtonElementPerfEnergetique.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementPerfEnergetique.Image")));
            this.radButtonElementPerfEnergetique.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementPerfEnergetique.Name = "radButtonElementPerfEnergetique";
            this.radButtonElementPerfEnergetique.Text = "Performance";
            this.radButtonElementPerfEnergetique.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementPerfEnergetique.ToolTipText = "Affiche la performance énergétique d\'un bâtiment";
            this.radButtonElementPerfEnergetique.Click += new System.EventHandler(this.PerformanceénergétiqueToolStripMenuItem_Click);
            // 
            // radRibbonBarGroupImpression
            // 
            this.radRibbonBarGroupImpression.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementImprimer,
            this.radButtonElementApercuImpression});
            this.radRibbonBarGroupImpression.Name = "radRibbonBarGroupImpression";
            this.radRibbonBarGroupImpression.Text = "Impression";
            // 
            // radButtonElementImprimer
            // 
            this.radButtonElementImprimer.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementImprimer.Image")));
            this.radButtonElementImprimer.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementImprimer.Name = "radButtonElementImprimer";
            this.radButtonElementImprimer.Text = "Imprimer";
            this.radButtonElementImprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementImprimer.ToolTipText = "Imprime la vue active";
            this.radButtonElementImprimer.Click += new System.EventHandler(this.menuImprimer_Click);
            // 
            // radButtonElementApercuImpression
            // 
            this.radButtonElementApercuImpression.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementApercuImpression.Image")));
            this.radButtonElementApercuImpression.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementApercuImpression.Name = "radButtonElementApercuImpression";
            this.radButtonElementApercuImpression.Text = "Aperçu";
            this.radButtonElementApercuImpression.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementApercuImpression.ToolTipText = "Affiche un aperçu de la page à imprimer";
            this.radButtonElementApercuImpression.Click += new System.EventHandler(this.menuApercuAvantImpression_Click);
            // 
            // ribbonTabAffichage
            // 
            this.ribbonTabAffichage.IsSelected = false;
            this.ribbonTabAffichage.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupAffPremierPlan,
            this.radRibbonBarGroupOutils,
            this.radRibbonBarGroupRecherche,
            this.radRibbonBarGroupCouleur,
            this.radRibbonBarGroupAide});
            this.ribbonTabAffichage.KeyTip = "A";
            this.ribbonTabAffichage.Name = "ribbonTabAffichage";
            this.ribbonTabAffichage.Text = "Affichage";
            this.ribbonTabAffichage.UseMnemonic = false;
            this.radRibbonBarGroupAffPremierPlan.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radRibbonBarButtonGroupAffPremierPlan,
            this.radButtonElementParoiElevation});
            this.radRibbonBarGroupAffPremierPlan.Name = "radRibbonBarGroupAffPremierPlan";
            this.radRibbonBarGroupAffPremierPlan.Text = "Affichage";
            this.radRibbonBarButtonGroupAffPremierPlan.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementVoirBoiteHierarchie,
            this.radToggleButtonElementVoirBoiteCommandes,
            this.radToggleButtonElementVoirBoiteProprietes});
            this.radRibbonBarButtonGroupAffPremierPlan.Name = "radRibbonBarButtonGroupAffPremierPlan";
            this.radRibbonBarButtonGroupAffPremierPlan.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupAffPremierPlan.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupAffPremierPlan.ShowBackColor = false;
            this.radRibbonBarButtonGroupAffPremierPlan.ShowBorder = false;
            this.radRibbonBarButtonGroupAffPremierPlan.Text = "";
            // 
            // radToggleButtonElementVoirBoiteHierarchie
            // 
            this.radToggleButtonElementVoirBoiteHierarchie.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementVoirBoiteHierarchie.Image")));
            this.radToggleButtonElementVoirBoiteHierarchie.Name = "radToggleButtonElementVoirBoiteHierarchie";
            this.radToggleButtonElementVoirBoiteHierarchie.ReadOnly = false;
            this.radToggleButtonElementVoirBoiteHierarchie.Text = "La hiérarchie";
            this.radToggleButtonElementVoirBoiteHierarchie.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementVoirBoiteHierarchie.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementVoirBoiteHierarchie.ToolTipText = "Affiche en premier plan la boite de hiérarchie du projet";
            this.radToggleButtonElementVoirBoiteHierarchie.Click += new System.EventHandler(this.menuAfficheHierarchie_Click);
            // 
            // radToggleButtonElementVoirBoiteCommandes
            // 
            this.radToggleButtonElementVoirBoiteCommandes.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementVoirBoiteCommandes.Image")));
            this.radToggleButtonElementVoirBoiteCommandes.Name = "radToggleButtonElementVoirBoiteCommandes";
            this.radToggleButtonElementVoirBoiteCommandes.ReadOnly = false;
            this.radToggleButtonElementVoirBoiteCommandes.Text = "Les commandes";
            this.radToggleButtonElementVoirBoiteCommandes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementVoirBoiteCommandes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementVoirBoiteCommandes.ToolTipText = "Affiche en premier plan la boite des commandes";
            this.radToggleButtonElementVoirBoiteCommandes.Click += new System.EventHandler(this.menuAfficheCommande_Click);
            // 
            // radToggleButtonElementVoirBoiteProprietes
            // 
            this.radToggleButtonElementVoirBoiteProprietes.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementVoirBoiteProprietes.Image")));
            this.radToggleButtonElementVoirBoiteProprietes.Name = "radToggleButtonElementVoirBoiteProprietes";
            this.radToggleButtonElementVoirBoiteProprietes.ReadOnly = false;
            this.radToggleButtonElementVoirBoiteProprietes.Text = "Les propriétés";
            this.radToggleButtonElementVoirBoiteProprietes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementVoirBoiteProprietes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementVoirBoiteProprietes.ToolTipText = "Affiche en premier plan la boite des propriétés";
            this.radToggleButtonElementVoirBoiteProprietes.Click += new System.EventHandler(this.boiteDeProprToolStripMenuItem_Click);
            // 
            // radButtonElementParoiElevation
            // 
            this.radButtonElementParoiElevation.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementParoiElevation.Image")));
            this.radButtonElementParoiElevation.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementParoiElevation.Name = "radButtonElementParoiElevation";
            this.radButtonElementParoiElevation.Text = "Elévation";
            this.radButtonElementParoiElevation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementParoiElevation.ToolTipText = "Afficher la paroi sélectionnée dans une vue en élévation";
            this.radButtonElementParoiElevation.Click += new System.EventHandler(this.radButtonElementParoiElevation_Click);
            this.radRibbonBarGroupOutils.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementOutilsDistance});
            this.radRibbonBarGroupOutils.Name = "radRibbonBarGroupOutils";
            this.radRibbonBarGroupOutils.Text = "Outils";
            // 
            // radToggleButtonElementOutilsDistance
            // 
            this.radToggleButtonElementOutilsDistance.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementOutilsDistance.Image")));
            this.radToggleButtonElementOutilsDistance.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementOutilsDistance.Name = "radToggleButtonElementOutilsDistance";
            this.radToggleButtonElementOutilsDistance.ReadOnly = false;
            this.radToggleButtonElementOutilsDistance.Text = "Distance";
            this.radToggleButtonElementOutilsDistance.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementOutilsDistance.ToolTipText = "Calcul de la distance entre 2 points";
            this.radToggleButtonElementOutilsDistance.Click += new System.EventHandler(this.menuOutilsDistance_Click);
            this.radRibbonBarGroupRecherche.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementRechercheParNumero,
            this.radButtonElementRechercheParDescriptions});
            this.radRibbonBarGroupRecherche.Name = "radRibbonBarGroupRecherche";
            this.radRibbonBarGroupRecherche.Text = "Recherche par";
            // 
            // radButtonElementRechercheParNumero
            // 
            this.radButtonElementRechercheParNumero.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementRechercheParNumero.Image")));
            this.radButtonElementRechercheParNumero.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementRechercheParNumero.Name = "radButtonElementRechercheParNumero";
            this.radButtonElementRechercheParNumero.Text = "Numéro";
            this.radButtonElementRechercheParNumero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementRechercheParNumero.ToolTipText = "Affichage dans la hiérarchie ou dans une vue de l\'objet donné par son numéro";
            this.radButtonElementRechercheParNumero.Click += new System.EventHandler(this.rechercheDobjetParNuméroToolStripMenuItem_Click);
            // 
            // radButtonElementRechercheParDescriptions
            // 
            this.radButtonElementRechercheParDescriptions.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementRechercheParDescriptions.Image")));
            this.radButtonElementRechercheParDescriptions.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementRechercheParDescriptions.Name = "radButtonElementRechercheParDescriptions";
            this.radButtonElementRechercheParDescriptions.Text = "Descriptions";
            this.radButtonElementRechercheParDescriptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementRechercheParDescriptions.ToolTipText = "Recherche une ou plusieurs descriptions";
            this.radButtonElementRechercheParDescriptions.Click += new System.EventHandler(this.menuFindDescrip_Click);
            this.radRibbonBarGroupCouleur.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementChangerCouleur,
            this.radDropDownButtonElementSupprimeCouleur});
            this.radRibbonBarGroupCouleur.Name = "radRibbonBarGroupCouleur";
            this.radRibbonBarGroupCouleur.Text = "Attibuts spécifiques";
            // 
            // radButtonElementChangerCouleur
            // 
            this.radButtonElementChangerCouleur.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementChangerCouleur.Image")));
            this.radButtonElementChangerCouleur.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementChangerCouleur.Name = "radButtonElementChangerCouleur";
            this.radButtonElementChangerCouleur.Text = "Changer";
            this.radButtonElementChangerCouleur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementChangerCouleur.ToolTipText = "Change les attributs d\'affichage spécifiques du ou des objets sélectionnés";
            this.radButtonElementChangerCouleur.Click += new System.EventHandler(this.couleurObjetSelect_Click);
            // 
            // radDropDownButtonElementSupprimeCouleur
            // 
            this.radDropDownButtonElementSupprimeCouleur.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementSupprimeCouleur.DropDownDirection = Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementSupprimeCouleur.ExpandArrowButton = false;
            this.radDropDownButtonElementSupprimeCouleur.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementSupprimeCouleur.Image")));
            this.radDropDownButtonElementSupprimeCouleur.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementSupprimeCouleur.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemSupprimerCouleurSelection,
            this.radMenuItemSupprimerCouleurAllType});
            this.radDropDownButtonElementSupprimeCouleur.Name = "radDropDownButtonElementSupprimeCouleur";
            this.radDropDownButtonElementSupprimeCouleur.Text = "Supprimer";
            this.radDropDownButtonElementSupprimeCouleur.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementSupprimeCouleur.ToolTipText = "Supprime les attributs d\'affichage spécifiques";
            this.radDropDownButtonElementSupprimeCouleur.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementSupprimeCouleur_DropDownOpening);
            // 
            // radMenuItemSupprimerCouleurSelection
            // 
            this.radMenuItemSupprimerCouleurSelection.Name = "radMenuItemSupprimerCouleurSelection";
            this.radMenuItemSupprimerCouleurSelection.Text = "Pour la sélection";
            this.radMenuItemSupprimerCouleurSelection.ToolTipText = "Supprime les attributs d\'affichage spécifiques de la sélection courante";
            this.radMenuItemSupprimerCouleurSelection.Click += new System.EventHandler(this.radMenuItemSupprimerCouleurSelection_Click);
            // 
            // radMenuItemSupprimerCouleurAllType
            // 
            this.radMenuItemSupprimerCouleurAllType.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItemSupprimerCouleurInView,
            this.radMenuItemSupprimerCouleurInProject});
            this.radMenuItemSupprimerCouleurAllType.Name = "radMenuItemSupprimerCouleurAllType";
            this.radMenuItemSupprimerCouleurAllType.Text = "Pour les";
            // 
            // radMenuItemSupprimerCouleurInView
            // 
            this.radMenuItemSupprimerCouleurInView.Name = "radMenuItemSupprimerCouleurInView";
            this.radMenuItemSupprimerCouleurInView.Text = "Dans la vue";
            this.radMenuItemSupprimerCouleurInView.ToolTipText = "Supprime les attributs d\'affichage spécifiques pour tous les objets de ce type dans" +
    " la vue";
            this.radMenuItemSupprimerCouleurInView.Click += new System.EventHandler(this.radMenuItemSupprimerCouleurInView_Click);
            // 
            // radMenuItemSupprimerCouleurInProject
            // 
            this.radMenuItemSupprimerCouleurInProject.Name = "radMenuItemSupprimerCouleurInProject";
            this.radMenuItemSupprimerCouleurInProject.Text = "Dans le projet";
            this.radMenuItemSupprimerCouleurInProject.ToolTipText = "Supprime les attributs d\'affichage spécifiques pour tous les objets de ce type dans" +
    " le projet";
            this.radMenuItemSupprimerCouleurInProject.Click += new System.EventHandler(this.radMenuItemSupprimerCouleurInProject_Click);
            this.radRibbonBarGroupAide.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radButtonElementSommaireAide,
            this.radRibbonBarButtonGroupAide,
            this.radButtonElementAPropos});
            this.radRibbonBarGroupAide.Name = "radRibbonBarGroupAide";
            this.radRibbonBarGroupAide.Text = "Aide";
            // 
            // radButtonElementSommaireAide
            // 
            this.radButtonElementSommaireAide.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementSommaireAide.Image")));
            this.radButtonElementSommaireAide.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementSommaireAide.Name = "radButtonElementSommaireAide";
            this.radButtonElementSommaireAide.Text = "Sommaire";
            this.radButtonElementSommaireAide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementSommaireAide.ToolTipText = "Affiche le sommaire de l\'aide";
            this.radButtonElementSommaireAide.Click += new System.EventHandler(this.menuSommaire_Click);
            this.radRibbonBarButtonGroupAide.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementAideTutoriel,
            this.radToggleButtonElementAideSiteWeb,
            this.radToggleButtonElementAideDocuments});
            this.radRibbonBarButtonGroupAide.Name = "radRibbonBarButtonGroupAide";
            this.radRibbonBarButtonGroupAide.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupAide.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupAide.ShowBackColor = false;
            this.radRibbonBarButtonGroupAide.ShowBorder = false;
            this.radRibbonBarButtonGroupAide.Text = "";
            // 
            // radToggleButtonElementAideTutoriel
            // 
            this.radToggleButtonElementAideTutoriel.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementAideTutoriel.Image")));
            this.radToggleButtonElementAideTutoriel.Name = "radToggleButtonElementAideTutoriel";
            this.radToggleButtonElementAideTutoriel.ReadOnly = false;
            this.radToggleButtonElementAideTutoriel.Text = "Tutoriel en ligne";
            this.radToggleButtonElementAideTutoriel.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementAideTutoriel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementAideTutoriel.ToolTipText = "Affiche le site web des tutoriels du logiciel";
            this.radToggleButtonElementAideTutoriel.Click += new System.EventHandler(this.tutorielToolStripMenuItem_Click);
            // 
            // radToggleButtonElementAideSiteWeb
            // 
            this.radToggleButtonElementAideSiteWeb.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementAideSiteWeb.Image")));
            this.radToggleButtonElementAideSiteWeb.Name = "radToggleButtonElementAideSiteWeb";
            this.radToggleButtonElementAideSiteWeb.ReadOnly = false;
            this.radToggleButtonElementAideSiteWeb.Text = "Site web";
            this.radToggleButtonElementAideSiteWeb.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementAideSiteWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementAideSiteWeb.ToolTipText = "Affiche le site web de Viz\'All";
            this.radToggleButtonElementAideSiteWeb.Click += new System.EventHandler(this.menuAccueil_Click);
            // 
            // radToggleButtonElementAideDocuments
            // 
            this.radToggleButtonElementAideDocuments.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementAideDocuments.Image")));
            this.radToggleButtonElementAideDocuments.Name = "radToggleButtonElementAideDocuments";
            this.radToggleButtonElementAideDocuments.ReadOnly = false;
            this.radToggleButtonElementAideDocuments.Text = "Documents";
            this.radToggleButtonElementAideDocuments.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementAideDocuments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementAideDocuments.ToolTipText = "Affiche les documents d\'assistance à Viz\'All";
            this.radToggleButtonElementAideDocuments.Click += new System.EventHandler(this.menuAideDocuments_Click);
            // 
            // radButtonElementAPropos
            // 
            this.radButtonElementAPropos.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementAPropos.Image")));
            this.radButtonElementAPropos.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementAPropos.Name = "radButtonElementAPropos";
            this.radButtonElementAPropos.Text = "A propos de";
            this.radButtonElementAPropos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementAPropos.ToolTipText = "Affiche des informations sur le programme";
            this.radButtonElementAPropos.Click += new System.EventHandler(this.menuAPropos_Click);

            this.ribbonTabDEBUG.IsSelected = false;
            this.ribbonTabDEBUG.Items.AddRange(new RadItem[] {
            this.radRibbonBarGroupDebugXML,
            this.radRibbonBarGroupDebugNumero,
            this.radRibbonBarGroupDebugOssature,
            this.radRibbonBarGroupDebugSimulation3D
            });
            this.ribbonTabDEBUG.Name = "ribbonTabDEBUG";
            this.ribbonTabDEBUG.Text = "DEBUG";
            this.ribbonTabDEBUG.UseMnemonic = false;

            this.radRibbonBarGroupDebugXML.Name = "radRibbonBarGroupDebugXML";
            this.radRibbonBarGroupDebugXML.Text = "XML";

            this.radRibbonBarGroupDebugXML.Items.AddRange(new RadItem[] {
            this.radButtonElementDebugXML
            });

            this.radButtonElementDebugXML.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDebugXML.Image")));
            this.radButtonElementDebugXML.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radButtonElementDebugXML.Name = "radButtonElementDebugXML";
            this.radButtonElementDebugXML.Text = "Ouvrir";
            this.radButtonElementDebugXML.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radButtonElementDebugXML.ToolTipText = "Ouverture du fichier XML de la vue (Projet.xml si aucune vue)";
            this.radButtonElementDebugXML.Click += new System.EventHandler(this.radButtonElementDebugXML_Click);

            this.radRibbonBarGroupDebugNumero.Name = "radRibbonBarGroupDebugNumero";
            this.radRibbonBarGroupDebugNumero.Text = "Numéro Pts ou Seg";

            this.radRibbonBarGroupDebugNumero.Items.AddRange(new RadItem[] {
            this.radButtonElementDebugEtqPts,
            this.radButtonElementDebugEtqSeg,
            this.radToggleButtonElementDebugVoirNun
            });

            this.radButtonElementDebugEtqPts.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDebugEtqPts.Image")));
            this.radButtonElementDebugEtqPts.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radButtonElementDebugEtqPts.Name = "radButtonElementDebugEtqPts";
            this.radButtonElementDebugEtqPts.Text = "Etq Pts";
            this.radButtonElementDebugEtqPts.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radButtonElementDebugEtqPts.ToolTipText = "Affiche le numéro de tous les points dans des étiquettes";
            this.radButtonElementDebugEtqPts.Click += new System.EventHandler(this.radButtonElementDebugEtqPts_Click);

            this.radButtonElementDebugEtqSeg.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDebugEtqSeg.Image")));
            this.radButtonElementDebugEtqSeg.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radButtonElementDebugEtqSeg.Name = "radButtonElementDebugEtqSeg";
            this.radButtonElementDebugEtqSeg.Text = "Etq Seg";
            this.radButtonElementDebugEtqSeg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radButtonElementDebugEtqSeg.ToolTipText = "Affiche le numéro de tous les segments dans des étiquettes";
            this.radButtonElementDebugEtqSeg.Click += new System.EventHandler(this.radButtonElementDebugEtqSeg_Click);

            this.radToggleButtonElementDebugVoirNun.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDebugVoirNun.Image")));
            this.radToggleButtonElementDebugVoirNun.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDebugVoirNun.Name = "radToggleButtonElementDebugVoirNun";
            this.radToggleButtonElementDebugVoirNun.ReadOnly = false;
            this.radToggleButtonElementDebugVoirNun.Text = "Voir num";
            this.radToggleButtonElementDebugVoirNun.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDebugVoirNun.ToolTipText = "Affiche les numéros des points et des segments dans les vues";
            this.radToggleButtonElementDebugVoirNun.Click += new System.EventHandler(this.radToggleButtonElementDebugVoirNun_Click);

            this.radRibbonBarGroupDebugOssature.Name = "radRibbonBarGroupDebugOssature";
            this.radRibbonBarGroupDebugOssature.Text = "Affichage Ossature";

            this.radRibbonBarGroupDebugOssature.Items.AddRange(new RadItem[] {
            this.radToggleButtonElementDebugLiaison,
            this.radToggleButtonElementDebugSegMur
            });

            this.radToggleButtonElementDebugLiaison.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDebugLiaison.Image")));
            this.radToggleButtonElementDebugLiaison.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDebugLiaison.Name = "radToggleButtonElementDebugLiaison";
            this.radToggleButtonElementDebugLiaison.ReadOnly = false;
            this.radToggleButtonElementDebugLiaison.Text = "Liaisons";
            this.radToggleButtonElementDebugLiaison.TextImageRelation = TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDebugLiaison.ToolTipText = "Affiche les liaisons des murs sans le creuser avec ses ouvertures";
            this.radToggleButtonElementDebugLiaison.Click += new System.EventHandler(this.radToggleButtonElementDebugLiaison_Click);

            this.radToggleButtonElementDebugSegMur.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDebugSegMur.Image")));
            this.radToggleButtonElementDebugSegMur.ImageAlignment = ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDebugSegMur.Name = "radToggleButtonElementDebugSegMur";
            this.radToggleButtonElementDebugSegMur.ReadOnly = false;
            this.radToggleButtonElementDebugSegMur.Text = "Sél. Seg.";
        }
    }
}
