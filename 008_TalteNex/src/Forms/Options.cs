/*
 * Edits the program's preferences, or only the wall thicknesses of the open project, in a tabbed
 * dialog. The constructor reads each value from FormPrincipale.PontTalteNex or the
 * FormPrincipale.M_iniParam profile into the controls. It then calls ChangeUnite, which rewrites
 * every length and angle field from its Tag: the Tag keeps the value in storage units (metres for
 * lengths), and the text only shows it in the chosen unit. Leave handlers turn typed text back
 * into the Tag through MAJTagEditDouble. m_PagesModified records which pages were shown, and
 * btnOK_Click writes back only those pages. buttonDefault_Click refills the controls and marks
 * every page, but nothing is stored until OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Commun.Various.AppSettings.Profile;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;

using static VizaLien.VizaPont;
using TalteNex.Graphic;
using Telerik.WinControls.UI;
using Commun;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms
{
    /// <summary>
    /// Description résumée de Options.
    /// </summary>
    public partial class Options : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set once in the constructor and tested by every initialiser, by MAJTagEditDouble, by the
        /// building Leave handlers, by buttonDefault_Click and by btnOK_Click. True fills and saves
        /// every page through the profile and PontTalteNex. False keeps only the buildings page and
        /// sends its thicknesses to the open project.
        /// </summary>
        private bool IsForTalteNex;
        /// <summary>
        /// Designer texts of the two precision radio buttons and of the dimensioning check box.
        /// They are captured in the constructor before any ChangeUnite call, because ChangeUnite
        /// gives these controls other texts for length units 3 and 4 and needs the saved texts to
        /// put them back for units 0, 1 and 2.
        /// </summary>
        private string m_strSaveCM, m_strSaveMM, m_strSaveCoterCentimetre;

        // Options
        private int m_iUniteDist, m_iUniteAngle;

        // page modifiées
        System.Collections.BitArray m_PagesModified;

        /// <summary>
        /// Label font name and height filled by GetEtiquetteValues in the constructor. No control
        /// edits them. btnOK_Click passes them back unchanged to SetEtiquetteValues, so saving the
        /// label colours and flags keeps the font the engine already had.
        /// </summary>
        private string strFontNameEtq;
        private int iHeightEtq;
        /// <summary>
        /// Same role as the two label fields above, for legends: filled by GetLegendeValues and
        /// passed back unchanged to SetLegendeValues in btnOK_Click.
        /// </summary>
        private string strFontNameLegende;
        private int iHeightLegende;

        /// <summary>
        /// Designer container of non-visual components; Dispose releases it when it exists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private ButtonWithStyle btnAnnuler;
        private ButtonWithStyle btnOK;
        /// <summary>
        /// Main page view. The position of a page in its Pages collection is the index of that
        /// page's bit in m_PagesModified. The code always looks the position up with IndexOf on the
        /// page object instead of using fixed numbers, because in project mode six pages are
        /// removed and the buildings page moves to position 0.
        /// </summary>
        private RadPageView radPageViewTheme;
        private RadPageViewPage radGeneralPageView;
        private RadPageViewPage radBatimentsPageView;
        private RadPageViewPage radCalculPageView;
        private RadButton buttonChangerRep;
        private Label label1;
        private TextBox textBoxRep;
        private Label label2;
        private Label label3;
        private Label label6;
        /// <summary>
        /// Like the other length NumericEdits given a Tag, its Tag holds a double in metres, and
        /// its text only shows that value in the chosen unit. ModifierUniteEdit rebuilds the text
        /// from the Tag, MAJTagEditDouble rebuilds the Tag from the text on Leave, and btnOK_Click
        /// saves the Tag, not the text.
        /// </summary>
        private NumericEdit numericEditMurExtIsole;
        private Label labelUnite1;
        private Label label5;
        private Label label7;
        private Label label4;
        private Label label8;
        private NumericEdit numericEditTolDistance;
        private Label labelUnite10;
        private Label label10;
        private ButtonWithStyle buttonDefault;
        private NumericEdit numericEditDormantPorte;
        private Label labelUnite8;
        private Label label23;
        private NumericEdit numericEditDalle;
        private Label labelUnite7;
        private Label label21;
        private NumericEdit numericEditCloisonSimple;
        private Label labelUnite6;
        private Label label19;
        private NumericEdit numericEditCloisonIsoleePhonique;
        private Label labelUnite5;
        private Label label17;
        private NumericEdit numericEditCloisonIsolee;
        private Label labelUnite4;
        private Label label15;
        private NumericEdit numericEditMurIntPorteur;
        private Label labelUnite3;
        private Label label13;
        private NumericEdit numericEditMurExtNonIsole;
        private Label labelUnite2;
        private Label label11;
        private NumericEdit numericEditDormantFenetre;
        private Label labelUnite9;
        private Label label25;
        private NumericEdit numericEditTolAngle;
        private Label labelUniteAngle1;
        private Label label31;
        /// <summary>
        /// Switches the distance tolerance between a length and a percentage. When checked,
        /// ChangeUnite leaves the field unconverted, and btnOK_Click reads the typed text and sends
        /// it with true. When unchecked, the field behaves like the other length fields and
        /// btnOK_Click sends the Tag in metres.
        /// </summary>
        private RadCheckBox checkBoxPoucentageTolDist;
        private Label label32;
        private Label label33;
        private NumericEdit numericEditHauteurLimite;
        private Label labelUnite11;
        private Label label35;
        private Label label9;
        private Label label12;
        private Label label14;
        private Label label16;
        /// <summary>
        /// Pair of display-precision buttons. ChangeUnite relabels both for length units 3 and 4,
        /// restores the designer texts for the other units, and disables both for unit 2.
        /// </summary>
        private RadRadioButton radioButtonAffMillimetre;
        private RadRadioButton radioButtonAffCentimetre;
        private Label label18;
        private NumericEdit numericEditMinutesSaveAuto;
        private Label label20;
        private Label label24;
        private Label label28;
        private RadCheckBox checkBoxDureeSaveAuto;
        private RadCheckBox checkBoxEntreeAutoMesure;
        private Label label30;
        private Label label34;
        private RadCheckBox checkBoxSortieSiPieceMesuree;
        private Label label22;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Label label36;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Label label37;
        private System.Windows.Forms.PictureBox pictureBox3;
        private RadCheckBox checkBoxAfficherEcartContrainte;
        private Label label26;
        private Label label27;
        private RadCheckBox checkBoxAfficherContraintesPosition;
        private RadCheckBox checkBoxAfficherTexteAngles;
        private NumericEdit numericEditTailleAngleDroit;
        private Label label29;
        /// <summary>
        /// ChangeUnite enables this box only for length units 0, 3 and 4, and gives it the
        /// IDS_UTILISER_IMPERIAL text for units 3 and 4.
        /// </summary>
        private RadCheckBox checkBoxCotationEnCentimetre;
        private RadCheckBox checkBoxCotationOuvertures;
        private Label label38;
        private Label label39;
        private RadCheckBox checkBoxCotationPourteHorz;
        private NumericEdit numericEditLimitePoutreHorz;
        private Label labelUnite0;
        private Label label41;
        private NumericEdit numericEditLignePrint;
        private Label label43;
        private Label label40;
        private Label label42;
        /// <summary>
        /// Length unit list. Its SelectedIndex is cast to enumUnite and passed as iNewUnite to
        /// ChangeUnite, and MAJTagEditDouble reads it to choose the conversion. The item order must
        /// therefore follow the numbering used by those methods.
        /// </summary>
        private RadDropDownList radDropDownListLongueur;
        private RadDropDownList radDropDownListAngle;
        private RadPageViewPage radInterfacePageView;
        private Label label44;
        private System.Windows.Forms.PictureBox pictureBox4;
        private RadCheckBox radCheckBoxAfficherMenuSurSelection;
        private Label label45;
        private Label label46;
        private NumericEdit numericEditTailleMenus;
        private Label label47;
        private RadCheckBox radCheckBoxClavierNumerique;
        private NumericEdit numericEditTailleIcones;
        private Label label48;
        private RadCheckBox radCheckBoxAncrageDialogue;
        private RadCheckBox radCheckBoxOrdonnerNiveaux;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private RadCheckBox radCheckBoxEffacerChampsOuverture3D;
        private NumericEdit numericEditEcartInfOuv;
        private Label labelUnite12;
        private Label label54;
        private RadPageViewPage radCouleursPageView;
        private RadButton radButtonColorParois;
        private Label label53;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Label label55;
        private Label label56;
        private Label label59;
        private RadButton radButtonColorFondContourExt;
        private Label label58;
        private Label label57;
        private RadButton radButtonColorTextePieces;
        /// <summary>
        /// Hatch style of the outer contour background. The engine value is used directly as the
        /// list position, SelectedIndex is saved back as the value, and the reset selects position
        /// 1.
        /// </summary>
        private RadDropDownList radDropDownListHachuresFondExt;
        private Label label60;
        private Label label61;
        private RadButton radButtonColorSelection;
        private Label label62;
        private RadButton radButtonColorPlafVert;
        private Label label63;
        private RadButton radButtonColorPlafond;
        private Label label64;
        private Label label65;
        private RadButton radButtonColorOuvertures;
        private RadButton radButtonColorMurs;
        private Label label66;
        private RadButton radButtonColorObjets3D;
        private Label label67;
        private Label label68;
        private RadButton radButtonColorPoutres;
        private RadButton radButtonColorContraintes;
        private Label label69;
        private RadButton radButtonColorLimiteHabitable;
        private Label label70;
        private RadButton radButtonColorNiveauInférieur;
        private Label label71;
        private RadButton radButtonColorNiveauSupérieur;
        private Label label72;
        private RadButton radButtonColorRepere;
        private NumericEdit numericEditLongueurRepere;
        private Label labelUnite13;
        private Label label74;
        private Label label76;
        private RadButton radButtonColorLégendes;
        private Label label73;
        private Label label75;
        private RadButton radButtonColorEtiquettes;
        private RadButton radButtonColorCotations;
        private RadCheckBox radCheckBoxEtqTransparent;
        private Label label77;
        private RadButton radButtonColorEtqFond;
        private Label label80;
        private Label label81;
        private Label label78;
        private Label label79;
        private RadCheckBox radCheckBoxLegendeAvecCadre;
        private RadCheckBox radCheckBoxLegendeTransparent;
        private Label label82;
        private RadButton radButtonColorLegendeFond;
        private Label label83;
        private RadButton radButtonColorElevationFondOuvertures;
        private Label label84;
        private RadButton radButtonColorElevationFondMurs;
        private Label label85;
        private Label label86;
        private RadButton radButtonColorElevationTextes;
        private RadButton radButtonColorElevationTraits;
        private Label label96;
        private RadButton radButtonColorPoutresBetAci3d;
        private Label label92;
        private RadButton radButtonColorObjets3Den3d;
        private Label label93;
        private RadButton radButtonColorPoutresBois3d;
        private Label label94;
        private Label label95;
        private RadButton radButtonColorPoints3d;
        private RadButton radButtonColorPlafond3d;
        private Label label91;
        private RadButton radButtonColorParoisExtérieurs3d;
        private Label label87;
        private RadButton radButtonColorFondEcran3d;
        private Label label88;
        private RadButton radButtonColorSensOuvrant3d;
        private Label label89;
        private Label label90;
        private RadButton radButtonColorSol3d;
        private RadButton radButtonColorParoisIntérieurs3d;
        private NumericEdit numericEditDimensionPoints3d;
        private Label labelUnite14;
        private Label label98;
        private Label label97;
        private Label label99;
        private Label label100;
        /// <summary>
        /// Track bars show the engine's three light factors multiplied by 100. For example, 0.69
        /// shows as 69. btnOK_Click divides the positions by 100 again before calling
        /// SetParametresLumieres3D.
        /// </summary>
        private RadTrackBar radTrackBarLumiereAmbiante;
        private RadTrackBar radTrackBarReflection;
        private RadTrackBar radTrackBarLumiereDirectionnelle;
        private RadCheckBox radCheckBoxEtqAvecLien;
        private RadCheckBox radCheckBoxEtqAvecCadre;
        private RadPageViewPage radEtqPageView;
        private Label label101;
        private System.Windows.Forms.PictureBox pictureBox6;
        private Label label102;
        private Label label103;
        private RadCheckBox radCheckBoxEtqFichiersLies;
        private RadCheckBox radCheckBoxEtqDescriptions;
        private RadCheckBox radCheckBoxEtqNumeroObjet;
        private RadTextBox radTextBoxEtqFichiersLies;
        private RadTextBox radTextBoxEtqDescriptions;
        private RadTextBox radTextBoxEtqNumeroObjet;
        private RadTextBox radTextBoxPtsHauteur;
        private RadTextBox radTextBoxPtsHauteurPlafond;
        private RadTextBox radTextBoxPtsCoordonnées;
        private RadCheckBox radCheckBoxPtsHauteur;
        private RadCheckBox radCheckBoxPtsHauteurPlafond;
        private RadCheckBox radCheckBoxPtsCoordonnées;
        private Label label104;
        private Label label105;
        private RadTextBox radTextBoxParoiSurfaceMur;
        private RadTextBox radTextBoxParoiLinéaire;
        private RadTextBox radTextBoxParoiHauteur;
        private RadCheckBox radCheckBoxParoiSurfaceMur;
        private RadCheckBox radCheckBoxParoiLinéaire;
        private RadCheckBox radCheckBoxParoiHauteur;
        private Label label106;
        private Label label107;
        private RadCheckBox radCheckBoxParoiAvecOuvertures;
        private RadPageViewPage radTextesPageView;
        private Label label108;
        private System.Windows.Forms.PictureBox pictureBox7;
        private RadTextBox radTextBoxOuvEpaisseurMur;
        private RadCheckBox radCheckBoxOuvEpaisseurMur;
        private RadTextBox radTextBoxOuvLinteau;
        private RadTextBox radTextBoxOuvFlèche;
        private RadTextBox radTextBoxOuvEpaisseurEmbrasure;
        private RadCheckBox radCheckBoxOuvLinteau;
        private RadCheckBox radCheckBoxOuvFlèche;
        private RadCheckBox radCheckBoxOuvEpaisseurEmbrasure;
        private RadTextBox radTextBoxOuvAllège;
        private RadTextBox radTextBoxOuvHauteur;
        private RadTextBox radTextBoxOuvLargeur;
        private RadCheckBox radCheckBoxOuvAllège;
        private RadCheckBox radCheckBoxOuvHauteur;
        private RadCheckBox radCheckBoxOuvLargeur;
        private RadTextBox radTextBoxOuvForme;
        private RadTextBox radTextBoxOuvOuvrant;
        private RadTextBox radTextBoxOuvType;
        private RadCheckBox radCheckBoxOuvForme;
        private RadCheckBox radCheckBoxOuvOuvrant;
        private RadCheckBox radCheckBoxOuvType;
        private Label label109;
        private Label label110;
        private RadTextBox radTextBoxTitreLegende;
        private Label label114;
        private Label label113;
        private RadTextBox radTextBoxPoutreHorz;
        private Label label111;
        private Label label112;
        private RadCheckBox radCheckBoxPieceAvecMursInt;
        private RadCheckBox radCheckBoxPieceAvecOuvertures;
        private RadTextBox radTextBoxPieceSurfaceSol;
        private RadCheckBox radCheckBoxPieceSurfaceSol;
        private RadTextBox radTextBoxPieceHauteurPlafond;
        private RadTextBox radTextBoxPiecePérimètre;
        private RadTextBox radTextBoxPieceVolume;
        private RadCheckBox radCheckBoxPieceHauteurPlafond;
        private RadCheckBox radCheckBoxPiecePérimètre;
        private RadCheckBox radCheckBoxPieceVolume;
        private RadTextBox radTextBoxPieceDifférenceNiveau;
        private RadTextBox radTextBoxPieceSurfacePlafond;
        private RadTextBox radTextBoxPieceSurfaceMurs;
        private RadCheckBox radCheckBoxPieceDifférenceNiveau;
        private RadCheckBox radCheckBoxPieceSurfacePlafond;
        private RadCheckBox radCheckBoxPieceSurfaceMurs;
        private RadTextBox radTextBoxPieceSurfaceHabitable;
        private RadCheckBox radCheckBoxPieceSurfaceHabitable;
        private Label label115;
        private Label label116;
        private RadTextBox radTextBoxAddPieceHauteurPlafond;
        private RadTextBox radTextBoxAddPieceSurfaceHabitable;
        private RadTextBox radTextBoxAddPieceSurfaceSol;
        private Label label119;
        private Label label120;
        private RadCheckBox radCheckBoxAddPieceHauteurPlafond;
        private RadCheckBox radCheckBoxAddPieceSurfaceHabitable;
        private RadCheckBox radCheckBoxAddPieceSurfaceSol;
        /// <summary>
        /// Nested page view of the text page. The constructor restores its selected page from the
        /// profile key Onglet Textes, and SaveConfigDialog stores it there.
        /// </summary>
        private RadPageView radPageViewTextes;
        private RadPageViewPage radPageViewTextesDefault;
        private RadPageViewPage radPageViewTextesNomsPieces;
        private RadPageViewPage radPageViewTextesEtiquettes;
        private RadPageViewPage radPageViewTextesCotations;
        private RadPageViewPage radPageViewTextesContraintes;
        private RadPageViewPage radPageViewTextesDimMenuiseries;
        private RadPageViewPage radPageViewTextesLegendes;
        private RadPageViewPage radPageViewTextesVuesElevation;
        /// <summary>
        /// Size of the default text style (type -1). Unlike the other text types it has no check
        /// box, so its size is saved whenever the text page bit is set.
        /// </summary>
        private NumericEdit numericEditTextesDefault;
        private RadFontDropDownList radFontDropDownDefault;
        private RadLabel radLabel3;
        private RadLabel radLabel2;
        private RadLabel radLabel1;
        private NumericEdit numericEditTextesNomsPieces;
        private RadFontDropDownList radFontDropDownNomsPieces;
        private RadLabel radLabel4;
        private RadLabel radLabel5;
        private RadCheckBox radCheckBoxTextesNomsPieces;
        private RadCheckBox radCheckBoxTextesEtiquettes;
        private NumericEdit numericEditTextesEtiquettes;
        private RadFontDropDownList radFontDropDownEtiquettes;
        private RadLabel radLabel6;
        private RadLabel radLabel7;
        private RadCheckBox radCheckBoxTextesCotations;
        private NumericEdit numericEditTextesCotations;
        private RadFontDropDownList radFontDropDownCotations;
        private RadLabel radLabel8;
        private RadLabel radLabel9;
        private RadCheckBox radCheckBoxTextesContraintes;
        private NumericEdit numericEditTextesContraintes;
        private RadFontDropDownList radFontDropDownContraintes;
        private RadLabel radLabel10;
        private RadLabel radLabel11;
        private RadCheckBox radCheckBoxTextesDimOuv;
        private NumericEdit numericEditTextesDimOuv;
        private RadFontDropDownList radFontDropDownOuv;
        private RadLabel radLabel12;
        private RadLabel radLabel13;
        private RadCheckBox radCheckBoxTextesLegendes;
        private NumericEdit numericEditTextesLegendes;
        private RadFontDropDownList radFontDropDownLegendes;
        private RadLabel radLabel14;
        private RadLabel radLabel15;
        private RadCheckBox radCheckBoxTextesElevation;
        private NumericEdit numericEditTextesElevation;
        private RadFontDropDownList radFontDropDownElevation;
        private RadLabel radLabel16;
        private RadLabel radLabel17;
        private RadCheckBox radCheckBoxNomsPiecesFondBlanc;
        private RadCheckBox radCheckBoxContraintesFondBlanc;
        private RadCheckBox radCheckBoxDimOuvFondBlanc;
        private RadCheckBox radCheckBoxElevationFondBlanc;
        private RadCheckBox radCheckBoxFacadeAvecOuvertures;
        private RadTextBox radTextBoxFacadeHauteurMax;
        private RadTextBox radTextBoxFacadeSurface;
        private RadTextBox radTextBoxFacadePérimètre;
        private RadCheckBox radCheckBoxFacadeHauteurMax;
        private RadCheckBox radCheckBoxFacadeSurface;
        private RadCheckBox radCheckBoxFacadePérimètre;
        private Label label117;
        private Label label118;
        private RadCheckBox checkBoxExcelEnLocal;
        private Label label122;
        private Label label123;

        /// <summary>
        /// bTalteNex true: preferences of the program (every page). false: preferences of the open
        /// project, where only the buildings page is shown.
        /// </summary>
        public Options( bool bTalteNex )
        {
            // Must be assigned first, because every initialiser called below branches on it.
            IsForTalteNex = bTalteNex;
            // Sized for the seven pages of radPageViewTheme before InitializeComponent, whose
            // page selection may already raise SelectedPageChanged.
            m_PagesModified = new System.Collections.BitArray( 7 );
            // Creates the controls. No control field can be used before this call, which is why
            // the saved designer texts are read just after it.
            InitializeComponent();

            // Taken before the first ChangeUnite call can relabel these controls. ChangeUnite
            // restores these texts for length units 0, 1 and 2.
            m_strSaveCM = radioButtonAffCentimetre.Text;
            m_strSaveMM = radioButtonAffMillimetre.Text;
            m_strSaveCoterCentimetre = checkBoxCotationEnCentimetre.Text;

            // Default label and legend styles: IntPtr.Zero addresses the defaults, as in
            // btnOK_Click. The arguments are in the order SetEtiquetteValues takes them back.
            uint textColorEtq = 0, backColorEtq = 0xFFFFFF, textColorLegende = 0, backColorLegende = 0xFFFFFF;
            bool bDrawBackEtq = true, bDrawLineEtq = true, bDrawFrameEtq = true, bDrawBackLegende = true, bDrawFrameLegende = true;
            // These values stay if the engine leaves the ref arguments unchanged: Arial at height
            // 12, black text on a white background with every flag true. The same variables are
            // then handed to InitialiserControlesOngletCouleurs.
            strFontNameEtq = "Arial";
            iHeightEtq = 12;
            strFontNameLegende = "Arial";
            iHeightLegende = 12;
            FormPrincipale.PontTalteNex.GetEtiquetteValues( IntPtr.Zero, ref textColorEtq, ref backColorEtq, ref bDrawBackEtq, ref strFontNameEtq, ref iHeightEtq, ref bDrawLineEtq, ref bDrawFrameEtq );
            FormPrincipale.PontTalteNex.GetLegendeValues( IntPtr.Zero, ref textColorLegende, ref backColorLegende, ref bDrawBackLegende, ref strFontNameLegende, ref iHeightLegende, ref bDrawFrameLegende );

            // Current units as integer enumUnite values. They index the unit drop-downs, select
            // the factors in ModifierUniteEdit and MAJTagEditDouble, and are written back by
            // SetUniteCourante in btnOK_Click.
            m_iUniteDist = (int)FormPrincipale.PontTalteNex.UniteCourante( enumTypeUnite.LONGUEUR );
            m_iUniteAngle = (int)FormPrincipale.PontTalteNex.UniteCourante( enumTypeUnite.ANGLE );

            // The initialisers only fill controls and set each Tag in storage units. The
            // unit-specific text and decimals come later from ChangeUnite, which is why the
            // ChangeUnite calls follow all of them.
            InitialiserControlesOngletGeneral();
            InitialiserControlesOngletBatiment();
            InitialiserControlesOngletCalcul();
            InitialiserControlesOngletCouleurs( textColorEtq, backColorEtq, bDrawBackEtq, bDrawLineEtq, bDrawFrameEtq, textColorLegende, backColorLegende, bDrawBackLegende, bDrawFrameLegende );
            InitialiserControlesOngletEtiquette();
            InitialiserControlesOngletTextes();
            InitialiserControlesOngletInterface();

            if (IsForTalteNex)
            {
                // Selecting the units runs ChangeUnite through the drop-down handlers. The lists hold
                // the units 0 to 4 and 0 to 2 of enumUnite.
                if (m_iUniteDist < radDropDownListLongueur.Items.Count)
                    radDropDownListLongueur.SelectedIndex = m_iUniteDist;
                // An index beyond the list leaves the designer selection. m_iUniteAngle (or
                // m_iUniteDist) still holds the engine value, and that value is what ChangeUnite
                // receives below.
                if (m_iUniteAngle < radDropDownListAngle.Items.Count)
                    radDropDownListAngle.SelectedIndex = m_iUniteAngle;
            }
            else
            {
                // Project mode: the buildings page alone.
                foreach (RadPageViewPage page in new RadPageViewPage[] { radGeneralPageView, radCalculPageView, radInterfacePageView, radCouleursPageView, radEtqPageView, radTextesPageView })
                    radPageViewTheme.Pages.Remove( page );
                // Resized to the single remaining page, so the IndexOf result of the buildings
                // page, now 0, is a valid bit index in radPageViewTheme_SelectedPageChanged and
                // btnOK_Click.
                m_PagesModified = new System.Collections.BitArray( radPageViewTheme.Pages.Count );
            }
            // Called directly so the unit labels and every Tagged field are rewritten in both
            // modes. In project mode the drop-downs are never set, and in program mode this also
            // covers a selection that raised no change event.
            ChangeUnite( true, m_iUniteDist );
            ChangeUnite( false, m_iUniteAngle );

            if (IsForTalteNex)
            {
                // The pages shown last time (SaveConfigDialog).
                int iPage = ( FormPrincipale.M_iniParam ).GetValue( "Options", "Onglet", 0 );
                if (iPage > 0 && iPage < radPageViewTheme.Pages.Count)
                    radPageViewTheme.SelectedPage = radPageViewTheme.Pages[iPage];
                iPage = ( FormPrincipale.M_iniParam ).GetValue( "Options", "Onglet Textes", 0 );
                if (iPage > 0 && iPage < radPageViewTextes.Pages.Count)
                    radPageViewTextes.SelectedPage = radPageViewTextes.Pages[iPage];
            }
            // The page shown on opening counts as visited, like any page selected later.
            if (radPageViewTheme.SelectedPage != null)
                m_PagesModified[radPageViewTheme.Pages.IndexOf( radPageViewTheme.SelectedPage )] = true;
        }
        /// <summary>
        /// Keeps the pages on show for the next opening (program preferences only).
        /// </summary>
        private void SaveConfigDialog()
        {
            // Called by btnOK_Click and buttonDefault_Click but not by btnAnnuler_Click, so
            // cancelling does not remember the pages on show. In project mode nothing is stored,
            // and the next program-mode opening keeps its own saved pages.
            if (IsForTalteNex)
            {
                ( FormPrincipale.M_iniParam ).SetValue( "Options", "Onglet", radPageViewTheme.Pages.IndexOf( radPageViewTheme.SelectedPage ) );
                ( FormPrincipale.M_iniParam ).SetValue( "Options", "Onglet Textes", radPageViewTextes.Pages.IndexOf( radPageViewTextes.SelectedPage ) );
            }
        }
        /// <summary>
        /// TalteNex mode only. A text type whose size reads 0 has no override: its box stays
        /// unchecked and its controls disabled. The engine gives back no font names, so the
        /// font lists open on Arial, the font of the reset.
        /// </summary>
        private void InitialiserControlesOngletTextes()
        {
            if (IsForTalteNex)
            {
                // Type -1 is the default style. It is passed without a check box, so
                // InitialiserTexte fills its font list and size and leaves both enabled.
                InitialiserTexte( -1, null, radFontDropDownDefault, numericEditTextesDefault );
                // The literal 4 is the same type number that btnOK_Click passes to SetFontName and
                // SetTailleTexte for this page. The read and the write must keep the same value,
                // or the override is stored under one type and read from another.
                InitialiserTexte( 4, radCheckBoxTextesNomsPieces, radFontDropDownNomsPieces, numericEditTextesNomsPieces );
                InitialiserTexte( (short)enumTypeObjet.ETIQUETTE, radCheckBoxTextesEtiquettes, radFontDropDownEtiquettes, numericEditTextesEtiquettes );
                InitialiserTexte( (short)enumTypeObjet.COTE, radCheckBoxTextesCotations, radFontDropDownCotations, numericEditTextesCotations );
                InitialiserTexte( (short)enumTypeObjet.MESURE, radCheckBoxTextesContraintes, radFontDropDownContraintes, numericEditTextesContraintes );
                InitialiserTexte( (short)enumTypeObjet.OUVERTURE, radCheckBoxTextesDimOuv, radFontDropDownOuv, numericEditTextesDimOuv );
                InitialiserTexte( (short)enumTypeObjet.LEGENDE, radCheckBoxTextesLegendes, radFontDropDownLegendes, numericEditTextesLegendes );
                InitialiserTexte( (short)enumTypeObjet.SEGMENT_ELEVATION, radCheckBoxTextesElevation, radFontDropDownElevation, numericEditTextesElevation );

                // When the profile lacks these keys the flags default to checked, checked and
                // unchecked. buttonDefault_Click sets the same three states.
                radCheckBoxAddPieceHauteurPlafond.Checked = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Hauteur Plafond Piece", 1 ) == 1;
                radCheckBoxAddPieceSurfaceSol.Checked = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Surface Sol Piece", 1 ) == 1;
                radCheckBoxAddPieceSurfaceHabitable.Checked = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Surface Habitable Piece", 0 ) == 1;
                // Each label text falls back to the resource string that buttonDefault_Click also
                // writes, so a profile without these keys and a reset show the same texts.
                radTextBoxAddPieceHauteurPlafond.Text = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Label Hauteur Plafond Piece", ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" ) );
                radTextBoxAddPieceSurfaceSol.Text = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Label Surface Sol Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_SOL" ) );
                radTextBoxAddPieceSurfaceHabitable.Text = ( FormPrincipale.M_iniParam ).GetValue( "NomPiece", "Label Surface Habitable Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_H" ) );
                radTextBoxPoutreHorz.Text = ( FormPrincipale.M_iniParam ).GetValue( "Poutre", "Label Hauteur Sous Poutre", ResourceLoader.LoadString( "IDS_LABEL_H_SOUS_POUTRE" ) );
                radTextBoxTitreLegende.Text = ( FormPrincipale.M_iniParam ).GetValue( "Legendes", "TitreZones", ResourceLoader.LoadString( "IDS_LEGENDE" ) );
            }
        }
        /// <summary>
        /// Prepares the controls of one text type. The size field becomes integer-only and positive
        /// with no decimals, the font list opens on Arial, and the size comes from GetTailleTexte.
        /// Example: a returned size of 0 shows 12, leaves the box unchecked and disables the font
        /// list and size. A returned 10 shows 10, checks the box and enables both.
        /// </summary>
        private void InitialiserTexte( short siType, RadCheckBox radCheckBox, RadFontDropDownList radFontDropDown, NumericEdit numericEdit )
        {
            numericEdit.SetChiffresApresVirgule( 0 );
            numericEdit.SetInputType( NumericEdit.NumericEditType.Integer );
            numericEdit.SetIntervalValue( NumericEdit.IntervalEditType.Positive );
            InitialiserFontDropDownList( radFontDropDown, "Arial" );
            short siTaille = FormPrincipale.PontTalteNex.GetTailleTexte( siType );
            // A size of 0 or less shows 12, the reset size, so turning the override on later
            // starts from a usable value instead of 0.
            numericEdit.Text = ( siTaille > 0 ? siTaille : 12 ).ToString();
            if (radCheckBox != null)
            {
                radCheckBox.Checked = siTaille > 0;
                radFontDropDown.Enabled = radCheckBox.Checked;
                numericEdit.Enabled = radCheckBox.Checked;
            }
        }
        /// <summary>
        /// TalteNex mode only. Profile flags are stored as 1 or 0, and any stored value other than 1
        /// reads as unchecked.
        /// </summary>
        private void InitialiserControlesOngletGeneral()
        {
            if (IsForTalteNex)
            {
                // The profile value is empty when the key is missing. buttonChangerRep_Click then
                // opens the folder dialog in the Personal folder instead of this text.
                textBoxRep.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Repertoire", "Destination REL", "" );
                bool bMM = FormPrincipale.PontTalteNex.PrecisionEnMM();
                // The centimetre button takes the value of PrecisionEnMM(), and btnOK_Click passes
                // radioButtonAffCentimetre.IsChecked back to SetUniteCourante. If the user changes
                // nothing, the value written is the value read.
                radioButtonAffCentimetre.CheckState = ( bMM ) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                radioButtonAffMillimetre.CheckState = ( bMM ) ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked;
                numericEditMinutesSaveAuto.SetChiffresApresVirgule( 0 );
                numericEditMinutesSaveAuto.SetInputType( NumericEdit.NumericEditType.Integer );
                numericEditMinutesSaveAuto.SetIntervalValue( NumericEdit.IntervalEditType.All );
                // Minutes between automatic saves, 10 when the key is missing. The field is
                // enabled only while the allow flag reads 1, and
                // checkBoxDureeSaveAuto_ToggleStateChanged keeps that link afterwards.
                int iSaveAuto = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "General", "Save Auto", 10 );
                numericEditMinutesSaveAuto.Text = iSaveAuto.ToString();
                checkBoxDureeSaveAuto.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "General", "Autoriser Save Auto", 1 ) == 1;
                numericEditMinutesSaveAuto.Enabled = checkBoxDureeSaveAuto.Checked;

                checkBoxEntreeAutoMesure.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "General", "EntreeAutoMesure", 1 ) == 1;
                checkBoxSortieSiPieceMesuree.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "General", "SortieAutoMesure", 0 ) == 1;

                numericEditLignePrint.SetChiffresApresVirgule( 0 );
                numericEditLignePrint.SetInputType( NumericEdit.NumericEditType.Integer );
                numericEditLignePrint.SetIntervalValue( NumericEdit.IntervalEditType.All );
                // Print line thickness read from the engine. On OK, unparsable text sends nothing
                // and 0 or less is replaced by 2.
                int iSize = FormPrincipale.PontTalteNex.GetEpaisseurTraitImpression();
                numericEditLignePrint.Text = iSize.ToString();

                // Starting values in case the engine leaves the refs untouched: no gap, position
                // shown, no angle text, arc size 6. These are the values buttonDefault_Click
                // restores.
                bool bEcart = false, bPos = true, bText = false;
                int iArcSize = 6;
                FormPrincipale.PontTalteNex.GetOptionsContraintes( ref bEcart, ref bPos, ref bText, ref iArcSize );
                checkBoxAfficherEcartContrainte.Checked = bEcart;
                checkBoxAfficherContraintesPosition.Checked = bPos;
                checkBoxAfficherTexteAngles.Checked = bText;
                numericEditTailleAngleDroit.SetInputType( NumericEdit.NumericEditType.Integer );
                numericEditTailleAngleDroit.SetIntervalValue( NumericEdit.IntervalEditType.All );
                numericEditTailleAngleDroit.Text = iArcSize.ToString();

                // Same pattern for dimensioning. The three flags start true and the horizontal
                // limit is a length in metres. On OK a missing or negative Tag is replaced by
                // 0.05.
                bool bOuv = true, bCotationEnCentimetre = true, bCotationDistHorz = true;
                double dLimiteCotationHorz = 0.0;
                FormPrincipale.PontTalteNex.GetOptionsCotation( ref bOuv, ref bCotationEnCentimetre, ref bCotationDistHorz, ref dLimiteCotationHorz );
                checkBoxCotationOuvertures.Checked = bOuv;
                checkBoxCotationEnCentimetre.Checked = bCotationEnCentimetre;
                checkBoxCotationPourteHorz.Checked = bCotationDistHorz;
                numericEditLimitePoutreHorz.SetInputType( NumericEdit.NumericEditType.Double );
                numericEditLimitePoutreHorz.SetIntervalValue( NumericEdit.IntervalEditType.All );
                Com_Generic.SetNumeric( numericEditLimitePoutreHorz, enumTypeUnite.LONGUEUR, dLimiteCotationHorz );
                // The Tag keeps the metre value. ChangeUnite then rewrites the text in the chosen
                // unit from this Tag with 0.05 as its fallback.
                numericEditLimitePoutreHorz.Tag = dLimiteCotationHorz;

                // Checked when the key is missing, the same state buttonDefault_Click sets.
                checkBoxExcelEnLocal.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "General", "ExcelLocal", 1 ) == 1;

            }
        }
        /// <summary>
        /// Used in both modes. TalteNex reads the profile defaults, and project mode reads the
        /// thicknesses of the open project. The locals stay 0.0 if the project call leaves them so.
        /// </summary>
        private void InitialiserControlesOngletBatiment()
        {
            // Initialisation avec les valeurs du projet
            double dEpMurExtIsole = 0.0, dEpMurExtNonIsole = 0.0, dEpMurIntPort = 0.0;
            double dEpCIsolee = 0.0, dEpCIsoleePhon = 0.0, dEpCSimple = 0.0, dEpDalle = 0.0, dEpDormPorte = 0.0, dEpDormFen = 0.0;
            // Only project mode asks the engine. In program mode these locals stay 0.0, and each
            // thickness below comes from the profile instead.
            if (!IsForTalteNex)
                FormPrincipale.PontTalteNex.GetEpaisseurMurDuProjet( ref dEpMurExtIsole, ref dEpMurExtNonIsole, ref dEpMurIntPort, ref dEpCIsolee, ref dEpCIsoleePhon, ref dEpCSimple, ref dEpDalle, ref dEpDormPorte, ref dEpDormFen );

            numericEditMurExtIsole.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditMurExtIsole.SetIntervalValue( NumericEdit.IntervalEditType.All );
            // Program mode reads the profile with its literal default (0.35 m for this wall).
            // Project mode takes the engine value, which can be 0.0. A zero Tag later shows an
            // empty field, and btnOK_Click replaces it with the profile thickness.
            double dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Mur Ext Isole", 0.35 ) : dEpMurExtIsole;
            Com_Generic.SetNumeric( numericEditMurExtIsole, enumTypeUnite.LONGUEUR, dEp );
            // The metre value that ModifierUniteEdit converts for display, MAJTagEditDouble
            // replaces after an edit, and btnOK_Click saves. Each block below repeats this for one
            // thickness, with its own key and default.
            numericEditMurExtIsole.Tag = dEp;

            numericEditMurExtNonIsole.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditMurExtNonIsole.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ((Profile)( FormPrincipale.M_iniParam )).GetValue( "Batiment", "Epaisseur Mur Ext Non Isole", 0.2 ) : dEpMurExtNonIsole;
            Com_Generic.SetNumeric( numericEditMurExtNonIsole, enumTypeUnite.LONGUEUR, dEp );
            numericEditMurExtNonIsole.Tag = dEp;

            numericEditMurIntPorteur.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditMurIntPorteur.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Mur Int Porteur", 0.2 ) : dEpMurIntPort;
            Com_Generic.SetNumeric( numericEditMurIntPorteur, enumTypeUnite.LONGUEUR, dEp );
            numericEditMurIntPorteur.Tag = dEp;

            numericEditCloisonIsolee.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditCloisonIsolee.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Cloison Isolee", 0.15 ) : dEpCIsolee;
            Com_Generic.SetNumeric( numericEditCloisonIsolee, enumTypeUnite.LONGUEUR, dEp );
            numericEditCloisonIsolee.Tag = dEp;

            numericEditCloisonIsoleePhonique.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditCloisonIsoleePhonique.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Cloison Phonique", 0.1 ) : dEpCIsoleePhon;
            Com_Generic.SetNumeric( numericEditCloisonIsoleePhonique, enumTypeUnite.LONGUEUR, dEp );
            numericEditCloisonIsoleePhonique.Tag = dEp;

            numericEditCloisonSimple.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditCloisonSimple.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Cloison  Simple", 0.06 ) : dEpCSimple;
            Com_Generic.SetNumeric( numericEditCloisonSimple, enumTypeUnite.LONGUEUR, dEp );
            numericEditCloisonSimple.Tag = dEp;

            numericEditDalle.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditDalle.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Dalle", 0.2 ) : dEpDalle;
            Com_Generic.SetNumeric( numericEditDalle, enumTypeUnite.LONGUEUR, dEp );
            numericEditDalle.Tag = dEp;

            numericEditDormantPorte.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditDormantPorte.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Cadre Porte", 0.07 ) : dEpDormPorte;
            Com_Generic.SetNumeric( numericEditDormantPorte, enumTypeUnite.LONGUEUR, dEp );
            numericEditDormantPorte.Tag = dEp;

            numericEditDormantFenetre.SetInputType( NumericEdit.NumericEditType.Double );
            numericEditDormantFenetre.SetIntervalValue( NumericEdit.IntervalEditType.All );
            dEp = ( IsForTalteNex ) ?
                ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Batiment", "Epaisseur Cadre Fenetre", 0.07 ) : dEpDormFen;
            Com_Generic.SetNumeric( numericEditDormantFenetre, enumTypeUnite.LONGUEUR, dEp );
            numericEditDormantFenetre.Tag = dEp;
        }
        /// <summary>
        /// TalteNex mode only.
        /// </summary>
        private void InitialiserControlesOngletCalcul()
        {
            if (IsForTalteNex)
            {
                // Initialisation avec les valeurs du projet
                numericEditHauteurLimite.SetInputType( NumericEdit.NumericEditType.Double );
                numericEditHauteurLimite.SetIntervalValue( NumericEdit.IntervalEditType.All );
                // Height limit in metres from the engine. On OK a negative Tag becomes 1.8, while
                // 0 is kept.
                double dHM = FormPrincipale.PontTalteNex.GetHauteurLimite();
                Com_Generic.SetNumeric( numericEditHauteurLimite, enumTypeUnite.LONGUEUR, dHM );
                numericEditHauteurLimite.Tag = dHM;

                numericEditTolDistance.SetInputType( NumericEdit.NumericEditType.Double );
                numericEditTolDistance.SetIntervalValue( NumericEdit.IntervalEditType.All );
                double dDist = FormPrincipale.PontTalteNex.GetToleranceDistance();
                // A percentage is shown as a bare number because unit conversion does not apply to
                // it. ChangeUnite then labels the field % and does not rescale it.
                if (FormPrincipale.PontTalteNex.GetToleranceDistanceEstPourcentage())
                {
                    numericEditTolDistance.Text = dDist.ToString();
                    checkBoxPoucentageTolDist.Checked = true;
                }
                else
                {
                    Com_Generic.SetNumeric( numericEditTolDistance, enumTypeUnite.LONGUEUR, dDist );
                    checkBoxPoucentageTolDist.Checked = false;
                }
                // The Tag is set in both cases, but btnOK_Click reads it only when the percentage
                // box is unchecked.
                numericEditTolDistance.Tag = dDist;

                numericEditTolAngle.SetInputType( NumericEdit.NumericEditType.Double );
                numericEditTolAngle.SetIntervalValue( NumericEdit.IntervalEditType.All );
                // Angle tolerance as the engine holds it. ModifierUniteEdit scales it for the
                // angle unit. On OK the Tag is clamped to 0..90 before FixerToleranceAngle.
                double dAngle = FormPrincipale.PontTalteNex.GetToleranceAngle();
                Com_Generic.SetNumeric( numericEditTolAngle, enumTypeUnite.ANGLE, dAngle );
                numericEditTolAngle.Tag = dAngle;
            }
        }
        /// <summary>
        /// Label and legend colours and flags come in as parameters, while the other colours are
        /// read from PontTalteNex.
        /// </summary>
        private void InitialiserControlesOngletCouleurs( uint textColorEtq, uint backColorEtq, bool bDrawBackEtq, bool bDrawLineEtq, bool bDrawFrameEtq, uint textColorLegende, uint backColorLegende, bool bDrawBackLegende, bool bDrawFrameLegende )
        {
            // Initialisation avec les valeurs actuelles
            if (IsForTalteNex)
            {
                // With false, GetLaCouleur returns the current colour; buttonDefault_Click calls
                // it with true. Couleur.Transforme turns the engine colour into a button BackColor
                // here, and btnOK_Click turns the BackColor back for SetLaCouleur.
                radButtonColorParois.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SEGMENT, false ) );
                radButtonColorTextePieces.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.TEXTE_PIECE, false ) );
                radButtonColorFondContourExt.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_CONTOUR_EXT, false ) );
                // Used directly as the list position, and SelectedIndex goes back to
                // SetHachuresFondContourExterieur on OK.
                radDropDownListHachuresFondExt.SelectedIndex = FormPrincipale.PontTalteNex.GetHachuresFondContourExterieur();

                radButtonColorMurs.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.MUR, false ) );
                radButtonColorOuvertures.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUVERTURE, false ) );
                radButtonColorPlafond.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.INTERSECT_PLAFOND, false ) );
                radButtonColorPlafVert.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.VERT_PLAFOND, false ) );
                radButtonColorLimiteHabitable.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.LIMITE_HABITABLE, false ) );
                radButtonColorContraintes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.MESURE, false ) );
                radButtonColorPoutres.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTRE, false ) );
                radButtonColorObjets3D.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OBJET_3D, false ) );
                radButtonColorCotations.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.COTE, false ) );
                // The label colours come from the GetEtiquetteValues call in the constructor, not
                // from GetLaCouleur, because btnOK_Click writes them back through
                // SetEtiquetteValues.
                radButtonColorEtiquettes.BackColor = Couleur.Transforme( textColorEtq );
                radButtonColorEtqFond.BackColor = Couleur.Transforme( backColorEtq );
                // The engine flag means draw the background, so the box holds its negation. The
                // background colour button is disabled while the label is transparent, and
                // radCheckBoxEtqTransparent_ToggleStateChanged keeps that rule after opening.
                radCheckBoxEtqTransparent.Checked = !bDrawBackEtq;
                radButtonColorEtqFond.Enabled = !radCheckBoxEtqTransparent.Checked;
                radCheckBoxEtqAvecLien.Checked = bDrawLineEtq;
                radCheckBoxEtqAvecCadre.Checked = bDrawFrameEtq;

                radButtonColorNiveauSupérieur.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.NIVEAU_SUP, false ) );
                radButtonColorNiveauInférieur.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.NIVEAU_INF, false ) );
                radButtonColorLégendes.BackColor = Couleur.Transforme( textColorLegende );
                radButtonColorLegendeFond.BackColor = Couleur.Transforme( backColorLegende );
                // Same negation and enabling rule as for labels, using the flags from
                // GetLegendeValues.
                radCheckBoxLegendeTransparent.Checked = !bDrawBackLegende;
                radButtonColorLegendeFond.Enabled = !radCheckBoxLegendeTransparent.Checked;
                radCheckBoxLegendeAvecCadre.Checked = bDrawFrameLegende;
                radButtonColorRepere.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.REPERE, false ) );

                #region MAJ de la longueur de l'axe du repere
                {
                    numericEditLongueurRepere.SetInputType( NumericEdit.NumericEditType.Double );
                    numericEditLongueurRepere.SetIntervalValue( NumericEdit.IntervalEditType.All );
                    // Axis length in metres. Its Tag is what ModifierUniteEdit converts with 1.0
                    // as fallback and what btnOK_Click saves, with 1.0 for a negative value.
                    double dLongueur = FormPrincipale.PontTalteNex.GetLongueurAxeRepere();
                    Com_Generic.SetNumeric( numericEditLongueurRepere, enumTypeUnite.LONGUEUR, dLongueur );
                    numericEditLongueurRepere.Tag = dLongueur;
                }
                #endregion MAJ de la longueur de l'axe du repere
                radButtonColorSelection.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.DIVERS_SELECT, false ) );
                radButtonColorElevationTraits.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SEGMENT_ELEVATION, false ) );
                radButtonColorElevationTextes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.TEXTE_ELEVATION, false ) );
                radButtonColorElevationFondMurs.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_ELEVATION, false ) );
                radButtonColorElevationFondOuvertures.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUV_ELEVATION, false ) );
                radButtonColorParoisIntérieurs3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PAROI_INT_VUE3D, false ) );
                radButtonColorParoisExtérieurs3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PAROI_EXT_VUE3D, false ) );
                radButtonColorSol3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SOL_VUE3D, false ) );
                radButtonColorSensOuvrant3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUV_VUE3D, false ) );
                radButtonColorFondEcran3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_VUE3D, false ) );
                radButtonColorPlafond3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PLAFOND_VUE3D, false ) );
                radButtonColorPoints3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POINT_VUE3D, false ) );

                #region MAJ de la dim des points 3D
                {
                    numericEditDimensionPoints3d.SetInputType( NumericEdit.NumericEditType.Double );
                    numericEditDimensionPoints3d.SetIntervalValue( NumericEdit.IntervalEditType.All );
                    // The 3D point size is handled as a length like the other Tagged fields:
                    // converted by ChangeUnite with fallback 0.1, and saved from the Tag on OK.
                    double dLongueur = FormPrincipale.PontTalteNex.GetTaillePoints3D();
                    Com_Generic.SetNumeric( numericEditDimensionPoints3d, enumTypeUnite.LONGUEUR, dLongueur );
                    numericEditDimensionPoints3d.Tag = dLongueur;
                }
                #endregion MAJ de la dim des points 3D
                radButtonColorPoutresBois3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTRE_BOIS_VUE3D, false ) );
                radButtonColorPoutresBetAci3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTE_BETACI_VUE3D, false ) );
                radButtonColorObjets3Den3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OBJET3D_VUE3D, false ) );
                #region radTrackBarLumiere3D
                {
                    // The engine gives the light factors as fractions, and multiplying by 100
                    // turns them into track bar positions. Example: 0.16 becomes 16, the
                    // directional light position that the reset sets.
                    double dLumAmbr=0.0, dLumDir=0.0, dReflAmbr=0.0;
                    FormPrincipale.PontTalteNex.GetParametresLumieres3D( ref dLumAmbr, ref dLumDir, ref dReflAmbr );
                    radTrackBarLumiereAmbiante.Value = (float)(dLumAmbr*100);
                    radTrackBarLumiereDirectionnelle.Value = (float)(dLumDir*100);
                    radTrackBarReflection.Value = (float)(dReflAmbr*100);
                }
                #endregion radTrackBarLumiere3D
            }
        }
        private void InitialiserControlesOngletEtiquette()
        {
            if (IsForTalteNex)
            {
                // Every flag is stored as 1 or 0 and reads as checked only for 1. The default
                // given for each key matches the state buttonDefault_Click sets; for example,
                // Hauteur Plafond Points defaults to checked.
                radCheckBoxEtqNumeroObjet.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Numero Objet", 0 ) == 1;
                radCheckBoxEtqDescriptions.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Toutes Descriptions", 0 ) == 1;
                radCheckBoxEtqFichiersLies.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Toutes Informations", 0 ) == 1;

                // Each label text falls back to a resource string. Some strings, such as
                // IDS_HAUTEUR and IDS_LABEL_H_PLAF, serve several fields, and the reset uses the
                // same keys.
                radTextBoxEtqNumeroObjet.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Numero Objet", ResourceLoader.LoadString( "IDS_ID" ) );
                radTextBoxEtqDescriptions.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Descriptions", ResourceLoader.LoadString( "IDS_DESCRIPTIONS" ) );
                radTextBoxEtqFichiersLies.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Informations", ResourceLoader.LoadString( "IDS_FICHIERSLIES" ) );

                radCheckBoxPtsCoordonnées.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Coordonnees Points", 0 ) == 1;
                radCheckBoxPtsHauteurPlafond.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Hauteur Plafond Points", 1 ) == 1;
                radCheckBoxPtsHauteur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Hauteur Points", 0 ) == 1;
                
                radTextBoxPtsCoordonnées.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Coordonnees Points", ResourceLoader.LoadString( "IDS_LABEL_COORD" ) );
                radTextBoxPtsHauteurPlafond.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Hauteur Plafond Points", ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" ) );
                radTextBoxPtsHauteur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Hauteur Points", ResourceLoader.LoadString( "IDS_LABEL_H_PT" ) );

                radCheckBoxParoiHauteur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Hauteur Mur", 0 ) == 1;
                radCheckBoxParoiLinéaire.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Lineaire Mur", 1 ) == 1;
                radCheckBoxParoiSurfaceMur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Surface Mur", 0 ) == 1;

                radTextBoxParoiHauteur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Hauteur Mur", ResourceLoader.LoadString( "IDS_HAUTEUR" ) );
                radTextBoxParoiLinéaire.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Lineaire Mur", ResourceLoader.LoadString( "IDS_LABEL_LINEAIRE_MUR" ) );
                radTextBoxParoiSurfaceMur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Surface Mur", ResourceLoader.LoadString( "IDS_LABEL_SURF_MUR" ) );
                radCheckBoxParoiAvecOuvertures.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Avec Ouvertures Mur", 1 ) == 1;

                radCheckBoxOuvType.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Type Ouverture", 0 ) == 1;
                radCheckBoxOuvOuvrant.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Ouvrant Ouverture", 0 ) == 1;
                radCheckBoxOuvForme.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Forme Ouverture", 0 ) == 1;
                radCheckBoxOuvLargeur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Largeur Ouverture", 1 ) == 1;
                radCheckBoxOuvHauteur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Hauteur Ouverture", 0 ) == 1;
                radCheckBoxOuvFlèche.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Fleche Ouverture", 0 ) == 1;
                radCheckBoxOuvAllège.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Allege Ouverture", 0 ) == 1;
                radCheckBoxOuvLinteau.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Linteau Ouverture", 0 ) == 1;
                radCheckBoxOuvEpaisseurMur.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Epaisseur Mur Ouverture", 1 ) == 1;
                radCheckBoxOuvEpaisseurEmbrasure.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Epaisseur Embrasure Ouverture", 0 ) == 1;

                radTextBoxOuvType.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Type Ouverture", ResourceLoader.LoadString( "IDS_TYPE" ) );
                radTextBoxOuvOuvrant.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Ouvrant Ouverture", ResourceLoader.LoadString( "IDS_OUVRANT" ) );
                radTextBoxOuvForme.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Forme Ouverture", ResourceLoader.LoadString( "IDS_FORME" ) );
                radTextBoxOuvLargeur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Largeur Ouverture", ResourceLoader.LoadString( "IDS_LARGEUR" ) );
                radTextBoxOuvHauteur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Hauteur Ouverture", ResourceLoader.LoadString( "IDS_HAUTEUR" ) );
                radTextBoxOuvFlèche.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Fleche Ouverture", ResourceLoader.LoadString( "IDS_FLECHE" ) );
                radTextBoxOuvAllège.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Allege Ouverture", ResourceLoader.LoadString( "IDS_ALLEGE" ) );
                radTextBoxOuvLinteau.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Linteau Ouverture", ResourceLoader.LoadString( "IDS_LINTEAU" ) );
                radTextBoxOuvEpaisseurMur.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Epaisseur Mur Ouverture", ResourceLoader.LoadString( "IDS_LABEL_EP_MUR" ) );
                radTextBoxOuvEpaisseurEmbrasure.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Epaisseur Embrasure Ouverture", ResourceLoader.LoadString( "IDS_LABEL_EP_EMBRASURE" ) );

                radCheckBoxPiecePérimètre.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Perimetre Piece", 0 ) == 1;
                radCheckBoxPieceSurfaceSol.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Surface Sol Piece", 1 ) == 1;
                radCheckBoxPieceSurfaceHabitable.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Surface Habitable Piece", 0 ) == 1;
                radCheckBoxPieceSurfaceMurs.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Surface Mur Piece", 0 ) == 1;
                radCheckBoxPieceSurfacePlafond.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Surface Plafond Piece", 0 ) == 1;
                radCheckBoxPieceVolume.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Volume Piece", 0 ) == 1;
                radCheckBoxPieceDifférenceNiveau.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Diff Niveau Piece", 0 ) == 1;
                radCheckBoxPieceHauteurPlafond.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Hauteur Plafond Piece", 1 ) == 1;
                radCheckBoxPieceAvecOuvertures.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Avec Ouvertures Piece", 1 ) == 1;
                // This check box is stored under the key Avec Poteaux Piece, both here and in
                // btnOK_Click.
                radCheckBoxPieceAvecMursInt.Checked = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Avec Poteaux Piece", 0 ) == 1;
                
                radTextBoxPiecePérimètre.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Perimetre Piece", ResourceLoader.LoadString( "IDS_PERIMETRE" ) );
                radTextBoxPieceSurfaceSol.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Surface Sol Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_SOL" ) );
                radTextBoxPieceSurfaceHabitable.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Surface Habitable Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_H" ) );
                radTextBoxPieceSurfaceMurs.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Surface Mur Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_MURS" ) );
                radTextBoxPieceSurfacePlafond.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Surface Plafond Piece", ResourceLoader.LoadString( "IDS_LABEL_SURF_PLAF" ) );
                radTextBoxPieceVolume.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Volume Piece", ResourceLoader.LoadString( "IDS_VOLUME" ) );
                radTextBoxPieceDifférenceNiveau.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Diff Niveau Piece", ResourceLoader.LoadString( "IDS_LABEL_DIFF_NIV" ) );
                radTextBoxPieceHauteurPlafond.Text = ( (Profile)( FormPrincipale.M_iniParam ) ).GetValue( "Etiquettes", "Label Hauteur Plafond Piece", ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" ) );

                // Facade flags default to checked for perimeter, surface and height and unchecked
                // for openings.
                radCheckBoxFacadePérimètre.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Perimetre Facade", 1 ) == 1;
                radCheckBoxFacadeSurface.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Surface Facade", 1 ) == 1;
                radCheckBoxFacadeHauteurMax.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Hauteur Facade", 1 ) == 1;
                radCheckBoxFacadeAvecOuvertures.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Avec Ouvertures Facade", 0 ) == 1;

                radTextBoxFacadePérimètre.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Label Perimetre Facade", ResourceLoader.LoadString("IDS_PERIMETRE") );
                radTextBoxFacadeSurface.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Label Surface Facade", ResourceLoader.LoadString("IDS_SURFACE") );
                radTextBoxFacadeHauteurMax.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Etiquettes", "Label Hauteur Facade", ResourceLoader.LoadString("IDS_HAUTEUR") );
            }

        }
        private void InitialiserControlesOngletInterface()
        {
            if (IsForTalteNex)
            {
                numericEditTailleMenus.SetChiffresApresVirgule(0);
                numericEditTailleMenus.SetInputType(NumericEdit.NumericEditType.Integer);
                numericEditTailleMenus.SetIntervalValue(NumericEdit.IntervalEditType.All);
                // Menu text size, 8 when the key is missing. numericEditTailleMenus_Leave and
                // btnOK_Click keep it within 6..20.
                numericEditTailleMenus.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Interface", "TailleTexte", 8 ).ToString();

                numericEditTailleIcones.SetChiffresApresVirgule(0);
                numericEditTailleIcones.SetInputType(NumericEdit.NumericEditType.Integer);
                numericEditTailleIcones.SetIntervalValue(NumericEdit.IntervalEditType.All);
                // Icon bar size, 32 when the key is missing. The Leave handler and btnOK_Click
                // keep it within 17..99.
                numericEditTailleIcones.Text = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Interface", "TailleBarreIcone", 32 ).ToString();

                radCheckBoxAfficherMenuSurSelection.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Interface", "IconeMenuDansVue", 1 ) == 1;
                radCheckBoxClavierNumerique.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Interface", "AfficherClavierNumerique", 0 ) == 1;
                radCheckBoxAncrageDialogue.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Interface", "DockDynamiqueHierarchie", 1 ) == 1;
                // Level ordering comes from PontTalteNex, not from the profile.
                radCheckBoxOrdonnerNiveaux.Checked = FormPrincipale.PontTalteNex.GetAffichageNiveauCroissant();
                // Stored in the Batiment profile section although the control is on the interface
                // page. btnOK_Click writes it back inside the interface page block, under the same
                // section.
                radCheckBoxEffacerChampsOuverture3D.Checked = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Batiment", "Effacer Dim3D Ouv", 1 ) == 1;
                numericEditEcartInfOuv.SetInputType(NumericEdit.NumericEditType.Double);
                numericEditEcartInfOuv.SetIntervalValue(NumericEdit.IntervalEditType.All);
                // Lower gap in metres, Tag-based like the thicknesses. ChangeUnite uses 0.15 as
                // fallback, and btnOK_Click uses 0.15 for a negative Tag.
                double dDim = ((Profile)(FormPrincipale.M_iniParam)).GetValue( "Batiment", "Ecart Dim Ouv", 0.15 );
                Com_Generic.SetNumeric( numericEditEcartInfOuv, enumTypeUnite.LONGUEUR, dDim );
                numericEditEcartInfOuv.Tag = dDim;
            }
        }
        /// <summary>
        /// Marks each page that becomes the selected page, including selections made in the
        /// constructor. btnOK_Click saves only the pages whose bit is set, so values on a page
        /// never shown are not rewritten.
        /// </summary>
        private void radPageViewTheme_SelectedPageChanged(object sender, System.EventArgs e)
        {
            m_PagesModified[radPageViewTheme.Pages.IndexOf(radPageViewTheme.SelectedPage)] = true;
        }
        /// <summary>
        /// Updates the display for a new length unit (bLongueur true) or angle unit. Labels get the
        /// symbol from Unites.GetSymboleUnite, and each Tagged field is rewritten by
        /// ModifierUniteEdit with its own fallback. Only texts, enabling and decimals change; the
        /// Tags stay in storage units, so switching units back and forth loses nothing.
        /// </summary>
        private void ChangeUnite(bool bLongueur, int iNewUnite)
        {
            string strUnit;
            if (bLongueur)
            {
                // options numeriques application des marqueurs "Unit Text"
                if( iNewUnite == 3 )    // Centi pouces = 2+2
                {
                    // Units 3 and 4 relabel the two precision buttons with digit-count strings.
                    // Unit 3 gives the IDS_2 and IDS_3 strings; unit 4 gives the IDS_1 and IDS_2
                    // strings.
                    strUnit = ResourceLoader.LoadString( "IDS_2_CHIFFRES_APRES_V" );
                    radioButtonAffCentimetre.Text = strUnit;
                    strUnit = ResourceLoader.LoadString( "IDS_3_CHIFFRES_APRES_V" );
                    radioButtonAffMillimetre.Text = strUnit;
                }
                else if( iNewUnite == 4 )    // Millipouces = 1+2
                {
                    strUnit = ResourceLoader.LoadString( "IDS_1_CHIFFRES_APRES_V" );
                    radioButtonAffCentimetre.Text = strUnit;
                    strUnit = ResourceLoader.LoadString( "IDS_2_CHIFFRES_APRES_V" );
                    radioButtonAffMillimetre.Text = strUnit;
                }
                else
                {
                    radioButtonAffCentimetre.Text = m_strSaveCM;
                    radioButtonAffMillimetre.Text = m_strSaveMM;
                }
                // Unit 2 disables the precision choice. Every other unit enables it again.
                if( iNewUnite == 2 )
                {
                    radioButtonAffCentimetre.Enabled = false;
                    radioButtonAffMillimetre.Enabled = false;
                }
                else
                {
                    radioButtonAffCentimetre.Enabled = true;
                    radioButtonAffMillimetre.Enabled = true;
                }
            
                string strUnite = Unites.GetSymboleUnite( enumTypeUnite.LONGUEUR, (enumUnite)iNewUnite );
                labelUnite0.Text = strUnite;
                // The third argument is the value shown when the Tag is negative. Each field here
                // uses the same fallback as its Leave handler.
                ModifierUniteEdit( true, numericEditLimitePoutreHorz, 0.05, iNewUnite );
                // Example: unit 4 shows the IDS_UTILISER_IMPERIAL text and enables the box. Unit 1
                // or 2 restores the designer text and disables the box. Unit 0 restores the text
                // and enables the box.
                if (iNewUnite == 3 || iNewUnite == 4)
                {
                    checkBoxCotationEnCentimetre.Text = ResourceLoader.LoadString( "IDS_UTILISER_IMPERIAL" );
                    checkBoxCotationEnCentimetre.Enabled = true;
                }
                else
                {
                    checkBoxCotationEnCentimetre.Text = m_strSaveCoterCentimetre;
                    checkBoxCotationEnCentimetre.Enabled = iNewUnite == 0;
                }

                labelUnite1.Text = strUnite;
                labelUnite2.Text = strUnite;
                labelUnite3.Text = strUnite;
                labelUnite4.Text = strUnite;
                labelUnite5.Text = strUnite;
                labelUnite6.Text = strUnite;
                labelUnite7.Text = strUnite;
                labelUnite8.Text = strUnite;
                labelUnite9.Text = strUnite;
                ModifierUniteEdit( true, numericEditMurExtIsole, 0.35, iNewUnite );
                ModifierUniteEdit( true, numericEditMurExtNonIsole, 0.2, iNewUnite );
                ModifierUniteEdit( true, numericEditMurIntPorteur, 0.2, iNewUnite );
                ModifierUniteEdit( true, numericEditCloisonIsolee, 0.15, iNewUnite );
                ModifierUniteEdit( true, numericEditCloisonIsoleePhonique, 0.1, iNewUnite );
                ModifierUniteEdit( true, numericEditCloisonSimple, 0.06, iNewUnite );
                ModifierUniteEdit( true, numericEditDalle, 0.2, iNewUnite );
                ModifierUniteEdit( true, numericEditDormantPorte, 0.07, iNewUnite );
                ModifierUniteEdit( true, numericEditDormantFenetre, 0.07, iNewUnite );

                // A percentage tolerance is not a length, so only its label changes and its text
                // is not rescaled.
                if (checkBoxPoucentageTolDist.Checked)
                {
                    labelUnite10.Text = "%";
                }
                else
                {
                    labelUnite10.Text = strUnite;
                    ModifierUniteEdit( true, numericEditTolDistance, 0.02, iNewUnite );
                }
                labelUnite11.Text = strUnite;
                ModifierUniteEdit( true, numericEditHauteurLimite, 1.8, iNewUnite );

                labelUnite13.Text = strUnite;
                ModifierUniteEdit( true, numericEditLongueurRepere, 1.0, iNewUnite );

                labelUnite14.Text = strUnite;
                ModifierUniteEdit( true, numericEditDimensionPoints3d, 0.1, iNewUnite );

                labelUnite12.Text = strUnite;
                ModifierUniteEdit( true, numericEditEcartInfOuv, 0.15, iNewUnite );

            }
            else
            {
                string strUnite = Unites.GetSymboleUnite( enumTypeUnite.ANGLE, (enumUnite)iNewUnite );
                labelUniteAngle1.Text = strUnite;

                // The angle tolerance is the only angle field, with fallback 1.
                ModifierUniteEdit( false, numericEditTolAngle, 1, iNewUnite );
            }
        }
        /// <summary>
        /// Rewrites the text of a NumericEdit from its Tag for unit iNewUnite; a null Tag leaves
        /// the field untouched. Lengths in metres are multiplied by 100 for unit 1, 1000 for unit
        /// 2, 3.2808399 for unit 3 or 39.3700787 for unit 4, and unit 0 is left as is. Example: Tag
        /// 0.35 gives 35 with 1 decimal in unit 1, 350 with none in unit 2, and about 13.78 with 2
        /// decimals in unit 4.
        /// </summary>
        private void ModifierUniteEdit( bool bLongueur, NumericEdit edit, double dValDefaut, int iNewUnite )
        {
            // Modifier l'affichage:
            if (edit.Tag != null)
            {
                // Déterminer la valeur en métrique à afficher:
                double dVal = (double)edit.Tag;
                // A negative Tag shows the fallback value instead. The Tag itself is not changed
                // here.
                if (dVal < 0)
                    dVal = dValDefaut;
                if (bLongueur)
                {
                    // Vers unité actuelle
                    // De mètre vers:
                    if (iNewUnite == 2)     // Millimètre
                        dVal *= 1000;
                    else if (iNewUnite == 4) //"Millipouces "
                        dVal *= 39.3700787;
                    else if( iNewUnite == 3 )                                // Pieds Centipouces
                        dVal *= 3.2808399;
                    else if (iNewUnite == 1)                                // Centimètre
                        dVal *= 100;
					// The value is written while 3 decimals are in force, and the precision for
					// the unit is applied afterwards.
					edit.SetChiffresApresVirgule(3);
					// A converted length of 0 leaves the field empty instead of showing 0.
					if (dVal > 0)
						Com_Generic.SetValeur(edit, dVal);
					else
						edit.Text = "";
					// Decimals per unit: 0 for unit 2, 1 for unit 1, 2 for unit 4, and 3 for units
					// 0 and 3. checkBoxPoucentageTolDist_ToggleStateChanged uses the same table
					// when the tolerance becomes a length again.
					short precisionEdit = 3;
					if (iNewUnite == 2)
						precisionEdit = 0;
					else if (iNewUnite == 1)
						precisionEdit = 1;
					else if (iNewUnite == 4)
						precisionEdit = 2;
					else if( iNewUnite == 3 )
						precisionEdit = 3;
					edit.SetChiffresApresVirgule( precisionEdit );
                }
                else
                {
                    // Vers unité actuelle
                    // De radians vers:
                    if (iNewUnite == 2) // Gradians
                        dVal *= 1.11111111111;
                    else if (iNewUnite == 1)
                        dVal *= 0.01745329252;
                    // Angles: the Tag is multiplied by 1.11111111111 for unit 2 and by
                    // 0.01745329252 for unit 1, and left as is for unit 0. MAJTagEditDouble uses
                    // 0.9 and 57.2957795131, the inverse factors, so converting and reading back
                    // returns the same Tag. Unlike lengths, 0 is written as a value and the
                    // decimals are not changed.
                    Com_Generic.SetValeur( edit, dVal );
                }
            }
        }
        /// <summary>
        /// Reverse of ModifierUniteEdit: parses the text and stores it in the Tag in storage units.
        /// Text that does not parse, or a negative number, stores dValDefaut unconverted, because
        /// the default is already in storage units. Example: 35 typed in unit 1 gives Tag 0.35, and
        /// in unit 2 gives 0.035.
        /// </summary>
        private void MAJTagEditDouble( bool bLongueur, NumericEdit edit, double dValDefaut )
        {
            double dVal;
            if (!edit.GetValue( out dVal ) || dVal < 0)
            {
                edit.Tag = dValDefaut;
                return;
            }
            if (bLongueur)
            {
                int iUnit;
                // The unit comes from the drop-down when IsForTalteNex is true and from m_iUniteDist
                // otherwise. Both must hold the unit the text is currently shown in, or the stored
                // metres will be scaled wrongly.
                if (IsForTalteNex)
                    iUnit = radDropDownListLongueur.SelectedIndex;
                else
                    iUnit = m_iUniteDist;

                // Vers la metrique
                if (iUnit == 1)
                    dVal /= 100;
                else if (iUnit == 2)
                    dVal /= 1000;
                else if (iUnit == 4) //"en pouces "
                    dVal /= 39.3700787;
                else if( iUnit == 3 ) //"en pieds "
                    dVal /= 3.2808399;
			}
            else
            {
                // Same choice of source for the angle unit: the drop-down in program mode,
                // m_iUniteAngle in project mode.
                int iUnit;
                if (IsForTalteNex)
                    iUnit = radDropDownListAngle.SelectedIndex;
                else
                    iUnit = m_iUniteAngle;
                if (iUnit == 2)           // Radians vers gradians
                    dVal *= 0.9;
                else if (iUnit == 1)      // Radians vers degré
                    dVal *= 57.2957795131;
            }
            // Only a parsed, non-negative value reaches this line. The Tag is what btnOK_Click
            // saves.
            edit.Tag = dVal;
        }
        private void buttonChangerRep_Click( object sender, EventArgs e )
        {
            // affcher le dialogue pour choisir un répertoire
            try
            {
                // The using block disposes the folder dialog on every path out of it.
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    // An empty directory text starts the dialog in the Personal special folder;
                    // otherwise it starts at the current text.
                    if( textBoxRep.Text == "" )
                    {
                        // définir le répertoire de travail
                        string strFolder = System.Environment.GetFolderPath( Environment.SpecialFolder.Personal );
                        folderDlg.SelectedPath = strFolder;
                    }                   
                    else
                    {
                        folderDlg.SelectedPath = textBoxRep.Text;
                    }
                    
                    folderDlg.ShowNewFolderButton = true;
                    folderDlg.Description = ResourceLoader.LoadString( "IDS_REP_DEFAULT_PROJ" );
                    // Cancelling leaves textBoxRep as it was. The path reaches the profile only
                    // through btnOK_Click, under Repertoire / Destination REL.
                    if (folderDlg.ShowDialog() == DialogResult.OK)
                    {
                        textBoxRep.Text = folderDlg.SelectedPath;
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Enables the minutes field only while automatic saving is allowed. The number stays in
        /// the field, and btnOK_Click saves it in both states.
        /// </summary>
        private void checkBoxDureeSaveAuto_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            numericEditMinutesSaveAuto.Enabled = checkBoxDureeSaveAuto.Checked;
        }
        /// <summary>
        /// m_iUniteDist records the index for MAJTagEditDouble, which reads it instead of the
        /// drop-down when IsForTalteNex is false. ChangeUnite takes the index as an argument, so the
        /// order of these two lines does not change its result.
        /// </summary>
        private void radDropDownListUnites_SelectedIndexChanged( object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e )
        {
            ChangeUnite( true, radDropDownListLongueur.SelectedIndex );
            m_iUniteDist = radDropDownListLongueur.SelectedIndex;
        }
        /// <summary>
        /// Angle counterpart of the length handler above. m_iUniteAngle is what MAJTagEditDouble
        /// reads in project mode and what btnOK_Click passes to SetUniteCourante.
        /// </summary>
        private void radDropDownListAngle_SelectedIndexChanged( object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e )
        {
            ChangeUnite( false, radDropDownListAngle.SelectedIndex );
            m_iUniteAngle = radDropDownListAngle.SelectedIndex;
        }
        /// <summary>
        /// Each Leave handler of a Tagged field copies the typed value into the Tag. btnOK_Click
        /// saves the Tag, so without this step an edit would be lost. The fallback here is 0.05 m.
        /// </summary>
        private void numericEditLimitePoutreHorz_Leave( object sender, System.EventArgs e )
        {
            MAJTagEditDouble( true, numericEditLimitePoutreHorz, 0.05 );
        }
        /// <summary>
        /// Fallback 1.8 m for unparsable or negative text.
        /// </summary>
        private void numericEditHauteurLimite_Leave(object sender, System.EventArgs e)
        {
            MAJTagEditDouble( true, numericEditHauteurLimite, 1.8 );
        }
        /// <summary>
        /// Angle field with fallback 1.0, converted through the angle unit.
        /// </summary>
        private void numericEditTolAngle_Leave(object sender, System.EventArgs e)
        {
            MAJTagEditDouble( false, numericEditTolAngle, 1.0 );
        }
        /// <summary>
        /// In percentage mode the Tag is left alone, because btnOK_Click then reads the text
        /// directly.
        /// </summary>
        private void numericEditTolDistance_Leave(object sender, System.EventArgs e)
        {
            if (!checkBoxPoucentageTolDist.Checked)
                MAJTagEditDouble( true, numericEditTolDistance, 0.02 );
        }
        /// <summary>
        /// Only the label and the number of decimals change; neither the text nor the Tag is
        /// converted. Switching back to a length takes the unit from radDropDownListLongueur and
        /// applies the same decimals table as ModifierUniteEdit.
        /// </summary>
        private void checkBoxPoucentageTolDist_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            if (checkBoxPoucentageTolDist.Checked)
            {
                labelUnite10.Text = "%";
                numericEditTolDistance.SetChiffresApresVirgule( 3 );
            }
            else
            {
                // The list position is cast straight to enumUnite, so the list order must match
                // that enumeration.
                enumUnite unite = (enumUnite)this.radDropDownListLongueur.SelectedIndex;
                string strUnite = Unites.GetSymboleUnite( enumTypeUnite.LONGUEUR, unite );
                labelUnite10.Text = strUnite;
                short dPrecisionEdit = 3;
                if (unite == enumUnite.MILLIMETRE)
                    dPrecisionEdit = 0;
                else if (unite == enumUnite.CENTIMETRE)
                    dPrecisionEdit = 1;
                else if (unite == enumUnite.POUCE)
                    dPrecisionEdit = 2;
                else if( unite == enumUnite.PIED )
                    dPrecisionEdit = 3;
                numericEditTolDistance.SetChiffresApresVirgule(dPrecisionEdit);
            }
        }
        /// <summary>
        /// Program mode falls back to the literal default. Project mode falls back to the profile
        /// thickness, the same source that buttonDefault_Click and btnOK_Click use in that mode.
        /// </summary>
        private void numericEditMurExtIsole_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditMurExtIsole, 0.35 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Isole", 0.35 );
                MAJTagEditDouble( true, numericEditMurExtIsole, dVal );
            }
        }
        /// <summary>
        /// Same pattern for the non-insulated outer wall: key Epaisseur Mur Ext Non Isole, literal
        /// default 0.2 m.
        /// </summary>
        private void numericEditMurExtNonIsole_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditMurExtNonIsole, 0.2 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Non Isole", 0.2 );
                MAJTagEditDouble( true, numericEditMurExtNonIsole, dVal );
            }
        }
        /// <summary>
        /// Same pattern for the load-bearing inner wall: key Epaisseur Mur Int Porteur, literal
        /// default 0.2 m.
        /// </summary>
        private void numericEditMurIntPorteur_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditMurIntPorteur, 0.2 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Int Porteur", 0.2 );
                MAJTagEditDouble( true, numericEditMurIntPorteur, dVal );
            }
        }
        /// <summary>
        /// Same pattern: key Epaisseur Cloison Isolee, literal default 0.15 m.
        /// </summary>
        private void numericEditCloisonIsolee_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditCloisonIsolee, 0.15 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Isolee", 0.15 );
                MAJTagEditDouble( true, numericEditCloisonIsolee, dVal );
            }
        }

        /// <summary>
        /// Same pattern: key Epaisseur Cloison Phonique, literal default 0.1 m.
        /// </summary>
        private void numericEditCloisonIsoleePhonique_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditCloisonIsoleePhonique, 0.1 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Phonique", 0.1 );
                MAJTagEditDouble( true, numericEditCloisonIsoleePhonique, dVal );
            }
        }

        /// <summary>
        /// Same pattern with the double-spaced key Epaisseur Cloison  Simple, literal default 0.06
        /// m.
        /// </summary>
        private void numericEditCloisonSimple_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditCloisonSimple, 0.06 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison  Simple", 0.06 );
                MAJTagEditDouble( true, numericEditCloisonSimple, dVal );
            }
        }

        /// <summary>
        /// Same pattern for the slab: key Epaisseur Dalle, literal default 0.2 m.
        /// </summary>
        private void numericEditDalle_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditDalle, 0.2 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Dalle", 0.2 );
                MAJTagEditDouble( true, numericEditDalle, dVal );
            }
        }

        /// <summary>
        /// Same pattern for the door frame: key Epaisseur Cadre Porte, literal default 0.07 m.
        /// </summary>
        private void numericEditDormantPorte_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditDormantPorte, 0.07 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Porte", 0.07 );
                MAJTagEditDouble( true, numericEditDormantPorte, dVal );
            }
        }

        /// <summary>
        /// Same pattern for the window frame: key Epaisseur Cadre Fenetre, literal default 0.07 m.
        /// </summary>
        private void numericEditDormantFenetre_Leave(object sender, System.EventArgs e)
        {
            if (IsForTalteNex)
                MAJTagEditDouble( true, numericEditDormantFenetre, 0.07 );
            else
            {
                double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Fenetre", 0.07 );
                MAJTagEditDouble( true, numericEditDormantFenetre, dVal );
            }
        }

        /// <summary>
        /// Clamps the menu text size to 6..20 and replaces unparsable text with 8. Example: 4
        /// becomes 6, 25 becomes 20, and an empty field becomes 8. Values already in range are left
        /// as typed.
        /// </summary>
        private void numericEditTailleMenus_Leave(object sender, EventArgs e)
        {
            int val;
            if (numericEditTailleMenus.GetValue(out val))
            {
                if (val < 6)
                    numericEditTailleMenus.Text = "6";
                else if (val > 20)
                    numericEditTailleMenus.Text = "20";
            }
            else
            {
                numericEditTailleMenus.Text = "8";
            }
        }

        private void numericEditTailleIcones_Leave(object sender, EventArgs e)
        {
            // Same rule for the icon bar, with range 17..99 and replacement 32. Example: 10
            // becomes 17, 120 becomes 99, and text that does not parse becomes 32.
            if (numericEditTailleIcones.GetValue(out int val))
            {
                if (val < 17)
                    numericEditTailleIcones.Text = "17";
                else if (val > 99)
                    numericEditTailleIcones.Text = "99";
            }
            else
            {
                numericEditTailleIcones.Text = "32";
            }
        }

        /// <summary>
        /// Lower opening gap, fallback 0.15 m.
        /// </summary>
        private void numericEditEcartInfOuv_Leave(object sender, EventArgs e)
        {
            MAJTagEditDouble( true, numericEditEcartInfOuv, 0.15 );
        }
        /// <summary>
        /// Opens the colour dialog on the button's current colour and puts the choice on the
        /// button; nothing reaches the engine before btnOK_Click. With bTestSelectionColor true,
        /// the selection colour must differ from the 15 plan colours listed below, and each of
        /// those buttons must differ from the selection colour.
        /// </summary>
        private void MAJCouleurControl( RadButton radButtonColor, bool bTestSelectionColor )
        {
            // Null means the dialog was cancelled, and the button keeps its colour.
            Color? c = Couleur.DialogChooseColor(false,radButtonColor.BackColor);
			if (c!=null) {
				if (bTestSelectionColor) {
					// mettre une couleur moins voyante sur le bouton selection
					if( radButtonColor == radButtonColorSelection )
					{
						// Any match shows IDS_COLOR_SELECT_UNIQ and returns, so the previous
						// colour stays on the button.
						if (c == radButtonColorParois.BackColor
						|| c == radButtonColorTextePieces.BackColor
						|| c == radButtonColorFondContourExt.BackColor
						|| c == radButtonColorMurs.BackColor
						|| c == radButtonColorOuvertures.BackColor
						|| c == radButtonColorPlafond.BackColor
						|| c == radButtonColorPlafVert.BackColor
						|| c == radButtonColorLimiteHabitable.BackColor
						|| c == radButtonColorContraintes.BackColor
						|| c == radButtonColorPoutres.BackColor
						|| c == radButtonColorObjets3D.BackColor
						|| c == radButtonColorCotations.BackColor
						|| c == radButtonColorEtiquettes.BackColor
						|| c == radButtonColorNiveauSupérieur.BackColor
						|| c == radButtonColorNiveauInférieur.BackColor)
						{
							FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_COLOR_SELECT_UNIQ" ) );
							return;
						}
					} else {
						// Other buttons opened with the test compare only against the selection
						// colour, so two plan colours may still be equal.
						if (c==radButtonColorSelection.BackColor) {
							FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_COLOR_SELECT_UNIQ" ) );
							return;
						}
					}
				}
                // Reached only by a choice that passed the test or was not tested.
                radButtonColor.BackColor = c.Value;
			}
        }

        /// <summary>
        /// Plan colour buttons pass true, so they take part in the selection uniqueness check.
        /// </summary>
        private void radButtonColorParois_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl( radButtonColorParois, true );
        }

        private void radButtonColorTextePieces_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorTextePieces, true);
        }

        private void radButtonColorFondContourExt_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorFondContourExt, true);
        }

        private void radButtonColorMurs_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorMurs, true);
        }

        private void radButtonColorOuvertures_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorOuvertures, true);
        }

        private void radButtonColorPlafond_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorPlafond, true);
        }

        private void radButtonColorPlafVert_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorPlafVert, true);
        }

        private void radButtonColorLimiteHabitable_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorLimiteHabitable, true);
        }

        private void radButtonColorContraintes_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorContraintes, true);
        }

        private void radButtonColorPoutres_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorPoutres, true);
        }

        private void radButtonColorObjets3D_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorObjets3D, true);
        }

        private void radButtonColorCotations_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorCotations, true);
        }

        private void radButtonColorEtiquettes_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorEtiquettes, true);
        }

        private void radButtonColorEtqFond_Click( object sender, System.EventArgs e )
        {
            // The background, legend, axis, elevation and 3D buttons pass false and accept any
            // colour, including the selection colour.
            MAJCouleurControl(radButtonColorEtqFond, false);
        }

        /// <summary>
        /// Disables the background colour while the label is transparent. The colour is still sent
        /// by btnOK_Click together with the negated flag.
        /// </summary>
        private void radCheckBoxEtqTransparent_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            radButtonColorEtqFond.Enabled = !radCheckBoxEtqTransparent.Checked;
        }

        private void radButtonColorNiveauSupérieur_Click(object sender, EventArgs e)
        {
            MAJCouleurControl( radButtonColorNiveauSupérieur, true );
        }

        private void radButtonColorNiveauInférieur_Click(object sender, EventArgs e)
        {
            MAJCouleurControl( radButtonColorNiveauInférieur, true );
        }

        private void radButtonColorLégendes_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorLégendes, false);
        }

        private void radButtonColorLegendeFond_Click( object sender, System.EventArgs e )
        {
            MAJCouleurControl(radButtonColorLegendeFond, false);
        }

        /// <summary>
        /// Legend version of the same enabling rule.
        /// </summary>
        private void radCheckBoxLegendeTransparent_ToggleStateChanged( object sender, StateChangedEventArgs args )
        {
            radButtonColorLegendeFond.Enabled = !radCheckBoxLegendeTransparent.Checked;
        }

        private void radButtonColorRepere_Click(object sender, EventArgs e)
        {
            MAJCouleurControl( radButtonColorRepere, false );
        }

        /// <summary>
        /// Axis length fallback 1.0 m.
        /// </summary>
        private void numericEditLongueurRepere_Leave( object sender, EventArgs e )
        {
            MAJTagEditDouble( true, numericEditLongueurRepere, 1.0 );
        }

        /// <summary>
        /// The selection button runs the reverse check against the 15 plan colours.
        /// </summary>
        private void radButtonColorSelection_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorSelection, true );
        }

        private void radButtonColorElevationTraits_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorElevationTraits, false );
        }

        private void radButtonColorElevationTextes_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorElevationTextes, false );
        }

        private void radButtonColorElevationFondMurs_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorElevationFondMurs, false );
        }

        private void radButtonColorElevationFondOuvertures_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorElevationFondOuvertures, false );
        }

        private void radButtonColorParoisIntérieurs3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorParoisIntérieurs3d, false );
        }

        private void radButtonColorParoisExtérieurs3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorParoisExtérieurs3d, false );
        }

        private void radButtonColorSol3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorSol3d, false );
        }

        private void radButtonColorSensOuvrant3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorSensOuvrant3d, false );
        }

        private void radButtonColorFondEcran3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorFondEcran3d, false );
        }

        private void radButtonColorPlafond3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorPlafond3d, false );
        }

        private void radButtonColorPoints3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorPoints3d, false );
        }

        /// <summary>
        /// 3D point size fallback 0.1 m.
        /// </summary>
        private void numericEditDimensionPoints3d_Leave( object sender, EventArgs e )
        {
            MAJTagEditDouble( true, numericEditDimensionPoints3d, 0.1 );
        }

        private void radButtonColorPoutresBois3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorPoutresBois3d, false );
        }

        private void radButtonColorPoutresBetAci3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorPoutresBetAci3d, false );
        }

        private void radButtonColorObjets3Den3d_Click( object sender, EventArgs e )
        {
            MAJCouleurControl( radButtonColorObjets3Den3d, false );
        }

        /// <summary>
        /// Each per-type text box enables its font list and size, and AddOrRemoveStar marks the
        /// nested page title with a star while the override is on. The other five handlers below do
        /// the same for their own type.
        /// </summary>
        private void radCheckBoxTextesNomsPieces_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownNomsPieces.Enabled = radCheckBoxTextesNomsPieces.Checked;
            numericEditTextesNomsPieces.Enabled = radCheckBoxTextesNomsPieces.Checked;
            AddOrRemoveStar( radPageViewTextesNomsPieces, radCheckBoxTextesNomsPieces.Checked );
        }

        private void radCheckBoxTextesElevation_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownElevation.Enabled = radCheckBoxTextesElevation.Checked;
            numericEditTextesElevation.Enabled = radCheckBoxTextesElevation.Checked;
            AddOrRemoveStar( radPageViewTextesVuesElevation, radCheckBoxTextesElevation.Checked );
        }

        private void radCheckBoxTextesLegendes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownLegendes.Enabled = radCheckBoxTextesLegendes.Checked;
            numericEditTextesLegendes.Enabled = radCheckBoxTextesLegendes.Checked;
            AddOrRemoveStar( radPageViewTextesLegendes, radCheckBoxTextesLegendes.Checked );
        }

        private void radCheckBoxTextesDimOuv_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownOuv.Enabled = radCheckBoxTextesDimOuv.Checked;
            numericEditTextesDimOuv.Enabled = radCheckBoxTextesDimOuv.Checked;
            AddOrRemoveStar( radPageViewTextesDimMenuiseries, radCheckBoxTextesDimOuv.Checked );
        }

        private void radCheckBoxTextesContraintes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownContraintes.Enabled = radCheckBoxTextesContraintes.Checked;
            numericEditTextesContraintes.Enabled = radCheckBoxTextesContraintes.Checked;
            AddOrRemoveStar( radPageViewTextesContraintes, radCheckBoxTextesContraintes.Checked );
        }

        private void radCheckBoxTextesCotations_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownCotations.Enabled = radCheckBoxTextesCotations.Checked;
            numericEditTextesCotations.Enabled = radCheckBoxTextesCotations.Checked;
            AddOrRemoveStar( radPageViewTextesCotations, radCheckBoxTextesCotations.Checked );
        }

        private void radCheckBoxTextesEtiquettes_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            radFontDropDownEtiquettes.Enabled = radCheckBoxTextesEtiquettes.Checked;
            numericEditTextesEtiquettes.Enabled = radCheckBoxTextesEtiquettes.Checked;
            AddOrRemoveStar( radPageViewTextesEtiquettes, radCheckBoxTextesEtiquettes.Checked );
        }

        /// <summary>
        /// Adds or removes a single trailing asterisk without ever doubling it. Example: checking
        /// Cotations gives Cotations*, checking again keeps Cotations*, and unchecking gives
        /// Cotations. An empty title becomes * when checked and stays empty when unchecked.
        /// </summary>
        private void AddOrRemoveStar( RadPageViewPage radPageViewPage, bool bChecked )
        {
            if (!bChecked && radPageViewPage.Text.Length > 0 && radPageViewPage.Text[radPageViewPage.Text.Length - 1] == '*')
                radPageViewPage.Text = radPageViewPage.Text.Substring( 0, radPageViewPage.Text.Length - 1 );
            else if (bChecked)
            {
                if (radPageViewPage.Text.Length == 0 || radPageViewPage.Text[radPageViewPage.Text.Length - 1] != '*')
                    radPageViewPage.Text += "*";
            }
        }
        /// <summary>
        /// Selects strFontName. If the list leaves SelectedFont empty, it tries Courier New and
        /// then the first listed font. With an empty list SelectedFont may stay empty, and
        /// btnOK_Click passes it to SetFontName as it is.
        /// </summary>
        private void InitialiserFontDropDownList( RadFontDropDownList radFontDropDown, string strFontName )
        {
            radFontDropDown.SelectedFont = strFontName;
            if (string.IsNullOrEmpty( radFontDropDown.SelectedFont ))
            {
                radFontDropDown.SelectedFont = "Courier New";
                if (string.IsNullOrEmpty( radFontDropDown.SelectedFont ) && radFontDropDown.FontListView.Items.Count > 0)
                    radFontDropDown.SelectedFont = radFontDropDown.FontListView.Items[0].Text;
            }
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, then refills the controls with
        /// reset values. Nothing is saved until OK. Every page bit is set, so btnOK_Click writes
        /// every page, including pages never shown.
        /// </summary>
        private void buttonDefault_Click(object sender, System.EventArgs e)
        {
            if (FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_CONFIRME_VAL_DEFAUT" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == System.Windows.Forms.DialogResult.Yes)
            {
                for (int i = 0; i < m_PagesModified.Count; i++)
                    m_PagesModified[i] = true;
                // Stores the pages on show at once, as OK would.
                SaveConfigDialog();
                if (IsForTalteNex)
                {
                    // Unit 0 is set in both the field and the list. ChangeUnite is also called
                    // directly, so the labels are refreshed even when the list already showed
                    // index 0.
                    m_iUniteDist = 0;
                    radDropDownListLongueur.SelectedIndex = m_iUniteDist;
                    ChangeUnite( true, m_iUniteDist );
                    m_iUniteAngle = 0;
                    radDropDownListAngle.SelectedIndex = m_iUniteAngle;
                    ChangeUnite( false, m_iUniteAngle );
                    radioButtonAffCentimetre.CheckState = System.Windows.Forms.CheckState.Checked;
                    checkBoxDureeSaveAuto.Checked = true;
                    numericEditMinutesSaveAuto.Text = "10";
                    checkBoxEntreeAutoMesure.Checked = true;
                    checkBoxSortieSiPieceMesuree.Checked = false;
                    numericEditLignePrint.Text = "2";
                    checkBoxAfficherEcartContrainte.Checked = false;
                    checkBoxAfficherContraintesPosition.Checked = true;
                    checkBoxAfficherTexteAngles.Checked = false;
                    numericEditTailleAngleDroit.Text = "6";
                    checkBoxCotationEnCentimetre.Checked = true;
                    checkBoxCotationOuvertures.Checked = true;
                    checkBoxCotationPourteHorz.Checked = true;
                    // Unit 0 has no factor and 3 decimals, so each metre literal below appears
                    // exactly as ModifierUniteEdit would show it, and the text and Tag agree.
                    numericEditLimitePoutreHorz.SetChiffresApresVirgule( 3 );
                    numericEditLimitePoutreHorz.Text = "0.050";
                    numericEditLimitePoutreHorz.Tag = 0.05;
                    checkBoxExcelEnLocal.Checked = true;

                    // batiments
                    numericEditMurExtIsole.SetChiffresApresVirgule(3);
                    // Each thickness sets its text and its Tag to the same metre value; the Tag is
                    // what btnOK_Click saves.
                    numericEditMurExtIsole.Text = "0.350";
                    numericEditMurExtIsole.Tag = 0.35;
                    numericEditMurExtNonIsole.SetChiffresApresVirgule(3);
                    numericEditMurExtNonIsole.Text = "0.200";
                    numericEditMurExtNonIsole.Tag = 0.2;
                    numericEditMurIntPorteur.SetChiffresApresVirgule(3);
                    numericEditMurIntPorteur.Text = "0.200";
                    numericEditMurIntPorteur.Tag = 0.2;
                    numericEditCloisonIsolee.SetChiffresApresVirgule(3);
                    numericEditCloisonIsolee.Text = "0.150";
                    numericEditCloisonIsolee.Tag = 0.15;
                    numericEditCloisonIsoleePhonique.SetChiffresApresVirgule(3);
                    numericEditCloisonIsoleePhonique.Text = "0.100";
                    numericEditCloisonIsoleePhonique.Tag = 0.1;
                    numericEditCloisonSimple.SetChiffresApresVirgule(3);
                    numericEditCloisonSimple.Text = "0.060";
                    numericEditCloisonSimple.Tag = 0.06;
                    numericEditDalle.SetChiffresApresVirgule(3);
                    numericEditDalle.Text = "0.200";
                    numericEditDalle.Tag = 0.2;
                    numericEditDormantPorte.SetChiffresApresVirgule(3);
                    numericEditDormantPorte.Text = "0.070";
                    numericEditDormantPorte.Tag = 0.07;
                    numericEditDormantFenetre.SetChiffresApresVirgule(3);
                    numericEditDormantFenetre.Text = "0.070";
                    numericEditDormantFenetre.Tag = 0.07;

                    // Calcul
                    numericEditHauteurLimite.SetChiffresApresVirgule(3);
                    numericEditHauteurLimite.Text = "1.800";
                    numericEditHauteurLimite.Tag = 1.8;
                    numericEditTolDistance.SetChiffresApresVirgule(3);
                    numericEditTolDistance.Text = "0.020";
                    numericEditTolDistance.Tag = 0.02;
                    // Unchecking the percentage box makes the tolerance a length again, which
                    // matches the 0.02 m Tag set just above.
                    checkBoxPoucentageTolDist.Checked = false;
                    numericEditTolAngle.SetChiffresApresVirgule(3);
                    numericEditTolAngle.Text = "1.000";
                    numericEditTolAngle.Tag = 1.0;

                    #region couleurs
                    // Reset colours come from the engine with true, and the form stores them only
                    // if OK follows.
                    radButtonColorParois.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SEGMENT, true ) );
                    radButtonColorTextePieces.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.TEXTE_PIECE, true ) );
                    radButtonColorFondContourExt.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_CONTOUR_EXT, true ) );
                    // The reset hatch style is list position 1.
                    radDropDownListHachuresFondExt.SelectedIndex = 1;
                    radButtonColorMurs.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.MUR, true ) );
                    radButtonColorOuvertures.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUVERTURE, true ) );
                    radButtonColorPlafond.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.INTERSECT_PLAFOND, true ) );
                    radButtonColorPlafVert.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.VERT_PLAFOND, true ) );
                    radButtonColorLimiteHabitable.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.LIMITE_HABITABLE, true ) ); 
                    radButtonColorContraintes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.MESURE, true ) ); 
                    radButtonColorPoutres.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTRE, true ) ); 
                    radButtonColorObjets3D.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OBJET_3D, true ) );
                    radButtonColorCotations.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.COTE, true ) );
                    // The reset label colour comes from GetLaCouleur(ETIQUETTE, true), while the
                    // constructor took it from GetEtiquetteValues; btnOK_Click writes it through
                    // SetEtiquetteValues in both cases.
                    radButtonColorEtiquettes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.ETIQUETTE, true ) );
                    radCheckBoxEtqTransparent.Checked = false;
                    radCheckBoxEtqAvecLien.Checked = true;
                    radCheckBoxEtqAvecCadre.Checked = true;
                    radButtonColorEtqFond.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_ETIQUETTE, true ) );
                    radButtonColorNiveauSupérieur.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.NIVEAU_SUP, true ) );
                    radButtonColorNiveauInférieur.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.NIVEAU_INF, true ) );
                    radButtonColorLégendes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.LEGENDE, true ) );
                    radButtonColorLegendeFond.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_LEGENDE, true ) );
                    radCheckBoxLegendeTransparent.Checked = false;
                    radCheckBoxLegendeAvecCadre.Checked = true;
                    radButtonColorRepere.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.REPERE, true ) );
                    numericEditLongueurRepere.SetChiffresApresVirgule( 3 );
                    numericEditLongueurRepere.Text = "1.000";
                    numericEditLongueurRepere.Tag = 1.0;
                    radButtonColorSelection.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.DIVERS_SELECT, true ) );
                    radButtonColorElevationTraits.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SEGMENT_ELEVATION, true ) );
                    radButtonColorElevationTextes.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.TEXTE_ELEVATION, true ) );
                    radButtonColorElevationFondMurs.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_ELEVATION, true ) );
                    radButtonColorElevationFondOuvertures.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUV_ELEVATION, true ) );
                    radButtonColorParoisIntérieurs3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PAROI_INT_VUE3D, true ) );
                    radButtonColorParoisExtérieurs3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PAROI_EXT_VUE3D, true ) );
                    radButtonColorSol3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.SOL_VUE3D, true ) );
                    radButtonColorSensOuvrant3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OUV_VUE3D, true ) );
                    radButtonColorFondEcran3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.FOND_VUE3D, true ) );
                    radButtonColorPlafond3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.PLAFOND_VUE3D, true ) );
                    radButtonColorPoints3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POINT_VUE3D, true ) );
                    numericEditDimensionPoints3d.SetChiffresApresVirgule( 3 );
                    numericEditDimensionPoints3d.Text = "0.100";
                    numericEditDimensionPoints3d.Tag = 0.1;
                    radButtonColorPoutresBois3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTRE_BOIS_VUE3D, true ) );
                    radButtonColorPoutresBetAci3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.POUTE_BETACI_VUE3D, true ) );
                    radButtonColorObjets3Den3d.BackColor = Couleur.Transforme( FormPrincipale.PontTalteNex.GetLaCouleur( enumTypeObjet.OBJET3D_VUE3D, true ) );
                    // Positions 69, 16 and 72 are saved on OK as 0.69, 0.16 and 0.72.
                    radTrackBarLumiereAmbiante.Value = 69;
                    radTrackBarLumiereDirectionnelle.Value = 16;
                    radTrackBarReflection.Value = 72;
                    #endregion

                    #region options d'étiquettes
                    // The label page values repeat the defaults that
                    // InitialiserControlesOngletEtiquette uses when keys are missing.
                    radCheckBoxEtqNumeroObjet.Checked = false;
                    radCheckBoxEtqDescriptions.Checked = false;
                    radCheckBoxEtqFichiersLies.Checked = false;
                    radTextBoxEtqNumeroObjet.Text = ResourceLoader.LoadString( "IDS_ID" );
                    radTextBoxEtqDescriptions.Text = ResourceLoader.LoadString( "IDS_DESCRIPTIONS" );
                    radTextBoxEtqFichiersLies.Text = ResourceLoader.LoadString( "IDS_FICHIERSLIES" );
                    radCheckBoxPtsCoordonnées.Checked = false;
                    radCheckBoxPtsHauteurPlafond.Checked = true;
                    radCheckBoxPtsHauteur.Checked = false;
                    radTextBoxPtsCoordonnées.Text = ResourceLoader.LoadString( "IDS_LABEL_COORD" );
                    radTextBoxPtsHauteurPlafond.Text = ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" );
                    radTextBoxPtsHauteur.Text = ResourceLoader.LoadString( "IDS_LABEL_H_PT" );
                    radCheckBoxParoiHauteur.Checked = false;
                    radCheckBoxParoiLinéaire.Checked = true;
                    radCheckBoxParoiSurfaceMur.Checked = false;
                    radTextBoxParoiHauteur.Text = ResourceLoader.LoadString( "IDS_HAUTEUR" );
                    radTextBoxParoiLinéaire.Text = ResourceLoader.LoadString( "IDS_LABEL_LINEAIRE_MUR" );
                    radTextBoxParoiSurfaceMur.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_MUR" );
                    radCheckBoxParoiAvecOuvertures.Checked = true;
                    radCheckBoxOuvType.Checked = false;
                    radCheckBoxOuvOuvrant.Checked = false;
                    radCheckBoxOuvForme.Checked = false;
                    radCheckBoxOuvLargeur.Checked = true;
                    radCheckBoxOuvHauteur.Checked = false;
                    radCheckBoxOuvFlèche.Checked = false;
                    radCheckBoxOuvAllège.Checked = false;
                    radCheckBoxOuvLinteau.Checked = false;
                    radCheckBoxOuvEpaisseurMur.Checked = true;
                    radCheckBoxOuvEpaisseurEmbrasure.Checked = false;
                    radTextBoxOuvType.Text = ResourceLoader.LoadString( "IDS_TYPE" );
                    radTextBoxOuvOuvrant.Text = ResourceLoader.LoadString( "IDS_OUVRANT" );
                    radTextBoxOuvForme.Text = ResourceLoader.LoadString( "IDS_FORME" );
                    radTextBoxOuvLargeur.Text = ResourceLoader.LoadString( "IDS_LARGEUR" );
                    radTextBoxOuvHauteur.Text = ResourceLoader.LoadString( "IDS_HAUTEUR" );
                    radTextBoxOuvFlèche.Text = ResourceLoader.LoadString( "IDS_FLECHE" );
                    radTextBoxOuvAllège.Text = ResourceLoader.LoadString( "IDS_ALLEGE" );
                    radTextBoxOuvLinteau.Text = ResourceLoader.LoadString( "IDS_LINTEAU" );
                    radTextBoxOuvEpaisseurMur.Text = ResourceLoader.LoadString( "IDS_LABEL_EP_MUR" );
                    radTextBoxOuvEpaisseurEmbrasure.Text = ResourceLoader.LoadString( "IDS_LABEL_EP_EMBRASURE" );
                    radCheckBoxPiecePérimètre.Checked = false;
                    radCheckBoxPieceSurfaceSol.Checked = true;
                    radCheckBoxPieceSurfaceHabitable.Checked = false;
                    radCheckBoxPieceSurfaceMurs.Checked = false;
                    radCheckBoxPieceSurfacePlafond.Checked = false;
                    radCheckBoxPieceVolume.Checked = false;
                    radCheckBoxPieceDifférenceNiveau.Checked = false;
                    radCheckBoxPieceHauteurPlafond.Checked = true;
                    radCheckBoxPieceAvecOuvertures.Checked = true;
                    radCheckBoxPieceAvecMursInt.Checked = false;
                    radTextBoxPiecePérimètre.Text = ResourceLoader.LoadString( "IDS_PERIMETRE" );
                    radTextBoxPieceSurfaceSol.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_SOL" );
                    radTextBoxPieceSurfaceHabitable.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_H" );
                    radTextBoxPieceSurfaceMurs.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_MURS" );
                    radTextBoxPieceSurfacePlafond.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_PLAF" );
                    radTextBoxPieceVolume.Text = ResourceLoader.LoadString( "IDS_VOLUME" );
                    radTextBoxPieceDifférenceNiveau.Text = ResourceLoader.LoadString( "IDS_LABEL_DIFF_NIV" );
                    radTextBoxPieceHauteurPlafond.Text = ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" );
                    #endregion

                    #region options des textes
                    // Fonts go back to Arial and sizes to 12. Every override box is unchecked, so
                    // btnOK_Click sends size 0 for each type, clearing all overrides, while the
                    // default style keeps its Arial and 12.
                    InitialiserFontDropDownList( radFontDropDownDefault, "Arial" );
                    numericEditTextesDefault.Text = "12";
                    radCheckBoxTextesNomsPieces.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownNomsPieces, "Arial" );
                    numericEditTextesNomsPieces.Text = "12";
                    radCheckBoxNomsPiecesFondBlanc.Checked = false;
                    radCheckBoxTextesEtiquettes.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownEtiquettes, "Arial" );
                    numericEditTextesEtiquettes.Text = "12";
                    radCheckBoxTextesCotations.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownCotations, "Arial" );
                    numericEditTextesCotations.Text = "12";
                    radCheckBoxTextesContraintes.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownContraintes, "Arial" );
                    numericEditTextesContraintes.Text = "12";
                    radCheckBoxContraintesFondBlanc.Checked = false;
                    radCheckBoxTextesDimOuv.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownOuv, "Arial" );
                    numericEditTextesDimOuv.Text = "12";
                    radCheckBoxDimOuvFondBlanc.Checked = false;
                    radCheckBoxTextesLegendes.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownLegendes, "Arial" );
                    numericEditTextesLegendes.Text = "12";
                    radCheckBoxTextesElevation.Checked = false;
                    InitialiserFontDropDownList( radFontDropDownElevation, "Arial" );
                    numericEditTextesElevation.Text = "12";
                    radCheckBoxElevationFondBlanc.Checked = false;
                    radCheckBoxAddPieceHauteurPlafond.Checked = true;
                    radCheckBoxAddPieceSurfaceSol.Checked = true;
                    radCheckBoxAddPieceSurfaceHabitable.Checked = false;
                    radTextBoxAddPieceHauteurPlafond.Text = ResourceLoader.LoadString( "IDS_LABEL_H_PLAF" );
                    radTextBoxAddPieceSurfaceSol.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_SOL" );
                    radTextBoxAddPieceSurfaceHabitable.Text = ResourceLoader.LoadString( "IDS_LABEL_SURF_H" );
                    radTextBoxPoutreHorz.Text = ResourceLoader.LoadString( "IDS_LABEL_H_SOUS_POUTRE" );
                    radTextBoxTitreLegende.Text = ResourceLoader.LoadString( "IDS_LEGENDE" );
                    #endregion

                    #region options d'interface
                    // Same values as the defaults read by InitialiserControlesOngletInterface when
                    // the keys are missing.
                    numericEditTailleMenus.Text = "8";
                    numericEditTailleIcones.Text = "32";
                    radCheckBoxAfficherMenuSurSelection.Checked = true;
                    radCheckBoxClavierNumerique.Checked = false;
                    radCheckBoxAncrageDialogue.Checked = true;
                    radCheckBoxOrdonnerNiveaux.Checked = true;
                    radCheckBoxEffacerChampsOuverture3D.Checked = true;
                    numericEditEcartInfOuv.SetChiffresApresVirgule(3);
                    numericEditEcartInfOuv.Text = "0.150";
                    numericEditEcartInfOuv.Tag = 0.15;
                    #endregion
                }
                else
                {
                    // batiments
                    numericEditMurExtIsole.SetChiffresApresVirgule( 3 );
                    // In project mode the reset goes back to the thicknesses in the user profile,
                    // not to the literals used in TalteNex mode, and the unit selection is left as
                    // it is.
                    double dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Isole", 0.35 );
                    // SetNumeric shows the profile value and the Tag keeps it in metres, as in
                    // InitialiserControlesOngletBatiment.
                    Com_Generic.SetNumeric( numericEditMurExtIsole, enumTypeUnite.LONGUEUR, dVal );
                    numericEditMurExtIsole.Tag = dVal;
                    numericEditMurExtNonIsole.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Non Isole", 0.2 );
                    Com_Generic.SetNumeric( numericEditMurExtNonIsole, enumTypeUnite.LONGUEUR, dVal );
                    numericEditMurExtNonIsole.Tag = dVal;
                    numericEditMurIntPorteur.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Int Porteur", 0.2 );
                    Com_Generic.SetNumeric( numericEditMurIntPorteur, enumTypeUnite.LONGUEUR, dVal );
                    numericEditMurIntPorteur.Tag = dVal;
                    numericEditCloisonIsolee.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Isolee", 0.15 );
                    Com_Generic.SetNumeric( numericEditCloisonIsolee, enumTypeUnite.LONGUEUR, dVal );
                    numericEditCloisonIsolee.Tag = dVal;
                    numericEditCloisonIsoleePhonique.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Phonique", 0.1 );
                    Com_Generic.SetNumeric( numericEditCloisonIsoleePhonique, enumTypeUnite.LONGUEUR, dVal );
                    numericEditCloisonIsoleePhonique.Tag = dVal;
                    numericEditCloisonSimple.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison  Simple", 0.06 );
                    Com_Generic.SetNumeric( numericEditCloisonSimple, enumTypeUnite.LONGUEUR, dVal );
                    numericEditCloisonSimple.Tag = dVal;
                    numericEditDalle.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Dalle", 0.2 );
                    Com_Generic.SetNumeric( numericEditDalle, enumTypeUnite.LONGUEUR, dVal );
                    numericEditDalle.Tag = dVal;
                    numericEditDormantPorte.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Porte", 0.07 );
                    Com_Generic.SetNumeric( numericEditDormantPorte, enumTypeUnite.LONGUEUR, dVal );
                    numericEditDormantPorte.Tag = dVal;
                    numericEditDormantFenetre.SetChiffresApresVirgule( 3 );
                    dVal = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Fenetre", 0.07 );
                    Com_Generic.SetNumeric( numericEditDormantFenetre, enumTypeUnite.LONGUEUR, dVal );
                    numericEditDormantFenetre.Tag = dVal;
                }
            }
        }
        /// <summary>
        /// Writes back each page whose bit is set, then closes with OK. Program mode writes to the
        /// profile and to PontTalteNex. Project mode sends only the nine thicknesses to the
        /// project.
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            // Moving focus to the button first ends any edit in progress, so the focused field's
            // Leave handler updates its Tag before the Tags are read.
            btnOK.Focus();
            // Stores the pages on show for the next opening.
            SaveConfigDialog();
            if (IsForTalteNex)
            {
                // IndexOf turns the page object into its bit index.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radGeneralPageView )])
                {
                    // Repertoire
                    ( FormPrincipale.M_iniParam ).SetValue( "Repertoire", "Destination REL", textBoxRep.Text );
                    // Unités
                    FormPrincipale.PontTalteNex.SetUniteCourante( (enumUnite)m_iUniteDist, (enumUnite)m_iUniteAngle, radioButtonAffCentimetre.IsChecked );

                    // Sauvegarde
                    ( FormPrincipale.M_iniParam ).SetValue( "General", "Autoriser Save Auto", checkBoxDureeSaveAuto.Checked ? 1 : 0 );
                    // Unparsable text leaves the stored minutes as they were. A value of 0 or less
                    // is stored as 10; for example, -5 becomes 10.
                    if (numericEditMinutesSaveAuto.GetValue( out int val ))
                    {
                        if (val <= 0)
                            val = 10;
                        (FormPrincipale.M_iniParam).SetValue("General", "Save Auto", val);
                    }

                    ( FormPrincipale.M_iniParam ).SetValue( "General", "EntreeAutoMesure", checkBoxEntreeAutoMesure.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "General", "SortieAutoMesure", checkBoxSortieSiPieceMesuree.Checked ? 1 : 0 );

                    // val is reused. Unparsable text sends nothing, and 0 or less sends 2.
                    if (numericEditLignePrint.GetValue( out val ))
                    {
                        if (val <= 0)
                            val = 2;
                        FormPrincipale.PontTalteNex.SetEpaisseurTraitImpression( val );
                    }

                    // Unlike the two values above, an unparsable or non-positive arc size is still
                    // sent, as 6.
                    if (!numericEditTailleAngleDroit.GetValue( out int iArcSize ) || iArcSize <= 0)
                        iArcSize = 6;
                    FormPrincipale.PontTalteNex.SetOptionsContraintes( checkBoxAfficherEcartContrainte.Checked, checkBoxAfficherContraintesPosition.Checked, checkBoxAfficherTexteAngles.Checked, iArcSize );

                    // The Tag is in metres. A missing or negative Tag gives 0.05, and 0 is kept.
                    double dLimiteCotationHorz = 0.05;
                    if (numericEditLimitePoutreHorz.Tag != null)
                    {
                        dLimiteCotationHorz = (double)numericEditLimitePoutreHorz.Tag;
                        if (dLimiteCotationHorz < 0)
                            dLimiteCotationHorz = 0.05;
                    }
                    FormPrincipale.PontTalteNex.SetOptionsCotation( checkBoxCotationOuvertures.Checked, checkBoxCotationEnCentimetre.Checked, checkBoxCotationPourteHorz.Checked, dLimiteCotationHorz );

                    ( FormPrincipale.M_iniParam ).SetValue( "General", "ExcelLocal", checkBoxExcelEnLocal.Checked ? 1 : 0 );

                }
                // Building thicknesses go to the profile. Here 0 is also replaced by the literal
                // default (test <= 0), unlike the < 0 tests used on the other pages.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radBatimentsPageView )])
                {
                    if (numericEditMurExtIsole.Tag != null)
                    {
                        double dVal = (double)numericEditMurExtIsole.Tag;
                        if (dVal <= 0)
                            dVal = 0.35;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Mur Ext Isole", dVal );
                    }
                    if (numericEditMurExtNonIsole.Tag != null)
                    {
                        double dVal = (double)numericEditMurExtNonIsole.Tag;
                        if (dVal <= 0)
                            dVal = 0.2;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Mur Ext Non Isole", dVal );
                    }
                    if (numericEditMurIntPorteur.Tag != null)
                    {
                        double dVal = (double)numericEditMurIntPorteur.Tag;
                        if (dVal <= 0)
                            dVal = 0.2;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Mur Int Porteur", dVal );
                    }
                    if (numericEditCloisonIsolee.Tag != null)
                    {
                        double dVal = (double)numericEditCloisonIsolee.Tag;
                        if (dVal <= 0)
                            dVal = 0.15;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Cloison Isolee", dVal );
                    }
                    if (numericEditCloisonIsoleePhonique.Tag != null)
                    {
                        double dVal = (double)numericEditCloisonIsoleePhonique.Tag;
                        if (dVal <= 0)
                            dVal = 0.1;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Cloison Phonique", dVal );
                    }
                    if (numericEditCloisonSimple.Tag != null)
                    {
                        double dVal = (double)numericEditCloisonSimple.Tag;
                        if (dVal <= 0)
                            dVal = 0.06;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Cloison  Simple", dVal );
                    }
                    if (numericEditDalle.Tag != null)
                    {
                        double dVal = (double)numericEditDalle.Tag;
                        if (dVal <= 0)
                            dVal = 0.2;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Dalle", dVal );
                    }
                    if (numericEditDormantPorte.Tag != null)
                    {
                        double dVal = (double)numericEditDormantPorte.Tag;
                        if (dVal <= 0)
                            dVal = 0.07;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Cadre Porte", dVal );
                    }
                    if (numericEditDormantFenetre.Tag != null)
                    {
                        double dVal = (double)numericEditDormantFenetre.Tag;
                        if (dVal <= 0)
                            dVal = 0.07;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Epaisseur Cadre Fenetre", dVal );
                    }
                }
                // Calculation values go to the engine, not the profile.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radCalculPageView )])
                {
                    if (numericEditHauteurLimite.Tag != null)
                    {
                        double dVal = (double)numericEditHauteurLimite.Tag;
                        if (dVal < 0)
                            dVal = 1.8;
                        FormPrincipale.PontTalteNex.SetHauteurLimite( dVal );
                    }
                    // Percentage mode reads the text itself. Zero, negative or unparsable text
                    // sends 1; for example, typing 2.5 sends 2.5 with true.
                    if (checkBoxPoucentageTolDist.Checked)
                    {
                        if (numericEditTolDistance.GetValue( out double dDist ) && dDist > 0.0)
                            FormPrincipale.PontTalteNex.FixerToleranceDistance( dDist, true );
                        else
                            FormPrincipale.PontTalteNex.FixerToleranceDistance( 1, true );
                    }
                    else if (numericEditTolDistance.Tag != null)
                    {
                        // Length mode sends the Tag in metres, with 0.02 for a negative value.
                        double dVal = (double)numericEditTolDistance.Tag;
                        if (dVal < 0)
                            dVal = 0.02;
                        FormPrincipale.PontTalteNex.FixerToleranceDistance( dVal, false );
                    }
                    if (numericEditTolAngle.Tag != null)
                    {
                        double dVal = (double)numericEditTolAngle.Tag;
                        // Clamped to 0..90 in storage units before sending. Example: 120 becomes
                        // 90 and -3 becomes 0.
                        if (dVal > 90)
                            dVal = 90;
                        else if (dVal < 0)
                            dVal = 0.0;
                        FormPrincipale.PontTalteNex.FixerToleranceAngle( dVal );
                    }
                }

                // Label and legend settings span the colour page (colours, flags) and the text
                // page, so either bit triggers both calls. The font names and heights are the ones
                // read in the constructor, passed back unchanged.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radCouleursPageView )] || m_PagesModified[radPageViewTheme.Pages.IndexOf( radTextesPageView )])
                {
                    FormPrincipale.PontTalteNex.SetEtiquetteValues( IntPtr.Zero, Couleur.Transforme( radButtonColorEtiquettes.BackColor ), Couleur.Transforme( radButtonColorEtqFond.BackColor ), !radCheckBoxEtqTransparent.Checked, strFontNameEtq, iHeightEtq, radCheckBoxEtqAvecLien.Checked, radCheckBoxEtqAvecCadre.Checked );
                    FormPrincipale.PontTalteNex.SetLegendeValues( IntPtr.Zero, Couleur.Transforme( radButtonColorLégendes.BackColor ), Couleur.Transforme( radButtonColorLegendeFond.BackColor ), !radCheckBoxLegendeTransparent.Checked, strFontNameLegende, iHeightLegende, radCheckBoxLegendeAvecCadre.Checked );
                }
                // Plan, elevation and 3D colours. Each SetLaCouleur matches the GetLaCouleur of
                // the same type in InitialiserControlesOngletCouleurs.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radCouleursPageView )])
                {
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.SEGMENT, Couleur.Transforme( radButtonColorParois.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.TEXTE_PIECE, Couleur.Transforme( radButtonColorTextePieces.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.FOND_CONTOUR_EXT, Couleur.Transforme( radButtonColorFondContourExt.BackColor ) );
                    // The hatch list position is saved as the style index.
                    FormPrincipale.PontTalteNex.SetHachuresFondContourExterieur(radDropDownListHachuresFondExt.SelectedIndex);
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.MUR, Couleur.Transforme( radButtonColorMurs.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.OUVERTURE, Couleur.Transforme( radButtonColorOuvertures.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.INTERSECT_PLAFOND, Couleur.Transforme( radButtonColorPlafond.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.VERT_PLAFOND, Couleur.Transforme( radButtonColorPlafVert.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.LIMITE_HABITABLE, Couleur.Transforme( radButtonColorLimiteHabitable.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.MESURE, Couleur.Transforme( radButtonColorContraintes.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.POUTRE, Couleur.Transforme( radButtonColorPoutres.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.OBJET_3D, Couleur.Transforme( radButtonColorObjets3D.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.COTE, Couleur.Transforme( radButtonColorCotations.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.NIVEAU_SUP, Couleur.Transforme( radButtonColorNiveauSupérieur.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.NIVEAU_INF, Couleur.Transforme( radButtonColorNiveauInférieur.BackColor ) );
                    
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.REPERE, Couleur.Transforme( radButtonColorRepere.BackColor ) );

                    #region MAJ de la longueur de l'axe du repere

                    // Axis length in metres, with 1.0 for a negative Tag.
                    if (numericEditLongueurRepere.Tag != null)
                    {
                        double dVal = (double)numericEditLongueurRepere.Tag;
                        if (dVal < 0)
                            dVal = 1.0;
                        FormPrincipale.PontTalteNex.SetLongueurAxeRepere( dVal );
                    }
                
                    #endregion MAJ de la longueur de l'axe du repere

                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.DIVERS_SELECT, Couleur.Transforme( radButtonColorSelection.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.SEGMENT_ELEVATION, Couleur.Transforme( radButtonColorElevationTraits.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.TEXTE_ELEVATION, Couleur.Transforme( radButtonColorElevationTextes.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.FOND_ELEVATION, Couleur.Transforme( radButtonColorElevationFondMurs.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.OUV_ELEVATION, Couleur.Transforme( radButtonColorElevationFondOuvertures.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.PAROI_INT_VUE3D, Couleur.Transforme( radButtonColorParoisIntérieurs3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.PAROI_EXT_VUE3D, Couleur.Transforme( radButtonColorParoisExtérieurs3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.SOL_VUE3D, Couleur.Transforme( radButtonColorSol3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.OUV_VUE3D, Couleur.Transforme( radButtonColorSensOuvrant3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.FOND_VUE3D, Couleur.Transforme( radButtonColorFondEcran3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.PLAFOND_VUE3D, Couleur.Transforme( radButtonColorPlafond3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.POINT_VUE3D, Couleur.Transforme( radButtonColorPoints3d.BackColor ) );

                    #region MAJ de la dim des points 3D

                    // 3D point size in metres, with 0.1 for a negative Tag.
                    if (numericEditDimensionPoints3d.Tag != null)
                    {
                        double dVal = (double)numericEditDimensionPoints3d.Tag;
                        if (dVal < 0)
                            dVal = 0.1;
                        FormPrincipale.PontTalteNex.SetTaillePoints3D( dVal );
                    }
                
                    #endregion MAJ de la dim des points 3D

                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.POUTRE_BOIS_VUE3D, Couleur.Transforme( radButtonColorPoutresBois3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.POUTE_BETACI_VUE3D, Couleur.Transforme( radButtonColorPoutresBetAci3d.BackColor ) );
                    FormPrincipale.PontTalteNex.SetLaCouleur( enumTypeObjet.OBJET3D_VUE3D, Couleur.Transforme( radButtonColorObjets3Den3d.BackColor ) );
                    // Track bar positions are divided by 100; for example, 69 becomes 0.69.
                    FormPrincipale.PontTalteNex.SetParametresLumieres3D( (double)radTrackBarLumiereAmbiante.Value/100.0, (double)radTrackBarLumiereDirectionnelle.Value/100.0, (double)radTrackBarReflection.Value/100.0 );
                }
                // Every label option is written as shown, flags as 1 or 0 and label texts as
                // typed, under the keys InitialiserControlesOngletEtiquette reads.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radEtqPageView )])
                {
                    (FormPrincipale.M_iniParam).SetValue("Etiquettes", "Numero Objet", radCheckBoxEtqNumeroObjet.Checked ? 1 : 0 );
                    (FormPrincipale.M_iniParam).SetValue("Etiquettes", "Label Numero Objet", radTextBoxEtqNumeroObjet.Text);
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Toutes Descriptions", radCheckBoxEtqDescriptions.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Descriptions", radTextBoxEtqDescriptions.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Toutes Informations", radCheckBoxEtqFichiersLies.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Informations", radTextBoxEtqFichiersLies.Text );

                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Coordonnees Points", radCheckBoxPtsCoordonnées.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Plafond Points", radCheckBoxPtsHauteurPlafond.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Points", radCheckBoxPtsHauteur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Coordonnees Points", radTextBoxPtsCoordonnées.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Plafond Points", radTextBoxPtsHauteurPlafond.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Points", radTextBoxPtsHauteur.Text );

                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Mur", radCheckBoxParoiHauteur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Lineaire Mur", radCheckBoxParoiLinéaire.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Mur", radCheckBoxParoiSurfaceMur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Mur", radTextBoxParoiHauteur.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Lineaire Mur", radTextBoxParoiLinéaire.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Mur", radTextBoxParoiSurfaceMur.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Avec Ouvertures Mur", radCheckBoxParoiAvecOuvertures.Checked ? 1 : 0 );

                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Type Ouverture", radCheckBoxOuvType.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Ouvrant Ouverture", radCheckBoxOuvOuvrant.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Forme Ouverture", radCheckBoxOuvForme.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Largeur Ouverture", radCheckBoxOuvLargeur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Ouverture", radCheckBoxOuvHauteur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Fleche Ouverture", radCheckBoxOuvFlèche.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Allege Ouverture", radCheckBoxOuvAllège.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Linteau Ouverture", radCheckBoxOuvLinteau.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Epaisseur Mur Ouverture", radCheckBoxOuvEpaisseurMur.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Epaisseur Embrasure Ouverture", radCheckBoxOuvEpaisseurEmbrasure.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Type Ouverture", radTextBoxOuvType.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Ouvrant Ouverture", radTextBoxOuvOuvrant.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Forme Ouverture", radTextBoxOuvForme.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Largeur Ouverture", radTextBoxOuvLargeur.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Ouverture", radTextBoxOuvHauteur.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Fleche Ouverture", radTextBoxOuvFlèche.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Allege Ouverture", radTextBoxOuvAllège.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Linteau Ouverture", radTextBoxOuvLinteau.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Epaisseur Mur Ouverture", radTextBoxOuvEpaisseurMur.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Epaisseur Embrasure Ouverture", radTextBoxOuvEpaisseurEmbrasure.Text );

                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Perimetre Piece", radCheckBoxPiecePérimètre.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Sol Piece", radCheckBoxPieceSurfaceSol.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Habitable Piece", radCheckBoxPieceSurfaceHabitable.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Mur Piece", radCheckBoxPieceSurfaceMurs.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Plafond Piece", radCheckBoxPieceSurfacePlafond.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Volume Piece", radCheckBoxPieceVolume.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Diff Niveau Piece", radCheckBoxPieceDifférenceNiveau.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Plafond Piece", radCheckBoxPieceHauteurPlafond.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Avec Ouvertures Piece", radCheckBoxPieceAvecOuvertures.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Avec Poteaux Piece", radCheckBoxPieceAvecMursInt.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Perimetre Piece", radTextBoxPiecePérimètre.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Sol Piece", radTextBoxPieceSurfaceSol.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Habitable Piece", radTextBoxPieceSurfaceHabitable.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Mur Piece", radTextBoxPieceSurfaceMurs.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Plafond Piece", radTextBoxPieceSurfacePlafond.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Volume Piece", radTextBoxPieceVolume.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Diff Niveau Piece", radTextBoxPieceDifférenceNiveau.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Plafond Piece", radTextBoxPieceHauteurPlafond.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Perimetre Facade", radCheckBoxFacadePérimètre.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Surface Facade", radCheckBoxFacadeSurface.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Hauteur Facade", radCheckBoxFacadeHauteurMax.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Avec Ouvertures Facade", radCheckBoxFacadeAvecOuvertures.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Perimetre Facade", radTextBoxFacadePérimètre.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Surface Facade", radTextBoxFacadeSurface.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Etiquettes", "Label Hauteur Facade", radTextBoxFacadeHauteurMax.Text );
                }
                // The default style -1 always gets its font, and its size when the text parses.
                // Each other type sends font and size while its box is checked, and size 0 when
                // unchecked, which InitialiserTexte reads back as no override.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radTextesPageView )])
                {
                    FormPrincipale.PontTalteNex.SetFontName( -1, radFontDropDownDefault.SelectedFont );
                    // Sizes are clamped to 1..99 and narrowed to short; unparsable text sends no
                    // size. Example: 0 becomes 1 and 150 becomes 99.
                    if (numericEditTextesDefault.GetValue( out int iSize ))
                    {
                        if (iSize < 1)
                            iSize = 1;
                        else if (iSize > 99)
                            iSize = 99;
                        FormPrincipale.PontTalteNex.SetTailleTexte( -1, (short)iSize );
                    }
                    if (radCheckBoxTextesNomsPieces.Checked)
                    {
                        // Type 4 is the same number InitialiserControlesOngletTextes reads.
                        FormPrincipale.PontTalteNex.SetFontName( (short)4, radFontDropDownNomsPieces.SelectedFont );
                        if (numericEditTextesNomsPieces.GetValue( out iSize ))
                        {
                            if (iSize < 1)
                                iSize = 1;
                            else if (iSize > 99)
                                iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)4, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)4, (short)0 );
                // Labels, dimensions, constraints, openings, legends and elevations follow the
                // same check, clamp and send pattern, each with its enumTypeObjet value.
                if (radCheckBoxTextesEtiquettes.Checked)
                {
                    FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.ETIQUETTE, radFontDropDownEtiquettes.SelectedFont );
                    if (numericEditTextesEtiquettes.GetValue( out iSize ))
                    {
                        if (iSize < 1)
                            iSize = 1;
                        else if (iSize > 99)
                            iSize = 99;
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.ETIQUETTE, (short)iSize );
                    }
                }
                else
                    FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.ETIQUETTE, (short)0 );
                    if (radCheckBoxTextesCotations.Checked)
                    {
                        FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.COTE, radFontDropDownCotations.SelectedFont );
                        if (numericEditTextesCotations.GetValue( out iSize ))
                        {
						    if (iSize < 1)
							    iSize = 1;
						    else if (iSize > 99)
							    iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.COTE, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.COTE, (short)0 );
                    if (radCheckBoxTextesContraintes.Checked)
                    {
                        FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.MESURE, radFontDropDownContraintes.SelectedFont );
                        if (numericEditTextesContraintes.GetValue( out iSize ))
                        {
						    if (iSize < 1)
							    iSize = 1;
						    else if (iSize > 99)
							    iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.MESURE, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.MESURE, (short)0 );
                    if (radCheckBoxTextesDimOuv.Checked)
                    {
                        FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.OUVERTURE, radFontDropDownOuv.SelectedFont );
                        if (numericEditTextesDimOuv.GetValue( out iSize ))
                        {
						    if (iSize < 1)
							    iSize = 1;
						    else if (iSize > 99)
							    iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.OUVERTURE, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.OUVERTURE, (short)0 );
                    if (radCheckBoxTextesLegendes.Checked)
                    {
                        FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.LEGENDE, radFontDropDownLegendes.SelectedFont );
                        if (numericEditTextesLegendes.GetValue( out iSize ))
                        {
						    if (iSize < 1)
							    iSize = 1;
						    else if (iSize > 99)
							    iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.LEGENDE, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.LEGENDE, (short)0 );
                    if (radCheckBoxTextesElevation.Checked)
                    {
                        FormPrincipale.PontTalteNex.SetFontName( (short)enumTypeObjet.SEGMENT_ELEVATION, radFontDropDownElevation.SelectedFont );
                        if (numericEditTextesElevation.GetValue( out iSize ))
                        {
						    if (iSize < 1)
							    iSize = 1;
						    else if (iSize > 99)
							    iSize = 99;
                            FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.SEGMENT_ELEVATION, (short)iSize );
                        }
                    }
                    else
                        FormPrincipale.PontTalteNex.SetTailleTexte( (short)enumTypeObjet.SEGMENT_ELEVATION, (short)0 );
                    // The four white-background flags are sent together, whatever the state of the
                    // override boxes.
                    FormPrincipale.PontTalteNex.SetFondBlancTextes( radCheckBoxNomsPiecesFondBlanc.Checked, radCheckBoxContraintesFondBlanc.Checked, radCheckBoxDimOuvFondBlanc.Checked, radCheckBoxElevationFondBlanc.Checked );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Hauteur Plafond Piece", radCheckBoxAddPieceHauteurPlafond.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Surface Sol Piece", radCheckBoxAddPieceSurfaceSol.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Surface Habitable Piece", radCheckBoxAddPieceSurfaceHabitable.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Label Hauteur Plafond Piece", radTextBoxAddPieceHauteurPlafond.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Label Surface Sol Piece", radTextBoxAddPieceSurfaceSol.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "NomPiece", "Label Surface Habitable Piece", radTextBoxAddPieceSurfaceHabitable.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Poutre", "Label Hauteur Sous Poutre", radTextBoxPoutreHorz.Text );
                    ( FormPrincipale.M_iniParam ).SetValue( "Legendes", "TitreZones", radTextBoxTitreLegende.Text );
                }
                // The Leave bounds are applied again here: 6..20 with 8 for unparsable text, then
                // 17..99 with 32.
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radInterfacePageView )])
                {
                    if (!numericEditTailleMenus.GetValue(out int val))
                        val = 8;
                    else if (val < 6)
                        val = 6;
                    else if (val > 20)
                        val = 20;
                    ( FormPrincipale.M_iniParam ).SetValue( "Interface", "TailleTexte", val );

                    if (!numericEditTailleIcones.GetValue(out val))
                        val = 32;
                    else if (val < 17)
                        val = 17;
                    else if (val > 99)
                        val = 99;
                    ( FormPrincipale.M_iniParam ).SetValue( "Interface", "TailleBarreIcone", val );

                    ( FormPrincipale.M_iniParam ).SetValue( "Interface", "IconeMenuDansVue", radCheckBoxAfficherMenuSurSelection.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Interface", "AfficherClavierNumerique", radCheckBoxClavierNumerique.Checked ? 1 : 0 );
                    ( FormPrincipale.M_iniParam ).SetValue( "Interface", "DockDynamiqueHierarchie", radCheckBoxAncrageDialogue.Checked ? 1 : 0 );
                    // Level ordering goes to PontTalteNex, not to the profile.
                    FormPrincipale.PontTalteNex.SetAffichageNiveauCroissant( radCheckBoxOrdonnerNiveaux.Checked );
                    ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Effacer Dim3D Ouv", radCheckBoxEffacerChampsOuverture3D.Checked ? 1 : 0 );
                    // Lower gap in metres, with 0.15 for a negative Tag, stored in the Batiment
                    // section.
                    if (numericEditEcartInfOuv.Tag != null)
                    {
                        double dVal = (double)numericEditEcartInfOuv.Tag;
                        if (dVal < 0)
                            dVal = 0.15;
                        ( FormPrincipale.M_iniParam ).SetValue( "Batiment", "Ecart Dim Ouv", dVal );
                    }
                }


            }
            else
            {
                // batiments
                if (m_PagesModified[radPageViewTheme.Pages.IndexOf( radBatimentsPageView )])
                {
                    // Project mode: a missing, zero or negative Tag takes the profile thickness
                    // with its literal default instead.
                    double dMurExtIsole = 0.0, dMurExtNonIsole = 0.0, dMurIntPorteur = 0.0;
                    double dCloisonIsolee = 0.0, dCloisonIsoleePhonique = 0.0, dCloisonSimple = 0.0, dDalle = 0.0, dCadrePorte = 0.0, dCadreFenetre = 0.0;
                    if (numericEditMurExtIsole.Tag != null && (double)numericEditMurExtIsole.Tag > 0)
                        dMurExtIsole = (double)numericEditMurExtIsole.Tag;
                    else
                        dMurExtIsole = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Isole", 0.35 );
                    if (numericEditMurExtNonIsole.Tag != null && (double)numericEditMurExtNonIsole.Tag > 0)
                        dMurExtNonIsole = (double)numericEditMurExtNonIsole.Tag;
                    else
                        dMurExtNonIsole = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Ext Non Isole", 0.2 );
                    if (numericEditMurIntPorteur.Tag != null && (double)numericEditMurIntPorteur.Tag > 0)
                        dMurIntPorteur = (double)numericEditMurIntPorteur.Tag;
                    else
                        dMurIntPorteur = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Mur Int Porteur", 0.2 );
                    if (numericEditCloisonIsolee.Tag != null && (double)numericEditCloisonIsolee.Tag > 0)
                        dCloisonIsolee = (double)numericEditCloisonIsolee.Tag;
                    else
                        dCloisonIsolee = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Isolee", 0.15 );
                    if (numericEditCloisonIsoleePhonique.Tag != null && (double)numericEditCloisonIsoleePhonique.Tag > 0)
                        dCloisonIsoleePhonique = (double)numericEditCloisonIsoleePhonique.Tag;
                    else
                        dCloisonIsoleePhonique = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison Phonique", 0.1 );
                    if (numericEditCloisonSimple.Tag != null && (double)numericEditCloisonSimple.Tag > 0)
                        dCloisonSimple = (double)numericEditCloisonSimple.Tag;
                    else
                        dCloisonSimple = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cloison  Simple", 0.06 );
                    if (numericEditDalle.Tag != null && (double)numericEditDalle.Tag > 0)
                        dDalle = (double)numericEditDalle.Tag;
                    else
                        dDalle = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Dalle", 0.2 );
                    if (numericEditDormantPorte.Tag != null && (double)numericEditDormantPorte.Tag > 0)
                        dCadrePorte = (double)numericEditDormantPorte.Tag;
                    else
                        dCadrePorte = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Porte", 0.07 );
                    if (numericEditDormantFenetre.Tag != null && (double)numericEditDormantFenetre.Tag > 0)
                        dCadreFenetre = (double)numericEditDormantFenetre.Tag;
                    else
                        dCadreFenetre = ( FormPrincipale.M_iniParam ).GetValue( "Batiment", "Epaisseur Cadre Fenetre", 0.07 );
                    // The nine values are sent in one call, in the order GetEpaisseurMurDuProjet
                    // returned them in InitialiserControlesOngletBatiment.
                    FormPrincipale.PontTalteNex.SetEpaisseurMurDuProjet( dMurExtIsole, dMurExtNonIsole, dMurIntPorteur, dCloisonIsolee, dCloisonIsoleePhonique, dCloisonSimple, dDalle, dCadrePorte, dCadreFenetre );
                }
            }
            // Setting DialogResult on a modal form closes it, and the caller sees OK.
            this.DialogResult = DialogResult.OK;
        }
        private void btnAnnuler_Click(object sender, System.EventArgs e)
        {
            // Nothing is written here; only the dialog result is set, which closes the modal form.
            this.DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when disposing is true, then the base class
			// releases the form.
			if ( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
