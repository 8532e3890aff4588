/*
 * Holds the main window's fields in one place so every part of FormPrincipale reads the same
 * instances. These include the ribbon, quick-access and application-menu elements, the display
 * toolstrip, the status bar, the docking manager with its three panes, and the tabbed views. It
 * also keeps the engine and device callbacks and the state of the running command plus one command
 * set aside. The command fields start at AUCUNE, an empty string or IntPtr.Zero. PostMessage is
 * the only method; it queues a message for the form's own WndProc through BeginInvoke instead of
 * calling the Win32 API.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Telerik.WinControls.UI;
using VizaLien;

namespace TalteNex
{
    /// <summary>
    /// Declarations of the main window: the controls built by InitializeComponent (parts 1 to 4),
    /// the docking panes and the state fields the other parts of the class share.
    /// </summary>
    public partial class FormPrincipale
    {
        #region Controls of the designer
        /// <summary>
        /// Starts null, so any code that disposes it has to allow for null until it is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// The ribbon fields are declared tab by tab. Each RibbonTab is followed by its
        /// RadRibbonBarGroups, each group by its elements, and each RadRibbonBarButtonGroup by the
        /// elements declared after it, so a new element is easiest to find next to its group.
        /// </summary>
        private Telerik.WinControls.UI.RadRibbonBar radRibbonBar;
        private Telerik.WinControls.UI.RibbonTab ribbonTabAccueil;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupPreferences;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementPreferencesTalteNex;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementPreferencesProjet;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDonnees;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDonneesGenerales;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDonneesProjet;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupAppareilMesure;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementConfigurerAppareil;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementDéfinirAppareil;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSelectionRapideOldBluetooth;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSelectionRapideTelemetreSmart;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem3;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSelectionRapideTelemetre3D;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSelectionRapideDisto3D;
        /// <summary>
        /// The ribbon toggles for Bluetooth and Disto3D have separate twins in the quick-access
        /// bar, radToggleQuickTBElementBluetooth and radToggleQuickTBElementDisto3D. Each is its
        /// own object with its own toggle state, so changing one does not change the other by
        /// itself.
        /// </summary>
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementBluetooth;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDisto3D;
        private Telerik.WinControls.UI.RibbonTab ribbonTabMesure;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupMesurer;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementMesureDist;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupMesurer;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementHauteurPoint;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDiffNiveau;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupCalculer;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementExecuterCalcul;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupCalculer;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementCompleterMesures;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementSupprimerContraintes;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSuppToutesMesures;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSuppTousAnglesDroits;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSuppTousParalleles;
        private Telerik.WinControls.UI.RadCheckBoxElement radCheckBoxElementBloquerCalcul;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupMesurePiece;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementOrienterPiece;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDecouperPiece;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupAppareil3D;
        /// <summary>
        /// The same pairing applies to the 3D-device elements here:
        /// radToggleQuickTBElementDeplacerAppareil3D, radQuickTBElementLaserDisto3D and
        /// radQuickTBElementMesurerDisto3D are separate instances with matching names.
        /// </summary>
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDeplacerAppareil3D;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementLaserDisto3D;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementMesurerDisto3D;
        private Telerik.WinControls.UI.RibbonTab ribbonTabObjets;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupBatiment;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinMur;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinPlafond;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupDessinObjBat;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinPoteau;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinPoutres;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinObjets3D;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinPoteauGrand;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupOuvertures;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinOuverture;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupOuverture;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinOuvEmbrasure;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinOuvAutresPieces;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupObjetAutre;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinPoints;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinEquipements;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDessinContrainte;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupDessinContraintes;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinAnglesDroits;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinParallélismes;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDessinLiaisons;
        private Telerik.WinControls.UI.RibbonTab ribbonTabBatiment;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupBatNiveau;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementNiveauOrganiser;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementNiveauAltitude;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupBatNiveau;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementRegrouperSurface;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementPositionNiveau;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementRecalculPosPieces;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupOuvertureNiveau;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDeplaceOuvDansNiveau;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupPieceDansNiveau;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementIntegrerPieceDansNiveau;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupPieceSelect;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDecalerPiece;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementAlignerPiece;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementRotationPiece;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupContourExt;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementCreerContourExterieur;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCreerContExtAuto;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCreerContExtManuelle;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCreerContExtCopie;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemCreerContExtImport;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupContourExt;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementModifierContExt;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementSuppContExt;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupOssature;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementCreerOssature;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupOssature;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementModifierOssature;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementSuppOssature;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementMonterOssature;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemMonterOssatureDalle;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemMonterOssaturePlafond;
        private Telerik.WinControls.UI.RibbonTab ribbonTabInformation;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupQualitatif;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementFichiersLies;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDescriptions;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementZones;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementLegendeZones;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupEtiquettes;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementCreerOuConfigEtiquette;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupConfigAll;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementEtqCreerToutes;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSurPoints;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSurParois;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSurOuvertures;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSurPieces;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSurObjets3D;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementEtqSuivantDescrip;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqDescFichierSelect;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqFichierLie;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqDescriptions;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementNumeroterAuto;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementEtqSelectionneObjet;
        /// <summary>
        /// Label removal is declared as two parallel blocks, one for the view and one for the
        /// project. Each block has the same order: a general item, an "All" item, a separator, then
        /// five per-kind items, so adding an object kind means adding it to both blocks.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementEtqSupp;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppSelect;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppAllInView;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem4;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppPieceInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppParoiInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppOuvertureInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppPointInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppObjet3DInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppInProject;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppAllInProject;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem5;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppPieceInProject;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppParoiInProject;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppOuvertureInProject;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppPointInProject;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEtqSuppObjet3DInProject;
        private Telerik.WinControls.UI.RibbonTab ribbonTabExport;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupCotation;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementCreerCotation;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupCotation;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementCotationDeplacer;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementCotationSupp;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupExport;
        /// <summary>
        /// Export is declared as two drop-downs back to back, a graphic one followed by two items
        /// and a project one followed by four.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementExportGraphique;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportDxfDwg;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportImage;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementExportProjet;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportIFC;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportMiao;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportExcel;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemExportZip;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupPerfEnergie;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementPerfEnergetique;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupImpression;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementImprimer;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementApercuImpression;
        private Telerik.WinControls.UI.RibbonTab ribbonTabAffichage;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupAffPremierPlan;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupAffPremierPlan;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementVoirBoiteHierarchie;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementVoirBoiteCommandes;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementVoirBoiteProprietes;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementParoiElevation;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupOutils;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementOutilsDistance;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupRecherche;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementRechercheParNumero;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementRechercheParDescriptions;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupCouleur;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementChangerCouleur;
        private Telerik.WinControls.UI.RadDropDownButtonElement radDropDownButtonElementSupprimeCouleur;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSupprimerCouleurSelection;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSupprimerCouleurAllType;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSupprimerCouleurInView;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemSupprimerCouleurInProject;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupAide;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementSommaireAide;
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroupAide;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementAideTutoriel;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementAideSiteWeb;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementAideDocuments;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementAPropos;
        /// <summary>
        /// The DEBUG tab and its groups are declared with no #if DEBUG around them, so these fields
        /// exist in every build.
        /// </summary>
        private Telerik.WinControls.UI.RibbonTab ribbonTabDEBUG;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDebugXML;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDebugXML;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDebugNumero;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDebugEtqPts;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDebugEtqSeg;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDebugVoirNun;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDebugOssature;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDebugLiaison;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDebugSegMur;
        private Telerik.WinControls.UI.RadRibbonBarGroup radRibbonBarGroupDebugSimulation3D;
        private Telerik.WinControls.UI.RadButtonElement radButtonElementDebugSaisie3D;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleButtonElementDebugClick3D;
        /// <summary>
        /// The radQuickTB and radToggleQuickTB elements are instances of their own, distinct from
        /// the ribbon elements with matching names, even where both share a label.
        /// </summary>
        private Telerik.WinControls.UI.RadButtonElement radQuickTBElementOuvrir;
        private Telerik.WinControls.UI.RadButtonElement radQuickTBElementEnregistrer;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleQuickTBElementBluetooth;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleQuickTBElementDisto3D;
        private Telerik.WinControls.UI.RadToggleButtonElement radToggleQuickTBElementDeplacerAppareil3D;
        private Telerik.WinControls.UI.RadButtonElement radQuickTBElementLaserDisto3D;
        private Telerik.WinControls.UI.RadButtonElement radQuickTBElementMesurerDisto3D;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemNew;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemOuvrir;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemImportZIP;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEnregistrer;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemEnregistrerSous;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemProjet;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemProjetCompleter;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemProjetRenommer;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemProjetSupprimer;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemVizEdit;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItemAvantFermer;
        private Telerik.WinControls.UI.RadMenuItem radMenuItemFermerProjet;
        /// <summary>
        /// Unlike the ribbon, the display bar and status bar are plain Windows Forms strips whose
        /// entries are ToolStripItems. The toolStripBtn zoom, view and object entries under a
        /// drop-down are ToolStripMenuItems despite their prefix, and toolStripMenuItem1 is
        /// declared as a ToolStripSeparator.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripAffichage;
        private System.Windows.Forms.ToolStripButton toolStripBtnZoomAll;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownZoom;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnTrans;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZoom;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZoomRect;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZoomRotation;
        private System.Windows.Forms.ToolStripDropDownButton toolStripBtnVue3D;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnVueFacade;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnVueIso;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnVueDessus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnBloquerRot;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripBtnParois;
        private System.Windows.Forms.ToolStripButton toolStripBtnMurs;
        private System.Windows.Forms.ToolStripButton toolStripBtnDalles;
        private System.Windows.Forms.ToolStripButton toolStripBtnPlaf;
        private System.Windows.Forms.ToolStripButton toolStripBtnOuv;
        private System.Windows.Forms.ToolStripButton toolStripBtnPoutres;
        private System.Windows.Forms.ToolStripButton toolStripBtnObjets3D;
        private System.Windows.Forms.ToolStripButton toolStripBtnEpais;
        private System.Windows.Forms.ToolStripButton toolStripBtnNoms;
        private System.Windows.Forms.ToolStripButton toolStripBtnPoints;
        private System.Windows.Forms.ToolStripButton toolStripBtnDistance;
        private System.Windows.Forms.ToolStripButton toolStripBtnAngle;
        private System.Windows.Forms.ToolStripButton toolStripBtnCotes;
        private System.Windows.Forms.ToolStripButton toolStripBtnEtq;
        private System.Windows.Forms.ToolStripButton toolStripBtnEquip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
        private System.Windows.Forms.ToolStripDropDownButton toolStripBtnVueObjet2;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnLimiteHab;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnZones;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnRevetements;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnRepere;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnSeuilPorte;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnDimMenuiseries;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnNivInf;
        private System.Windows.Forms.ToolStripMenuItem toolStripBtnNivSup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtnSelMult;
        /// <summary>
        /// The context menu's four entries are plain ToolStripMenuItems. Nothing in these
        /// declarations ties the menu to toolStripAffichage.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuSurToolbarAffichage;
        private System.Windows.Forms.ToolStripMenuItem enhautToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enbasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agaucheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adroiteToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelMenu;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelProtection;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
        /// <summary>
        /// Two different types share the simple name CustomShape, one in
        /// Telerik.WinControls.OldShapeEditor and one in Telerik.WinControls. That is why both
        /// fields spell out their full namespace; a using for both would make the short name
        /// ambiguous.
        /// </summary>
        private Telerik.WinControls.OldShapeEditor.CustomShape customShape1;
        private Telerik.WinControls.CustomShape customShape2;
        // Set in InitializeComponentPart4 but never created there.
        private Telerik.WinControls.UI.RadRibbonBarButtonGroup radRibbonBarButtonGroup1 = new Telerik.WinControls.UI.RadRibbonBarButtonGroup();
        /// <summary>
        /// Field initializers run before any constructor code, so this element, radButtonElement2
        /// below and the button group above already exist, non-null, before the form's constructor
        /// body starts.
        /// </summary>
        private Telerik.WinControls.UI.RadButtonElement radButtonElement1 = new Telerik.WinControls.UI.RadButtonElement();
        private Telerik.WinControls.UI.RadButtonElement radButtonElement2 = new Telerik.WinControls.UI.RadButtonElement();
        #endregion

        #region Docking and views
        // Tabbed views of the client area
        public AllViews clientView;
        /// <summary>
        /// The DockingManager and the three Content panes below have no initializer and stay null
        /// until assigned.
        /// </summary>
        private DockingManager dockingManager;
        // Docked panes: project tree, commands, properties
        private Content contentTree;
        private Content contentProprietes;
        private Content m_contentCommande;
        // Background image of the MDI client area
        private Commun.XD2Components.MdiClientController mdiClientController;
        #endregion

        #region State of the window
        // Project given on the command line, opened by Load
        private string m_strProjetLigneCommande = null;
        /// <summary>
        /// Public, so code outside the form can read or set it. It starts false, as do the two
        /// flags below.
        /// </summary>
        public bool m_bIsOnClose = false;
        private bool m_bProjetSave = false;
        private bool m_TreeIsActif = false;
        // Default text of the status bar menu label
        private string m_strStatusTexte = "";
        // Linked files removed during the session
        private StringCollection m_colstrFichiersLiesSupp = null;
        // Engine callbacks, kept in fields so they live as long as the window
        private VizaPont.CallBackDelegate3 m_delegateGeneric;
        /// <summary>
        /// The three engine callbacks use three distinct delegate types, CallBackDelegate3,
        /// CallBackDelegate2 and CallBackDelegate, so each field can hold only a handler of its own
        /// signature. Clearing or replacing one while the engine still holds its pointer would
        /// leave the engine with a delegate the garbage collector may reclaim.
        /// </summary>
        private VizaPont.CallBackDelegate2 m_delegateModifCommande;
        private VizaPont.CallBackDelegate m_delegateModifProprietesObjet;
        private bool m_bAutoriseLesDelegate = true;
        // Devices
        private delegateTelemetreReception m_delegateReceptionTelemetre;
        /// <summary>
        /// Both device delegates start null. If they are handed to native code, they must stay
        /// referenced here for as long as that code may call them, like the engine callbacks.
        /// </summary>
        private delegateAppareil3DReception m_delegateReceptionAppareil3D;
        #endregion

        #region Commands
        /// <summary>
        /// Starts at AUCUNE, the same value as the first-command and saved-command fields, so all
        /// three command slots begin alike.
        /// </summary>
        private VizaPont.enumCommande m_enumCommande = VizaPont.enumCommande.AUCUNE;
        // First command of a chain of commands
        private VizaPont.enumCommande m_enumPremiereCommande = VizaPont.enumCommande.AUCUNE;
        // Ribbon tab coloured while its command runs
        private RibbonTab _ribbonTabCommande = null;
        // View made for the running command, closed when it ends
        private IntPtr m_refVueCreePourCommande = IntPtr.Zero;
        // Command put aside while another runs over it
        private Control m_commandeSauvegarde = null;
        /// <summary>
        /// Together with m_commandeSauvegarde, these three fields describe one saved command: its
        /// command value, full title and view. A save or restore that writes only some of the four
        /// would leave values from two different commands side by side.
        /// </summary>
        private VizaPont.enumCommande m_enumCommandeSauvegarde = VizaPont.enumCommande.AUCUNE;
        private string m_strFullTitleCommandeSauvegarde = "";
        /// <summary>
        /// Views are held here as IntPtr, while the VizEditNatif calls take an Int32 ptrVue, so
        /// passing one to the other needs an explicit conversion such as ToInt32().
        /// </summary>
        private IntPtr m_refVueCommandeSauvegarde = IntPtr.Zero;
        #endregion

        /// <summary>
        /// Codes of the project tree's sections (TreeProjet.TypeTree).
        /// </summary>
        public static class TYPE_TREE
        {
            /// <summary>
            /// Public const values are copied into every assembly that uses them at compile time,
            /// so changing one requires rebuilding those assemblies. Root is -1, outside the run of
            /// section codes.
            /// </summary>
            public const short Root = -1;
            /// <summary>
            /// Items starts the run at 0 and each following section adds one, so the five section
            /// codes are 0 to 4; Descrip, for example, is 2.
            /// </summary>
            public const short Items = 0;
            public const short Fichiers = 1;
            public const short Descrip = 2;
            public const short Canevas = 3;
            public const short Facades = 4;
        }

        /// <summary>
        /// Posts the message to the window's queue: WndProc receives it once the current handler
        /// has returned.
        /// </summary>
        private bool PostMessage(IntPtr hWnd, uint uiMsg, IntPtr wParam, IntPtr lParam)
        {
            // BeginInvoke puts the lambda on the form's UI-thread message queue and returns at
            // once, so no Win32 PostMessage is made and hWnd only fills the Message. BeginInvoke
            // throws InvalidOperationException if the form's handle has not been created yet.
            BeginInvoke(new Action(() =>
            {
                // The cast to int is unchecked and keeps every bit of uiMsg. For example,
                // WM_KEYDOWN, 0x0100, arrives as Msg 256.
                Message m = Message.Create(hWnd, (int)uiMsg, wParam, lParam);
                // WndProc is called directly, so the message never passes through the message
                // loop. Filters added with Application.AddMessageFilter and PreProcessMessage do
                // not see it, and this form's WndProc handles it even when hWnd names another
                // window.
                WndProc(ref m);
            }));
            // Always true, whether or not WndProc later handles the message, so a caller cannot
            // use the result to detect a failure.
            return true;
        }
    }
}
