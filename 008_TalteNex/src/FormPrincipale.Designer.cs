using System;

namespace TalteNex
{
    public partial class FormPrincipale : global::Telerik.WinControls.UI.RadRibbonForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipale));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radRibbonBar = new Telerik.WinControls.UI.RadRibbonBar();
            this.ribbonTabAccueil = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupPreferences = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementPreferencesTalteNex = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementPreferencesProjet = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupDonnees = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementDonneesGenerales = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementDonneesProjet = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupAppareilMesure = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementConfigurerAppareil = new Telerik.WinControls.UI.RadButtonElement();
            this.radDropDownButtonElementDéfinirAppareil = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemSelectionRapideOldBluetooth = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSelectionRapideTelemetreSmart = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem3 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemSelectionRapideTelemetre3D = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSelectionRapideDisto3D = new Telerik.WinControls.UI.RadMenuItem();
            this.radToggleButtonElementBluetooth = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDisto3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.ribbonTabMesure = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupMesurer = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementMesureDist = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupMesurer = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementHauteurPoint = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementDiffNiveau = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupCalculer = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementExecuterCalcul = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupCalculer = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementCompleterMesures = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radDropDownButtonElementSupprimerContraintes = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemSuppToutesMesures = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSuppTousAnglesDroits = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSuppTousParalleles = new Telerik.WinControls.UI.RadMenuItem();
            this.radCheckBoxElementBloquerCalcul = new Telerik.WinControls.UI.RadCheckBoxElement();
            this.radRibbonBarGroupMesurePiece = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementOrienterPiece = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDecouperPiece = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupAppareil3D = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDeplacerAppareil3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementLaserDisto3D = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementMesurerDisto3D = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTabObjets = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupBatiment = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDessinMur = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinPlafond = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupDessinObjBat = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementDessinPoteau = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinPoutres = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinObjets3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinPoteauGrand = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupOuvertures = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDessinOuverture = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupOuverture = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementDessinOuvEmbrasure = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinOuvAutresPieces = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupObjetAutre = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDessinPoints = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinEquipements = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupDessinContrainte = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroupDessinContraintes = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementDessinAnglesDroits = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinParallélismes = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDessinLiaisons = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.ribbonTabBatiment = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupBatNiveau = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementNiveauOrganiser = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementNiveauAltitude = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupBatNiveau = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementRegrouperSurface = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementPositionNiveau = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementRecalculPosPieces = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupOuvertureNiveau = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDeplaceOuvDansNiveau = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupPieceDansNiveau = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementIntegrerPieceDansNiveau = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupPieceSelect = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementDecalerPiece = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementAlignerPiece = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementRotationPiece = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupContourExt = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radDropDownButtonElementCreerContourExterieur = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemCreerContExtAuto = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemCreerContExtManuelle = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemCreerContExtCopie = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemCreerContExtImport = new Telerik.WinControls.UI.RadMenuItem();
            this.radRibbonBarButtonGroupContourExt = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementModifierContExt = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementSuppContExt = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupOssature = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementCreerOssature = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupOssature = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementModifierOssature = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementSuppOssature = new Telerik.WinControls.UI.RadButtonElement();
            this.radDropDownButtonElementMonterOssature = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemMonterOssatureDalle = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemMonterOssaturePlafond = new Telerik.WinControls.UI.RadMenuItem();
            this.ribbonTabInformation = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupQualitatif = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementFichiersLies = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementDescriptions = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementZones = new Telerik.WinControls.UI.RadButtonElement();
            this.radToggleButtonElementLegendeZones = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupEtiquettes = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementCreerOuConfigEtiquette = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupConfigAll = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radDropDownButtonElementEtqCreerToutes = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemEtqSurPoints = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSurParois = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSurOuvertures = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSurPieces = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSurObjets3D = new Telerik.WinControls.UI.RadMenuItem();
            this.radDropDownButtonElementEtqSuivantDescrip = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemEtqDescFichierSelect = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqFichierLie = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqDescriptions = new Telerik.WinControls.UI.RadMenuItem();
            this.radButtonElementNumeroterAuto = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementEtqSelectionneObjet = new Telerik.WinControls.UI.RadButtonElement();
            this.radDropDownButtonElementEtqSupp = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemEtqSuppSelect = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppAllInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem4 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemEtqSuppPieceInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppParoiInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppOuvertureInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppPointInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppObjet3DInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppAllInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem5 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemEtqSuppPieceInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppParoiInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppOuvertureInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppPointInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEtqSuppObjet3DInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.ribbonTabExport = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupCotation = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementCreerCotation = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarButtonGroupCotation = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElementCotationDeplacer = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementCotationSupp = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupExport = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radDropDownButtonElementExportGraphique = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemExportDxfDwg = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemExportImage = new Telerik.WinControls.UI.RadMenuItem();
            this.radDropDownButtonElementExportProjet = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemExportIFC = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemExportMiao = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemExportExcel = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemExportZip = new Telerik.WinControls.UI.RadMenuItem();
            this.radRibbonBarGroupPerfEnergie = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementPerfEnergetique = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupImpression = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementImprimer = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementApercuImpression = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTabAffichage = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupAffPremierPlan = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radRibbonBarButtonGroupAffPremierPlan = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementVoirBoiteHierarchie = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementVoirBoiteCommandes = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementVoirBoiteProprietes = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementParoiElevation = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupOutils = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementOutilsDistance = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupRecherche = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementRechercheParNumero = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementRechercheParDescriptions = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupCouleur = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementChangerCouleur = new Telerik.WinControls.UI.RadButtonElement();
            this.radDropDownButtonElementSupprimeCouleur = new Telerik.WinControls.UI.RadDropDownButtonElement();
            this.radMenuItemSupprimerCouleurSelection = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSupprimerCouleurAllType = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSupprimerCouleurInView = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemSupprimerCouleurInProject = new Telerik.WinControls.UI.RadMenuItem();
            this.radRibbonBarGroupAide = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementSommaireAide = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarButtonGroupAide = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radToggleButtonElementAideTutoriel = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementAideSiteWeb = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementAideDocuments = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radButtonElementAPropos = new Telerik.WinControls.UI.RadButtonElement();
            this.ribbonTabDEBUG = new Telerik.WinControls.UI.RibbonTab();
            this.radRibbonBarGroupDebugXML = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementDebugXML = new Telerik.WinControls.UI.RadButtonElement();
            this.radRibbonBarGroupDebugNumero = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementDebugEtqPts = new Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElementDebugEtqSeg = new Telerik.WinControls.UI.RadButtonElement();
            this.radToggleButtonElementDebugVoirNun = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupDebugOssature = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radToggleButtonElementDebugLiaison = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleButtonElementDebugSegMur = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radRibbonBarGroupDebugSimulation3D = new Telerik.WinControls.UI.RadRibbonBarGroup();
            this.radButtonElementDebugSaisie3D = new Telerik.WinControls.UI.RadButtonElement();
            this.radToggleButtonElementDebugClick3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radQuickTBElementOuvrir = new Telerik.WinControls.UI.RadButtonElement();
            this.radQuickTBElementEnregistrer = new Telerik.WinControls.UI.RadButtonElement();
            this.radToggleQuickTBElementBluetooth = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleQuickTBElementDisto3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radToggleQuickTBElementDeplacerAppareil3D = new Telerik.WinControls.UI.RadToggleButtonElement();
            this.radQuickTBElementLaserDisto3D = new Telerik.WinControls.UI.RadButtonElement();
            this.radQuickTBElementMesurerDisto3D = new Telerik.WinControls.UI.RadButtonElement();
            this.radMenuItemNew = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemOuvrir = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemImportZIP = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem1 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemEnregistrer = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemEnregistrerSous = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemProjet = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemProjetCompleter = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemProjetRenommer = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItemProjetSupprimer = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItem2 = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemVizEdit = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuSeparatorItemAvantFermer = new Telerik.WinControls.UI.RadMenuSeparatorItem();
            this.radMenuItemFermerProjet = new Telerik.WinControls.UI.RadMenuItem();
            this.toolStripAffichage = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnZoomAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownZoom = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBtnTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZoomRect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZoomRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnVue3D = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBtnVueFacade = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnVueIso = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnVueDessus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnBloquerRot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnParois = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnMurs = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDalles = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPlaf = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnOuv = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPoutres = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnObjets3D = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnEpais = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnNoms = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPoints = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDistance = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnAngle = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnCotes = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnEtq = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnEquip = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnVueObjet2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBtnLimiteHab = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnZones = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnRevetements = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnRepere = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnSeuilPorte = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnDimMenuiseries = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnNivInf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnNivSup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnSelMult = new System.Windows.Forms.ToolStripButton();
            this.contextMenuSurToolbarAffichage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.enhautToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enbasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.agaucheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adroiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabelMenu = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelProtection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            
            this.customShape1 = new Telerik.WinControls.OldShapeEditor.CustomShape();
            this.customShape2 = new Telerik.WinControls.CustomShape(this.components);
            this.radRibbonBarButtonGroup1 = new global::Telerik.WinControls.UI.RadRibbonBarButtonGroup();
            this.radButtonElement1 = new global::Telerik.WinControls.UI.RadButtonElement();
            this.radButtonElement2 = new global::Telerik.WinControls.UI.RadButtonElement();
            
            ((System.ComponentModel.ISupportInitialize)(this.radRibbonBar)).BeginInit();
            this.toolStripAffichage.SuspendLayout();
            this.contextMenuSurToolbarAffichage.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // radRibbonBar
            // 
            this.radRibbonBar.CommandTabs.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.ribbonTabAccueil,
            this.ribbonTabMesure,
            this.ribbonTabObjets,
            this.ribbonTabBatiment,
            this.ribbonTabInformation,
            this.ribbonTabExport,
            this.ribbonTabAffichage,
            this.ribbonTabDEBUG});
            this.radRibbonBar.ExitButton.ButtonElement.ToolTipText = "Ferme l\'application";
            this.radRibbonBar.ExitButton.Image = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.ExitButton.Image")));
            this.radRibbonBar.ExitButton.Text = "Quitter";
            this.radRibbonBar.ExitButton.ToolTipText = "Ferme l\'application";
            this.radRibbonBar.ExitButton.Click += new System.EventHandler(this.menuQuitter_Click);
            this.helpProvider1.SetHelpKeyword(this.radRibbonBar, "Web_Bienvenue.htm");
            this.helpProvider1.SetHelpNavigator(this.radRibbonBar, System.Windows.Forms.HelpNavigator.Topic);
            this.radRibbonBar.Location = new System.Drawing.Point(0, 0);
            this.radRibbonBar.Name = "radRibbonBar";
            this.radRibbonBar.OptionsButton.ButtonElement.ToolTipText = "Gère la protection logiciel";
            this.radRibbonBar.OptionsButton.Image = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.OptionsButton.Image")));
            this.radRibbonBar.OptionsButton.Text = "Gestion de la protection";
            this.radRibbonBar.OptionsButton.ToolTipText = "Gère la protection logiciel";
            this.radRibbonBar.OptionsButton.Click += new System.EventHandler(this.menuProtection_Click);
            this.radRibbonBar.QuickAccessToolBarHeight = 40;
            this.radRibbonBar.QuickAccessToolBarItems.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radQuickTBElementOuvrir,
            this.radQuickTBElementEnregistrer,
            this.radToggleQuickTBElementBluetooth,
            this.radToggleQuickTBElementDisto3D,
            this.radToggleQuickTBElementDeplacerAppareil3D,
            this.radQuickTBElementLaserDisto3D,
            this.radQuickTBElementMesurerDisto3D});
            this.radRibbonBar.ShowExpandButton = false;
            this.helpProvider1.SetShowHelp(this.radRibbonBar, true);
            this.radRibbonBar.Size = new System.Drawing.Size(1468, 172);
            this.radRibbonBar.StartButtonImage = ((System.Drawing.Image)(resources.GetObject("radRibbonBar.StartButtonImage")));
            this.radRibbonBar.StartMenuItems.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radMenuItemNew,
            this.radMenuItemOuvrir,
            this.radMenuItemImportZIP,
            this.radMenuSeparatorItem1,
            this.radMenuItemEnregistrer,
            this.radMenuItemEnregistrerSous,
            this.radMenuItemProjet,
            this.radMenuSeparatorItem2,
            this.radMenuItemVizEdit,
            this.radMenuSeparatorItemAvantFermer,
            this.radMenuItemFermerProjet});
            this.radRibbonBar.TabIndex = 7;
            this.radRibbonBar.Text = "Viz\'All";
            ((global::Telerik.WinControls.UI.RadRibbonBarElement)(this.radRibbonBar.GetChildAt(0))).QuickAccessMenuHeight = 40;
            ((global::Telerik.WinControls.UI.RadRibbonBarElement)(this.radRibbonBar.GetChildAt(0))).Text = "Viz\'All";
            ((global::Telerik.WinControls.UI.LightVisualElement)(this.radRibbonBar.GetChildAt(0).GetChildAt(2))).Image = null;
            ((global::Telerik.WinControls.UI.RadQuickAccessToolBar)(this.radRibbonBar.GetChildAt(0).GetChildAt(2))).MinSize = new System.Drawing.Size(0, 40);
            ((global::Telerik.WinControls.UI.RadQuickAccessToolBar)(this.radRibbonBar.GetChildAt(0).GetChildAt(2))).MaxSize = new System.Drawing.Size(0, 40);
            // 
            // ribbonTabAccueil
            // 
            this.ribbonTabAccueil.IsSelected = false;
            this.ribbonTabAccueil.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupPreferences,
            this.radRibbonBarGroupDonnees,
            this.radRibbonBarGroupAppareilMesure});
            this.ribbonTabAccueil.KeyTip = "C";
            this.ribbonTabAccueil.Name = "ribbonTabAccueil";
            this.ribbonTabAccueil.Text = "Accueil";
            this.ribbonTabAccueil.UseMnemonic = false;
            // 
            // radRibbonBarGroupPreferences
            // 
            this.radRibbonBarGroupPreferences.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radButtonElementPreferencesTalteNex,
            this.radButtonElementPreferencesProjet});
            this.radRibbonBarGroupPreferences.Name = "radRibbonBarGroupPreferences";
            this.radRibbonBarGroupPreferences.Text = "Préférences";
            // 
            // radButtonElementPreferencesTalteNex
            // 
            this.radButtonElementPreferencesTalteNex.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementPreferencesTalteNex.Image")));
            this.radButtonElementPreferencesTalteNex.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementPreferencesTalteNex.Name = "radButtonElementPreferencesTalteNex";
            this.radButtonElementPreferencesTalteNex.Text = "Viz\'All";
            this.radButtonElementPreferencesTalteNex.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementPreferencesTalteNex.ToolTipText = "Ouvre le dialogue des préférences dans Viz\'All";
            this.radButtonElementPreferencesTalteNex.Click += new System.EventHandler(this.menuPreferencesTalteNex_Click);
            // 
            // radButtonElementPreferencesProjet
            // 
            this.radButtonElementPreferencesProjet.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementPreferencesProjet.Image")));
            this.radButtonElementPreferencesProjet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementPreferencesProjet.Name = "radButtonElementPreferencesProjet";
            this.radButtonElementPreferencesProjet.Text = "Projet";
            this.radButtonElementPreferencesProjet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementPreferencesProjet.ToolTipText = "Ouvre le dialogue des préférences du projet courant";
            this.radButtonElementPreferencesProjet.Click += new System.EventHandler(this.menuPreferencesProjet_Click);
            // 
            // radRibbonBarGroupDonnees
            // 
            this.radRibbonBarGroupDonnees.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radButtonElementDonneesGenerales,
            this.radButtonElementDonneesProjet});
            this.radRibbonBarGroupDonnees.Name = "radRibbonBarGroupDonnees";
            this.radRibbonBarGroupDonnees.Text = "Données";
            // 
            // radButtonElementDonneesGenerales
            // 
            this.radButtonElementDonneesGenerales.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDonneesGenerales.Image")));
            this.radButtonElementDonneesGenerales.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementDonneesGenerales.Name = "radButtonElementDonneesGenerales";
            this.radButtonElementDonneesGenerales.Text = "Générales";
            this.radButtonElementDonneesGenerales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementDonneesGenerales.ToolTipText = "Visualise les données générales";
            this.radButtonElementDonneesGenerales.Click += new System.EventHandler(this.menuDonneesGenerales_Click);
            // 
            // radButtonElementDonneesProjet
            // 
            this.radButtonElementDonneesProjet.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDonneesProjet.Image")));
            this.radButtonElementDonneesProjet.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementDonneesProjet.Name = "radButtonElementDonneesProjet";
            this.radButtonElementDonneesProjet.Text = "Projet";
            this.radButtonElementDonneesProjet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementDonneesProjet.ToolTipText = "Visualise les données du projet";
            this.radButtonElementDonneesProjet.Click += new System.EventHandler(this.menuDonneesProjet_Click);
            // 
            // radRibbonBarGroupAppareilMesure
            // 
            this.radRibbonBarGroupAppareilMesure.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radButtonElementConfigurerAppareil,
            this.radDropDownButtonElementDéfinirAppareil,
            this.radToggleButtonElementBluetooth,
            this.radToggleButtonElementDisto3D});
            this.radRibbonBarGroupAppareilMesure.Name = "radRibbonBarGroupAppareilMesure";
            this.radRibbonBarGroupAppareilMesure.Text = "Appareil";
            // 
            // radButtonElementConfigurerAppareil
            // 
            this.radButtonElementConfigurerAppareil.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementConfigurerAppareil.Image")));
            this.radButtonElementConfigurerAppareil.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementConfigurerAppareil.Name = "radButtonElementConfigurerAppareil";
            this.radButtonElementConfigurerAppareil.Text = "Configurer";
            this.radButtonElementConfigurerAppareil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementConfigurerAppareil.ToolTipText = "Configurer l\'appareil de mesure";
            this.radButtonElementConfigurerAppareil.Click += new System.EventHandler(this.menuAppareilDeMesure_Click);
            // 
            // radDropDownButtonElementDéfinirAppareil
            // 
            this.radDropDownButtonElementDéfinirAppareil.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementDéfinirAppareil.DropDownDirection = global::Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementDéfinirAppareil.ExpandArrowButton = false;
            this.radDropDownButtonElementDéfinirAppareil.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementDéfinirAppareil.Image")));
            this.radDropDownButtonElementDéfinirAppareil.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radDropDownButtonElementDéfinirAppareil.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radMenuItemSelectionRapideOldBluetooth,
            this.radMenuItemSelectionRapideTelemetreSmart,
            this.radMenuSeparatorItem3,
            this.radMenuItemSelectionRapideTelemetre3D,
            this.radMenuItemSelectionRapideDisto3D});
            this.radDropDownButtonElementDéfinirAppareil.Name = "radDropDownButtonElementDéfinirAppareil";
            this.radDropDownButtonElementDéfinirAppareil.Text = "Définir";
            this.radDropDownButtonElementDéfinirAppareil.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radDropDownButtonElementDéfinirAppareil.ToolTipText = "Définie l\'appareil de mesure";
            this.radDropDownButtonElementDéfinirAppareil.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementDéfinirAppareil_DropDownOpening);
            // 
            // radMenuItemSelectionRapideOldBluetooth
            // 
            this.radMenuItemSelectionRapideOldBluetooth.Name = "radMenuItemSelectionRapideOldBluetooth";
            this.radMenuItemSelectionRapideOldBluetooth.Text = "Triangulation / Télémètre ancienne génération";
            this.radMenuItemSelectionRapideOldBluetooth.Click += new System.EventHandler(this.radMenuItemSelectionRapideOldBluetooth_Click);
            // 
            // radMenuItemSelectionRapideTelemetreSmart
            // 
            this.radMenuItemSelectionRapideTelemetreSmart.Name = "radMenuItemSelectionRapideTelemetreSmart";
            this.radMenuItemSelectionRapideTelemetreSmart.Text = "Triangulation / Télémètre smart";
            this.radMenuItemSelectionRapideTelemetreSmart.Click += new System.EventHandler(this.radMenuItemSelectionRapideTelemetreSmart_Click);
            // 
            // radMenuSeparatorItem3
            // 
            this.radMenuSeparatorItem3.Name = "radMenuSeparatorItem3";
            this.radMenuSeparatorItem3.Text = "";
            this.radMenuSeparatorItem3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radMenuItemSelectionRapideTelemetre3D
            // 
            this.radMenuItemSelectionRapideTelemetre3D.Name = "radMenuItemSelectionRapideTelemetre3D";
            this.radMenuItemSelectionRapideTelemetre3D.Text = "Points 3D / Télémètre smart";
            this.radMenuItemSelectionRapideTelemetre3D.Click += new System.EventHandler(this.radMenuItemSelectionRapideTelemetre3D_Click);
            // 
            // radMenuItemSelectionRapideDisto3D
            // 
            this.radMenuItemSelectionRapideDisto3D.Name = "radMenuItemSelectionRapideDisto3D";
            this.radMenuItemSelectionRapideDisto3D.Text = "Points 3D / Leica 3D Disto";
            this.radMenuItemSelectionRapideDisto3D.Click += new System.EventHandler(this.radMenuItemSelectionRapideDisto3D_Click);
            // 
            // radToggleButtonElementBluetooth
            // 
            this.radToggleButtonElementBluetooth.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementBluetooth.Image")));
            this.radToggleButtonElementBluetooth.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementBluetooth.Name = "radToggleButtonElementBluetooth";
            this.radToggleButtonElementBluetooth.ReadOnly = false;
            this.radToggleButtonElementBluetooth.Text = "Bluetooth";
            this.radToggleButtonElementBluetooth.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementBluetooth.ToolTipText = "Connexion bluetooth avec un télémètre";
            this.radToggleButtonElementBluetooth.Click += new System.EventHandler(this.menuBluetooth_Click);
            // 
            // radToggleButtonElementDisto3D
            // 
            this.radToggleButtonElementDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDisto3D.Image")));
            this.radToggleButtonElementDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDisto3D.Name = "radToggleButtonElementDisto3D";
            this.radToggleButtonElementDisto3D.ReadOnly = false;
            this.radToggleButtonElementDisto3D.Text = "Disto3D";
            this.radToggleButtonElementDisto3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDisto3D.ToolTipText = "Connexion avec le 3D Disto";
            this.radToggleButtonElementDisto3D.Click += new System.EventHandler(this.menuConnexionDisto3D_Click);
            // 
            // ribbonTabMesure
            // 
            this.ribbonTabMesure.IsSelected = false;
            this.ribbonTabMesure.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radRibbonBarGroupMesurer,
            this.radRibbonBarGroupCalculer,
            this.radRibbonBarGroupMesurePiece,
            this.radRibbonBarGroupAppareil3D});
            this.ribbonTabMesure.KeyTip = "M";
            this.ribbonTabMesure.Name = "ribbonTabMesure";
            this.ribbonTabMesure.Text = "Mesure";
            this.ribbonTabMesure.UseMnemonic = false;
            // 
            // radRibbonBarGroupMesurer
            // 
            this.radRibbonBarGroupMesurer.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementMesureDist,
            this.radRibbonBarButtonGroupMesurer});
            this.radRibbonBarGroupMesurer.Name = "radRibbonBarGroupMesurer";
            this.radRibbonBarGroupMesurer.Text = "Mesurer";
            // 
            // radToggleButtonElementMesureDist
            // 
            this.radToggleButtonElementMesureDist.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementMesureDist.Image")));
            this.radToggleButtonElementMesureDist.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementMesureDist.Name = "radToggleButtonElementMesureDist";
            this.radToggleButtonElementMesureDist.ReadOnly = false;
            this.radToggleButtonElementMesureDist.Text = "Distance";
            this.radToggleButtonElementMesureDist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementMesureDist.ToolTipText = "Affecte une mesure de distance dans la pièce en cours";
            this.radToggleButtonElementMesureDist.Click += new System.EventHandler(this.menuMesureDistance_Click);
            // 
            // radRibbonBarButtonGroupMesurer
            // 
            this.radRibbonBarButtonGroupMesurer.AutoSize = true;
            this.radRibbonBarButtonGroupMesurer.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radRibbonBarButtonGroupMesurer.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementHauteurPoint,
            this.radButtonElementDiffNiveau});
            this.radRibbonBarButtonGroupMesurer.Margin = new System.Windows.Forms.Padding(0);
            this.radRibbonBarButtonGroupMesurer.MinSize = new System.Drawing.Size(22, 22);
            this.radRibbonBarButtonGroupMesurer.Name = "radRibbonBarButtonGroupMesurer";
            this.radRibbonBarButtonGroupMesurer.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupMesurer.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupMesurer.ShowBackColor = false;
            this.radRibbonBarButtonGroupMesurer.ShowBorder = false;
            this.radRibbonBarButtonGroupMesurer.StretchVertically = false;
            this.radRibbonBarButtonGroupMesurer.Text = "";
            // 
            // radToggleButtonElementHauteurPoint
            // 
            this.radToggleButtonElementHauteurPoint.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementHauteurPoint.Image")));
            this.radToggleButtonElementHauteurPoint.Name = "radToggleButtonElementHauteurPoint";
            this.radToggleButtonElementHauteurPoint.ReadOnly = false;
            this.radToggleButtonElementHauteurPoint.Text = "Hauteur point seul";
            this.radToggleButtonElementHauteurPoint.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementHauteurPoint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementHauteurPoint.ToolTipText = "Affecte la hauteur d\'un point seul";
            this.radToggleButtonElementHauteurPoint.Click += new System.EventHandler(this.menuHauteurPoint_Click);
            // 
            // radButtonElementDiffNiveau
            // 
            this.radButtonElementDiffNiveau.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementDiffNiveau.Image")));
            this.radButtonElementDiffNiveau.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.radButtonElementDiffNiveau.Name = "radButtonElementDiffNiveau";
            this.radButtonElementDiffNiveau.ShowBorder = false;
            this.radButtonElementDiffNiveau.Text = "Différence de niveau";
            this.radButtonElementDiffNiveau.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radButtonElementDiffNiveau.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radButtonElementDiffNiveau.ToolTipText = "Différence de niveau entre la pièce courante et les pièces du niveau";
            this.radButtonElementDiffNiveau.Click += new System.EventHandler(this.menuDiffNiveau_Click);
            // 
            // radRibbonBarGroupCalculer
            // 
            this.radRibbonBarGroupCalculer.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementExecuterCalcul,
            this.radRibbonBarButtonGroupCalculer});
            this.radRibbonBarGroupCalculer.Name = "radRibbonBarGroupCalculer";
            this.radRibbonBarGroupCalculer.Text = "Calculer";
            // 
            // radToggleButtonElementExecuterCalcul
            // 
            this.radToggleButtonElementExecuterCalcul.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementExecuterCalcul.Image")));
            this.radToggleButtonElementExecuterCalcul.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementExecuterCalcul.Name = "radToggleButtonElementExecuterCalcul";
            this.radToggleButtonElementExecuterCalcul.ReadOnly = false;
            this.radToggleButtonElementExecuterCalcul.Text = "Exécuter";
            this.radToggleButtonElementExecuterCalcul.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementExecuterCalcul.ToolTipText = "Relance le calcul de mise à l\'échelle";
            this.radToggleButtonElementExecuterCalcul.Click += new System.EventHandler(this.menuCalculer_Click);
            // 
            // radRibbonBarButtonGroupCalculer
            // 
            this.radRibbonBarButtonGroupCalculer.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementCompleterMesures,
            this.radDropDownButtonElementSupprimerContraintes,
            this.radCheckBoxElementBloquerCalcul});
            this.radRibbonBarButtonGroupCalculer.Name = "radRibbonBarButtonGroupCalculer";
            this.radRibbonBarButtonGroupCalculer.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.radRibbonBarButtonGroupCalculer.Padding = new System.Windows.Forms.Padding(1);
            this.radRibbonBarButtonGroupCalculer.ShowBackColor = false;
            this.radRibbonBarButtonGroupCalculer.ShowBorder = false;
            this.radRibbonBarButtonGroupCalculer.Text = "";
            // 
            // radToggleButtonElementCompleterMesures
            // 
            this.radToggleButtonElementCompleterMesures.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementCompleterMesures.Image")));
            this.radToggleButtonElementCompleterMesures.Name = "radToggleButtonElementCompleterMesures";
            this.radToggleButtonElementCompleterMesures.ReadOnly = false;
            this.radToggleButtonElementCompleterMesures.RightToLeft = false;
            this.radToggleButtonElementCompleterMesures.Text = "Compléter les mesures";
            this.radToggleButtonElementCompleterMesures.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radToggleButtonElementCompleterMesures.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radToggleButtonElementCompleterMesures.ToolTipText = "Ajoute des distances et angles droits à la pièce";
            this.radToggleButtonElementCompleterMesures.Click += new System.EventHandler(this.completerLesMesuresToolStripMenuItem_Click);
            // 
            // radDropDownButtonElementSupprimerContraintes
            // 
            this.radDropDownButtonElementSupprimerContraintes.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radDropDownButtonElementSupprimerContraintes.DropDownDirection = global::Telerik.WinControls.UI.RadDirection.Down;
            this.radDropDownButtonElementSupprimerContraintes.ExpandArrowButton = false;
            this.radDropDownButtonElementSupprimerContraintes.Image = ((System.Drawing.Image)(resources.GetObject("radDropDownButtonElementSupprimerContraintes.Image")));
            this.radDropDownButtonElementSupprimerContraintes.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radMenuItemSuppToutesMesures,
            this.radMenuItemSuppTousAnglesDroits,
            this.radMenuItemSuppTousParalleles});
            this.radDropDownButtonElementSupprimerContraintes.Margin = new System.Windows.Forms.Padding(0);
            this.radDropDownButtonElementSupprimerContraintes.Name = "radDropDownButtonElementSupprimerContraintes";
            this.radDropDownButtonElementSupprimerContraintes.Text = "Supprimer les contraintes";
            this.radDropDownButtonElementSupprimerContraintes.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radDropDownButtonElementSupprimerContraintes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radDropDownButtonElementSupprimerContraintes.ToolTipText = "Supprimer toutes les contraintes d\'un type donné";
            this.radDropDownButtonElementSupprimerContraintes.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.radDropDownButtonElementSupprimerContraintes_DropDownOpening);
            // 
            // radMenuItemSuppToutesMesures
            // 
            this.radMenuItemSuppToutesMesures.Name = "radMenuItemSuppToutesMesures";
            this.radMenuItemSuppToutesMesures.Text = "Toutes les mesures";
            this.radMenuItemSuppToutesMesures.ToolTipText = "Supprime toutes les mesures dans la vue";
            this.radMenuItemSuppToutesMesures.Click += new System.EventHandler(this.toutesLesmesuresToolStripMenuItem_Click);
            // 
            // radMenuItemSuppTousAnglesDroits
            // 
            this.radMenuItemSuppTousAnglesDroits.Name = "radMenuItemSuppTousAnglesDroits";
            this.radMenuItemSuppTousAnglesDroits.Text = "Tous les angles droits";
            this.radMenuItemSuppTousAnglesDroits.ToolTipText = "Supprime toutes les contraintes d\'angle droit dans la vue";
            this.radMenuItemSuppTousAnglesDroits.Click += new System.EventHandler(this.tousLesAnglesToolStripMenuItem_Click);
            // 
            // radMenuItemSuppTousParalleles
            // 
            this.radMenuItemSuppTousParalleles.Name = "radMenuItemSuppTousParalleles";
            this.radMenuItemSuppTousParalleles.Text = "Tous les parallélismes";
            this.radMenuItemSuppTousParalleles.ToolTipText = "Supprime toutes les de parallélisme dans la vue";
            this.radMenuItemSuppTousParalleles.Click += new System.EventHandler(this.tousLesParallelismesToolStripMenuItem_Click);
            // 
            // radCheckBoxElementBloquerCalcul
            // 
            this.radCheckBoxElementBloquerCalcul.Checked = false;
            this.radCheckBoxElementBloquerCalcul.Name = "radCheckBoxElementBloquerCalcul";
            this.radCheckBoxElementBloquerCalcul.ReadOnly = false;
            this.radCheckBoxElementBloquerCalcul.Text = " Bloquer le calcul auto";
            this.radCheckBoxElementBloquerCalcul.ToolTipText = "Autorise ou non le calcul de mise à l\'échelle à chaque nouvelle contrainte";
            this.radCheckBoxElementBloquerCalcul.Click += new System.EventHandler(this.menuBloquerCalcul_Click);
            // 
            // radRibbonBarGroupMesurePiece
            // 
            this.radRibbonBarGroupMesurePiece.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementOrienterPiece,
            this.radToggleButtonElementDecouperPiece});
            this.radRibbonBarGroupMesurePiece.Name = "radRibbonBarGroupMesurePiece";
            this.radRibbonBarGroupMesurePiece.Text = "Pièce";
            // 
            // radToggleButtonElementOrienterPiece
            // 
            this.radToggleButtonElementOrienterPiece.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementOrienterPiece.Image")));
            this.radToggleButtonElementOrienterPiece.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementOrienterPiece.Name = "radToggleButtonElementOrienterPiece";
            this.radToggleButtonElementOrienterPiece.ReadOnly = false;
            this.radToggleButtonElementOrienterPiece.Text = "Orienter";
            this.radToggleButtonElementOrienterPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementOrienterPiece.ToolTipText = "Change l\'orientation de la pièce";
            this.radToggleButtonElementOrienterPiece.Click += new System.EventHandler(this.menuOrienterPiece_Click);
            // 
            // radToggleButtonElementDecouperPiece
            // 
            this.radToggleButtonElementDecouperPiece.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDecouperPiece.Image")));
            this.radToggleButtonElementDecouperPiece.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDecouperPiece.Name = "radToggleButtonElementDecouperPiece";
            this.radToggleButtonElementDecouperPiece.ReadOnly = false;
            this.radToggleButtonElementDecouperPiece.Text = "Découper";
            this.radToggleButtonElementDecouperPiece.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDecouperPiece.ToolTipText = "Séparation d\'une pièce en plusieurs parties";
            this.radToggleButtonElementDecouperPiece.Click += new System.EventHandler(this.decouperUnePieceToolStripMenuItem_Click);
            // 
            // radRibbonBarGroupAppareil3D
            // 
            this.radRibbonBarGroupAppareil3D.Items.AddRange(new global::Telerik.WinControls.RadItem[] {
            this.radToggleButtonElementDeplacerAppareil3D,
            this.radButtonElementLaserDisto3D,
            this.radButtonElementMesurerDisto3D});
            this.radRibbonBarGroupAppareil3D.Name = "radRibbonBarGroupAppareil3D";
            this.radRibbonBarGroupAppareil3D.Text = "3D Disto";
            // 
            // radToggleButtonElementDeplacerAppareil3D
            // 
            this.radToggleButtonElementDeplacerAppareil3D.Image = ((System.Drawing.Image)(resources.GetObject("radToggleButtonElementDeplacerAppareil3D.Image")));
            this.radToggleButtonElementDeplacerAppareil3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radToggleButtonElementDeplacerAppareil3D.Name = "radToggleButtonElementDeplacerAppareil3D";
            this.radToggleButtonElementDeplacerAppareil3D.ReadOnly = false;
            this.radToggleButtonElementDeplacerAppareil3D.Text = "Déplacer";
            this.radToggleButtonElementDeplacerAppareil3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radToggleButtonElementDeplacerAppareil3D.ToolTipText = "Repositionnement ou vérification de la position de l\'appareil Leica 3D";
            this.radToggleButtonElementDeplacerAppareil3D.Click += new System.EventHandler(this.toolStripButtonDeplaceEtControle_Click);
            // 
            // radButtonElementLaserDisto3D
            // 
            this.radButtonElementLaserDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementLaserDisto3D.Image")));
            this.radButtonElementLaserDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementLaserDisto3D.Name = "radButtonElementLaserDisto3D";
            this.radButtonElementLaserDisto3D.Text = "Laser";
            this.radButtonElementLaserDisto3D.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.radButtonElementLaserDisto3D.ToolTipText = "Allume ou éteint le laser du 3D Disto";
            this.radButtonElementLaserDisto3D.Click += new System.EventHandler(this.laserToolStripMenuItem_Click);
            // 
            // radButtonElementMesurerDisto3D
            // 
            this.radButtonElementMesurerDisto3D.Image = ((System.Drawing.Image)(resources.GetObject("radButtonElementMesurerDisto3D.Image")));
            this.radButtonElementMesurerDisto3D.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.radButtonElementMesurerDisto3D.Name = "radButtonElementMesurerDisto3D";
            this.radButtonElementMesurerDisto3D.Text = "Mesurer";
            
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
