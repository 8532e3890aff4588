/*
 * Main ribbon window of the editor: static helpers load embedded bitmaps and cursors, show message
 * boxes, compare strings and build per-user and all-users data folders, while the instance part
 * sets the form up. The constructor builds the controls, points the shared static Ini at the
 * parameter file in the all-users folder, registers the window handle and a callback with
 * PontVizEdit, and hooks Application.Idle so UpdateOnIdle runs whenever the message queue empties.
 * On Load the tree window is docked and filled, A3 and landscape modes are pushed from the Ini,
 * ribbon drop-down animations are switched off, a font picker is added, the display toolbar is
 * docked where the Ini says, and the saved dock layout is restored. M_iniParam is set in the
 * constructor, so it is ready before Load reads it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;
using Telerik.WinControls.UI.Localization;
using VizaLien;
using Commun;
using Commun.Various.AppSettings.Profile;
using VizEdit.Localization;

namespace VizEdit.Forms
{
    public partial class VizEditForm : RadRibbonForm
    {
        /// <summary>
        /// Bare file name of the parameter file; the constructor joins it to the language-specific
        /// all-users folder returned by GetAllUsersPath(true).
        /// </summary>
        protected const string M_ParamName = "TalteNex_Param.ini";
        /// <summary>
        /// Dock layout file read back in VizEditForm_Load, from the same all-users folder as the
        /// parameter file.
        /// </summary>
        protected const string M_DockFileName = "Dock.xml";
        /// <summary>
        /// Static so any code can read settings through the class; it is replaced each time a
        /// VizEditForm is constructed.
        /// </summary>
        public static Ini M_iniParam;
        protected const string FinSave = " *";
        /// <summary>
        /// Tool window holding TreeViewForm, created in VizEditForm_Load; it stays null until then,
        /// which the layout reload checks.
        /// </summary>
        public DockWindow DockTree;
        protected RadFontPopupEditorElement FontListElementGraphique;
        RibbonTab _ribbonTabCommande;
        /// <summary>
        /// Created by the field initializer, so it exists before the constructor body and before
        /// Load docks it.
        /// </summary>
        public TreeForm TreeViewForm = new TreeForm();

        protected Controls.PanelView m_LastActivePanel = null;
        protected bool m_bOnEdit = false;

        private System.ComponentModel.IContainer components;
        private RadRibbonBar radRibbonBar;
        private RibbonTab ribbonTabAffichage;
        private RadRibbonBarGroup radRibbonBarGroupPremierPlan;
        private RadRibbonBarGroup radRibbonBarGroupAide;
        private RadButtonElement radButtonElementAideSommaire;
        private RadButtonElement radButtonElementAideSiteWeb;
        private RadButtonElement radButtonElementAPropos;
        private HelpProvider helpProvider1;
        private RadButtonElement radButtonElementVoirArborescence;
        private RadStatusStrip radStatusStrip;
        private RadLabelElement radLabelElementText;
        private RadLabelElement radLabelElement1;
        private RadLabelElement radLabelElementX;
        private RadLabelElement radLabelElement2;
        private RadLabelElement radLabelElementY;
        private RadMenuItem radMenuItemConfigDefaut;
        private ToolStrip toolStripAffichage;
        private ToolStripButton toolStripBtnZoomAll;
        private ToolStripDropDownButton toolStripDropDownZoom;
        private ToolStripMenuItem toolStripBtnTrans;
        private ToolStripMenuItem toolStripBtnZoom;
        private ToolStripMenuItem toolStripBtnZoomRect;
        private ContextMenuStrip contextMenuSurToolbarAffichage;
        private ToolStripMenuItem enhautToolStripMenuItem;
        private ToolStripMenuItem enbasToolStripMenuItem;
        private ToolStripMenuItem agaucheToolStripMenuItem;
        private ToolStripMenuItem adroiteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripBtnMagnetisme;
        private RibbonTab ribbonTabAccueil;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripBtnPaysage;
        private ToolStripButton toolStripBtnA3;
        private RadRibbonBarGroup radRibbonBarGroupDocument;
        private RadButtonElement radButtonElementSave;
        private RadRibbonBarGroup radRibbonBarGroupTransfoEquipements;
        private RadButtonElement radButtonElementFlipHorizontal;
        private RadButtonElement radButtonElementFlipVertical;
        private RadRibbonBarGroup radRibbonBarGroupElemGraphique;
        private RadDropDownButtonElement radDropDownButtonElementTransfo;
        private RadMenuItem radMenuItemTransfoDeplacer;
        private RadMenuItem radMenuItemTransfoTourner;
        private RadMenuItem radMenuItemTransfoAugmDim;
        private RadMenuItem radMenuItemTransfoAugmDimAvecDeformation;
        private RadMenuItem radMenuItemTransfoAnnuler;
        private RadDropDownButtonElement radDropDownButtonElementGraph;
        private RadButtonElement radButtonElementGraphSupp;
        private RadMenuItem radMenuItemGraphLigne;
        private RadMenuItem radMenuItemGraphSelection;
        private RadMenuSeparatorItem radMenuSeparatorItem2;
        private RadMenuSeparatorItem radMenuSeparatorItem3;
        private RadMenuItem radMenuItemGraphCadrePage;
        private RadMenuItem radMenuItemGraphLigneMulti;
        private RadMenuItem radMenuItemGraphArc;
        private RadMenuItem radMenuItemGraphArcMulti;
        private RadMenuItem radMenuItemGraphRectangle;
        private RadMenuItem radMenuItemGraphCercle;
        private RadMenuItem radMenuItemGraphEllipse;
        private RadMenuSeparatorItem radMenuSeparatorItem4;
        private RadMenuSeparatorItem radMenuSeparatorItem5;
        private RadMenuItem radMenuItemGraphCadreVue;
        private RadMenuItem radMenuItemGraphImage;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupDim;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupDim1;
        private RadLabelElement radLabelElementLong;
        private RadTextBoxElement radTextBoxElementLongueur;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupDim2;
        private RadLabelElement radLabelElementHauteur;
        private RadTextBoxElement radTextBoxElementHauteur;
        private RadButtonElement radButtonElementGraphImage;
        private RadButtonElement radButtonElement1;
        private RadButtonElement radButtonElement2;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupStyle;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupStyle1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupStyle2;
        private RadDropDownListElement radDropDownListStyleTrait;
        private RadLabelElement radLabelElementEpaisseur;
        private RadDropDownListElement radDropDownListEpaisseur;
        private RadButtonElement radButtonElementCouleur;
        private RadLabelElement radLabelElementCouleur;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupPolice;
        private CheckedListBox checkedListBox1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupPolice1;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupPolice2;
        private RadTextBoxElement radTextBoxElementTaille;
        private RadDropDownListElement radDropDownListTaille;
        private RadButtonElement radButtonElementCouleurPolice;
        private RadRibbonBarButtonGroup radRibbonBarButtonGroupRemplir;
        private RadLabelElement radLabelElementRemplir;
        private RadDropDownListElement radDropDownListRemplir;
        private RadLabelElement radLabelElementTexte;
        private RadTextBoxElement radTextBoxElementTexte;
        private RadMenuSeparatorItem radMenuSeparatorItem6;
        private RadMenuItem radMenuItemGraphText;
        private RadToggleButtonElement radButtonElementTexteGras;
        private RadToggleButtonElement radButtonElementTexteItalic;
        private RibbonBarGroupSeparator ribbonBarGroupSeparator2;
        private RadToggleButtonElement radButtonElementTexteGauche;
        private RadToggleButtonElement radButtonElementTexteCentre;
        private RadToggleButtonElement radButtonElementTexteDroite;
        private RibbonBarGroupSeparator ribbonBarGroupSeparator1;
        private RadDock radDock;
        private DocumentContainer documentContainer;
        private RadButtonElement radButtonElementAddTexte;
        private RibbonTab ribbonTabInfos;
        private RadRibbonBarGroup radRibbonBarGroupConfigurer;
        private RadButtonElement radButtonElementDescriptions;
        private RadButtonElement radButtonElementNoms;
        private RadButtonElement radButtonElementCatalogueOuv;
        private RadButtonElement radButtonElementFermer;
        private RadMenuItem radMenuItemConfigRep;
        private RadMenuItem radMenuItemOpenConfigRep;
        private RadMenuItem radMenuItemExporterConfigRep;
        private RadMenuItem radMenuItemImporterConfigRep;

        /// <summary>
        /// Reads a manifest resource from the entry assembly, not from the assembly holding this
        /// class, so the name must be the full manifest name as embedded there.
        /// </summary>
        public static Bitmap LoadBitmap(string embeddedResource)
        {
            // The null-conditional gives null both when there is no entry assembly and when no
            // resource has that name; the check below treats the two cases the same.
            Stream resourceStream = System.Reflection.Assembly.GetEntryAssembly()?.GetManifestResourceStream(embeddedResource);

            if (resourceStream == null)
            {
                // The exception carries no message, so callers get no hint of which resource name
                // failed.
                throw new InvalidOperationException();
            }

            return new Bitmap(resourceStream);
        }

        /// <summary>
        /// Same lookup as LoadBitmap, but the stream is turned into a Cursor, so the resource has
        /// to be in a cursor format.
        /// </summary>
        public static Cursor LoadCursor(string embeddedResource)
        {
            Stream resourceStream = System.Reflection.Assembly.GetEntryAssembly()?.GetManifestResourceStream(embeddedResource);

            if (resourceStream == null)
            {
                throw new InvalidOperationException();
            }

            return new Cursor(resourceStream);
        }

        /// <summary>
        /// Overloads without a title use the fixed caption "Viz'Edit"; those taking strTitre pass
        /// it straight to MessageBox.
        /// </summary>
        public static DialogResult ShowMessage(string strTexte, MessageBoxButtons btns, MessageBoxIcon icon, MessageBoxDefaultButton defaultBtn)
        {
            return MessageBox.Show(strTexte, "Viz'Edit", btns, icon, defaultBtn);
        }

        public static DialogResult ShowMessage(string strTexte, string strTitre, MessageBoxButtons btns, MessageBoxIcon icon, MessageBoxDefaultButton defaultBtn)
        {
            return MessageBox.Show(strTexte, strTitre, btns, icon, defaultBtn);
        }

        public static DialogResult ShowMessage(string strTexte, MessageBoxButtons btns)
        {
            return MessageBox.Show(strTexte, "Viz'Edit", btns);
        }

        public static DialogResult ShowMessage(string strTexte, string strTitre, MessageBoxButtons btns)
        {
            return MessageBox.Show(strTexte, strTitre, btns);
        }

        public static DialogResult ShowMessage(string strTexte)
        {
            return MessageBox.Show(strTexte, "Viz'Edit");
        }

        public static DialogResult ShowMessage(string strTexte, string strTitre)
        {
            return MessageBox.Show(strTexte, strTitre);
        }

        /// <summary>
        /// Ordinal, case-insensitive equality: two nulls compare equal and give true, while a
        /// single null gives false.
        /// </summary>
        public static bool CompareNoCase(string str1, string str2)
        {
            return string.Compare(str1, str2, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static string GetUserPath()
        {
            // Splitting on both separators lets the segments be rejoined with a backslash
            // whichever separator the runtime used.
            var strFileMenu = Application.UserAppDataPath.Replace("Viz'Edit", "Viz'All").Split('\\', '/');
            // Join takes Length - 1 segments starting at 0, which drops the final segment, the one
            // Application.UserAppDataPath ends with.
            var strUserFilePath = string.Join("\\", strFileMenu, 0, strFileMenu.Length - 1) + "_fr";
            // The folder is created on first use, so callers can write into the returned path
            // straight away.
            if (!Directory.Exists(strUserFilePath))
            {
                Directory.CreateDirectory(strUserFilePath);
            }

            return strUserFilePath;
        }

        // Fonction qui retourne le chemin des données communes aux utilsateurs
        // Cette fonction crée le répertoire si besoin est
        public static String GetAllUsersPath(Boolean bAvecLangue)
        {
            // Both separators are split on: Mono writes the common data path with '/'.
            var strFileMenu = Application.CommonAppDataPath.Replace("Viz'Edit", "Viz'All").Split('\\', '/');
            // As in GetUserPath, the last segment is dropped; the "_fr" suffix is added only when
            // bAvecLangue is true.
            var strUserFilePath = string.Join("\\", strFileMenu, 0, strFileMenu.Length - 1);
            if (bAvecLangue)
            {
                strUserFilePath += "_fr";
            }
            if (!Directory.Exists(strUserFilePath))
            {
                Directory.CreateDirectory(strUserFilePath);
            }

            return strUserFilePath;
        }

        /// <summary>
        /// A null exception is ignored and no box is shown; otherwise only the message text is
        /// shown, with strTitre as the caption.
        /// </summary>
        public static void GererException(Exception excep, String strTitre)
        {
            if (excep != null)
            {
                MessageBox.Show(excep.Message, strTitre);
            }
        }

        public static void GererException(Exception excep)
        {
            if (excep != null)
            {
                MessageBox.Show(excep.Message, "Viz'Edit Exception");
            }
        }

        /// <summary>
        /// Unlike the exception overloads there is no null check, so the box appears whatever text
        /// is passed.
        /// </summary>
        public static void GererException(String strTexte)
        {
            MessageBox.Show(strTexte, "Viz'Edit Exception");
        }

        // Constructeur
        public VizEditForm()
        {
            // Controls must exist before anything below, and before the form handle is read for
            // PontVizEdit.
            InitializeComponent();
            // Must be assigned here, before Load, because VizEditForm_Load reads A3, landscape and
            // toolbar settings from it.
            M_iniParam = new Ini();
            M_iniParam.Name = GetAllUsersPath(true)+"\\"+M_ParamName;
            // Stores this instance in the static This, which Application_Idle uses to reach the
            // form; reading Handle just after this forces the window handle to be created.
            This = this;

            // Mise à jour pour les pointeurs sur fonction
            PontVizEdit.SetInitialisation(Handle, cbGeneric);

            // Mise à jour de l'état quand l'application n'est plus occupée (Idle)
            Application.Idle += Application_Idle;
        }

        // Quand le programme est au repos
        static void Application_Idle(Object bidon1, EventArgs bidon2)
        {
            // The idle handler is static and stays subscribed, so it only forwards to the form
            // once This has been set.
            if (This != null)
            {
                This.UpdateOnIdle();
            }
        }

        /// <summary>
        /// Runs once when the form is first shown; the order of steps matters, since DockTree must
        /// be docked before the saved layout is reloaded and made active.
        /// </summary>
        void VizEditForm_Load(object sender, EventArgs e)
        {
            // Ancrage de la fenêtre de l'arbre
            DockTree = radDock.DockControl(TreeViewForm, DockPosition.Left, DockType.ToolWindow);
            // CloseAndDispose means closing the tree window destroys it rather than just hiding
            // it.
            DockTree.CloseAction = DockWindowCloseAction.CloseAndDispose;
            // Every dock state except tabbed-document is allowed, so the tree can be hidden,
            // auto-hidden or floated but never put among the documents.
            DockTree.AllowedDockState = AllowedDockState.Docked | AllowedDockState.Hidden | AllowedDockState.AutoHide | AllowedDockState.Floating;

            // Remplir Arbre
            TreeViewForm.RemplissageTreeView();

            // Both modes default to false when the key is missing; IntPtr.Zero is passed as the
            // window handle.
            PontVizEdit.ActiverModeA3(IntPtr.Zero, M_iniParam.GetValue("VizEdit", "ModeA3", false));
            PontVizEdit.ActiverModePaysage(IntPtr.Zero, M_iniParam.GetValue("VizEdit", "ModePaysage", false));

            // Ribbon and font-picker setup is done only when the designer created the ribbon bar.
            if (radRibbonBar != null)
            {
                radRibbonBar.CollapseRibbonOnTabDoubleClick = false;

                radRibbonBar.RibbonBarElement.RibbonCaption.Font = new Font(radRibbonBar.RibbonBarElement.RibbonCaption.Font.Name, 11.0f);
                radRibbonBar.RibbonBarElement.CaptionFill.BackColor = Color.CornflowerBlue;
                // Sets "F" as the key tip of the application button.
                this.radRibbonBar.RibbonBarElement.ApplicationButtonElement.KeyTip = "F";
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.ShowTwoColumnDropDownMenu = false;
                // Hooks the application menu opening to radRibbonStartMenu_DropDownOpening.
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.DropDownOpening += radRibbonStartMenu_DropDownOpening;
                radRibbonBar.RibbonBarElement.QuickAccessToolBar.OverflowButtonElement.DropDownMenu.AnimationEnabled = false;
                

                // Turns off drop-down animation for drop-down buttons at two depths: placed
                // directly in a ribbon group, or inside a button group in that group; deeper
                // nesting is not visited.
                foreach (RibbonTab tab in radRibbonBar.CommandTabs)
                {
                    foreach (RadItem item in tab.Items)
                    {
                        RadRibbonBarGroup gr = item as RadRibbonBarGroup;
                        if (gr != null)
                        {
                            foreach (RadItem bouton in gr.Items)
                            {
                                RadDropDownButtonElement dbtn = bouton as RadDropDownButtonElement;
                                if (dbtn != null)
                                {
                                    dbtn.DropDownMenu.AnimationEnabled = false;
                                }
                                else
                                {
                                    RadRibbonBarButtonGroup brbg = bouton as RadRibbonBarButtonGroup;
                                    if (brbg != null)
                                    {
                                        foreach (RadItem btn in brbg.Items)
                                        {
                                            RadDropDownButtonElement dbtngr = btn as RadDropDownButtonElement;
                                            if (dbtngr != null)
                                            {
                                                dbtngr.DropDownMenu.AnimationEnabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The font picker is built in code rather than in the designer, with a fixed 150
                // by 20 size since AutoSize is off.
                FontListElementGraphique = new RadFontPopupEditorElement();
                FontListElementGraphique.AutoSize = false;
                FontListElementGraphique.Size = new Size(150, 20);
                FontListElementGraphique.ToolTipText = ResourceLoader.LoadString("IDS_CHANGE_POLICE");
                FontListElementGraphique.SelectedFontChanged += FontDropDowList_SelectedFontChanged;
                // Inserted at index 0 so it comes before the items already in that button group.
                radRibbonBarButtonGroupPolice2.Items.Insert(0, FontListElementGraphique);
            }

            // The toolbar colour and renderer are set before the icon size is applied and the dock
            // side is chosen.
            if (toolStripAffichage != null)
            {
                toolStripAffichage.BackColor = Color.FromArgb(255, 216, 228, 248);
                toolStripAffichage.Renderer = new Commun.XD2Components.Graphic.RendererToolStripButton();
                TenirCompteTailleIcones();
                // The switch is an exact, case-sensitive match; a missing key or any other text,
                // such as "right" or "Droite", docks the toolbar on the right.
                switch (M_iniParam.GetValue("VizEdit", "Tb_Affichage_Dock", "Right"))
                {
                    case "Top":
                        toolStripAffichage.Dock = DockStyle.Top;
                        break;
                    case "Left":
                        toolStripAffichage.Dock = DockStyle.Left;
                        break;
                    case "Bottom":
                        toolStripAffichage.Dock = DockStyle.Bottom;
                        break;
                    default:
                        toolStripAffichage.Dock = DockStyle.Right;
                        break;
                }
            }

            // Recharger Dock précédent
            if (DockTree != null)
            {
                // A missing or unreadable layout file is swallowed, so the default layout with the
                // tree on the left is kept.
                try
                {
                    // Dock DickControl file name
                    String strPath = GetAllUsersPath(true)+"\\"+M_DockFileName;

                    // Dock window file to load from
                    radDock.LoadFromXml(strPath, false);
                }
                catch (Exception)
                {
                    // Your application should continue running as the loading of the dock layout is not a critical task. 
                }
            }

            // Sets French text for the dock's built-in menus and captions, after the layout has
            // been restored.
            RadDockLocalizationProvider.CurrentProvider = new FrenchDockLocalizationProvider();

            // Brings the tree window forward as the active dock window once layout loading has
            // finished.
            radDock.ActiveWindow = DockTree;
        }
    }
}
