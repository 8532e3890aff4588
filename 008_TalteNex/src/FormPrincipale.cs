/*
 * Builds and runs the main ribbon window of the application. The constructor sets up the MDI
 * background and the tabbed client view. It adds a docking manager with a tree panel on the left
 * and command and property panels on the right, then initializes configuration and registers
 * callbacks with the PontTalteNex bridge. The Load handler orders the docked controls, tunes the
 * ribbon, loads a docking layout chosen by orientation and fills in the measuring-device setting
 * in the ini file. It can also show setup dialogs, start the 3D devices and open a project passed
 * on the command line. The static THIS reference, set only when the constructor finishes, is what
 * the static Application_Idle relies on, and ProcessDialogChar routes keystrokes to LeTelemetre3D
 * when one exists.
 */
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using VizaLien;
using Commun.Various;
using Commun.XD2Components;
using Commun.Various.AppSettings.Profile;
using static VizaLien.VizaPont;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using static System.Windows.Forms.Control;
using System.Collections.Generic;

namespace TalteNex
{
	public partial class FormPrincipale : RadRibbonForm
	{
        //  ................... CONSTRUCTEUR .............................
		public FormPrincipale(string strArg0)
		{
            // Designer controls are created first; the Load handler later reorders them together
            // with the client view added below.
            InitializeComponent();

            // Publishes this form's PontTalteNex bridge through VizaExt.Main so code reaching it
            // that way uses the same bridge.
            VizaExt.Main.PontTalteNex = PontTalteNex;
            // The argument is only kept here; Load opens it as a project when it is longer than
            // four characters.
            m_strProjetLigneCommande = strArg0;

            // Create the MDI controller and setup the client area of the parent window
            mdiClientController = new Commun.XD2Components.MdiClientController();

            // Indicate the parent form of the MdiClient
            mdiClientController.ParentForm = this;

            // Indicate the image to display on the background
            mdiClientController.Image = (Image)Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Images.bandeau.jpg");
            // Light grey fills the area around the banner, which is drawn at its own size rather
            // than stretched.
            mdiClientController.BackColor = Color.FromArgb(240, 240, 240);
            mdiClientController.StretchImage = false;

            clientView = new AllViews(22);
            // Fills whatever client area the docked panels and bars leave free.
            clientView.Dock = DockStyle.Fill;
            clientView.Style = VisualStyle.IDE;
            // List of icons used on the page headers
            clientView.ImageList = ResourceHelper.LoadBitmapStrip(GetType(),
            "TalteNex.Resource_Files.Bitmaps.TreeView.bmp",
            new Size(16, 16),
            new Point(0, 0));
            this.Controls.Add(clientView);
           
            // Uses the same IDE visual style as clientView so docked panels and page headers
            // match.
            dockingManager = new DockingManager((ScrollableControl)this, VisualStyle.IDE);
            dockingManager.FeedbackStyle = DragFeedbackStyle.TransparentSolid;
            dockingManager.StubsShowAll = true;

            // One shared size of 250 by 550 is applied to every panel in every state (auto-hidden,
            // docked, floating); 25 * 3 gives a vertical offset of 75.
            int iSizeX = 250;
            int iSizeY = 550;
            int iDistSousMenu = 25 * 3;

            // Subscribed before any content is added, so tab controls created by the
            // AddContentWithState calls below also reach the handler.
            dockingManager.TabControlCreated += new DockingManager.TabControlCreatedHandler(DockingManager_TabControlCreated);
            
            // Keeps the left window so its zone can be resized once initialization is done.
            WindowContent wc = null;
            // Add a couple of windows onto the side
            Forms.TreeProjet form = new Forms.TreeProjet();
            // Contents.Add can return null; each panel block is guarded, and wc then stays null,
            // which the later resize checks for.
            contentTree = dockingManager.Contents.Add(form, form.Text);
            if (contentTree != null)
            {
                contentTree.AutoHideSize = new Size(iSizeX, iSizeY);
                contentTree.DisplaySize = new Size(iSizeX, iSizeY);
                contentTree.FloatingSize = new Size(iSizeX, iSizeY);
                contentTree.DisplayLocation = new Point(0, iDistSousMenu);
                wc = dockingManager.AddContentWithState(contentTree, State.DockLeft);
                contentTree.Icon = new Icon(GetType(), "Resource_Files.Icones.tree-32x32.ico");
            }

            // wc2 is the right-hand window that both the command panel and the properties panel
            // end up in.
            WindowContent wc2 = null;
            Forms.Com_All form2 = new Forms.Com_All();
            m_contentCommande = dockingManager.Contents.Add(form2, form2.Text);
            if (m_contentCommande != null)
            {
                m_contentCommande.AutoHideSize = new Size(iSizeX, iSizeY);
                m_contentCommande.DisplaySize = new Size(iSizeX, iSizeY);
                m_contentCommande.FloatingSize = new Size(iSizeX, iSizeY);
                // Placed at x = 250, to the right of the tree panel's x = 0.
                m_contentCommande.DisplayLocation = new Point(iSizeX, iDistSousMenu);
                wc2 = dockingManager.AddContentWithState(m_contentCommande, State.DockRight);
                m_contentCommande.Icon = new Icon(GetType(), "Resource_Files.Icones.tools-32x32.ico");
            }

            Forms.Proprietes form3 = new Forms.Proprietes();
            contentProprietes = dockingManager.Contents.Add(form3, form3.Text);
            if (contentProprietes != null)
            {
                contentProprietes.AutoHideSize = new Size(iSizeX, iSizeY);
                contentProprietes.DisplaySize = new Size(iSizeX, iSizeY);
                contentProprietes.FloatingSize = new Size(iSizeX, iSizeY);
                // When the command panel could not be added, the properties panel becomes the
                // right docked window itself. Otherwise it joins wc2 as another tab in the same
                // window.
                if (wc2 == null)
                {
                    contentProprietes.DisplayLocation = new Point(iSizeX, iDistSousMenu);
                    wc2 = dockingManager.AddContentWithState(contentProprietes, State.DockRight);
                }
                else
                {
                    contentProprietes.DisplayLocation = new Point(0, iDistSousMenu);
                    dockingManager.AddContentToWindowContent(contentProprietes, wc2);
                }
                contentProprietes.Icon = new Icon(GetType(), "Resource_Files.Icones.proprietes-32x32.ico");
            }

            InitConfig.InitialiserLaConfig();  // Init Even si marche pas
            // On failure the constructor returns with THIS null: no callbacks are registered, the
            // bridge is not initialized and the title is not set, and Application_Idle then does
            // nothing.
            if (!InitConfig.InitialiserMinder())
            {
                THIS = null;
                return;
            }
            // ....................................................................................
            m_delegateGeneric = cbGeneric;
            // These delegates are kept in fields, so they stay referenced for as long as the form
            // lives after being handed to PontTalteNex.
            m_delegateModifCommande = cbModifCommande;
            m_delegateModifProprietesObjet = cbModifProprietesObjet;

            // ....................................................................................
            Version appversion = Assembly.GetExecutingAssembly().GetName().Version;
            string strPont = $"{appversion.Major}.{appversion.Minor} ({appversion.Build} - {appversion.Revision})";
            // Reading this.Handle makes WinForms create the window handle now if it does not exist
            // yet, so the bridge receives a valid handle before the form is shown.
            PontTalteNex.SetInitialisation(this.Handle, M_siLangue, M_iniParam.Name, strPont, this.m_delegateGeneric);
            string strTexte = null;
            // The bridge fills strTexte through ref; its text and the returned code go together to
            // the status bar.
            int iReponse = PontTalteNex.InitDelegateProprietesObjet(this.m_delegateModifProprietesObjet, ref strTexte);
            SetTextStatusBar2(strTexte, iReponse);
            // ....................................................................................

            if (wc?.ParentZone != null)
            {
                // The zone sizes are set again after the bridge calls so both side zones end up
                // 250 by 550.
                wc.ParentZone.Size = new Size(iSizeX, iSizeY);
            }

            if (wc2?.ParentZone != null)
            {
                wc2.ParentZone.Size = new Size(iSizeX, iSizeY);
            }
            MajTitreAppli();
            THIS = this; // Cet objet n'est pas static.
		}
        //  ................... FIN CONSTRUCTEUR .........................

        #region FormPrincipale_Load, ...........................................
        //  ................... FormPrincipale_Load .............................
        private void FormPrincipale_Load(object sender, EventArgs e)
        {
            // Listen for changes in the areas below:
            Microsoft.Win32.SystemEvents.DisplaySettingsChanged += new EventHandler(SystemEvents_DisplaySettingsChanged);
            // The DisplaySettingsChanged handler is attached first, then icon and menu sizes are
            // adapted to the current display once.
            TenirCompteTailleIcones();
            TenirCompteTailleMenus();

            // Set client area of frame
            toolStripAffichage.BackColor = Color.FromArgb(255, 216, 228, 248);
            toolStripAffichage.Renderer = new Commun.XD2Components.Graphic.RendererToolStripButton();

            statusStrip.BackColor = Color.FromArgb(255, 216, 228, 248);

            InitMenusEtToolbars();

            // Passing null sets up menus and toolbars as if no view were active yet.
            VueActiveChange(null);

            // This code should go after the Controls.Add calls to avoid flickering 
            int iMyEnPlus = 1;
            // WinForms docks controls from the highest child index down, so the bars are pushed to
            // the end of Controls to claim the outer edges first. With six controls, the status
            // strip goes to 5, the ribbon to 4 and the toolbar to 3. clientView goes to 0 and
            // fills what remains.
            if (statusStrip != null)
            {
                Controls.SetChildIndex(statusStrip, Controls.Count - iMyEnPlus);
                iMyEnPlus += 1;
            }
            if (radRibbonBar != null)
            {
                Controls.SetChildIndex(radRibbonBar, Controls.Count - iMyEnPlus);
                iMyEnPlus += 1;
            }
            if (toolStripAffichage != null)
            {
                Controls.SetChildIndex(toolStripAffichage, Controls.Count - iMyEnPlus);
                iMyEnPlus += 1;
            }
            if (clientView != null)
            {
                Controls.SetChildIndex(clientView, 0);
                iMyEnPlus += 1;
            }

            //   ............. Partie du code venant de StdFormMDI2 après le load principal ........

            if (toolStripAffichage != null)
                dockingManager.OuterControl = toolStripAffichage;
            else if (radRibbonBar != null)
                dockingManager.OuterControl = radRibbonBar;
            else if (statusStrip != null)
                dockingManager.OuterControl = statusStrip;
            else if (clientView != null)
                dockingManager.OuterControl = clientView;

            if(radRibbonBar!=null)
            {
                radRibbonBar.CollapseRibbonOnTabDoubleClick = false;
                
                // Keeps the caption's font family and only changes its size to 11.
                radRibbonBar.RibbonBarElement.RibbonCaption.Font = new Font(radRibbonBar.RibbonBarElement.RibbonCaption.Font.Name, 11);

                //https://www.telerik.com/forums/changing-caption-font-and-back-color
                radRibbonBar.RibbonBarElement.CaptionFill.BackColor = Color.CornflowerBlue;

                // The application button opens with key tip F.
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.KeyTip = "F";
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.DropDownOpening += new CancelEventHandler(radRibbonStartMenu_DropDownOpening);

                radRibbonBar.RibbonBarElement.QuickAccessToolBar.OverflowButtonElement.DropDownOpened += new EventHandler(radRibbonQuickTBMenu_DropDownOpened);
                radRibbonBar.RibbonBarElement.QuickAccessToolBar.OverflowButtonElement.ShowSmallArrows(true);
                radRibbonBar.RibbonBarElement.QuickAccessToolBar.OverflowButtonElement.DropDownMenu.AnimationEnabled = false;
                // Walks tabs, groups and button groups, and turns off the drop-down animation on
                // each drop-down button found; only these two levels of nesting are visited.
                foreach (RibbonTab myTab in radRibbonBar.CommandTabs)
                {
                    foreach (RadItem myItem in myTab.Items)
                    {
                        RadRibbonBarGroup myGroup = myItem as RadRibbonBarGroup;
                        if (myGroup != null)
                        {
                            foreach (RadItem myI in myGroup.Items)
                            {
                                RadDropDownButtonElement myDD = myI as RadDropDownButtonElement;
                                if (myDD != null)
                                {
                                    myDD.DropDownMenu.AnimationEnabled = false;
                                }
                                else
                                {
                                    RadRibbonBarButtonGroup myBG = myI as RadRibbonBarButtonGroup;
                                    if (myBG != null)
                                    {
                                        foreach (RadItem myIBG in myBG.Items)
                                        {
                                            RadDropDownButtonElement myDD2 = myIBG as RadDropDownButtonElement;
                                            if (myDD2 != null)
                                            {
                                                myDD2.DropDownMenu.AnimationEnabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // 1ère chose dans divers trucs
            try
            {
                // Any exception raised while reading the settings or loading the layout is caught
                // and ignored, and loading continues with the docking set up by the constructor.
                bool bPortrait;
                // DockDynamiqueHierarchie defaults to 1, so orientation normally comes from
                // ModePortrait(). Only when it is set to 0 is the stored "Portait" key read,
                // defaulting to 0, which is landscape.
                if (M_iniParam.GetValue("Interface", "DockDynamiqueHierarchie", 1) != 0)
                {
                    bPortrait = ModePortrait();
                }
                else
                {
                    bPortrait = M_iniParam.GetValue("Interface", "Portait", 0) != 0;
                }
                // Each orientation has its own layout file name.
                LoadConfigDockDialog(GetConfigXmlName(bPortrait));
            }
            catch
            {
            }

            // Docked tabs use the form's font, and the client view auto-hides.
            dockingManager.TabControlFont = Font;
            clientView.AutoHide = true;
            if (!contentTree.IsAutoHidden)
            {
                // Only when the tree panel is visible is it brought to the front.
                PasserEnPremierPlan(contentTree, false);
            }
            // The bridge is told loading is finished before device and project setup below.
            PontTalteNex.FinChargementAppli();

            // ................. partie dans DevellopVideooPortage

            if (!M_iniParam.HasEntry("General", "AppareilMesure") && M_iniParam.HasEntry("General", "Bt Smart"))
            {
                // This runs only when AppareilMesure is missing but "Bt Smart" exists, and derives
                // the device type from older keys. For example, Activer3D = 1 with App3DDisto = 0
                // gives TAMT_3D. Activer3D = 0 with Bt Smart = 1 gives TAMT_BT_SMART.
                if (M_iniParam.GetValue("Appareil3D", "Activer3D", 1) == 1)
                {
                    if (M_iniParam.GetValue("Appareil3D", "App3DDisto", 1) == 0)
                    {
                        M_iniParam.SetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_3D);
                    }
                    else
                    {
                        M_iniParam.SetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_DISTO);
                    }
                }
                else if (M_iniParam.GetValue("General", "Bt Smart", 0) == 0)
                {
                    M_iniParam.SetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_OLD);
                }
                else
                {
                    M_iniParam.SetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART);
                }
            }

            // >>>>>>>> Affichage de la fenêtre de config de l'appareil 3D si pas fait, [Ok] dans la fenêtre sauve aussi.
            if (!M_iniParam.HasEntry("General", "AppareilMesure") && PontTalteNex.EstVersionComplete())
            {
                // Shown only in the full version and only if the entry is still missing after the
                // block above; per the comment above, OK in the dialog saves it.
                using (var form = new Forms.ConfigAppareil3D())
                {
                    form.ShowDialog();
                }
            }

            //repertoire des projets
            RepertoireDesProjets(true);
            // With no data at all, one idle update is run first, then the data dialog is opened.
            if (PontTalteNex.GetNbDonnees(true) == 0)
            {
                Application_Idle(null, null); // pour éviter des erreurs car ce nom de tache n'est pas idle
                PontTalteNex.DialogueDonnees(true, -1, -1, false);
            }

            // Devices start out empty, and a fresh Telemetre object is created for the older
            // instrument.
            LeDisto3D = null;
            LeTelemetre3D = null;
            AncienTelemetre = new Telemetre();

            // Les delegate vers les appareils 3D/ oblige à mettre les delegates dans des variables
            m_delegateReceptionTelemetre = new delegateTelemetreReception(ReceptionValeurTelemetre);
            m_delegateReceptionAppareil3D = new delegateAppareil3DReception(ReceptionValeurLeica3D);
            // Initialisation des appareil3D
            if (PontTalteNex.EstVersionComplete())
            {
                // Only the full version starts the 3D devices, which use the delegates stored just
                // above.
                Initialiserle3D();
            }
            //Projet en ligne de commande
            if (this.m_strProjetLigneCommande != null && this.m_strProjetLigneCommande.Length > 4)
            {
                // A value of four characters or fewer is ignored.
                OuvrirFichier(this.m_strProjetLigneCommande);
            }
            if (this.radRibbonBar != null)
            {
                // The home tab is selected, and the debug tab is removed after all ribbon setup,
                // so it is never shown.
                this.radRibbonBar.RibbonBarElement.TabStripElement.SelectedItem = ribbonTabAccueil;
                radRibbonBar.CommandTabs.Remove(ribbonTabDEBUG);
            }
        }


        // ......................... Application_Idle ........................
        private static void Application_Idle(Object bidon1, EventArgs bidon2)
        {
            // Being static, this reaches the form only through THIS, which stays null until the
            // constructor fully succeeds.
            if (THIS != null)
            {
                THIS.GetTreeProjet()?.UpdateOnIdle();
                THIS?.UpdateOnIdle();
            }
        }
        // ......................... Application_Idle ........................
        #endregion ...................................... FormPrincipale_Load ..
        //  ................... KeyBoard ........................
        protected override bool ProcessDialogChar(char charCode)
        {
            if (LeTelemetre3D != null)
            {
                // The device reads each character as possible instrument input. A return of 1
                // means the character was consumed. A return of 2 also consumes it and triggers a
                // distance measurement and transfer.
                Int16 iRep = LeTelemetre3D.AnalyseValeurCommeClavier(charCode);
                if (iRep == 1)
                {
                    return true;
                }
                if (iRep == 2)
                {
                    LeTelemetre3D.DistanceEtTransfertChaine(true);
                    return true;
                }
            }
            // With no device, or any other code, false reports the character as not handled here.
            return false;
        }
        //  ................... FIN Eof Keyboard ........................
    }
}
