namespace TalteNex.Forms
{
    partial class Options
    {
        /// <summary>
        /// Lays out the pages of the preferences: general, buildings, calculation, interface,
        /// colours, labels and texts (one sub-page per kind of text). The handlers are in Options.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radGeneralPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRep = new System.Windows.Forms.TextBox();
            this.buttonChangerRep = new Telerik.WinControls.UI.RadButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.radDropDownListLongueur = new Telerik.WinControls.UI.RadDropDownList();
            this.label4 = new System.Windows.Forms.Label();
            this.radDropDownListAngle = new Telerik.WinControls.UI.RadDropDownList();
            this.label5 = new System.Windows.Forms.Label();
            this.radioButtonAffCentimetre = new Telerik.WinControls.UI.RadRadioButton();
            this.radioButtonAffMillimetre = new Telerik.WinControls.UI.RadRadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBoxDureeSaveAuto = new Telerik.WinControls.UI.RadCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.numericEditMinutesSaveAuto = new Commun.XD2Components.Controls.NumericEdit();
            this.checkBoxEntreeAutoMesure = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxSortieSiPieceMesuree = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxExcelEnLocal = new Telerik.WinControls.UI.RadCheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericEditLignePrint = new Commun.XD2Components.Controls.NumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBoxAfficherEcartContrainte = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxAfficherContraintesPosition = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxAfficherTexteAngles = new Telerik.WinControls.UI.RadCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericEditTailleAngleDroit = new Commun.XD2Components.Controls.NumericEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxCotationOuvertures = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxCotationEnCentimetre = new Telerik.WinControls.UI.RadCheckBox();
            this.checkBoxCotationPourteHorz = new Telerik.WinControls.UI.RadCheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericEditLimitePoutreHorz = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite0 = new System.Windows.Forms.Label();
            this.radBatimentsPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.numericEditMurExtIsole = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numericEditMurExtNonIsole = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.numericEditMurIntPorteur = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numericEditCloisonIsolee = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numericEditCloisonIsoleePhonique = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.numericEditCloisonSimple = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.numericEditDalle = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite7 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numericEditDormantPorte = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite8 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.numericEditDormantFenetre = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite9 = new System.Windows.Forms.Label();
            this.radCalculPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.numericEditHauteurLimite = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite11 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.numericEditTolDistance = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite10 = new System.Windows.Forms.Label();
            this.checkBoxPoucentageTolDist = new Telerik.WinControls.UI.RadCheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.numericEditTolAngle = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUniteAngle1 = new System.Windows.Forms.Label();
            this.radInterfacePageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numericEditTailleMenus = new Commun.XD2Components.Controls.NumericEdit();
            this.label31 = new System.Windows.Forms.Label();
            this.numericEditTailleIcones = new Commun.XD2Components.Controls.NumericEdit();
            this.radCheckBoxAfficherMenuSurSelection = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxClavierNumerique = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxAncrageDialogue = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxOrdonnerNiveaux = new Telerik.WinControls.UI.RadCheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.radCheckBoxEffacerChampsOuverture3D = new Telerik.WinControls.UI.RadCheckBox();
            this.label33 = new System.Windows.Forms.Label();
            this.numericEditEcartInfOuv = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite12 = new System.Windows.Forms.Label();
            this.radCouleursPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.radButtonColorParois = new Telerik.WinControls.UI.RadButton();
            this.label36 = new System.Windows.Forms.Label();
            this.radButtonColorTextePieces = new Telerik.WinControls.UI.RadButton();
            this.label37 = new System.Windows.Forms.Label();
            this.radButtonColorFondContourExt = new Telerik.WinControls.UI.RadButton();
            this.label38 = new System.Windows.Forms.Label();
            this.radDropDownListHachuresFondExt = new Telerik.WinControls.UI.RadDropDownList();
            this.label39 = new System.Windows.Forms.Label();
            this.radButtonColorMurs = new Telerik.WinControls.UI.RadButton();
            this.label40 = new System.Windows.Forms.Label();
            this.radButtonColorOuvertures = new Telerik.WinControls.UI.RadButton();
            this.label41 = new System.Windows.Forms.Label();
            this.radButtonColorPlafond = new Telerik.WinControls.UI.RadButton();
            this.label42 = new System.Windows.Forms.Label();
            this.radButtonColorPlafVert = new Telerik.WinControls.UI.RadButton();
            this.label43 = new System.Windows.Forms.Label();
            this.radButtonColorLimiteHabitable = new Telerik.WinControls.UI.RadButton();
            this.label44 = new System.Windows.Forms.Label();
            this.radButtonColorContraintes = new Telerik.WinControls.UI.RadButton();
            this.label45 = new System.Windows.Forms.Label();
            this.radButtonColorPoutres = new Telerik.WinControls.UI.RadButton();
            this.label46 = new System.Windows.Forms.Label();
            this.radButtonColorObjets3D = new Telerik.WinControls.UI.RadButton();
            this.label47 = new System.Windows.Forms.Label();
            this.radButtonColorCotations = new Telerik.WinControls.UI.RadButton();
            this.label48 = new System.Windows.Forms.Label();
            this.radButtonColorNiveauSupérieur = new Telerik.WinControls.UI.RadButton();
            this.label49 = new System.Windows.Forms.Label();
            this.radButtonColorNiveauInférieur = new Telerik.WinControls.UI.RadButton();
            this.label50 = new System.Windows.Forms.Label();
            this.radButtonColorSelection = new Telerik.WinControls.UI.RadButton();
            this.label51 = new System.Windows.Forms.Label();
            this.radButtonColorRepere = new Telerik.WinControls.UI.RadButton();
            this.label52 = new System.Windows.Forms.Label();
            this.numericEditLongueurRepere = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite13 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.radButtonColorEtiquettes = new Telerik.WinControls.UI.RadButton();
            this.label55 = new System.Windows.Forms.Label();
            this.radButtonColorEtqFond = new Telerik.WinControls.UI.RadButton();
            this.radCheckBoxEtqTransparent = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxEtqAvecLien = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxEtqAvecCadre = new Telerik.WinControls.UI.RadCheckBox();
            this.label56 = new System.Windows.Forms.Label();
            this.radButtonColorLégendes = new Telerik.WinControls.UI.RadButton();
            this.label57 = new System.Windows.Forms.Label();
            this.radButtonColorLegendeFond = new Telerik.WinControls.UI.RadButton();
            this.radCheckBoxLegendeTransparent = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxLegendeAvecCadre = new Telerik.WinControls.UI.RadCheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.radButtonColorElevationTraits = new Telerik.WinControls.UI.RadButton();
            this.label60 = new System.Windows.Forms.Label();
            this.radButtonColorElevationTextes = new Telerik.WinControls.UI.RadButton();
            this.label61 = new System.Windows.Forms.Label();
            this.radButtonColorElevationFondMurs = new Telerik.WinControls.UI.RadButton();
            this.label62 = new System.Windows.Forms.Label();
            this.radButtonColorElevationFondOuvertures = new Telerik.WinControls.UI.RadButton();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.radButtonColorParoisIntérieurs3d = new Telerik.WinControls.UI.RadButton();
            this.label65 = new System.Windows.Forms.Label();
            this.radButtonColorParoisExtérieurs3d = new Telerik.WinControls.UI.RadButton();
            this.label66 = new System.Windows.Forms.Label();
            this.radButtonColorSol3d = new Telerik.WinControls.UI.RadButton();
            this.label67 = new System.Windows.Forms.Label();
            this.radButtonColorSensOuvrant3d = new Telerik.WinControls.UI.RadButton();
            this.label68 = new System.Windows.Forms.Label();
            this.radButtonColorFondEcran3d = new Telerik.WinControls.UI.RadButton();
            this.label69 = new System.Windows.Forms.Label();
            this.radButtonColorPlafond3d = new Telerik.WinControls.UI.RadButton();
            this.label70 = new System.Windows.Forms.Label();
            this.radButtonColorPoints3d = new Telerik.WinControls.UI.RadButton();
            this.label71 = new System.Windows.Forms.Label();
            this.radButtonColorPoutresBois3d = new Telerik.WinControls.UI.RadButton();
            this.label72 = new System.Windows.Forms.Label();
            this.radButtonColorPoutresBetAci3d = new Telerik.WinControls.UI.RadButton();
            this.label73 = new System.Windows.Forms.Label();
            this.radButtonColorObjets3Den3d = new Telerik.WinControls.UI.RadButton();
            this.label74 = new System.Windows.Forms.Label();
            this.numericEditDimensionPoints3d = new Commun.XD2Components.Controls.NumericEdit();
            this.labelUnite14 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.radTrackBarLumiereAmbiante = new Telerik.WinControls.UI.RadTrackBar();
            this.label76 = new System.Windows.Forms.Label();
            this.radTrackBarLumiereDirectionnelle = new Telerik.WinControls.UI.RadTrackBar();
            this.label77 = new System.Windows.Forms.Label();
            this.radTrackBarReflection = new Telerik.WinControls.UI.RadTrackBar();
            this.radEtqPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.label78 = new System.Windows.Forms.Label();
            this.radCheckBoxEtqNumeroObjet = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxEtqNumeroObjet = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxEtqDescriptions = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxEtqDescriptions = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxEtqFichiersLies = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxEtqFichiersLies = new Telerik.WinControls.UI.RadTextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.radCheckBoxPtsCoordonnées = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPtsCoordonnées = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPtsHauteurPlafond = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPtsHauteurPlafond = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPtsHauteur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPtsHauteur = new Telerik.WinControls.UI.RadTextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.radCheckBoxParoiHauteur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxParoiHauteur = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxParoiLinéaire = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxParoiLinéaire = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxParoiSurfaceMur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxParoiSurfaceMur = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxParoiAvecOuvertures = new Telerik.WinControls.UI.RadCheckBox();
            this.label81 = new System.Windows.Forms.Label();
            this.radCheckBoxOuvType = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvType = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvOuvrant = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvOuvrant = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvForme = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvForme = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvLargeur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvLargeur = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvHauteur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvHauteur = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvFlèche = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvFlèche = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvAllège = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvAllège = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvLinteau = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvLinteau = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvEpaisseurMur = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvEpaisseurMur = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxOuvEpaisseurEmbrasure = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxOuvEpaisseurEmbrasure = new Telerik.WinControls.UI.RadTextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.radCheckBoxPiecePérimètre = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPiecePérimètre = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceSurfaceSol = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceSurfaceSol = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceSurfaceHabitable = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceSurfaceHabitable = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceSurfaceMurs = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceSurfaceMurs = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceSurfacePlafond = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceSurfacePlafond = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceVolume = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceVolume = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceDifférenceNiveau = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceDifférenceNiveau = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceHauteurPlafond = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxPieceHauteurPlafond = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxPieceAvecOuvertures = new Telerik.WinControls.UI.RadCheckBox();
            this.radCheckBoxPieceAvecMursInt = new Telerik.WinControls.UI.RadCheckBox();
            this.label83 = new System.Windows.Forms.Label();
            this.radCheckBoxFacadePérimètre = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxFacadePérimètre = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxFacadeSurface = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxFacadeSurface = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxFacadeHauteurMax = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxFacadeHauteurMax = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxFacadeAvecOuvertures = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextesPageView = new Telerik.WinControls.UI.RadPageViewPage();
            this.radPageViewTextes = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewTextesDefault = new Telerik.WinControls.UI.RadPageViewPage();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownDefault = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesDefault = new Commun.XD2Components.Controls.NumericEdit();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.label84 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.radTextBoxPoutreHorz = new Telerik.WinControls.UI.RadTextBox();
            this.radPageViewTextesNomsPieces = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesNomsPieces = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownNomsPieces = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel5 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesNomsPieces = new Commun.XD2Components.Controls.NumericEdit();
            this.radCheckBoxNomsPiecesFondBlanc = new Telerik.WinControls.UI.RadCheckBox();
            this.label86 = new System.Windows.Forms.Label();
            this.radCheckBoxAddPieceHauteurPlafond = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxAddPieceHauteurPlafond = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxAddPieceSurfaceSol = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxAddPieceSurfaceSol = new Telerik.WinControls.UI.RadTextBox();
            this.radCheckBoxAddPieceSurfaceHabitable = new Telerik.WinControls.UI.RadCheckBox();
            this.radTextBoxAddPieceSurfaceHabitable = new Telerik.WinControls.UI.RadTextBox();
            this.radPageViewTextesEtiquettes = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesEtiquettes = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel6 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownEtiquettes = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel7 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesEtiquettes = new Commun.XD2Components.Controls.NumericEdit();
            this.radPageViewTextesCotations = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesCotations = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel8 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownCotations = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel9 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesCotations = new Commun.XD2Components.Controls.NumericEdit();
            this.radPageViewTextesContraintes = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesContraintes = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel10 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownContraintes = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel11 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesContraintes = new Commun.XD2Components.Controls.NumericEdit();
            this.radCheckBoxContraintesFondBlanc = new Telerik.WinControls.UI.RadCheckBox();
            this.radPageViewTextesDimMenuiseries = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesDimOuv = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel12 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownOuv = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel13 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesDimOuv = new Commun.XD2Components.Controls.NumericEdit();
            this.radCheckBoxDimOuvFondBlanc = new Telerik.WinControls.UI.RadCheckBox();
            this.radPageViewTextesLegendes = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesLegendes = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel14 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownLegendes = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel15 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesLegendes = new Commun.XD2Components.Controls.NumericEdit();
            this.label87 = new System.Windows.Forms.Label();
            this.radTextBoxTitreLegende = new Telerik.WinControls.UI.RadTextBox();
            this.radPageViewTextesVuesElevation = new Telerik.WinControls.UI.RadPageViewPage();
            this.radCheckBoxTextesElevation = new Telerik.WinControls.UI.RadCheckBox();
            this.radLabel16 = new Telerik.WinControls.UI.RadLabel();
            this.radFontDropDownElevation = new Telerik.WinControls.UI.RadFontDropDownList();
            this.radLabel17 = new Telerik.WinControls.UI.RadLabel();
            this.numericEditTextesElevation = new Commun.XD2Components.Controls.NumericEdit();
            this.radCheckBoxElevationFondBlanc = new Telerik.WinControls.UI.RadCheckBox();
            this.btnOK = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnAnnuler = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.buttonDefault = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.radPageViewTheme = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewTheme.SuspendLayout();
            this.radGeneralPageView.SuspendLayout();
            this.radBatimentsPageView.SuspendLayout();
            this.radCalculPageView.SuspendLayout();
            this.radInterfacePageView.SuspendLayout();
            this.radCouleursPageView.SuspendLayout();
            this.radEtqPageView.SuspendLayout();
            this.radTextesPageView.SuspendLayout();
            this.radPageViewTextes.SuspendLayout();
            this.radPageViewTextesDefault.SuspendLayout();
            this.radPageViewTextesNomsPieces.SuspendLayout();
            this.radPageViewTextesEtiquettes.SuspendLayout();
            this.radPageViewTextesCotations.SuspendLayout();
            this.radPageViewTextesContraintes.SuspendLayout();
            this.radPageViewTextesDimMenuiseries.SuspendLayout();
            this.radPageViewTextesLegendes.SuspendLayout();
            this.radPageViewTextesVuesElevation.SuspendLayout();
            this.SuspendLayout();
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            this.radPageViewTheme.Controls.Add(this.radGeneralPageView);
            this.radPageViewTheme.Controls.Add(this.radBatimentsPageView);
            this.radPageViewTheme.Controls.Add(this.radCalculPageView);
            this.radPageViewTheme.Controls.Add(this.radInterfacePageView);
            this.radPageViewTheme.Controls.Add(this.radCouleursPageView);
            this.radPageViewTheme.Controls.Add(this.radEtqPageView);
            this.radPageViewTheme.Controls.Add(this.radTextesPageView);
            //
            // radPageViewTheme
            //
            this.radPageViewTheme.Location = new System.Drawing.Point(8, 8);
            this.radPageViewTheme.Name = "radPageViewTheme";
            this.radPageViewTheme.Size = new System.Drawing.Size(780, 512);
            this.radPageViewTheme.TabIndex = 0;
            this.radPageViewTheme.SelectedPageChanged += new System.EventHandler(this.radPageViewTheme_SelectedPageChanged);
            this.radGeneralPageView.Controls.Add(this.label1);
            this.radGeneralPageView.Controls.Add(this.textBoxRep);
            this.radGeneralPageView.Controls.Add(this.buttonChangerRep);
            this.radGeneralPageView.Controls.Add(this.label2);
            this.radGeneralPageView.Controls.Add(this.label3);
            this.radGeneralPageView.Controls.Add(this.radDropDownListLongueur);
            this.radGeneralPageView.Controls.Add(this.label4);
            this.radGeneralPageView.Controls.Add(this.radDropDownListAngle);
            this.radGeneralPageView.Controls.Add(this.label5);
            this.radGeneralPageView.Controls.Add(this.radioButtonAffCentimetre);
            this.radGeneralPageView.Controls.Add(this.radioButtonAffMillimetre);
            this.radGeneralPageView.Controls.Add(this.label6);
            this.radGeneralPageView.Controls.Add(this.checkBoxDureeSaveAuto);
            this.radGeneralPageView.Controls.Add(this.label7);
            this.radGeneralPageView.Controls.Add(this.numericEditMinutesSaveAuto);
            this.radGeneralPageView.Controls.Add(this.checkBoxEntreeAutoMesure);
            this.radGeneralPageView.Controls.Add(this.checkBoxSortieSiPieceMesuree);
            this.radGeneralPageView.Controls.Add(this.checkBoxExcelEnLocal);
            this.radGeneralPageView.Controls.Add(this.label8);
            this.radGeneralPageView.Controls.Add(this.label9);
            this.radGeneralPageView.Controls.Add(this.numericEditLignePrint);
            this.radGeneralPageView.Controls.Add(this.label10);
            this.radGeneralPageView.Controls.Add(this.checkBoxAfficherEcartContrainte);
            this.radGeneralPageView.Controls.Add(this.checkBoxAfficherContraintesPosition);
            this.radGeneralPageView.Controls.Add(this.checkBoxAfficherTexteAngles);
            this.radGeneralPageView.Controls.Add(this.label11);
            this.radGeneralPageView.Controls.Add(this.numericEditTailleAngleDroit);
            this.radGeneralPageView.Controls.Add(this.label12);
            this.radGeneralPageView.Controls.Add(this.checkBoxCotationOuvertures);
            this.radGeneralPageView.Controls.Add(this.checkBoxCotationEnCentimetre);
            this.radGeneralPageView.Controls.Add(this.checkBoxCotationPourteHorz);
            this.radGeneralPageView.Controls.Add(this.label13);
            this.radGeneralPageView.Controls.Add(this.numericEditLimitePoutreHorz);
            this.radGeneralPageView.Controls.Add(this.labelUnite0);
            //
            // radGeneralPageView
            //
            this.radGeneralPageView.AutoScroll = true;
            this.radGeneralPageView.Name = "radGeneralPageView";
            this.radGeneralPageView.Text = "Général";
            this.radGeneralPageView.UseVisualStyleBackColor = true;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 17);
            this.label1.Name = "label1";
            this.label1.Text = "Répertoire par défaut des projets";
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // textBoxRep
            //
            this.textBoxRep.Location = new System.Drawing.Point(28, 38);
            this.textBoxRep.Name = "textBoxRep";
            this.textBoxRep.Size = new System.Drawing.Size(260, 20);
            this.textBoxRep.ReadOnly = true;
            //
            // buttonChangerRep
            //
            this.buttonChangerRep.Location = new System.Drawing.Point(296, 37);
            this.buttonChangerRep.Name = "buttonChangerRep";
            this.buttonChangerRep.Size = new System.Drawing.Size(80, 22);
            this.buttonChangerRep.Text = "Changer...";
            this.buttonChangerRep.Click += new System.EventHandler(this.buttonChangerRep_Click);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 77);
            this.label2.Name = "label2";
            this.label2.Text = "Unités";
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 101);
            this.label3.Name = "label3";
            this.label3.Text = "Longueurs :";
            //
            // radDropDownListLongueur
            //
            this.radDropDownListLongueur.Location = new System.Drawing.Point(216, 98);
            this.radDropDownListLongueur.Name = "radDropDownListLongueur";
            this.radDropDownListLongueur.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListLongueur.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListLongueur.Items.Add("Mètre");
            this.radDropDownListLongueur.Items.Add("Centimètre");
            this.radDropDownListLongueur.Items.Add("Millimètre");
            this.radDropDownListLongueur.Items.Add("Pied");
            this.radDropDownListLongueur.Items.Add("Pouce");
            this.radDropDownListLongueur.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListUnites_SelectedIndexChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 127);
            this.label4.Name = "label4";
            this.label4.Text = "Angles :";
            //
            // radDropDownListAngle
            //
            this.radDropDownListAngle.Location = new System.Drawing.Point(216, 124);
            this.radDropDownListAngle.Name = "radDropDownListAngle";
            this.radDropDownListAngle.Size = new System.Drawing.Size(120, 20);
            this.radDropDownListAngle.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListAngle.Items.Add("Degré");
            this.radDropDownListAngle.Items.Add("Radian");
            this.radDropDownListAngle.Items.Add("Grade");
            this.radDropDownListAngle.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.radDropDownListAngle_SelectedIndexChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 153);
            this.label5.Name = "label5";
            this.label5.Text = "Précision d'affichage :";
            //
            // radioButtonAffCentimetre
            //
            this.radioButtonAffCentimetre.Location = new System.Drawing.Point(156, 150);
            this.radioButtonAffCentimetre.Name = "radioButtonAffCentimetre";
            this.radioButtonAffCentimetre.AutoSize = true;
            this.radioButtonAffCentimetre.Text = "Au centimètre";
            //
            // radioButtonAffMillimetre
            //
            this.radioButtonAffMillimetre.Location = new System.Drawing.Point(266, 150);
            this.radioButtonAffMillimetre.Name = "radioButtonAffMillimetre";
            this.radioButtonAffMillimetre.AutoSize = true;
            this.radioButtonAffMillimetre.Text = "Au millimètre";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 185);
            this.label6.Name = "label6";
            this.label6.Text = "Sauvegarde et mesures";
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // checkBoxDureeSaveAuto
            //
            this.checkBoxDureeSaveAuto.Location = new System.Drawing.Point(28, 206);
            this.checkBoxDureeSaveAuto.Name = "checkBoxDureeSaveAuto";
            this.checkBoxDureeSaveAuto.AutoSize = true;
            this.checkBoxDureeSaveAuto.Text = "Sauvegarde automatique";
            this.checkBoxDureeSaveAuto.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBoxDureeSaveAuto_ToggleStateChanged);
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(28, 233);
            this.label7.Name = "label7";
            this.label7.Text = "Intervalle (minutes) :";
            //
            // numericEditMinutesSaveAuto
            //
            this.numericEditMinutesSaveAuto.Location = new System.Drawing.Point(216, 230);
            this.numericEditMinutesSaveAuto.Name = "numericEditMinutesSaveAuto";
            this.numericEditMinutesSaveAuto.Size = new System.Drawing.Size(70, 20);
            //
            // checkBoxEntreeAutoMesure
            //
            this.checkBoxEntreeAutoMesure.Location = new System.Drawing.Point(28, 256);
            this.checkBoxEntreeAutoMesure.Name = "checkBoxEntreeAutoMesure";
            this.checkBoxEntreeAutoMesure.AutoSize = true;
            this.checkBoxEntreeAutoMesure.Text = "Entrer automatiquement dans la mesure";
            //
            // checkBoxSortieSiPieceMesuree
            //
            this.checkBoxSortieSiPieceMesuree.Location = new System.Drawing.Point(28, 280);
            this.checkBoxSortieSiPieceMesuree.Name = "checkBoxSortieSiPieceMesuree";
            this.checkBoxSortieSiPieceMesuree.AutoSize = true;
            this.checkBoxSortieSiPieceMesuree.Text = "Sortir de la mesure quand la pièce est mesurée";
            //
            // checkBoxExcelEnLocal
            //
            this.checkBoxExcelEnLocal.Location = new System.Drawing.Point(28, 304);
            this.checkBoxExcelEnLocal.Name = "checkBoxExcelEnLocal";
            this.checkBoxExcelEnLocal.AutoSize = true;
            this.checkBoxExcelEnLocal.Text = "Export Excel sans Excel (modèle local)";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 337);
            this.label8.Name = "label8";
            this.label8.Text = "Impression";
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 361);
            this.label9.Name = "label9";
            this.label9.Text = "Epaisseur des traits (pixels) :";
            //
            // numericEditLignePrint
            //
            this.numericEditLignePrint.Location = new System.Drawing.Point(216, 358);
            this.numericEditLignePrint.Name = "numericEditLignePrint";
            this.numericEditLignePrint.Size = new System.Drawing.Size(70, 20);
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 393);
            this.label10.Name = "label10";
            this.label10.Text = "Contraintes";
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // checkBoxAfficherEcartContrainte
            //
            this.checkBoxAfficherEcartContrainte.Location = new System.Drawing.Point(28, 414);
            this.checkBoxAfficherEcartContrainte.Name = "checkBoxAfficherEcartContrainte";
            this.checkBoxAfficherEcartContrainte.AutoSize = true;
            this.checkBoxAfficherEcartContrainte.Text = "Afficher l'écart des contraintes";
            //
            // checkBoxAfficherContraintesPosition
            //
            this.checkBoxAfficherContraintesPosition.Location = new System.Drawing.Point(28, 438);
            this.checkBoxAfficherContraintesPosition.Name = "checkBoxAfficherContraintesPosition";
            this.checkBoxAfficherContraintesPosition.AutoSize = true;
            this.checkBoxAfficherContraintesPosition.Text = "Afficher les contraintes de position";
            //
            // checkBoxAfficherTexteAngles
            //
            this.checkBoxAfficherTexteAngles.Location = new System.Drawing.Point(28, 462);
            this.checkBoxAfficherTexteAngles.Name = "checkBoxAfficherTexteAngles";
            this.checkBoxAfficherTexteAngles.AutoSize = true;
            this.checkBoxAfficherTexteAngles.Text = "Afficher le texte des angles";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(412, 17);
            this.label11.Name = "label11";
            this.label11.Text = "Taille de l'angle droit :";
            //
            // numericEditTailleAngleDroit
            //
            this.numericEditTailleAngleDroit.Location = new System.Drawing.Point(600, 14);
            this.numericEditTailleAngleDroit.Name = "numericEditTailleAngleDroit";
            this.numericEditTailleAngleDroit.Size = new System.Drawing.Size(70, 20);
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(400, 49);
            this.label12.Name = "label12";
            this.label12.Text = "Cotations";
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // checkBoxCotationOuvertures
            //
            this.checkBoxCotationOuvertures.Location = new System.Drawing.Point(412, 70);
            this.checkBoxCotationOuvertures.Name = "checkBoxCotationOuvertures";
            this.checkBoxCotationOuvertures.AutoSize = true;
            this.checkBoxCotationOuvertures.Text = "Coter les ouvertures";
            //
            // checkBoxCotationEnCentimetre
            //
            this.checkBoxCotationEnCentimetre.Location = new System.Drawing.Point(412, 94);
            this.checkBoxCotationEnCentimetre.Name = "checkBoxCotationEnCentimetre";
            this.checkBoxCotationEnCentimetre.AutoSize = true;
            this.checkBoxCotationEnCentimetre.Text = "Coter en centimètres";
            //
            // checkBoxCotationPourteHorz
            //
            this.checkBoxCotationPourteHorz.Location = new System.Drawing.Point(412, 118);
            this.checkBoxCotationPourteHorz.Name = "checkBoxCotationPourteHorz";
            this.checkBoxCotationPourteHorz.AutoSize = true;
            this.checkBoxCotationPourteHorz.Text = "Coter la distance horizontale des poutres";
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(412, 145);
            this.label13.Name = "label13";
            this.label13.Text = "Limite de cotation horizontale :";
            //
            // numericEditLimitePoutreHorz
            //
            this.numericEditLimitePoutreHorz.Location = new System.Drawing.Point(600, 142);
            this.numericEditLimitePoutreHorz.Name = "numericEditLimitePoutreHorz";
            this.numericEditLimitePoutreHorz.Size = new System.Drawing.Size(70, 20);
            this.numericEditLimitePoutreHorz.Leave += new System.EventHandler(this.numericEditLimitePoutreHorz_Leave);
            //
            // labelUnite0
            //
            this.labelUnite0.AutoSize = true;
            this.labelUnite0.Location = new System.Drawing.Point(675, 145);
            this.labelUnite0.Name = "labelUnite0";
            this.labelUnite0.Text = "m";
            this.radBatimentsPageView.Controls.Add(this.label14);
            this.radBatimentsPageView.Controls.Add(this.label15);
            this.radBatimentsPageView.Controls.Add(this.numericEditMurExtIsole);
            this.radBatimentsPageView.Controls.Add(this.labelUnite1);
            this.radBatimentsPageView.Controls.Add(this.label16);
            this.radBatimentsPageView.Controls.Add(this.numericEditMurExtNonIsole);
            this.radBatimentsPageView.Controls.Add(this.labelUnite2);
            this.radBatimentsPageView.Controls.Add(this.label17);
            this.radBatimentsPageView.Controls.Add(this.numericEditMurIntPorteur);
            this.radBatimentsPageView.Controls.Add(this.labelUnite3);
            this.radBatimentsPageView.Controls.Add(this.label18);
            this.radBatimentsPageView.Controls.Add(this.numericEditCloisonIsolee);
            this.radBatimentsPageView.Controls.Add(this.labelUnite4);
            this.radBatimentsPageView.Controls.Add(this.label19);
            this.radBatimentsPageView.Controls.Add(this.numericEditCloisonIsoleePhonique);
            this.radBatimentsPageView.Controls.Add(this.labelUnite5);
            this.radBatimentsPageView.Controls.Add(this.label20);
            this.radBatimentsPageView.Controls.Add(this.numericEditCloisonSimple);
            this.radBatimentsPageView.Controls.Add(this.labelUnite6);
            this.radBatimentsPageView.Controls.Add(this.label21);
            this.radBatimentsPageView.Controls.Add(this.numericEditDalle);
            this.radBatimentsPageView.Controls.Add(this.labelUnite7);
            this.radBatimentsPageView.Controls.Add(this.label22);
            this.radBatimentsPageView.Controls.Add(this.numericEditDormantPorte);
            this.radBatimentsPageView.Controls.Add(this.labelUnite8);
            this.radBatimentsPageView.Controls.Add(this.label23);
            this.radBatimentsPageView.Controls.Add(this.numericEditDormantFenetre);
            this.radBatimentsPageView.Controls.Add(this.labelUnite9);
            //
            // radBatimentsPageView
            //
            this.radBatimentsPageView.AutoScroll = true;
            this.radBatimentsPageView.Name = "radBatimentsPageView";
            this.radBatimentsPageView.Text = "Bâtiments";
            this.radBatimentsPageView.UseVisualStyleBackColor = true;
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 17);
            this.label14.Name = "label14";
            this.label14.Text = "Epaisseurs par défaut";
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 41);
            this.label15.Name = "label15";
            this.label15.Text = "Mur extérieur isolé :";
            //
            // numericEditMurExtIsole
            //
            this.numericEditMurExtIsole.Location = new System.Drawing.Point(216, 38);
            this.numericEditMurExtIsole.Name = "numericEditMurExtIsole";
            this.numericEditMurExtIsole.Size = new System.Drawing.Size(70, 20);
            this.numericEditMurExtIsole.Leave += new System.EventHandler(this.numericEditMurExtIsole_Leave);
            //
            // labelUnite1
            //
            this.labelUnite1.AutoSize = true;
            this.labelUnite1.Location = new System.Drawing.Point(291, 41);
            this.labelUnite1.Name = "labelUnite1";
            this.labelUnite1.Text = "m";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(28, 67);
            this.label16.Name = "label16";
            this.label16.Text = "Mur extérieur non isolé :";
            //
            // numericEditMurExtNonIsole
            //
            this.numericEditMurExtNonIsole.Location = new System.Drawing.Point(216, 64);
            this.numericEditMurExtNonIsole.Name = "numericEditMurExtNonIsole";
            this.numericEditMurExtNonIsole.Size = new System.Drawing.Size(70, 20);
            this.numericEditMurExtNonIsole.Leave += new System.EventHandler(this.numericEditMurExtNonIsole_Leave);
            //
            // labelUnite2
            //
            this.labelUnite2.AutoSize = true;
            this.labelUnite2.Location = new System.Drawing.Point(291, 67);
            this.labelUnite2.Name = "labelUnite2";
            this.labelUnite2.Text = "m";
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(28, 93);
            this.label17.Name = "label17";
            this.label17.Text = "Mur intérieur porteur :";
            //
            // numericEditMurIntPorteur
            //
            this.numericEditMurIntPorteur.Location = new System.Drawing.Point(216, 90);
            this.numericEditMurIntPorteur.Name = "numericEditMurIntPorteur";
            this.numericEditMurIntPorteur.Size = new System.Drawing.Size(70, 20);
            this.numericEditMurIntPorteur.Leave += new System.EventHandler(this.numericEditMurIntPorteur_Leave);
            //
            // labelUnite3
            //
            this.labelUnite3.AutoSize = true;
            this.labelUnite3.Location = new System.Drawing.Point(291, 93);
            this.labelUnite3.Name = "labelUnite3";
            this.labelUnite3.Text = "m";
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(28, 119);
            this.label18.Name = "label18";
            this.label18.Text = "Cloison isolée :";
            //
            // numericEditCloisonIsolee
            //
            this.numericEditCloisonIsolee.Location = new System.Drawing.Point(216, 116);
            this.numericEditCloisonIsolee.Name = "numericEditCloisonIsolee";
            this.numericEditCloisonIsolee.Size = new System.Drawing.Size(70, 20);
            this.numericEditCloisonIsolee.Leave += new System.EventHandler(this.numericEditCloisonIsolee_Leave);
            //
            // labelUnite4
            //
            this.labelUnite4.AutoSize = true;
            this.labelUnite4.Location = new System.Drawing.Point(291, 119);
            this.labelUnite4.Name = "labelUnite4";
            this.labelUnite4.Text = "m";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(28, 145);
            this.label19.Name = "label19";
            this.label19.Text = "Cloison isolée phonique :";
            //
            // numericEditCloisonIsoleePhonique
            //
            this.numericEditCloisonIsoleePhonique.Location = new System.Drawing.Point(216, 142);
            this.numericEditCloisonIsoleePhonique.Name = "numericEditCloisonIsoleePhonique";
            this.numericEditCloisonIsoleePhonique.Size = new System.Drawing.Size(70, 20);
            this.numericEditCloisonIsoleePhonique.Leave += new System.EventHandler(this.numericEditCloisonIsoleePhonique_Leave);
            //
            // labelUnite5
            //
            this.labelUnite5.AutoSize = true;
            this.labelUnite5.Location = new System.Drawing.Point(291, 145);
            this.labelUnite5.Name = "labelUnite5";
            this.labelUnite5.Text = "m";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(28, 171);
            this.label20.Name = "label20";
            this.label20.Text = "Cloison simple :";
            //
            // numericEditCloisonSimple
            //
            this.numericEditCloisonSimple.Location = new System.Drawing.Point(216, 168);
            this.numericEditCloisonSimple.Name = "numericEditCloisonSimple";
            this.numericEditCloisonSimple.Size = new System.Drawing.Size(70, 20);
            this.numericEditCloisonSimple.Leave += new System.EventHandler(this.numericEditCloisonSimple_Leave);
            //
            // labelUnite6
            //
            this.labelUnite6.AutoSize = true;
            this.labelUnite6.Location = new System.Drawing.Point(291, 171);
            this.labelUnite6.Name = "labelUnite6";
            this.labelUnite6.Text = "m";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(28, 197);
            this.label21.Name = "label21";
            this.label21.Text = "Dalle :";
            //
            // numericEditDalle
            //
            this.numericEditDalle.Location = new System.Drawing.Point(216, 194);
            this.numericEditDalle.Name = "numericEditDalle";
            this.numericEditDalle.Size = new System.Drawing.Size(70, 20);
            this.numericEditDalle.Leave += new System.EventHandler(this.numericEditDalle_Leave);
            //
            // labelUnite7
            //
            this.labelUnite7.AutoSize = true;
            this.labelUnite7.Location = new System.Drawing.Point(291, 197);
            this.labelUnite7.Name = "labelUnite7";
            this.labelUnite7.Text = "m";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(28, 223);
            this.label22.Name = "label22";
            this.label22.Text = "Dormant de porte :";
            //
            // numericEditDormantPorte
            //
            this.numericEditDormantPorte.Location = new System.Drawing.Point(216, 220);
            this.numericEditDormantPorte.Name = "numericEditDormantPorte";
            this.numericEditDormantPorte.Size = new System.Drawing.Size(70, 20);
            this.numericEditDormantPorte.Leave += new System.EventHandler(this.numericEditDormantPorte_Leave);
            //
            // labelUnite8
            //
            this.labelUnite8.AutoSize = true;
            this.labelUnite8.Location = new System.Drawing.Point(291, 223);
            this.labelUnite8.Name = "labelUnite8";
            this.labelUnite8.Text = "m";
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(28, 249);
            this.label23.Name = "label23";
            this.label23.Text = "Dormant de fenêtre :";
            //
            // numericEditDormantFenetre
            //
            this.numericEditDormantFenetre.Location = new System.Drawing.Point(216, 246);
            this.numericEditDormantFenetre.Name = "numericEditDormantFenetre";
            this.numericEditDormantFenetre.Size = new System.Drawing.Size(70, 20);
            this.numericEditDormantFenetre.Leave += new System.EventHandler(this.numericEditDormantFenetre_Leave);
            //
            // labelUnite9
            //
            this.labelUnite9.AutoSize = true;
            this.labelUnite9.Location = new System.Drawing.Point(291, 249);
            this.labelUnite9.Name = "labelUnite9";
            this.labelUnite9.Text = "m";
            this.radCalculPageView.Controls.Add(this.label24);
            this.radCalculPageView.Controls.Add(this.label25);
            this.radCalculPageView.Controls.Add(this.numericEditHauteurLimite);
            this.radCalculPageView.Controls.Add(this.labelUnite11);
            this.radCalculPageView.Controls.Add(this.label26);
            this.radCalculPageView.Controls.Add(this.label27);
            this.radCalculPageView.Controls.Add(this.numericEditTolDistance);
            this.radCalculPageView.Controls.Add(this.labelUnite10);
            this.radCalculPageView.Controls.Add(this.checkBoxPoucentageTolDist);
            this.radCalculPageView.Controls.Add(this.label28);
            this.radCalculPageView.Controls.Add(this.numericEditTolAngle);
            this.radCalculPageView.Controls.Add(this.labelUniteAngle1);
            //
            // radCalculPageView
            //
            this.radCalculPageView.AutoScroll = true;
            this.radCalculPageView.Name = "radCalculPageView";
            this.radCalculPageView.Text = "Calcul";
            this.radCalculPageView.UseVisualStyleBackColor = true;
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 17);
            this.label24.Name = "label24";
            this.label24.Text = "Surfaces";
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(28, 41);
            this.label25.Name = "label25";
            this.label25.Text = "Hauteur limite habitable :";
            //
            // numericEditHauteurLimite
            //
            this.numericEditHauteurLimite.Location = new System.Drawing.Point(216, 38);
            this.numericEditHauteurLimite.Name = "numericEditHauteurLimite";
            this.numericEditHauteurLimite.Size = new System.Drawing.Size(70, 20);
            this.numericEditHauteurLimite.Leave += new System.EventHandler(this.numericEditHauteurLimite_Leave);
            //
            // labelUnite11
            //
            this.labelUnite11.AutoSize = true;
            this.labelUnite11.Location = new System.Drawing.Point(291, 41);
            this.labelUnite11.Name = "labelUnite11";
            this.labelUnite11.Text = "m";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 73);
            this.label26.Name = "label26";
            this.label26.Text = "Tolérances";
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(28, 97);
            this.label27.Name = "label27";
            this.label27.Text = "Tolérance sur les distances :";
            //
            // numericEditTolDistance
            //
            this.numericEditTolDistance.Location = new System.Drawing.Point(216, 94);
            this.numericEditTolDistance.Name = "numericEditTolDistance";
            this.numericEditTolDistance.Size = new System.Drawing.Size(70, 20);
            this.numericEditTolDistance.Leave += new System.EventHandler(this.numericEditTolDistance_Leave);
            //
            // labelUnite10
            //
            this.labelUnite10.AutoSize = true;
            this.labelUnite10.Location = new System.Drawing.Point(291, 97);
            this.labelUnite10.Name = "labelUnite10";
            this.labelUnite10.Text = "m";
            //
            // checkBoxPoucentageTolDist
            //
            this.checkBoxPoucentageTolDist.Location = new System.Drawing.Point(40, 120);
            this.checkBoxPoucentageTolDist.Name = "checkBoxPoucentageTolDist";
            this.checkBoxPoucentageTolDist.AutoSize = true;
            this.checkBoxPoucentageTolDist.Text = "Tolérance en pourcentage de la distance";
            this.checkBoxPoucentageTolDist.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBoxPoucentageTolDist_ToggleStateChanged);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(28, 147);
            this.label28.Name = "label28";
            this.label28.Text = "Tolérance sur les angles :";
            //
            // numericEditTolAngle
            //
            this.numericEditTolAngle.Location = new System.Drawing.Point(216, 144);
            this.numericEditTolAngle.Name = "numericEditTolAngle";
            this.numericEditTolAngle.Size = new System.Drawing.Size(70, 20);
            this.numericEditTolAngle.Leave += new System.EventHandler(this.numericEditTolAngle_Leave);
            //
            // labelUniteAngle1
            //
            this.labelUniteAngle1.AutoSize = true;
            this.labelUniteAngle1.Location = new System.Drawing.Point(291, 147);
            this.labelUniteAngle1.Name = "labelUniteAngle1";
            this.labelUniteAngle1.Text = "m";
            this.radInterfacePageView.Controls.Add(this.label29);
            this.radInterfacePageView.Controls.Add(this.label30);
            this.radInterfacePageView.Controls.Add(this.numericEditTailleMenus);
            this.radInterfacePageView.Controls.Add(this.label31);
            this.radInterfacePageView.Controls.Add(this.numericEditTailleIcones);
            this.radInterfacePageView.Controls.Add(this.radCheckBoxAfficherMenuSurSelection);
            this.radInterfacePageView.Controls.Add(this.radCheckBoxClavierNumerique);
            this.radInterfacePageView.Controls.Add(this.radCheckBoxAncrageDialogue);
            this.radInterfacePageView.Controls.Add(this.radCheckBoxOrdonnerNiveaux);
            this.radInterfacePageView.Controls.Add(this.label32);
            this.radInterfacePageView.Controls.Add(this.radCheckBoxEffacerChampsOuverture3D);
            this.radInterfacePageView.Controls.Add(this.label33);
            this.radInterfacePageView.Controls.Add(this.numericEditEcartInfOuv);
            this.radInterfacePageView.Controls.Add(this.labelUnite12);
            //
            // radInterfacePageView
            //
            this.radInterfacePageView.AutoScroll = true;
            this.radInterfacePageView.Name = "radInterfacePageView";
            this.radInterfacePageView.Text = "Interface";
            this.radInterfacePageView.UseVisualStyleBackColor = true;
            //
            // label29
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 17);
            this.label29.Name = "label29";
            this.label29.Text = "Menus et icônes";
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(28, 41);
            this.label30.Name = "label30";
            this.label30.Text = "Taille du texte des menus :";
            //
            // numericEditTailleMenus
            //
            this.numericEditTailleMenus.Location = new System.Drawing.Point(216, 38);
            this.numericEditTailleMenus.Name = "numericEditTailleMenus";
            this.numericEditTailleMenus.Size = new System.Drawing.Size(70, 20);
            this.numericEditTailleMenus.Leave += new System.EventHandler(this.numericEditTailleMenus_Leave);
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(28, 67);
            this.label31.Name = "label31";
            this.label31.Text = "Taille des icônes :";
            //
            // numericEditTailleIcones
            //
            this.numericEditTailleIcones.Location = new System.Drawing.Point(216, 64);
            this.numericEditTailleIcones.Name = "numericEditTailleIcones";
            this.numericEditTailleIcones.Size = new System.Drawing.Size(70, 20);
            this.numericEditTailleIcones.Leave += new System.EventHandler(this.numericEditTailleIcones_Leave);
            //
            // radCheckBoxAfficherMenuSurSelection
            //
            this.radCheckBoxAfficherMenuSurSelection.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxAfficherMenuSurSelection.Name = "radCheckBoxAfficherMenuSurSelection";
            this.radCheckBoxAfficherMenuSurSelection.AutoSize = true;
            this.radCheckBoxAfficherMenuSurSelection.Text = "Afficher le menu sur la sélection";
            //
            // radCheckBoxClavierNumerique
            //
            this.radCheckBoxClavierNumerique.Location = new System.Drawing.Point(28, 114);
            this.radCheckBoxClavierNumerique.Name = "radCheckBoxClavierNumerique";
            this.radCheckBoxClavierNumerique.AutoSize = true;
            this.radCheckBoxClavierNumerique.Text = "Afficher le clavier numérique";
            //
            // radCheckBoxAncrageDialogue
            //
            this.radCheckBoxAncrageDialogue.Location = new System.Drawing.Point(28, 138);
            this.radCheckBoxAncrageDialogue.Name = "radCheckBoxAncrageDialogue";
            this.radCheckBoxAncrageDialogue.AutoSize = true;
            this.radCheckBoxAncrageDialogue.Text = "Ancrage dynamique de la hiérarchie";
            //
            // radCheckBoxOrdonnerNiveaux
            //
            this.radCheckBoxOrdonnerNiveaux.Location = new System.Drawing.Point(28, 162);
            this.radCheckBoxOrdonnerNiveaux.Name = "radCheckBoxOrdonnerNiveaux";
            this.radCheckBoxOrdonnerNiveaux.AutoSize = true;
            this.radCheckBoxOrdonnerNiveaux.Text = "Ordonner les niveaux par altitude croissante";
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(16, 195);
            this.label32.Name = "label32";
            this.label32.Text = "Ouvertures";
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxEffacerChampsOuverture3D
            //
            this.radCheckBoxEffacerChampsOuverture3D.Location = new System.Drawing.Point(28, 216);
            this.radCheckBoxEffacerChampsOuverture3D.Name = "radCheckBoxEffacerChampsOuverture3D";
            this.radCheckBoxEffacerChampsOuverture3D.AutoSize = true;
            this.radCheckBoxEffacerChampsOuverture3D.Text = "Effacer les dimensions 3D d'une nouvelle ouverture";
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(28, 243);
            this.label33.Name = "label33";
            this.label33.Text = "Ecart inférieur des dimensions :";
            //
            // numericEditEcartInfOuv
            //
            this.numericEditEcartInfOuv.Location = new System.Drawing.Point(216, 240);
            this.numericEditEcartInfOuv.Name = "numericEditEcartInfOuv";
            this.numericEditEcartInfOuv.Size = new System.Drawing.Size(70, 20);
            this.numericEditEcartInfOuv.Leave += new System.EventHandler(this.numericEditEcartInfOuv_Leave);
            //
            // labelUnite12
            //
            this.labelUnite12.AutoSize = true;
            this.labelUnite12.Location = new System.Drawing.Point(291, 243);
            this.labelUnite12.Name = "labelUnite12";
            this.labelUnite12.Text = "m";
            this.radCouleursPageView.Controls.Add(this.label34);
            this.radCouleursPageView.Controls.Add(this.label35);
            this.radCouleursPageView.Controls.Add(this.radButtonColorParois);
            this.radCouleursPageView.Controls.Add(this.label36);
            this.radCouleursPageView.Controls.Add(this.radButtonColorTextePieces);
            this.radCouleursPageView.Controls.Add(this.label37);
            this.radCouleursPageView.Controls.Add(this.radButtonColorFondContourExt);
            this.radCouleursPageView.Controls.Add(this.label38);
            this.radCouleursPageView.Controls.Add(this.radDropDownListHachuresFondExt);
            this.radCouleursPageView.Controls.Add(this.label39);
            this.radCouleursPageView.Controls.Add(this.radButtonColorMurs);
            this.radCouleursPageView.Controls.Add(this.label40);
            this.radCouleursPageView.Controls.Add(this.radButtonColorOuvertures);
            this.radCouleursPageView.Controls.Add(this.label41);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPlafond);
            this.radCouleursPageView.Controls.Add(this.label42);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPlafVert);
            this.radCouleursPageView.Controls.Add(this.label43);
            this.radCouleursPageView.Controls.Add(this.radButtonColorLimiteHabitable);
            this.radCouleursPageView.Controls.Add(this.label44);
            this.radCouleursPageView.Controls.Add(this.radButtonColorContraintes);
            this.radCouleursPageView.Controls.Add(this.label45);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPoutres);
            this.radCouleursPageView.Controls.Add(this.label46);
            this.radCouleursPageView.Controls.Add(this.radButtonColorObjets3D);
            this.radCouleursPageView.Controls.Add(this.label47);
            this.radCouleursPageView.Controls.Add(this.radButtonColorCotations);
            this.radCouleursPageView.Controls.Add(this.label48);
            this.radCouleursPageView.Controls.Add(this.radButtonColorNiveauSupérieur);
            this.radCouleursPageView.Controls.Add(this.label49);
            this.radCouleursPageView.Controls.Add(this.radButtonColorNiveauInférieur);
            this.radCouleursPageView.Controls.Add(this.label50);
            this.radCouleursPageView.Controls.Add(this.radButtonColorSelection);
            this.radCouleursPageView.Controls.Add(this.label51);
            this.radCouleursPageView.Controls.Add(this.radButtonColorRepere);
            this.radCouleursPageView.Controls.Add(this.label52);
            this.radCouleursPageView.Controls.Add(this.numericEditLongueurRepere);
            this.radCouleursPageView.Controls.Add(this.labelUnite13);
            this.radCouleursPageView.Controls.Add(this.label53);
            this.radCouleursPageView.Controls.Add(this.label54);
            this.radCouleursPageView.Controls.Add(this.radButtonColorEtiquettes);
            this.radCouleursPageView.Controls.Add(this.label55);
            this.radCouleursPageView.Controls.Add(this.radButtonColorEtqFond);
            this.radCouleursPageView.Controls.Add(this.radCheckBoxEtqTransparent);
            this.radCouleursPageView.Controls.Add(this.radCheckBoxEtqAvecLien);
            this.radCouleursPageView.Controls.Add(this.radCheckBoxEtqAvecCadre);
            this.radCouleursPageView.Controls.Add(this.label56);
            this.radCouleursPageView.Controls.Add(this.radButtonColorLégendes);
            this.radCouleursPageView.Controls.Add(this.label57);
            this.radCouleursPageView.Controls.Add(this.radButtonColorLegendeFond);
            this.radCouleursPageView.Controls.Add(this.radCheckBoxLegendeTransparent);
            this.radCouleursPageView.Controls.Add(this.radCheckBoxLegendeAvecCadre);
            this.radCouleursPageView.Controls.Add(this.label58);
            this.radCouleursPageView.Controls.Add(this.label59);
            this.radCouleursPageView.Controls.Add(this.radButtonColorElevationTraits);
            this.radCouleursPageView.Controls.Add(this.label60);
            this.radCouleursPageView.Controls.Add(this.radButtonColorElevationTextes);
            this.radCouleursPageView.Controls.Add(this.label61);
            this.radCouleursPageView.Controls.Add(this.radButtonColorElevationFondMurs);
            this.radCouleursPageView.Controls.Add(this.label62);
            this.radCouleursPageView.Controls.Add(this.radButtonColorElevationFondOuvertures);
            this.radCouleursPageView.Controls.Add(this.label63);
            this.radCouleursPageView.Controls.Add(this.label64);
            this.radCouleursPageView.Controls.Add(this.radButtonColorParoisIntérieurs3d);
            this.radCouleursPageView.Controls.Add(this.label65);
            this.radCouleursPageView.Controls.Add(this.radButtonColorParoisExtérieurs3d);
            this.radCouleursPageView.Controls.Add(this.label66);
            this.radCouleursPageView.Controls.Add(this.radButtonColorSol3d);
            this.radCouleursPageView.Controls.Add(this.label67);
            this.radCouleursPageView.Controls.Add(this.radButtonColorSensOuvrant3d);
            this.radCouleursPageView.Controls.Add(this.label68);
            this.radCouleursPageView.Controls.Add(this.radButtonColorFondEcran3d);
            this.radCouleursPageView.Controls.Add(this.label69);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPlafond3d);
            this.radCouleursPageView.Controls.Add(this.label70);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPoints3d);
            this.radCouleursPageView.Controls.Add(this.label71);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPoutresBois3d);
            this.radCouleursPageView.Controls.Add(this.label72);
            this.radCouleursPageView.Controls.Add(this.radButtonColorPoutresBetAci3d);
            this.radCouleursPageView.Controls.Add(this.label73);
            this.radCouleursPageView.Controls.Add(this.radButtonColorObjets3Den3d);
            this.radCouleursPageView.Controls.Add(this.label74);
            this.radCouleursPageView.Controls.Add(this.numericEditDimensionPoints3d);
            this.radCouleursPageView.Controls.Add(this.labelUnite14);
            this.radCouleursPageView.Controls.Add(this.label75);
            this.radCouleursPageView.Controls.Add(this.radTrackBarLumiereAmbiante);
            this.radCouleursPageView.Controls.Add(this.label76);
            this.radCouleursPageView.Controls.Add(this.radTrackBarLumiereDirectionnelle);
            this.radCouleursPageView.Controls.Add(this.label77);
            this.radCouleursPageView.Controls.Add(this.radTrackBarReflection);
            //
            // radCouleursPageView
            //
            this.radCouleursPageView.AutoScroll = true;
            this.radCouleursPageView.Name = "radCouleursPageView";
            this.radCouleursPageView.Text = "Couleurs";
            this.radCouleursPageView.UseVisualStyleBackColor = true;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(16, 17);
            this.label34.Name = "label34";
            this.label34.Text = "Plans";
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(28, 41);
            this.label35.Name = "label35";
            this.label35.Text = "Parois :";
            //
            // radButtonColorParois
            //
            this.radButtonColorParois.Location = new System.Drawing.Point(216, 38);
            this.radButtonColorParois.Name = "radButtonColorParois";
            this.radButtonColorParois.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorParois.Text = "";
            this.radButtonColorParois.Click += new System.EventHandler(this.radButtonColorParois_Click);
            //
            // label36
            //
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(28, 67);
            this.label36.Name = "label36";
            this.label36.Text = "Texte des pièces :";
            //
            // radButtonColorTextePieces
            //
            this.radButtonColorTextePieces.Location = new System.Drawing.Point(216, 64);
            this.radButtonColorTextePieces.Name = "radButtonColorTextePieces";
            this.radButtonColorTextePieces.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorTextePieces.Text = "";
            this.radButtonColorTextePieces.Click += new System.EventHandler(this.radButtonColorTextePieces_Click);
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(28, 93);
            this.label37.Name = "label37";
            this.label37.Text = "Fond du contour extérieur :";
            //
            // radButtonColorFondContourExt
            //
            this.radButtonColorFondContourExt.Location = new System.Drawing.Point(216, 90);
            this.radButtonColorFondContourExt.Name = "radButtonColorFondContourExt";
            this.radButtonColorFondContourExt.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorFondContourExt.Text = "";
            this.radButtonColorFondContourExt.Click += new System.EventHandler(this.radButtonColorFondContourExt_Click);
            //
            // label38
            //
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(28, 119);
            this.label38.Name = "label38";
            this.label38.Text = "Hachures du contour extérieur :";
            //
            // radDropDownListHachuresFondExt
            //
            this.radDropDownListHachuresFondExt.Location = new System.Drawing.Point(216, 116);
            this.radDropDownListHachuresFondExt.Name = "radDropDownListHachuresFondExt";
            this.radDropDownListHachuresFondExt.Size = new System.Drawing.Size(110, 20);
            this.radDropDownListHachuresFondExt.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.radDropDownListHachuresFondExt.Items.Add("Aucune");
            this.radDropDownListHachuresFondExt.Items.Add("Diagonale descendante");
            this.radDropDownListHachuresFondExt.Items.Add("Diagonale montante");
            this.radDropDownListHachuresFondExt.Items.Add("Croisillons");
            this.radDropDownListHachuresFondExt.Items.Add("Diagonale descendante fine");
            this.radDropDownListHachuresFondExt.Items.Add("Diagonale montante fine");
            this.radDropDownListHachuresFondExt.Items.Add("Croisillons fins");
            this.radDropDownListHachuresFondExt.Items.Add("Points");
            this.radDropDownListHachuresFondExt.Items.Add("Gros points");
            this.radDropDownListHachuresFondExt.Items.Add("Tirets horizontaux");
            this.radDropDownListHachuresFondExt.Items.Add("Vagues");
            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(28, 145);
            this.label39.Name = "label39";
            this.label39.Text = "Murs :";
            //
            // radButtonColorMurs
            //
            this.radButtonColorMurs.Location = new System.Drawing.Point(216, 142);
            this.radButtonColorMurs.Name = "radButtonColorMurs";
            this.radButtonColorMurs.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorMurs.Text = "";
            this.radButtonColorMurs.Click += new System.EventHandler(this.radButtonColorMurs_Click);
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(28, 171);
            this.label40.Name = "label40";
            this.label40.Text = "Ouvertures :";
            //
            // radButtonColorOuvertures
            //
            this.radButtonColorOuvertures.Location = new System.Drawing.Point(216, 168);
            this.radButtonColorOuvertures.Name = "radButtonColorOuvertures";
            this.radButtonColorOuvertures.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorOuvertures.Text = "";
            this.radButtonColorOuvertures.Click += new System.EventHandler(this.radButtonColorOuvertures_Click);
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(28, 197);
            this.label41.Name = "label41";
            this.label41.Text = "Plafond :";
            //
            // radButtonColorPlafond
            //
            this.radButtonColorPlafond.Location = new System.Drawing.Point(216, 194);
            this.radButtonColorPlafond.Name = "radButtonColorPlafond";
            this.radButtonColorPlafond.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPlafond.Text = "";
            this.radButtonColorPlafond.Click += new System.EventHandler(this.radButtonColorPlafond_Click);
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(28, 223);
            this.label42.Name = "label42";
            this.label42.Text = "Plafond vertical :";
            //
            // radButtonColorPlafVert
            //
            this.radButtonColorPlafVert.Location = new System.Drawing.Point(216, 220);
            this.radButtonColorPlafVert.Name = "radButtonColorPlafVert";
            this.radButtonColorPlafVert.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPlafVert.Text = "";
            this.radButtonColorPlafVert.Click += new System.EventHandler(this.radButtonColorPlafVert_Click);
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(28, 249);
            this.label43.Name = "label43";
            this.label43.Text = "Limite habitable :";
            //
            // radButtonColorLimiteHabitable
            //
            this.radButtonColorLimiteHabitable.Location = new System.Drawing.Point(216, 246);
            this.radButtonColorLimiteHabitable.Name = "radButtonColorLimiteHabitable";
            this.radButtonColorLimiteHabitable.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorLimiteHabitable.Text = "";
            this.radButtonColorLimiteHabitable.Click += new System.EventHandler(this.radButtonColorLimiteHabitable_Click);
            //
            // label44
            //
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(28, 275);
            this.label44.Name = "label44";
            this.label44.Text = "Contraintes :";
            //
            // radButtonColorContraintes
            //
            this.radButtonColorContraintes.Location = new System.Drawing.Point(216, 272);
            this.radButtonColorContraintes.Name = "radButtonColorContraintes";
            this.radButtonColorContraintes.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorContraintes.Text = "";
            this.radButtonColorContraintes.Click += new System.EventHandler(this.radButtonColorContraintes_Click);
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(28, 301);
            this.label45.Name = "label45";
            this.label45.Text = "Poutres :";
            //
            // radButtonColorPoutres
            //
            this.radButtonColorPoutres.Location = new System.Drawing.Point(216, 298);
            this.radButtonColorPoutres.Name = "radButtonColorPoutres";
            this.radButtonColorPoutres.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPoutres.Text = "";
            this.radButtonColorPoutres.Click += new System.EventHandler(this.radButtonColorPoutres_Click);
            //
            // label46
            //
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(28, 327);
            this.label46.Name = "label46";
            this.label46.Text = "Objets 3D :";
            //
            // radButtonColorObjets3D
            //
            this.radButtonColorObjets3D.Location = new System.Drawing.Point(216, 324);
            this.radButtonColorObjets3D.Name = "radButtonColorObjets3D";
            this.radButtonColorObjets3D.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorObjets3D.Text = "";
            this.radButtonColorObjets3D.Click += new System.EventHandler(this.radButtonColorObjets3D_Click);
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(28, 353);
            this.label47.Name = "label47";
            this.label47.Text = "Cotations :";
            //
            // radButtonColorCotations
            //
            this.radButtonColorCotations.Location = new System.Drawing.Point(216, 350);
            this.radButtonColorCotations.Name = "radButtonColorCotations";
            this.radButtonColorCotations.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorCotations.Text = "";
            this.radButtonColorCotations.Click += new System.EventHandler(this.radButtonColorCotations_Click);
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(28, 379);
            this.label48.Name = "label48";
            this.label48.Text = "Niveau supérieur :";
            //
            // radButtonColorNiveauSupérieur
            //
            this.radButtonColorNiveauSupérieur.Location = new System.Drawing.Point(216, 376);
            this.radButtonColorNiveauSupérieur.Name = "radButtonColorNiveauSupérieur";
            this.radButtonColorNiveauSupérieur.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorNiveauSupérieur.Text = "";
            this.radButtonColorNiveauSupérieur.Click += new System.EventHandler(this.radButtonColorNiveauSupérieur_Click);
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(28, 405);
            this.label49.Name = "label49";
            this.label49.Text = "Niveau inférieur :";
            //
            // radButtonColorNiveauInférieur
            //
            this.radButtonColorNiveauInférieur.Location = new System.Drawing.Point(216, 402);
            this.radButtonColorNiveauInférieur.Name = "radButtonColorNiveauInférieur";
            this.radButtonColorNiveauInférieur.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorNiveauInférieur.Text = "";
            this.radButtonColorNiveauInférieur.Click += new System.EventHandler(this.radButtonColorNiveauInférieur_Click);
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(28, 431);
            this.label50.Name = "label50";
            this.label50.Text = "Sélection :";
            //
            // radButtonColorSelection
            //
            this.radButtonColorSelection.Location = new System.Drawing.Point(216, 428);
            this.radButtonColorSelection.Name = "radButtonColorSelection";
            this.radButtonColorSelection.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorSelection.Text = "";
            this.radButtonColorSelection.Click += new System.EventHandler(this.radButtonColorSelection_Click);
            //
            // label51
            //
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(28, 457);
            this.label51.Name = "label51";
            this.label51.Text = "Repère :";
            //
            // radButtonColorRepere
            //
            this.radButtonColorRepere.Location = new System.Drawing.Point(216, 454);
            this.radButtonColorRepere.Name = "radButtonColorRepere";
            this.radButtonColorRepere.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorRepere.Text = "";
            this.radButtonColorRepere.Click += new System.EventHandler(this.radButtonColorRepere_Click);
            //
            // label52
            //
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(412, 17);
            this.label52.Name = "label52";
            this.label52.Text = "Longueur des axes du repère :";
            //
            // numericEditLongueurRepere
            //
            this.numericEditLongueurRepere.Location = new System.Drawing.Point(600, 14);
            this.numericEditLongueurRepere.Name = "numericEditLongueurRepere";
            this.numericEditLongueurRepere.Size = new System.Drawing.Size(70, 20);
            this.numericEditLongueurRepere.Leave += new System.EventHandler(this.numericEditLongueurRepere_Leave);
            //
            // labelUnite13
            //
            this.labelUnite13.AutoSize = true;
            this.labelUnite13.Location = new System.Drawing.Point(675, 17);
            this.labelUnite13.Name = "labelUnite13";
            this.labelUnite13.Text = "m";
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(400, 49);
            this.label53.Name = "label53";
            this.label53.Text = "Etiquettes et légendes";
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label54
            //
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(412, 73);
            this.label54.Name = "label54";
            this.label54.Text = "Texte des étiquettes :";
            //
            // radButtonColorEtiquettes
            //
            this.radButtonColorEtiquettes.Location = new System.Drawing.Point(600, 70);
            this.radButtonColorEtiquettes.Name = "radButtonColorEtiquettes";
            this.radButtonColorEtiquettes.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorEtiquettes.Text = "";
            this.radButtonColorEtiquettes.Click += new System.EventHandler(this.radButtonColorEtiquettes_Click);
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(412, 99);
            this.label55.Name = "label55";
            this.label55.Text = "Fond des étiquettes :";
            //
            // radButtonColorEtqFond
            //
            this.radButtonColorEtqFond.Location = new System.Drawing.Point(600, 96);
            this.radButtonColorEtqFond.Name = "radButtonColorEtqFond";
            this.radButtonColorEtqFond.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorEtqFond.Text = "";
            this.radButtonColorEtqFond.Click += new System.EventHandler(this.radButtonColorEtqFond_Click);
            //
            // radCheckBoxEtqTransparent
            //
            this.radCheckBoxEtqTransparent.Location = new System.Drawing.Point(412, 122);
            this.radCheckBoxEtqTransparent.Name = "radCheckBoxEtqTransparent";
            this.radCheckBoxEtqTransparent.AutoSize = true;
            this.radCheckBoxEtqTransparent.Text = "Etiquettes transparentes";
            this.radCheckBoxEtqTransparent.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxEtqTransparent_ToggleStateChanged);
            //
            // radCheckBoxEtqAvecLien
            //
            this.radCheckBoxEtqAvecLien.Location = new System.Drawing.Point(412, 146);
            this.radCheckBoxEtqAvecLien.Name = "radCheckBoxEtqAvecLien";
            this.radCheckBoxEtqAvecLien.AutoSize = true;
            this.radCheckBoxEtqAvecLien.Text = "Etiquettes avec lien";
            //
            // radCheckBoxEtqAvecCadre
            //
            this.radCheckBoxEtqAvecCadre.Location = new System.Drawing.Point(412, 170);
            this.radCheckBoxEtqAvecCadre.Name = "radCheckBoxEtqAvecCadre";
            this.radCheckBoxEtqAvecCadre.AutoSize = true;
            this.radCheckBoxEtqAvecCadre.Text = "Etiquettes avec cadre";
            //
            // label56
            //
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(412, 197);
            this.label56.Name = "label56";
            this.label56.Text = "Texte des légendes :";
            //
            // radButtonColorLégendes
            //
            this.radButtonColorLégendes.Location = new System.Drawing.Point(600, 194);
            this.radButtonColorLégendes.Name = "radButtonColorLégendes";
            this.radButtonColorLégendes.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorLégendes.Text = "";
            this.radButtonColorLégendes.Click += new System.EventHandler(this.radButtonColorLégendes_Click);
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(412, 223);
            this.label57.Name = "label57";
            this.label57.Text = "Fond des légendes :";
            //
            // radButtonColorLegendeFond
            //
            this.radButtonColorLegendeFond.Location = new System.Drawing.Point(600, 220);
            this.radButtonColorLegendeFond.Name = "radButtonColorLegendeFond";
            this.radButtonColorLegendeFond.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorLegendeFond.Text = "";
            this.radButtonColorLegendeFond.Click += new System.EventHandler(this.radButtonColorLegendeFond_Click);
            //
            // radCheckBoxLegendeTransparent
            //
            this.radCheckBoxLegendeTransparent.Location = new System.Drawing.Point(412, 246);
            this.radCheckBoxLegendeTransparent.Name = "radCheckBoxLegendeTransparent";
            this.radCheckBoxLegendeTransparent.AutoSize = true;
            this.radCheckBoxLegendeTransparent.Text = "Légendes transparentes";
            this.radCheckBoxLegendeTransparent.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxLegendeTransparent_ToggleStateChanged);
            //
            // radCheckBoxLegendeAvecCadre
            //
            this.radCheckBoxLegendeAvecCadre.Location = new System.Drawing.Point(412, 270);
            this.radCheckBoxLegendeAvecCadre.Name = "radCheckBoxLegendeAvecCadre";
            this.radCheckBoxLegendeAvecCadre.AutoSize = true;
            this.radCheckBoxLegendeAvecCadre.Text = "Légendes avec cadre";
            //
            // label58
            //
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(400, 303);
            this.label58.Name = "label58";
            this.label58.Text = "Vues en élévation";
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(412, 327);
            this.label59.Name = "label59";
            this.label59.Text = "Traits :";
            //
            // radButtonColorElevationTraits
            //
            this.radButtonColorElevationTraits.Location = new System.Drawing.Point(600, 324);
            this.radButtonColorElevationTraits.Name = "radButtonColorElevationTraits";
            this.radButtonColorElevationTraits.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorElevationTraits.Text = "";
            this.radButtonColorElevationTraits.Click += new System.EventHandler(this.radButtonColorElevationTraits_Click);
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(412, 353);
            this.label60.Name = "label60";
            this.label60.Text = "Textes :";
            //
            // radButtonColorElevationTextes
            //
            this.radButtonColorElevationTextes.Location = new System.Drawing.Point(600, 350);
            this.radButtonColorElevationTextes.Name = "radButtonColorElevationTextes";
            this.radButtonColorElevationTextes.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorElevationTextes.Text = "";
            this.radButtonColorElevationTextes.Click += new System.EventHandler(this.radButtonColorElevationTextes_Click);
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(412, 379);
            this.label61.Name = "label61";
            this.label61.Text = "Fond des murs :";
            //
            // radButtonColorElevationFondMurs
            //
            this.radButtonColorElevationFondMurs.Location = new System.Drawing.Point(600, 376);
            this.radButtonColorElevationFondMurs.Name = "radButtonColorElevationFondMurs";
            this.radButtonColorElevationFondMurs.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorElevationFondMurs.Text = "";
            this.radButtonColorElevationFondMurs.Click += new System.EventHandler(this.radButtonColorElevationFondMurs_Click);
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(412, 405);
            this.label62.Name = "label62";
            this.label62.Text = "Fond des ouvertures :";
            //
            // radButtonColorElevationFondOuvertures
            //
            this.radButtonColorElevationFondOuvertures.Location = new System.Drawing.Point(600, 402);
            this.radButtonColorElevationFondOuvertures.Name = "radButtonColorElevationFondOuvertures";
            this.radButtonColorElevationFondOuvertures.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorElevationFondOuvertures.Text = "";
            this.radButtonColorElevationFondOuvertures.Click += new System.EventHandler(this.radButtonColorElevationFondOuvertures_Click);
            //
            // label63
            //
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(400, 437);
            this.label63.Name = "label63";
            this.label63.Text = "Vue 3D";
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(412, 461);
            this.label64.Name = "label64";
            this.label64.Text = "Parois intérieures :";
            //
            // radButtonColorParoisIntérieurs3d
            //
            this.radButtonColorParoisIntérieurs3d.Location = new System.Drawing.Point(600, 458);
            this.radButtonColorParoisIntérieurs3d.Name = "radButtonColorParoisIntérieurs3d";
            this.radButtonColorParoisIntérieurs3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorParoisIntérieurs3d.Text = "";
            this.radButtonColorParoisIntérieurs3d.Click += new System.EventHandler(this.radButtonColorParoisIntérieurs3d_Click);
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(412, 487);
            this.label65.Name = "label65";
            this.label65.Text = "Parois extérieures :";
            //
            // radButtonColorParoisExtérieurs3d
            //
            this.radButtonColorParoisExtérieurs3d.Location = new System.Drawing.Point(600, 484);
            this.radButtonColorParoisExtérieurs3d.Name = "radButtonColorParoisExtérieurs3d";
            this.radButtonColorParoisExtérieurs3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorParoisExtérieurs3d.Text = "";
            this.radButtonColorParoisExtérieurs3d.Click += new System.EventHandler(this.radButtonColorParoisExtérieurs3d_Click);
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(412, 513);
            this.label66.Name = "label66";
            this.label66.Text = "Sol :";
            //
            // radButtonColorSol3d
            //
            this.radButtonColorSol3d.Location = new System.Drawing.Point(600, 510);
            this.radButtonColorSol3d.Name = "radButtonColorSol3d";
            this.radButtonColorSol3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorSol3d.Text = "";
            this.radButtonColorSol3d.Click += new System.EventHandler(this.radButtonColorSol3d_Click);
            //
            // label67
            //
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(412, 539);
            this.label67.Name = "label67";
            this.label67.Text = "Sens d'ouverture :";
            //
            // radButtonColorSensOuvrant3d
            //
            this.radButtonColorSensOuvrant3d.Location = new System.Drawing.Point(600, 536);
            this.radButtonColorSensOuvrant3d.Name = "radButtonColorSensOuvrant3d";
            this.radButtonColorSensOuvrant3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorSensOuvrant3d.Text = "";
            this.radButtonColorSensOuvrant3d.Click += new System.EventHandler(this.radButtonColorSensOuvrant3d_Click);
            //
            // label68
            //
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(412, 565);
            this.label68.Name = "label68";
            this.label68.Text = "Fond d'écran :";
            //
            // radButtonColorFondEcran3d
            //
            this.radButtonColorFondEcran3d.Location = new System.Drawing.Point(600, 562);
            this.radButtonColorFondEcran3d.Name = "radButtonColorFondEcran3d";
            this.radButtonColorFondEcran3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorFondEcran3d.Text = "";
            this.radButtonColorFondEcran3d.Click += new System.EventHandler(this.radButtonColorFondEcran3d_Click);
            //
            // label69
            //
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(412, 591);
            this.label69.Name = "label69";
            this.label69.Text = "Plafond :";
            //
            // radButtonColorPlafond3d
            //
            this.radButtonColorPlafond3d.Location = new System.Drawing.Point(600, 588);
            this.radButtonColorPlafond3d.Name = "radButtonColorPlafond3d";
            this.radButtonColorPlafond3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPlafond3d.Text = "";
            this.radButtonColorPlafond3d.Click += new System.EventHandler(this.radButtonColorPlafond3d_Click);
            //
            // label70
            //
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(412, 617);
            this.label70.Name = "label70";
            this.label70.Text = "Points 3D :";
            //
            // radButtonColorPoints3d
            //
            this.radButtonColorPoints3d.Location = new System.Drawing.Point(600, 614);
            this.radButtonColorPoints3d.Name = "radButtonColorPoints3d";
            this.radButtonColorPoints3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPoints3d.Text = "";
            this.radButtonColorPoints3d.Click += new System.EventHandler(this.radButtonColorPoints3d_Click);
            //
            // label71
            //
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(412, 643);
            this.label71.Name = "label71";
            this.label71.Text = "Poutres bois :";
            //
            // radButtonColorPoutresBois3d
            //
            this.radButtonColorPoutresBois3d.Location = new System.Drawing.Point(600, 640);
            this.radButtonColorPoutresBois3d.Name = "radButtonColorPoutresBois3d";
            this.radButtonColorPoutresBois3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPoutresBois3d.Text = "";
            this.radButtonColorPoutresBois3d.Click += new System.EventHandler(this.radButtonColorPoutresBois3d_Click);
            //
            // label72
            //
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(412, 669);
            this.label72.Name = "label72";
            this.label72.Text = "Poutres béton/acier :";
            //
            // radButtonColorPoutresBetAci3d
            //
            this.radButtonColorPoutresBetAci3d.Location = new System.Drawing.Point(600, 666);
            this.radButtonColorPoutresBetAci3d.Name = "radButtonColorPoutresBetAci3d";
            this.radButtonColorPoutresBetAci3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorPoutresBetAci3d.Text = "";
            this.radButtonColorPoutresBetAci3d.Click += new System.EventHandler(this.radButtonColorPoutresBetAci3d_Click);
            //
            // label73
            //
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(412, 695);
            this.label73.Name = "label73";
            this.label73.Text = "Objets 3D :";
            //
            // radButtonColorObjets3Den3d
            //
            this.radButtonColorObjets3Den3d.Location = new System.Drawing.Point(600, 692);
            this.radButtonColorObjets3Den3d.Name = "radButtonColorObjets3Den3d";
            this.radButtonColorObjets3Den3d.Size = new System.Drawing.Size(60, 22);
            this.radButtonColorObjets3Den3d.Text = "";
            this.radButtonColorObjets3Den3d.Click += new System.EventHandler(this.radButtonColorObjets3Den3d_Click);
            //
            // label74
            //
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(412, 721);
            this.label74.Name = "label74";
            this.label74.Text = "Dimension des points 3D :";
            //
            // numericEditDimensionPoints3d
            //
            this.numericEditDimensionPoints3d.Location = new System.Drawing.Point(600, 718);
            this.numericEditDimensionPoints3d.Name = "numericEditDimensionPoints3d";
            this.numericEditDimensionPoints3d.Size = new System.Drawing.Size(70, 20);
            this.numericEditDimensionPoints3d.Leave += new System.EventHandler(this.numericEditDimensionPoints3d_Leave);
            //
            // labelUnite14
            //
            this.labelUnite14.AutoSize = true;
            this.labelUnite14.Location = new System.Drawing.Point(675, 721);
            this.labelUnite14.Name = "labelUnite14";
            this.labelUnite14.Text = "m";
            //
            // label75
            //
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(412, 747);
            this.label75.Name = "label75";
            this.label75.Text = "Lumière ambiante :";
            //
            // radTrackBarLumiereAmbiante
            //
            this.radTrackBarLumiereAmbiante.Location = new System.Drawing.Point(570, 740);
            this.radTrackBarLumiereAmbiante.Name = "radTrackBarLumiereAmbiante";
            this.radTrackBarLumiereAmbiante.Size = new System.Drawing.Size(200, 45);
            this.radTrackBarLumiereAmbiante.Minimum = 0;
            this.radTrackBarLumiereAmbiante.Maximum = 100;
            this.radTrackBarLumiereAmbiante.TickFrequency = 10;
            //
            // label76
            //
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(412, 787);
            this.label76.Name = "label76";
            this.label76.Text = "Lumière directionnelle :";
            //
            // radTrackBarLumiereDirectionnelle
            //
            this.radTrackBarLumiereDirectionnelle.Location = new System.Drawing.Point(570, 780);
            this.radTrackBarLumiereDirectionnelle.Name = "radTrackBarLumiereDirectionnelle";
            this.radTrackBarLumiereDirectionnelle.Size = new System.Drawing.Size(200, 45);
            this.radTrackBarLumiereDirectionnelle.Minimum = 0;
            this.radTrackBarLumiereDirectionnelle.Maximum = 100;
            this.radTrackBarLumiereDirectionnelle.TickFrequency = 10;
            //
            // label77
            //
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(412, 827);
            this.label77.Name = "label77";
            this.label77.Text = "Réflexion :";
            //
            // radTrackBarReflection
            //
            this.radTrackBarReflection.Location = new System.Drawing.Point(570, 820);
            this.radTrackBarReflection.Name = "radTrackBarReflection";
            this.radTrackBarReflection.Size = new System.Drawing.Size(200, 45);
            this.radTrackBarReflection.Minimum = 0;
            this.radTrackBarReflection.Maximum = 100;
            this.radTrackBarReflection.TickFrequency = 10;
            this.radEtqPageView.Controls.Add(this.label78);
            this.radEtqPageView.Controls.Add(this.radCheckBoxEtqNumeroObjet);
            this.radEtqPageView.Controls.Add(this.radTextBoxEtqNumeroObjet);
            this.radEtqPageView.Controls.Add(this.radCheckBoxEtqDescriptions);
            this.radEtqPageView.Controls.Add(this.radTextBoxEtqDescriptions);
            this.radEtqPageView.Controls.Add(this.radCheckBoxEtqFichiersLies);
            this.radEtqPageView.Controls.Add(this.radTextBoxEtqFichiersLies);
            this.radEtqPageView.Controls.Add(this.label79);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPtsCoordonnées);
            this.radEtqPageView.Controls.Add(this.radTextBoxPtsCoordonnées);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPtsHauteurPlafond);
            this.radEtqPageView.Controls.Add(this.radTextBoxPtsHauteurPlafond);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPtsHauteur);
            this.radEtqPageView.Controls.Add(this.radTextBoxPtsHauteur);
            this.radEtqPageView.Controls.Add(this.label80);
            this.radEtqPageView.Controls.Add(this.radCheckBoxParoiHauteur);
            this.radEtqPageView.Controls.Add(this.radTextBoxParoiHauteur);
            this.radEtqPageView.Controls.Add(this.radCheckBoxParoiLinéaire);
            this.radEtqPageView.Controls.Add(this.radTextBoxParoiLinéaire);
            this.radEtqPageView.Controls.Add(this.radCheckBoxParoiSurfaceMur);
            this.radEtqPageView.Controls.Add(this.radTextBoxParoiSurfaceMur);
            this.radEtqPageView.Controls.Add(this.radCheckBoxParoiAvecOuvertures);
            this.radEtqPageView.Controls.Add(this.label81);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvType);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvType);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvOuvrant);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvOuvrant);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvForme);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvForme);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvLargeur);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvLargeur);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvHauteur);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvHauteur);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvFlèche);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvFlèche);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvAllège);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvAllège);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvLinteau);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvLinteau);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvEpaisseurMur);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvEpaisseurMur);
            this.radEtqPageView.Controls.Add(this.radCheckBoxOuvEpaisseurEmbrasure);
            this.radEtqPageView.Controls.Add(this.radTextBoxOuvEpaisseurEmbrasure);
            this.radEtqPageView.Controls.Add(this.label82);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPiecePérimètre);
            this.radEtqPageView.Controls.Add(this.radTextBoxPiecePérimètre);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceSurfaceSol);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceSurfaceSol);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceSurfaceHabitable);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceSurfaceHabitable);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceSurfaceMurs);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceSurfaceMurs);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceSurfacePlafond);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceSurfacePlafond);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceVolume);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceVolume);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceDifférenceNiveau);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceDifférenceNiveau);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceHauteurPlafond);
            this.radEtqPageView.Controls.Add(this.radTextBoxPieceHauteurPlafond);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceAvecOuvertures);
            this.radEtqPageView.Controls.Add(this.radCheckBoxPieceAvecMursInt);
            this.radEtqPageView.Controls.Add(this.label83);
            this.radEtqPageView.Controls.Add(this.radCheckBoxFacadePérimètre);
            this.radEtqPageView.Controls.Add(this.radTextBoxFacadePérimètre);
            this.radEtqPageView.Controls.Add(this.radCheckBoxFacadeSurface);
            this.radEtqPageView.Controls.Add(this.radTextBoxFacadeSurface);
            this.radEtqPageView.Controls.Add(this.radCheckBoxFacadeHauteurMax);
            this.radEtqPageView.Controls.Add(this.radTextBoxFacadeHauteurMax);
            this.radEtqPageView.Controls.Add(this.radCheckBoxFacadeAvecOuvertures);
            //
            // radEtqPageView
            //
            this.radEtqPageView.AutoScroll = true;
            this.radEtqPageView.Name = "radEtqPageView";
            this.radEtqPageView.Text = "Etiquettes";
            this.radEtqPageView.UseVisualStyleBackColor = true;
            //
            // label78
            //
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(16, 17);
            this.label78.Name = "label78";
            this.label78.Text = "Tous les objets";
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxEtqNumeroObjet
            //
            this.radCheckBoxEtqNumeroObjet.Location = new System.Drawing.Point(28, 38);
            this.radCheckBoxEtqNumeroObjet.Name = "radCheckBoxEtqNumeroObjet";
            this.radCheckBoxEtqNumeroObjet.AutoSize = true;
            this.radCheckBoxEtqNumeroObjet.Text = "Numéro d'objet";
            //
            // radTextBoxEtqNumeroObjet
            //
            this.radTextBoxEtqNumeroObjet.Location = new System.Drawing.Point(216, 38);
            this.radTextBoxEtqNumeroObjet.Name = "radTextBoxEtqNumeroObjet";
            this.radTextBoxEtqNumeroObjet.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxEtqDescriptions
            //
            this.radCheckBoxEtqDescriptions.Location = new System.Drawing.Point(28, 64);
            this.radCheckBoxEtqDescriptions.Name = "radCheckBoxEtqDescriptions";
            this.radCheckBoxEtqDescriptions.AutoSize = true;
            this.radCheckBoxEtqDescriptions.Text = "Descriptions";
            //
            // radTextBoxEtqDescriptions
            //
            this.radTextBoxEtqDescriptions.Location = new System.Drawing.Point(216, 64);
            this.radTextBoxEtqDescriptions.Name = "radTextBoxEtqDescriptions";
            this.radTextBoxEtqDescriptions.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxEtqFichiersLies
            //
            this.radCheckBoxEtqFichiersLies.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxEtqFichiersLies.Name = "radCheckBoxEtqFichiersLies";
            this.radCheckBoxEtqFichiersLies.AutoSize = true;
            this.radCheckBoxEtqFichiersLies.Text = "Fichiers liés";
            //
            // radTextBoxEtqFichiersLies
            //
            this.radTextBoxEtqFichiersLies.Location = new System.Drawing.Point(216, 90);
            this.radTextBoxEtqFichiersLies.Name = "radTextBoxEtqFichiersLies";
            this.radTextBoxEtqFichiersLies.Size = new System.Drawing.Size(150, 20);
            //
            // label79
            //
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(16, 125);
            this.label79.Name = "label79";
            this.label79.Text = "Points";
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxPtsCoordonnées
            //
            this.radCheckBoxPtsCoordonnées.Location = new System.Drawing.Point(28, 146);
            this.radCheckBoxPtsCoordonnées.Name = "radCheckBoxPtsCoordonnées";
            this.radCheckBoxPtsCoordonnées.AutoSize = true;
            this.radCheckBoxPtsCoordonnées.Text = "Coordonnées";
            //
            // radTextBoxPtsCoordonnées
            //
            this.radTextBoxPtsCoordonnées.Location = new System.Drawing.Point(216, 146);
            this.radTextBoxPtsCoordonnées.Name = "radTextBoxPtsCoordonnées";
            this.radTextBoxPtsCoordonnées.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPtsHauteurPlafond
            //
            this.radCheckBoxPtsHauteurPlafond.Location = new System.Drawing.Point(28, 172);
            this.radCheckBoxPtsHauteurPlafond.Name = "radCheckBoxPtsHauteurPlafond";
            this.radCheckBoxPtsHauteurPlafond.AutoSize = true;
            this.radCheckBoxPtsHauteurPlafond.Text = "Hauteur sous plafond";
            //
            // radTextBoxPtsHauteurPlafond
            //
            this.radTextBoxPtsHauteurPlafond.Location = new System.Drawing.Point(216, 172);
            this.radTextBoxPtsHauteurPlafond.Name = "radTextBoxPtsHauteurPlafond";
            this.radTextBoxPtsHauteurPlafond.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPtsHauteur
            //
            this.radCheckBoxPtsHauteur.Location = new System.Drawing.Point(28, 198);
            this.radCheckBoxPtsHauteur.Name = "radCheckBoxPtsHauteur";
            this.radCheckBoxPtsHauteur.AutoSize = true;
            this.radCheckBoxPtsHauteur.Text = "Hauteur";
            //
            // radTextBoxPtsHauteur
            //
            this.radTextBoxPtsHauteur.Location = new System.Drawing.Point(216, 198);
            this.radTextBoxPtsHauteur.Name = "radTextBoxPtsHauteur";
            this.radTextBoxPtsHauteur.Size = new System.Drawing.Size(150, 20);
            //
            // label80
            //
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(16, 233);
            this.label80.Name = "label80";
            this.label80.Text = "Parois";
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxParoiHauteur
            //
            this.radCheckBoxParoiHauteur.Location = new System.Drawing.Point(28, 254);
            this.radCheckBoxParoiHauteur.Name = "radCheckBoxParoiHauteur";
            this.radCheckBoxParoiHauteur.AutoSize = true;
            this.radCheckBoxParoiHauteur.Text = "Hauteur";
            //
            // radTextBoxParoiHauteur
            //
            this.radTextBoxParoiHauteur.Location = new System.Drawing.Point(216, 254);
            this.radTextBoxParoiHauteur.Name = "radTextBoxParoiHauteur";
            this.radTextBoxParoiHauteur.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxParoiLinéaire
            //
            this.radCheckBoxParoiLinéaire.Location = new System.Drawing.Point(28, 280);
            this.radCheckBoxParoiLinéaire.Name = "radCheckBoxParoiLinéaire";
            this.radCheckBoxParoiLinéaire.AutoSize = true;
            this.radCheckBoxParoiLinéaire.Text = "Linéaire";
            //
            // radTextBoxParoiLinéaire
            //
            this.radTextBoxParoiLinéaire.Location = new System.Drawing.Point(216, 280);
            this.radTextBoxParoiLinéaire.Name = "radTextBoxParoiLinéaire";
            this.radTextBoxParoiLinéaire.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxParoiSurfaceMur
            //
            this.radCheckBoxParoiSurfaceMur.Location = new System.Drawing.Point(28, 306);
            this.radCheckBoxParoiSurfaceMur.Name = "radCheckBoxParoiSurfaceMur";
            this.radCheckBoxParoiSurfaceMur.AutoSize = true;
            this.radCheckBoxParoiSurfaceMur.Text = "Surface de mur";
            //
            // radTextBoxParoiSurfaceMur
            //
            this.radTextBoxParoiSurfaceMur.Location = new System.Drawing.Point(216, 306);
            this.radTextBoxParoiSurfaceMur.Name = "radTextBoxParoiSurfaceMur";
            this.radTextBoxParoiSurfaceMur.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxParoiAvecOuvertures
            //
            this.radCheckBoxParoiAvecOuvertures.Location = new System.Drawing.Point(40, 332);
            this.radCheckBoxParoiAvecOuvertures.Name = "radCheckBoxParoiAvecOuvertures";
            this.radCheckBoxParoiAvecOuvertures.AutoSize = true;
            this.radCheckBoxParoiAvecOuvertures.Text = "Surfaces avec ouvertures";
            //
            // label81
            //
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(16, 365);
            this.label81.Name = "label81";
            this.label81.Text = "Ouvertures";
            this.label81.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxOuvType
            //
            this.radCheckBoxOuvType.Location = new System.Drawing.Point(28, 386);
            this.radCheckBoxOuvType.Name = "radCheckBoxOuvType";
            this.radCheckBoxOuvType.AutoSize = true;
            this.radCheckBoxOuvType.Text = "Type";
            //
            // radTextBoxOuvType
            //
            this.radTextBoxOuvType.Location = new System.Drawing.Point(216, 386);
            this.radTextBoxOuvType.Name = "radTextBoxOuvType";
            this.radTextBoxOuvType.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvOuvrant
            //
            this.radCheckBoxOuvOuvrant.Location = new System.Drawing.Point(28, 412);
            this.radCheckBoxOuvOuvrant.Name = "radCheckBoxOuvOuvrant";
            this.radCheckBoxOuvOuvrant.AutoSize = true;
            this.radCheckBoxOuvOuvrant.Text = "Ouvrant";
            //
            // radTextBoxOuvOuvrant
            //
            this.radTextBoxOuvOuvrant.Location = new System.Drawing.Point(216, 412);
            this.radTextBoxOuvOuvrant.Name = "radTextBoxOuvOuvrant";
            this.radTextBoxOuvOuvrant.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvForme
            //
            this.radCheckBoxOuvForme.Location = new System.Drawing.Point(28, 438);
            this.radCheckBoxOuvForme.Name = "radCheckBoxOuvForme";
            this.radCheckBoxOuvForme.AutoSize = true;
            this.radCheckBoxOuvForme.Text = "Forme";
            //
            // radTextBoxOuvForme
            //
            this.radTextBoxOuvForme.Location = new System.Drawing.Point(216, 438);
            this.radTextBoxOuvForme.Name = "radTextBoxOuvForme";
            this.radTextBoxOuvForme.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvLargeur
            //
            this.radCheckBoxOuvLargeur.Location = new System.Drawing.Point(28, 464);
            this.radCheckBoxOuvLargeur.Name = "radCheckBoxOuvLargeur";
            this.radCheckBoxOuvLargeur.AutoSize = true;
            this.radCheckBoxOuvLargeur.Text = "Largeur";
            //
            // radTextBoxOuvLargeur
            //
            this.radTextBoxOuvLargeur.Location = new System.Drawing.Point(216, 464);
            this.radTextBoxOuvLargeur.Name = "radTextBoxOuvLargeur";
            this.radTextBoxOuvLargeur.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvHauteur
            //
            this.radCheckBoxOuvHauteur.Location = new System.Drawing.Point(412, 14);
            this.radCheckBoxOuvHauteur.Name = "radCheckBoxOuvHauteur";
            this.radCheckBoxOuvHauteur.AutoSize = true;
            this.radCheckBoxOuvHauteur.Text = "Hauteur";
            //
            // radTextBoxOuvHauteur
            //
            this.radTextBoxOuvHauteur.Location = new System.Drawing.Point(600, 14);
            this.radTextBoxOuvHauteur.Name = "radTextBoxOuvHauteur";
            this.radTextBoxOuvHauteur.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvFlèche
            //
            this.radCheckBoxOuvFlèche.Location = new System.Drawing.Point(412, 40);
            this.radCheckBoxOuvFlèche.Name = "radCheckBoxOuvFlèche";
            this.radCheckBoxOuvFlèche.AutoSize = true;
            this.radCheckBoxOuvFlèche.Text = "Flèche";
            //
            // radTextBoxOuvFlèche
            //
            this.radTextBoxOuvFlèche.Location = new System.Drawing.Point(600, 40);
            this.radTextBoxOuvFlèche.Name = "radTextBoxOuvFlèche";
            this.radTextBoxOuvFlèche.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvAllège
            //
            this.radCheckBoxOuvAllège.Location = new System.Drawing.Point(412, 66);
            this.radCheckBoxOuvAllège.Name = "radCheckBoxOuvAllège";
            this.radCheckBoxOuvAllège.AutoSize = true;
            this.radCheckBoxOuvAllège.Text = "Allège";
            //
            // radTextBoxOuvAllège
            //
            this.radTextBoxOuvAllège.Location = new System.Drawing.Point(600, 66);
            this.radTextBoxOuvAllège.Name = "radTextBoxOuvAllège";
            this.radTextBoxOuvAllège.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvLinteau
            //
            this.radCheckBoxOuvLinteau.Location = new System.Drawing.Point(412, 92);
            this.radCheckBoxOuvLinteau.Name = "radCheckBoxOuvLinteau";
            this.radCheckBoxOuvLinteau.AutoSize = true;
            this.radCheckBoxOuvLinteau.Text = "Linteau";
            //
            // radTextBoxOuvLinteau
            //
            this.radTextBoxOuvLinteau.Location = new System.Drawing.Point(600, 92);
            this.radTextBoxOuvLinteau.Name = "radTextBoxOuvLinteau";
            this.radTextBoxOuvLinteau.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvEpaisseurMur
            //
            this.radCheckBoxOuvEpaisseurMur.Location = new System.Drawing.Point(412, 118);
            this.radCheckBoxOuvEpaisseurMur.Name = "radCheckBoxOuvEpaisseurMur";
            this.radCheckBoxOuvEpaisseurMur.AutoSize = true;
            this.radCheckBoxOuvEpaisseurMur.Text = "Epaisseur du mur";
            //
            // radTextBoxOuvEpaisseurMur
            //
            this.radTextBoxOuvEpaisseurMur.Location = new System.Drawing.Point(600, 118);
            this.radTextBoxOuvEpaisseurMur.Name = "radTextBoxOuvEpaisseurMur";
            this.radTextBoxOuvEpaisseurMur.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxOuvEpaisseurEmbrasure
            //
            this.radCheckBoxOuvEpaisseurEmbrasure.Location = new System.Drawing.Point(412, 144);
            this.radCheckBoxOuvEpaisseurEmbrasure.Name = "radCheckBoxOuvEpaisseurEmbrasure";
            this.radCheckBoxOuvEpaisseurEmbrasure.AutoSize = true;
            this.radCheckBoxOuvEpaisseurEmbrasure.Text = "Epaisseur d'embrasure";
            //
            // radTextBoxOuvEpaisseurEmbrasure
            //
            this.radTextBoxOuvEpaisseurEmbrasure.Location = new System.Drawing.Point(600, 144);
            this.radTextBoxOuvEpaisseurEmbrasure.Name = "radTextBoxOuvEpaisseurEmbrasure";
            this.radTextBoxOuvEpaisseurEmbrasure.Size = new System.Drawing.Size(150, 20);
            //
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(400, 179);
            this.label82.Name = "label82";
            this.label82.Text = "Pièces";
            this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxPiecePérimètre
            //
            this.radCheckBoxPiecePérimètre.Location = new System.Drawing.Point(412, 200);
            this.radCheckBoxPiecePérimètre.Name = "radCheckBoxPiecePérimètre";
            this.radCheckBoxPiecePérimètre.AutoSize = true;
            this.radCheckBoxPiecePérimètre.Text = "Périmètre";
            //
            // radTextBoxPiecePérimètre
            //
            this.radTextBoxPiecePérimètre.Location = new System.Drawing.Point(600, 200);
            this.radTextBoxPiecePérimètre.Name = "radTextBoxPiecePérimètre";
            this.radTextBoxPiecePérimètre.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceSurfaceSol
            //
            this.radCheckBoxPieceSurfaceSol.Location = new System.Drawing.Point(412, 226);
            this.radCheckBoxPieceSurfaceSol.Name = "radCheckBoxPieceSurfaceSol";
            this.radCheckBoxPieceSurfaceSol.AutoSize = true;
            this.radCheckBoxPieceSurfaceSol.Text = "Surface au sol";
            //
            // radTextBoxPieceSurfaceSol
            //
            this.radTextBoxPieceSurfaceSol.Location = new System.Drawing.Point(600, 226);
            this.radTextBoxPieceSurfaceSol.Name = "radTextBoxPieceSurfaceSol";
            this.radTextBoxPieceSurfaceSol.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceSurfaceHabitable
            //
            this.radCheckBoxPieceSurfaceHabitable.Location = new System.Drawing.Point(412, 252);
            this.radCheckBoxPieceSurfaceHabitable.Name = "radCheckBoxPieceSurfaceHabitable";
            this.radCheckBoxPieceSurfaceHabitable.AutoSize = true;
            this.radCheckBoxPieceSurfaceHabitable.Text = "Surface habitable";
            //
            // radTextBoxPieceSurfaceHabitable
            //
            this.radTextBoxPieceSurfaceHabitable.Location = new System.Drawing.Point(600, 252);
            this.radTextBoxPieceSurfaceHabitable.Name = "radTextBoxPieceSurfaceHabitable";
            this.radTextBoxPieceSurfaceHabitable.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceSurfaceMurs
            //
            this.radCheckBoxPieceSurfaceMurs.Location = new System.Drawing.Point(412, 278);
            this.radCheckBoxPieceSurfaceMurs.Name = "radCheckBoxPieceSurfaceMurs";
            this.radCheckBoxPieceSurfaceMurs.AutoSize = true;
            this.radCheckBoxPieceSurfaceMurs.Text = "Surface des murs";
            //
            // radTextBoxPieceSurfaceMurs
            //
            this.radTextBoxPieceSurfaceMurs.Location = new System.Drawing.Point(600, 278);
            this.radTextBoxPieceSurfaceMurs.Name = "radTextBoxPieceSurfaceMurs";
            this.radTextBoxPieceSurfaceMurs.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceSurfacePlafond
            //
            this.radCheckBoxPieceSurfacePlafond.Location = new System.Drawing.Point(412, 304);
            this.radCheckBoxPieceSurfacePlafond.Name = "radCheckBoxPieceSurfacePlafond";
            this.radCheckBoxPieceSurfacePlafond.AutoSize = true;
            this.radCheckBoxPieceSurfacePlafond.Text = "Surface du plafond";
            //
            // radTextBoxPieceSurfacePlafond
            //
            this.radTextBoxPieceSurfacePlafond.Location = new System.Drawing.Point(600, 304);
            this.radTextBoxPieceSurfacePlafond.Name = "radTextBoxPieceSurfacePlafond";
            this.radTextBoxPieceSurfacePlafond.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceVolume
            //
            this.radCheckBoxPieceVolume.Location = new System.Drawing.Point(412, 330);
            this.radCheckBoxPieceVolume.Name = "radCheckBoxPieceVolume";
            this.radCheckBoxPieceVolume.AutoSize = true;
            this.radCheckBoxPieceVolume.Text = "Volume";
            //
            // radTextBoxPieceVolume
            //
            this.radTextBoxPieceVolume.Location = new System.Drawing.Point(600, 330);
            this.radTextBoxPieceVolume.Name = "radTextBoxPieceVolume";
            this.radTextBoxPieceVolume.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceDifférenceNiveau
            //
            this.radCheckBoxPieceDifférenceNiveau.Location = new System.Drawing.Point(412, 356);
            this.radCheckBoxPieceDifférenceNiveau.Name = "radCheckBoxPieceDifférenceNiveau";
            this.radCheckBoxPieceDifférenceNiveau.AutoSize = true;
            this.radCheckBoxPieceDifférenceNiveau.Text = "Différence de niveau";
            //
            // radTextBoxPieceDifférenceNiveau
            //
            this.radTextBoxPieceDifférenceNiveau.Location = new System.Drawing.Point(600, 356);
            this.radTextBoxPieceDifférenceNiveau.Name = "radTextBoxPieceDifférenceNiveau";
            this.radTextBoxPieceDifférenceNiveau.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceHauteurPlafond
            //
            this.radCheckBoxPieceHauteurPlafond.Location = new System.Drawing.Point(412, 382);
            this.radCheckBoxPieceHauteurPlafond.Name = "radCheckBoxPieceHauteurPlafond";
            this.radCheckBoxPieceHauteurPlafond.AutoSize = true;
            this.radCheckBoxPieceHauteurPlafond.Text = "Hauteur sous plafond";
            //
            // radTextBoxPieceHauteurPlafond
            //
            this.radTextBoxPieceHauteurPlafond.Location = new System.Drawing.Point(600, 382);
            this.radTextBoxPieceHauteurPlafond.Name = "radTextBoxPieceHauteurPlafond";
            this.radTextBoxPieceHauteurPlafond.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxPieceAvecOuvertures
            //
            this.radCheckBoxPieceAvecOuvertures.Location = new System.Drawing.Point(424, 408);
            this.radCheckBoxPieceAvecOuvertures.Name = "radCheckBoxPieceAvecOuvertures";
            this.radCheckBoxPieceAvecOuvertures.AutoSize = true;
            this.radCheckBoxPieceAvecOuvertures.Text = "Surfaces avec ouvertures";
            //
            // radCheckBoxPieceAvecMursInt
            //
            this.radCheckBoxPieceAvecMursInt.Location = new System.Drawing.Point(424, 432);
            this.radCheckBoxPieceAvecMursInt.Name = "radCheckBoxPieceAvecMursInt";
            this.radCheckBoxPieceAvecMursInt.AutoSize = true;
            this.radCheckBoxPieceAvecMursInt.Text = "Avec murs intérieurs et poteaux";
            //
            // label83
            //
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(400, 465);
            this.label83.Name = "label83";
            this.label83.Text = "Façades";
            this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxFacadePérimètre
            //
            this.radCheckBoxFacadePérimètre.Location = new System.Drawing.Point(412, 486);
            this.radCheckBoxFacadePérimètre.Name = "radCheckBoxFacadePérimètre";
            this.radCheckBoxFacadePérimètre.AutoSize = true;
            this.radCheckBoxFacadePérimètre.Text = "Périmètre";
            //
            // radTextBoxFacadePérimètre
            //
            this.radTextBoxFacadePérimètre.Location = new System.Drawing.Point(600, 486);
            this.radTextBoxFacadePérimètre.Name = "radTextBoxFacadePérimètre";
            this.radTextBoxFacadePérimètre.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxFacadeSurface
            //
            this.radCheckBoxFacadeSurface.Location = new System.Drawing.Point(412, 512);
            this.radCheckBoxFacadeSurface.Name = "radCheckBoxFacadeSurface";
            this.radCheckBoxFacadeSurface.AutoSize = true;
            this.radCheckBoxFacadeSurface.Text = "Surface";
            //
            // radTextBoxFacadeSurface
            //
            this.radTextBoxFacadeSurface.Location = new System.Drawing.Point(600, 512);
            this.radTextBoxFacadeSurface.Name = "radTextBoxFacadeSurface";
            this.radTextBoxFacadeSurface.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxFacadeHauteurMax
            //
            this.radCheckBoxFacadeHauteurMax.Location = new System.Drawing.Point(412, 538);
            this.radCheckBoxFacadeHauteurMax.Name = "radCheckBoxFacadeHauteurMax";
            this.radCheckBoxFacadeHauteurMax.AutoSize = true;
            this.radCheckBoxFacadeHauteurMax.Text = "Hauteur maximale";
            //
            // radTextBoxFacadeHauteurMax
            //
            this.radTextBoxFacadeHauteurMax.Location = new System.Drawing.Point(600, 538);
            this.radTextBoxFacadeHauteurMax.Name = "radTextBoxFacadeHauteurMax";
            this.radTextBoxFacadeHauteurMax.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxFacadeAvecOuvertures
            //
            this.radCheckBoxFacadeAvecOuvertures.Location = new System.Drawing.Point(424, 564);
            this.radCheckBoxFacadeAvecOuvertures.Name = "radCheckBoxFacadeAvecOuvertures";
            this.radCheckBoxFacadeAvecOuvertures.AutoSize = true;
            this.radCheckBoxFacadeAvecOuvertures.Text = "Surfaces avec ouvertures";
            this.radTextesPageView.Controls.Add(this.radPageViewTextes);
            //
            // radTextesPageView
            //
            this.radTextesPageView.AutoScroll = true;
            this.radTextesPageView.Name = "radTextesPageView";
            this.radTextesPageView.Text = "Textes";
            this.radTextesPageView.UseVisualStyleBackColor = true;
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesDefault);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesNomsPieces);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesEtiquettes);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesCotations);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesContraintes);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesDimMenuiseries);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesLegendes);
            this.radPageViewTextes.Controls.Add(this.radPageViewTextesVuesElevation);
            //
            // radPageViewTextes
            //
            this.radPageViewTextes.Location = new System.Drawing.Point(8, 8);
            this.radPageViewTextes.Name = "radPageViewTextes";
            this.radPageViewTextes.Size = new System.Drawing.Size(740, 470);
            this.radPageViewTextesDefault.Controls.Add(this.radLabel1);
            this.radPageViewTextesDefault.Controls.Add(this.radFontDropDownDefault);
            this.radPageViewTextesDefault.Controls.Add(this.radLabel2);
            this.radPageViewTextesDefault.Controls.Add(this.numericEditTextesDefault);
            this.radPageViewTextesDefault.Controls.Add(this.radLabel3);
            this.radPageViewTextesDefault.Controls.Add(this.label84);
            this.radPageViewTextesDefault.Controls.Add(this.label85);
            this.radPageViewTextesDefault.Controls.Add(this.radTextBoxPoutreHorz);
            //
            // radPageViewTextesDefault
            //
            this.radPageViewTextesDefault.AutoScroll = true;
            this.radPageViewTextesDefault.Name = "radPageViewTextesDefault";
            this.radPageViewTextesDefault.Text = "Par défaut";
            this.radPageViewTextesDefault.UseVisualStyleBackColor = true;
            //
            // radLabel1
            //
            this.radLabel1.AutoSize = true;
            this.radLabel1.Location = new System.Drawing.Point(28, 17);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Text = "Police :";
            //
            // radFontDropDownDefault
            //
            this.radFontDropDownDefault.Location = new System.Drawing.Point(136, 14);
            this.radFontDropDownDefault.Name = "radFontDropDownDefault";
            this.radFontDropDownDefault.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel2
            //
            this.radLabel2.AutoSize = true;
            this.radLabel2.Location = new System.Drawing.Point(28, 43);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Text = "Taille :";
            //
            // numericEditTextesDefault
            //
            this.numericEditTextesDefault.Location = new System.Drawing.Point(136, 40);
            this.numericEditTextesDefault.Name = "numericEditTextesDefault";
            this.numericEditTextesDefault.Size = new System.Drawing.Size(50, 20);
            //
            // radLabel3
            //
            this.radLabel3.AutoSize = true;
            this.radLabel3.Location = new System.Drawing.Point(191, 43);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Text = "points";
            //
            // label84
            //
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(16, 75);
            this.label84.Name = "label84";
            this.label84.Text = "Poutres";
            this.label84.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // label85
            //
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(28, 99);
            this.label85.Name = "label85";
            this.label85.Text = "Libellé de la hauteur sous poutre :";
            //
            // radTextBoxPoutreHorz
            //
            this.radTextBoxPoutreHorz.Location = new System.Drawing.Point(246, 96);
            this.radTextBoxPoutreHorz.Name = "radTextBoxPoutreHorz";
            this.radTextBoxPoutreHorz.Size = new System.Drawing.Size(180, 20);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radCheckBoxTextesNomsPieces);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radLabel4);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radFontDropDownNomsPieces);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radLabel5);
            this.radPageViewTextesNomsPieces.Controls.Add(this.numericEditTextesNomsPieces);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radCheckBoxNomsPiecesFondBlanc);
            this.radPageViewTextesNomsPieces.Controls.Add(this.label86);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radCheckBoxAddPieceHauteurPlafond);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radTextBoxAddPieceHauteurPlafond);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radCheckBoxAddPieceSurfaceSol);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radTextBoxAddPieceSurfaceSol);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radCheckBoxAddPieceSurfaceHabitable);
            this.radPageViewTextesNomsPieces.Controls.Add(this.radTextBoxAddPieceSurfaceHabitable);
            //
            // radPageViewTextesNomsPieces
            //
            this.radPageViewTextesNomsPieces.AutoScroll = true;
            this.radPageViewTextesNomsPieces.Name = "radPageViewTextesNomsPieces";
            this.radPageViewTextesNomsPieces.Text = "Noms des pièces";
            this.radPageViewTextesNomsPieces.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesNomsPieces
            //
            this.radCheckBoxTextesNomsPieces.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesNomsPieces.Name = "radCheckBoxTextesNomsPieces";
            this.radCheckBoxTextesNomsPieces.AutoSize = true;
            this.radCheckBoxTextesNomsPieces.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesNomsPieces.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesNomsPieces_ToggleStateChanged);
            //
            // radLabel4
            //
            this.radLabel4.AutoSize = true;
            this.radLabel4.Location = new System.Drawing.Point(28, 41);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Text = "Police :";
            //
            // radFontDropDownNomsPieces
            //
            this.radFontDropDownNomsPieces.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownNomsPieces.Name = "radFontDropDownNomsPieces";
            this.radFontDropDownNomsPieces.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel5
            //
            this.radLabel5.AutoSize = true;
            this.radLabel5.Location = new System.Drawing.Point(28, 67);
            this.radLabel5.Name = "radLabel5";
            this.radLabel5.Text = "Taille :";
            //
            // numericEditTextesNomsPieces
            //
            this.numericEditTextesNomsPieces.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesNomsPieces.Name = "numericEditTextesNomsPieces";
            this.numericEditTextesNomsPieces.Size = new System.Drawing.Size(50, 20);
            //
            // radCheckBoxNomsPiecesFondBlanc
            //
            this.radCheckBoxNomsPiecesFondBlanc.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxNomsPiecesFondBlanc.Name = "radCheckBoxNomsPiecesFondBlanc";
            this.radCheckBoxNomsPiecesFondBlanc.AutoSize = true;
            this.radCheckBoxNomsPiecesFondBlanc.Text = "Texte sur fond blanc";
            //
            // label86
            //
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(16, 123);
            this.label86.Name = "label86";
            this.label86.Text = "Ajouter au nom des pièces";
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            //
            // radCheckBoxAddPieceHauteurPlafond
            //
            this.radCheckBoxAddPieceHauteurPlafond.Location = new System.Drawing.Point(28, 144);
            this.radCheckBoxAddPieceHauteurPlafond.Name = "radCheckBoxAddPieceHauteurPlafond";
            this.radCheckBoxAddPieceHauteurPlafond.AutoSize = true;
            this.radCheckBoxAddPieceHauteurPlafond.Text = "Hauteur sous plafond";
            //
            // radTextBoxAddPieceHauteurPlafond
            //
            this.radTextBoxAddPieceHauteurPlafond.Location = new System.Drawing.Point(216, 144);
            this.radTextBoxAddPieceHauteurPlafond.Name = "radTextBoxAddPieceHauteurPlafond";
            this.radTextBoxAddPieceHauteurPlafond.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxAddPieceSurfaceSol
            //
            this.radCheckBoxAddPieceSurfaceSol.Location = new System.Drawing.Point(28, 170);
            this.radCheckBoxAddPieceSurfaceSol.Name = "radCheckBoxAddPieceSurfaceSol";
            this.radCheckBoxAddPieceSurfaceSol.AutoSize = true;
            this.radCheckBoxAddPieceSurfaceSol.Text = "Surface au sol";
            //
            // radTextBoxAddPieceSurfaceSol
            //
            this.radTextBoxAddPieceSurfaceSol.Location = new System.Drawing.Point(216, 170);
            this.radTextBoxAddPieceSurfaceSol.Name = "radTextBoxAddPieceSurfaceSol";
            this.radTextBoxAddPieceSurfaceSol.Size = new System.Drawing.Size(150, 20);
            //
            // radCheckBoxAddPieceSurfaceHabitable
            //
            this.radCheckBoxAddPieceSurfaceHabitable.Location = new System.Drawing.Point(28, 196);
            this.radCheckBoxAddPieceSurfaceHabitable.Name = "radCheckBoxAddPieceSurfaceHabitable";
            this.radCheckBoxAddPieceSurfaceHabitable.AutoSize = true;
            this.radCheckBoxAddPieceSurfaceHabitable.Text = "Surface habitable";
            //
            // radTextBoxAddPieceSurfaceHabitable
            //
            this.radTextBoxAddPieceSurfaceHabitable.Location = new System.Drawing.Point(216, 196);
            this.radTextBoxAddPieceSurfaceHabitable.Name = "radTextBoxAddPieceSurfaceHabitable";
            this.radTextBoxAddPieceSurfaceHabitable.Size = new System.Drawing.Size(150, 20);
            this.radPageViewTextesEtiquettes.Controls.Add(this.radCheckBoxTextesEtiquettes);
            this.radPageViewTextesEtiquettes.Controls.Add(this.radLabel6);
            this.radPageViewTextesEtiquettes.Controls.Add(this.radFontDropDownEtiquettes);
            this.radPageViewTextesEtiquettes.Controls.Add(this.radLabel7);
            this.radPageViewTextesEtiquettes.Controls.Add(this.numericEditTextesEtiquettes);
            //
            // radPageViewTextesEtiquettes
            //
            this.radPageViewTextesEtiquettes.AutoScroll = true;
            this.radPageViewTextesEtiquettes.Name = "radPageViewTextesEtiquettes";
            this.radPageViewTextesEtiquettes.Text = "Etiquettes";
            this.radPageViewTextesEtiquettes.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesEtiquettes
            //
            this.radCheckBoxTextesEtiquettes.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesEtiquettes.Name = "radCheckBoxTextesEtiquettes";
            this.radCheckBoxTextesEtiquettes.AutoSize = true;
            this.radCheckBoxTextesEtiquettes.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesEtiquettes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesEtiquettes_ToggleStateChanged);
            //
            // radLabel6
            //
            this.radLabel6.AutoSize = true;
            this.radLabel6.Location = new System.Drawing.Point(28, 41);
            this.radLabel6.Name = "radLabel6";
            this.radLabel6.Text = "Police :";
            //
            // radFontDropDownEtiquettes
            //
            this.radFontDropDownEtiquettes.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownEtiquettes.Name = "radFontDropDownEtiquettes";
            this.radFontDropDownEtiquettes.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel7
            //
            this.radLabel7.AutoSize = true;
            this.radLabel7.Location = new System.Drawing.Point(28, 67);
            this.radLabel7.Name = "radLabel7";
            this.radLabel7.Text = "Taille :";
            //
            // numericEditTextesEtiquettes
            //
            this.numericEditTextesEtiquettes.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesEtiquettes.Name = "numericEditTextesEtiquettes";
            this.numericEditTextesEtiquettes.Size = new System.Drawing.Size(50, 20);
            this.radPageViewTextesCotations.Controls.Add(this.radCheckBoxTextesCotations);
            this.radPageViewTextesCotations.Controls.Add(this.radLabel8);
            this.radPageViewTextesCotations.Controls.Add(this.radFontDropDownCotations);
            this.radPageViewTextesCotations.Controls.Add(this.radLabel9);
            this.radPageViewTextesCotations.Controls.Add(this.numericEditTextesCotations);
            //
            // radPageViewTextesCotations
            //
            this.radPageViewTextesCotations.AutoScroll = true;
            this.radPageViewTextesCotations.Name = "radPageViewTextesCotations";
            this.radPageViewTextesCotations.Text = "Cotations";
            this.radPageViewTextesCotations.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesCotations
            //
            this.radCheckBoxTextesCotations.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesCotations.Name = "radCheckBoxTextesCotations";
            this.radCheckBoxTextesCotations.AutoSize = true;
            this.radCheckBoxTextesCotations.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesCotations.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesCotations_ToggleStateChanged);
            //
            // radLabel8
            //
            this.radLabel8.AutoSize = true;
            this.radLabel8.Location = new System.Drawing.Point(28, 41);
            this.radLabel8.Name = "radLabel8";
            this.radLabel8.Text = "Police :";
            //
            // radFontDropDownCotations
            //
            this.radFontDropDownCotations.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownCotations.Name = "radFontDropDownCotations";
            this.radFontDropDownCotations.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel9
            //
            this.radLabel9.AutoSize = true;
            this.radLabel9.Location = new System.Drawing.Point(28, 67);
            this.radLabel9.Name = "radLabel9";
            this.radLabel9.Text = "Taille :";
            //
            // numericEditTextesCotations
            //
            this.numericEditTextesCotations.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesCotations.Name = "numericEditTextesCotations";
            this.numericEditTextesCotations.Size = new System.Drawing.Size(50, 20);
            this.radPageViewTextesContraintes.Controls.Add(this.radCheckBoxTextesContraintes);
            this.radPageViewTextesContraintes.Controls.Add(this.radLabel10);
            this.radPageViewTextesContraintes.Controls.Add(this.radFontDropDownContraintes);
            this.radPageViewTextesContraintes.Controls.Add(this.radLabel11);
            this.radPageViewTextesContraintes.Controls.Add(this.numericEditTextesContraintes);
            this.radPageViewTextesContraintes.Controls.Add(this.radCheckBoxContraintesFondBlanc);
            //
            // radPageViewTextesContraintes
            //
            this.radPageViewTextesContraintes.AutoScroll = true;
            this.radPageViewTextesContraintes.Name = "radPageViewTextesContraintes";
            this.radPageViewTextesContraintes.Text = "Contraintes";
            this.radPageViewTextesContraintes.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesContraintes
            //
            this.radCheckBoxTextesContraintes.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesContraintes.Name = "radCheckBoxTextesContraintes";
            this.radCheckBoxTextesContraintes.AutoSize = true;
            this.radCheckBoxTextesContraintes.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesContraintes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesContraintes_ToggleStateChanged);
            //
            // radLabel10
            //
            this.radLabel10.AutoSize = true;
            this.radLabel10.Location = new System.Drawing.Point(28, 41);
            this.radLabel10.Name = "radLabel10";
            this.radLabel10.Text = "Police :";
            //
            // radFontDropDownContraintes
            //
            this.radFontDropDownContraintes.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownContraintes.Name = "radFontDropDownContraintes";
            this.radFontDropDownContraintes.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel11
            //
            this.radLabel11.AutoSize = true;
            this.radLabel11.Location = new System.Drawing.Point(28, 67);
            this.radLabel11.Name = "radLabel11";
            this.radLabel11.Text = "Taille :";
            //
            // numericEditTextesContraintes
            //
            this.numericEditTextesContraintes.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesContraintes.Name = "numericEditTextesContraintes";
            this.numericEditTextesContraintes.Size = new System.Drawing.Size(50, 20);
            //
            // radCheckBoxContraintesFondBlanc
            //
            this.radCheckBoxContraintesFondBlanc.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxContraintesFondBlanc.Name = "radCheckBoxContraintesFondBlanc";
            this.radCheckBoxContraintesFondBlanc.AutoSize = true;
            this.radCheckBoxContraintesFondBlanc.Text = "Texte sur fond blanc";
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.radCheckBoxTextesDimOuv);
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.radLabel12);
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.radFontDropDownOuv);
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.radLabel13);
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.numericEditTextesDimOuv);
            this.radPageViewTextesDimMenuiseries.Controls.Add(this.radCheckBoxDimOuvFondBlanc);
            //
            // radPageViewTextesDimMenuiseries
            //
            this.radPageViewTextesDimMenuiseries.AutoScroll = true;
            this.radPageViewTextesDimMenuiseries.Name = "radPageViewTextesDimMenuiseries";
            this.radPageViewTextesDimMenuiseries.Text = "Dimensions des menuiseries";
            this.radPageViewTextesDimMenuiseries.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesDimOuv
            //
            this.radCheckBoxTextesDimOuv.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesDimOuv.Name = "radCheckBoxTextesDimOuv";
            this.radCheckBoxTextesDimOuv.AutoSize = true;
            this.radCheckBoxTextesDimOuv.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesDimOuv.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesDimOuv_ToggleStateChanged);
            //
            // radLabel12
            //
            this.radLabel12.AutoSize = true;
            this.radLabel12.Location = new System.Drawing.Point(28, 41);
            this.radLabel12.Name = "radLabel12";
            this.radLabel12.Text = "Police :";
            //
            // radFontDropDownOuv
            //
            this.radFontDropDownOuv.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownOuv.Name = "radFontDropDownOuv";
            this.radFontDropDownOuv.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel13
            //
            this.radLabel13.AutoSize = true;
            this.radLabel13.Location = new System.Drawing.Point(28, 67);
            this.radLabel13.Name = "radLabel13";
            this.radLabel13.Text = "Taille :";
            //
            // numericEditTextesDimOuv
            //
            this.numericEditTextesDimOuv.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesDimOuv.Name = "numericEditTextesDimOuv";
            this.numericEditTextesDimOuv.Size = new System.Drawing.Size(50, 20);
            //
            // radCheckBoxDimOuvFondBlanc
            //
            this.radCheckBoxDimOuvFondBlanc.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxDimOuvFondBlanc.Name = "radCheckBoxDimOuvFondBlanc";
            this.radCheckBoxDimOuvFondBlanc.AutoSize = true;
            this.radCheckBoxDimOuvFondBlanc.Text = "Texte sur fond blanc";
            this.radPageViewTextesLegendes.Controls.Add(this.radCheckBoxTextesLegendes);
            this.radPageViewTextesLegendes.Controls.Add(this.radLabel14);
            this.radPageViewTextesLegendes.Controls.Add(this.radFontDropDownLegendes);
            this.radPageViewTextesLegendes.Controls.Add(this.radLabel15);
            this.radPageViewTextesLegendes.Controls.Add(this.numericEditTextesLegendes);
            this.radPageViewTextesLegendes.Controls.Add(this.label87);
            this.radPageViewTextesLegendes.Controls.Add(this.radTextBoxTitreLegende);
            //
            // radPageViewTextesLegendes
            //
            this.radPageViewTextesLegendes.AutoScroll = true;
            this.radPageViewTextesLegendes.Name = "radPageViewTextesLegendes";
            this.radPageViewTextesLegendes.Text = "Légendes";
            this.radPageViewTextesLegendes.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesLegendes
            //
            this.radCheckBoxTextesLegendes.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesLegendes.Name = "radCheckBoxTextesLegendes";
            this.radCheckBoxTextesLegendes.AutoSize = true;
            this.radCheckBoxTextesLegendes.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesLegendes.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesLegendes_ToggleStateChanged);
            //
            // radLabel14
            //
            this.radLabel14.AutoSize = true;
            this.radLabel14.Location = new System.Drawing.Point(28, 41);
            this.radLabel14.Name = "radLabel14";
            this.radLabel14.Text = "Police :";
            //
            // radFontDropDownLegendes
            //
            this.radFontDropDownLegendes.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownLegendes.Name = "radFontDropDownLegendes";
            this.radFontDropDownLegendes.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel15
            //
            this.radLabel15.AutoSize = true;
            this.radLabel15.Location = new System.Drawing.Point(28, 67);
            this.radLabel15.Name = "radLabel15";
            this.radLabel15.Text = "Taille :";
            //
            // numericEditTextesLegendes
            //
            this.numericEditTextesLegendes.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesLegendes.Name = "numericEditTextesLegendes";
            this.numericEditTextesLegendes.Size = new System.Drawing.Size(50, 20);
            //
            // label87
            //
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(28, 93);
            this.label87.Name = "label87";
            this.label87.Text = "Titre de la légende des zones :";
            //
            // radTextBoxTitreLegende
            //
            this.radTextBoxTitreLegende.Location = new System.Drawing.Point(246, 90);
            this.radTextBoxTitreLegende.Name = "radTextBoxTitreLegende";
            this.radTextBoxTitreLegende.Size = new System.Drawing.Size(180, 20);
            this.radPageViewTextesVuesElevation.Controls.Add(this.radCheckBoxTextesElevation);
            this.radPageViewTextesVuesElevation.Controls.Add(this.radLabel16);
            this.radPageViewTextesVuesElevation.Controls.Add(this.radFontDropDownElevation);
            this.radPageViewTextesVuesElevation.Controls.Add(this.radLabel17);
            this.radPageViewTextesVuesElevation.Controls.Add(this.numericEditTextesElevation);
            this.radPageViewTextesVuesElevation.Controls.Add(this.radCheckBoxElevationFondBlanc);
            //
            // radPageViewTextesVuesElevation
            //
            this.radPageViewTextesVuesElevation.AutoScroll = true;
            this.radPageViewTextesVuesElevation.Name = "radPageViewTextesVuesElevation";
            this.radPageViewTextesVuesElevation.Text = "Vues en élévation";
            this.radPageViewTextesVuesElevation.UseVisualStyleBackColor = true;
            //
            // radCheckBoxTextesElevation
            //
            this.radCheckBoxTextesElevation.Location = new System.Drawing.Point(28, 14);
            this.radCheckBoxTextesElevation.Name = "radCheckBoxTextesElevation";
            this.radCheckBoxTextesElevation.AutoSize = true;
            this.radCheckBoxTextesElevation.Text = "Utiliser une police propre à ces textes";
            this.radCheckBoxTextesElevation.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBoxTextesElevation_ToggleStateChanged);
            //
            // radLabel16
            //
            this.radLabel16.AutoSize = true;
            this.radLabel16.Location = new System.Drawing.Point(28, 41);
            this.radLabel16.Name = "radLabel16";
            this.radLabel16.Text = "Police :";
            //
            // radFontDropDownElevation
            //
            this.radFontDropDownElevation.Location = new System.Drawing.Point(136, 38);
            this.radFontDropDownElevation.Name = "radFontDropDownElevation";
            this.radFontDropDownElevation.Size = new System.Drawing.Size(220, 21);
            //
            // radLabel17
            //
            this.radLabel17.AutoSize = true;
            this.radLabel17.Location = new System.Drawing.Point(28, 67);
            this.radLabel17.Name = "radLabel17";
            this.radLabel17.Text = "Taille :";
            //
            // numericEditTextesElevation
            //
            this.numericEditTextesElevation.Location = new System.Drawing.Point(136, 64);
            this.numericEditTextesElevation.Name = "numericEditTextesElevation";
            this.numericEditTextesElevation.Size = new System.Drawing.Size(50, 20);
            //
            // radCheckBoxElevationFondBlanc
            //
            this.radCheckBoxElevationFondBlanc.Location = new System.Drawing.Point(28, 90);
            this.radCheckBoxElevationFondBlanc.Name = "radCheckBoxElevationFondBlanc";
            this.radCheckBoxElevationFondBlanc.AutoSize = true;
            this.radCheckBoxElevationFondBlanc.Text = "Texte sur fond blanc";
            //
            // btnOK
            //
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.AlwaysDrawBorder = true;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.Location = new System.Drawing.Point(330, 528);
            this.btnOK.Name = "btnOK";
            this.btnOK.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnOK, false);
            this.btnOK.Size = new System.Drawing.Size(150, 34);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnAnnuler
            //
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            this.btnAnnuler.AlwaysDrawBorder = true;
            this.btnAnnuler.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAnnuler.Location = new System.Drawing.Point(500, 528);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnAnnuler, false);
            this.btnAnnuler.Size = new System.Drawing.Size(150, 34);
            this.btnAnnuler.TabIndex = 2;
            this.btnAnnuler.Text = "Annuler";
            this.btnAnnuler.Click += new System.EventHandler(this.btnAnnuler_Click);
            //
            // buttonDefault
            //
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            this.buttonDefault.AlwaysDrawBorder = true;
            this.buttonDefault.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDefault.Location = new System.Drawing.Point(16, 528);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Selectable = false;
            this.helpProvider1.SetShowHelp(this.buttonDefault, false);
            this.buttonDefault.Size = new System.Drawing.Size(150, 34);
            this.buttonDefault.TabIndex = 3;
            this.buttonDefault.Text = "Valeurs par défaut";
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            //
            // Options
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 572);
            this.Controls.Add(this.radPageViewTheme);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.buttonDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Preferences.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this, true);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Préférences";
            this.radPageViewTextesVuesElevation.ResumeLayout(false);
            this.radPageViewTextesVuesElevation.PerformLayout();
            this.radPageViewTextesLegendes.ResumeLayout(false);
            this.radPageViewTextesLegendes.PerformLayout();
            this.radPageViewTextesDimMenuiseries.ResumeLayout(false);
            this.radPageViewTextesDimMenuiseries.PerformLayout();
            this.radPageViewTextesContraintes.ResumeLayout(false);
            this.radPageViewTextesContraintes.PerformLayout();
            this.radPageViewTextesCotations.ResumeLayout(false);
            this.radPageViewTextesCotations.PerformLayout();
            this.radPageViewTextesEtiquettes.ResumeLayout(false);
            this.radPageViewTextesEtiquettes.PerformLayout();
            this.radPageViewTextesNomsPieces.ResumeLayout(false);
            this.radPageViewTextesNomsPieces.PerformLayout();
            this.radPageViewTextesDefault.ResumeLayout(false);
            this.radPageViewTextesDefault.PerformLayout();
            this.radPageViewTextes.ResumeLayout(false);
            this.radTextesPageView.ResumeLayout(false);
            this.radTextesPageView.PerformLayout();
            this.radEtqPageView.ResumeLayout(false);
            this.radEtqPageView.PerformLayout();
            this.radCouleursPageView.ResumeLayout(false);
            this.radCouleursPageView.PerformLayout();
            this.radInterfacePageView.ResumeLayout(false);
            this.radInterfacePageView.PerformLayout();
            this.radCalculPageView.ResumeLayout(false);
            this.radCalculPageView.PerformLayout();
            this.radBatimentsPageView.ResumeLayout(false);
            this.radBatimentsPageView.PerformLayout();
            this.radGeneralPageView.ResumeLayout(false);
            this.radGeneralPageView.PerformLayout();
            this.radPageViewTheme.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
