/*
 * Main window of the converter. It hosts a view area (ZoneDesVues) and a docking manager that
 * holds two contents: a layers list and a command panel. At most one command runs at a time;
 * m_commandeEnCours records which one, and the command panel's control is swapped for each step by
 * the project handlers, ChangerEtape and FinCommande. The views call back into the public hooks
 * (Dessiner, SelectionAutorisee and the others), which forward to the current Com_Generic panel
 * only while a command runs. The constructors with a project path set a single mode: Load opens a
 * file, starts one command, and the form closes when that command ends. The docking layout and the
 * dock side of the display toolbar are saved to DockingManager.xml and read back on Load.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Commun;
using Commun.MyMath;
using Commun.XD2Components.Graphic;
using Convertisseur.Composants;
using Convertisseur.Forms.Options;
using Convertisseur.Forms.TalteNex;
using Convertisseur.Main;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using D2Engine;
using GenericEngine;
using Commun.GLDrawing;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

namespace Convertisseur.Forms
{
    public partial class Principale : RadRibbonForm
    {
        /// <summary>
        /// Created in InternalConstruct. Its InnerControl and OuterControl are only set in
        /// Principale_Load, so the docking layout is complete only after Load has run.
        /// </summary>
        private DockingManager m_dockingManager = null;

        /// <summary>
        /// Every ribbon and toolbar action works on ZoneDesVues.GetPanelActive(). When no view is
        /// open, that call gives null, and most handlers then do nothing.
        /// </summary>
        public AllViews ZoneDesVues = null;

        // La commande en cours
        public enum TypeCommande
        {
            /// <summary>
            /// Aucune means no command is running. Almost every method below tests for it before it
            /// consults or replaces the command panel.
            /// </summary>
            Aucune = -1,
            /// <summary>
            /// CreationProjet sets TaltenexCreationprojet. The existing-project and equipment
            /// handlers set their own values. The single-mode start methods set the canvas or
            /// outer-outline value, and ChangerEtape sets the other step values.
            /// </summary>
            TaltenexCreationprojet    = 0,//TalteNex

			TaltenexActions			= 1,
			TaltenexCreationpiece		= 2,
			TaltenexCreationpoteaux	= 3,
			TaltenexCreationcontourext= 4,
			TaltenexCreationouverture	= 5,
			TaltenexCreationpoints	= 6,
			TaltenexAttributsouverture= 7,
			TaltenexAltitudes			= 8,
			TaltenexCreationequipement= 9,
			TaltenexProjetexistant	= 10,
			TaltenexCreationcanevas	= 11,
		}

        /// <summary>
        /// Shared state for the whole form. While it is not Aucune, the Open and Create ribbon
        /// buttons and the Exit button are disabled, closing the form or the command panel asks for
        /// confirmation, and the view hooks forward to the command panel.
        /// </summary>
        private TypeCommande m_commandeEnCours = TypeCommande.Aucune;

        /// <summary>
        /// Chosen by the constructor overload. Principale_Load uses it to start its one command,
        /// and FinCommande uses it to close the form when that same command ends.
        /// </summary>
        public enum TypeCommandeUnique
        {
            Aucune = -1,
            TaltenexCreationcanevas = 0,
            TaltenexCreationcontourext = 1,
        }

        private TypeCommandeUnique m_commandeUnique = TypeCommandeUnique.Aucune;

        /// <summary>
        /// Project path given to a single-mode constructor. It is passed to the command panel, and
        /// its directory seeds StrLastRepRelSave.
        /// </summary>
        private string m_projetTraitementUnique = "";
        /// <summary>
        /// Docked content whose Control is replaced at each command step. When no command runs, it
        /// holds a default Commande panel and stays hidden.
        /// </summary>
        private Content m_contentCommande = null;
        /// <summary>
        /// Docked content holding the ListLayers panel. The Calques toggle button shows and hides
        /// it, and UpdateOnIdle mirrors its visibility.
        /// </summary>
        private Content m_contentLayer = null;

        // Numéro de niveau
        private int m_numeroNiveauUnique;

        // Int pour partir du repertoire du dernier Save/Open
        public string StrLastRepOpen;
        /// <summary>
        /// Null until a project dialog or a single-mode start sets it. While it is null, the
        /// project dialog falls back to Donnees.RepertoireDesProjetsTalteNex().
        /// </summary>
        public string StrLastRepRelSave;

        #region Constructeur

        /// <summary>
        /// Normal start: no single-mode command, so Load only builds the layout.
        /// </summary>
        public Principale()
        {
            InternalConstruct();
        }

        /// <summary>
        /// Single mode for the canvas step. Load will ask for a file, start CreationCanevas on
        /// strNomProjetInit, and FinCommande will close the form when that command ends.
        /// </summary>
        public Principale(string strNomProjetInit)
        {
            InternalConstruct();

            m_commandeUnique = TypeCommandeUnique.TaltenexCreationcanevas;
            m_projetTraitementUnique = strNomProjetInit;
        }

        /// <summary>
        /// Single mode for the outer outline. It works like the canvas overload, but it also passes
        /// the level number to CreationContourExt.
        /// </summary>
        public Principale(string strNomProjetInit, int iNoNiveau)
        {
            InternalConstruct();
            m_numeroNiveauUnique = iNoNiveau;
            m_commandeUnique = TypeCommandeUnique.TaltenexCreationcontourext;
            m_projetTraitementUnique = strNomProjetInit;
        }

        /// <summary>
        /// Shared by all constructors and must run before anything else touches the controls.
        /// InitializeComponent creates the designer controls, then the view area and the docking
        /// manager are built. Both docked contents are registered and then hidden.
        /// </summary>
        protected void InternalConstruct()
        {
            InitializeComponent();

            // Replaces the DarkGray back color set by the designer.
            BackColor = System.Drawing.SystemColors.ControlDark;

            m_commandeEnCours = TypeCommande.Aucune;

            // Contenu de mes docks
            ZoneDesVues = new Convertisseur.Composants.AllViews();
            ZoneDesVues.Dock = DockStyle.Fill;
            ZoneDesVues.Style = VisualStyle.IDE;

            // Added after the designer controls. Principale_Load later moves it to child index 0
            // so that, being Fill-docked, it takes the space the other docked controls leave.
            Controls.Add(ZoneDesVues);

            //docking manager
            m_dockingManager = new DockingManager(this, VisualStyle.IDE);
            m_dockingManager.FeedbackStyle = DragFeedbackStyle.LiveDrag;
            // Docked stubs of all contents are shown.
            m_dockingManager.StubsShowAll = true;

            // 250 by 500 is used for the auto-hide, display and floating sizes of both contents
            // and for their parent zone.
            int iTaille = 250;
            int iTailleHaute = 500;

            // ContentHiding can veto closing the command panel, and ContentHidden ends the running
            // command once the panel is hidden.
            m_dockingManager.ContentHiding += new DockingManager.ContentHidingHandler(dockingManager_ContentHiding);
            m_dockingManager.ContentHidden += new DockingManager.ContentHandler(dockingManager_ContentHidden);
            m_dockingManager.ContentShown += new DockingManager.ContentHandler(dockingManager_ContentShown);

			// Keeps the window of the first content that gets docked, so that the second content
			// is added to it as a tab rather than getting its own side window.
			WindowContent wcSideBarDroite = null;
			
			// Layer
            ListLayers lesLayers = new ListLayers();
            // Contents.Add gives the Content wrapper. The code checks it for null before
            // configuring it.
            m_contentLayer = m_dockingManager.Contents.Add(lesLayers, lesLayers.Text);

            if (m_contentLayer != null)
            {
                {
                    m_contentLayer.AutoHideSize = new Size(iTaille, iTailleHaute);
                    m_contentLayer.DisplaySize = new Size(iTaille, iTailleHaute);
                    m_contentLayer.FloatingSize = new Size(iTaille, iTailleHaute);

                    // The layers list is docked on the right, and its window becomes the one the
                    // command panel joins.
                    wcSideBarDroite = m_dockingManager.AddContentWithState(m_contentLayer, State.DockRight);

                    // No icon is shown on the tab.
                    m_contentLayer.Icon = null;
                }
                // Tout caché à l'initialisation
                m_dockingManager.HideContent(m_contentLayer);
            }

			// Ouvrir
            StrLastRepOpen = Program.IniParam.GetValue("Fichier", "Open", "");

            // Commande en cours
            Commande lesCommandes = new Commande(null);
            m_contentCommande = m_dockingManager.Contents.Add(lesCommandes, lesCommandes.Text);

            if (m_contentCommande != null)
            {
                {
                    m_contentCommande.AutoHideSize = new Size(iTaille, iTailleHaute);
                    m_contentCommande.DisplaySize = new Size(iTaille, iTailleHaute);
                    m_contentCommande.FloatingSize = new Size(iTaille, iTailleHaute);

                    // If the layers content could not be created, the command panel gets its own
                    // window docked on the left. Otherwise it becomes a second tab in the
                    // right-side window.
                    if (wcSideBarDroite == null)
                    {
                        wcSideBarDroite = m_dockingManager.AddContentWithState(m_contentCommande, State.DockLeft);
                    }
                    else
                    {
                        m_dockingManager.AddContentToWindowContent(m_contentCommande, wcSideBarDroite);
                    }
                    m_contentCommande.Icon = null;
                }
                // Tout caché à l'initialisation
                m_dockingManager.HideContent(m_contentCommande);
            }

            // TAG XD2 ++ pour que les images soient épargnées des crashs
            if (wcSideBarDroite?.ParentZone != null)
            {
                // Forces the zone around the shared window to 250 by 500 after both contents have
                // been placed in it.
                wcSideBarDroite.ParentZone.Size = new Size(iTaille, iTailleHaute);
            }
            // TAG XD2 --
        }

        // si fermeture docking et que c'est le contenu des commandes en cours, alors demande de confirmation
        private void dockingManager_ContentHiding(Content c, System.ComponentModel.CancelEventArgs cea)
        {
            // Only the command panel while a command runs is guarded. The question defaults to No,
            // and answering No cancels the hide so the command keeps its panel.
            if (c == m_contentCommande)
            {
                if (m_contentCommande.Control != null && m_commandeEnCours != TypeCommande.Aucune)
                {
                    if (MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_REALLY_QUIT"),
                          Text,
                          MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question,
                          MessageBoxDefaultButton.Button2)
                        == DialogResult.No)
                    {
                        cea.Cancel = true;
                    }
                }
            }
        }

        // si fermeture docking et que c'est le contenu des commandes en cours, alors fin commande
        private void dockingManager_ContentHidden(Content c, EventArgs cea)
        {
            // Runs after the hide went through. If the panel is a Com_Generic bound to a view, the
            // running command is ended as not validated through FinCommande(false, null).
            if (c == m_contentCommande)
            {
                if (m_contentCommande.Control != null && m_commandeEnCours != TypeCommande.Aucune)
                {
                    Com_Generic oCom = m_contentCommande.Control as Com_Generic;

                    if (oCom != null && oCom.View != null)
                    {
                        FinCommande(false, null);
                    }
                }
            }
        }

        private void dockingManager_ContentShown(Content c, EventArgs cea)
        {
        }
        #endregion

        #region Evenements

        /// <summary>
        /// Order matters. It sets the icon size and colors, then the z-order, then the docking
        /// inner and outer controls. It then adjusts the ribbon, restores the saved layout and
        /// re-hides both contents. Only after that does it start any single-mode command, so that
        /// command opens on a finished layout.
        /// </summary>
        private void Principale_Load(object sender, EventArgs e)
        {
            TenirCompteTailleIcones();

            // Applies the same light blue to the toolbar and the status strip, plus the custom
            // button renderer.
            toolStripAffichage.BackColor = Color.FromArgb(255, 0xD8, 0xE4, 0xF8);
			toolStripAffichage.Renderer = new RendererToolStripButton();

            statusStrip.BackColor = Color.FromArgb(255, 0xD8, 0xE4, 0xF8);

            // Docked controls are laid out from the highest child index down. The toolbar goes to
            // Count-1, the ribbon to Count-2 and the status strip to Count-3, so they claim their
            // edges first. The Fill view area at index 0 gets what remains. For example, with four
            // children the order is 3, 2, 1, 0.
            int iNiveauControle = 1;
            if (toolStripAffichage != null)
            {
                this.Controls.SetChildIndex(toolStripAffichage, Controls.Count - iNiveauControle);
                iNiveauControle++;
            }
            if (radRibbonBar != null)
            {
                this.Controls.SetChildIndex(radRibbonBar, Controls.Count - iNiveauControle);
                iNiveauControle++;
            }
            if (statusStrip != null)
            {
                this.Controls.SetChildIndex(statusStrip, Controls.Count - iNiveauControle);
                iNiveauControle++;
            }
            if (ZoneDesVues != null)
            {
                this.Controls.SetChildIndex(ZoneDesVues, 0);
                iNiveauControle++;
            }

            // The docking manager places its windows between InnerControl and OuterControl. The
            // chain picks the first control that exists, which is the display toolbar when the
            // designer created it.
            m_dockingManager.InnerControl = ZoneDesVues;
            if (toolStripAffichage != null)
            {
                m_dockingManager.OuterControl = toolStripAffichage;
            }
            else if (radRibbonBar != null)
            {
                m_dockingManager.OuterControl = radRibbonBar;
            }
            else if (statusStrip != null)
            {
                m_dockingManager.OuterControl = statusStrip;
            }
            else if (ZoneDesVues != null)
            {
                m_dockingManager.OuterControl = ZoneDesVues;
            }

            if (radRibbonBar != null)
            {
                // Double-clicking a tab no longer collapses the ribbon. The caption font is set to
                // 11 points, and the application button gets the key tip F.
                radRibbonBar.CollapseRibbonOnTabDoubleClick = false;
                radRibbonBar.RibbonBarElement.RibbonCaption.Font = new Font(radRibbonBar.RibbonBarElement.RibbonCaption.Font.Name, 11f);
                radRibbonBar.RibbonBarElement.CaptionFill.BackColor = Color.CornflowerBlue;
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.KeyTip = "F";
                // Each time the start menu opens, radRibbonStartMenu_DropDownOpening enables or
                // disables its Exit button from the command state.
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.DropDownOpening += new System.ComponentModel.CancelEventHandler(radRibbonStartMenu_DropDownOpening);
                radRibbonBar.RibbonBarElement.ApplicationButtonElement.ShowTwoColumnDropDownMenu = false;
                // Menu animation is turned off for the quick access overflow menu here and for
                // every dropdown button in the loop below.
                radRibbonBar.RibbonBarElement.QuickAccessToolBar.OverflowButtonElement.DropDownMenu.AnimationEnabled = false;


                // Walks tabs, then groups, then buttons, and goes one level into button groups,
                // turning off the dropdown menu animation of each RadDropDownButtonElement it
                // finds.
                foreach (RadItem oMenu in radRibbonBar.CommandTabs)
                {
                    var t = oMenu as RibbonTab;

                    foreach (RadItem oItem in t.Items)
                    {
                        RadRibbonBarGroup r = oItem as RadRibbonBarGroup;
                        if (r != null)
                        {
                            foreach (RadItem oMI in r.Items)
                            {
                                var w = oMI as RadDropDownButtonElement;

                                if (w != null)
                                {
                                    w.DropDownMenu.AnimationEnabled = false;
                                }
                                else
                                {
                                    var x = oMI as RadRibbonBarButtonGroup;

                                    if (x != null)
                                    {
                                        foreach (RadItem oRadMI in x.Items)
                                        {
                                            var ww = oRadMI as RadDropDownButtonElement;

                                            if (ww != null)
                                            {
                                                ww.DropDownMenu.AnimationEnabled = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
            }
            
            // Restores the previous session only when the file exists; otherwise the designer
            // layout stays. Any failure is swallowed, and the form keeps whatever layout was
            // reached.
            try
            {
                // Same file that SaveConfigContent writes, so layout and toolbar dock round-trip
                // between sessions.
                string strFile = Program.GetUserPath() + @"\DockingManager.xml";

                if (File.Exists(strFile))
                {
                    m_dockingManager.LoadConfigFromFile(strFile);
					// The same XML file also holds the toolbar dock side, written by
					// SaveConfigContent with the DockStyle name.
					var xml = new Commun.Various.AppSettings.Profile.Xml { Name = strFile };

                    if (toolStripAffichage != null)
                    {
                        // Reads the names written by DockStyle.ToString(). "Left", a missing key,
                        // or any unknown value docks the toolbar on the left, so once a file
                        // exists the designer's Right is no longer the default.
                        switch (xml.GetValue("Tb_Affichage", "Dock", "Left"))
                        {
                            case "Top":
                                toolStripAffichage.Dock = DockStyle.Top;
                                break;
                            case "Right":
                                toolStripAffichage.Dock = DockStyle.Right;
                                break;
                            case "Bottom":
                                toolStripAffichage.Dock = DockStyle.Bottom;
                                break;
                            default:
                                toolStripAffichage.Dock = DockStyle.Left;
                                break;
                        }
                    }
                }
            }
            catch
            {
                //if it failed for any reason then no problem, carry on as usual
            }

            // using config from docking manager
            m_dockingManager.TabControlFont = this.Font;

            //on est obligé de cacher ce qui doit l'être, sinon pb dans le chargement
            m_dockingManager.HideContent(m_contentCommande);
            // A loaded layout may have saved these contents as visible. They are hidden again so
            // that no panel shows before a command or the Calques button asks for it.
            m_dockingManager.HideContent(m_contentLayer);

            // Par défaut, l'affichage est en auto-hide
            if (ZoneDesVues != null)
            {
                // The view area starts in auto-hide mode.
                ZoneDesVues.AutoHide = true;
            }

            // Null arguments make MajTexteAideTooTips fall back to its default resource texts for
            // the status help and the tooltip.
            MajTexteAideTooTips(null, null, null);

            // Only the two single-mode constructors lead here. Each starts its command right away
            // through the Open dialog.
            if (m_commandeUnique == TypeCommandeUnique.TaltenexCreationcanevas)
            {
                InitCreationCanevas();
            }
            else if (m_commandeUnique == TypeCommandeUnique.TaltenexCreationcontourext)
            {
                InitCreationContourExterieur();
            }

            if (radRibbonBar != null)
            {
                // Leaves the Accueil tab selected once loading is done.
                radRibbonBar.RibbonBarElement.TabStripElement.SelectedItem = ribbonTabAccueil;
            }
        }
      
        // Update des éléments du menu
        public void UpdateOnIdle()
        {
            // Keeps the project buttons in line with the state. With no active view, Open is on
            // and Create is off. With a view and no command, both are on. While a command runs,
            // both are off. The Calques toggle follows the layers panel's visibility.
            if (radRibbonBar != null)
            {
                // Si il y a au moins une fenetre ouverte
                if (ZoneDesVues.GetPanelActive() != null)
                {
                    // Si une commande n'est pas en cours
                    if (m_commandeEnCours == TypeCommande.Aucune)
                    {
                        // Ouvrir autorisé et créer projet autorisé
                        radButtonElementOuvrir.Enabled = true;
                        radDropDownButtonElementCreerProjet.Enabled = true;
                    }
                    else
                    {
                        // Ouvrir désactivé et créer projet désactivé
                        radButtonElementOuvrir.Enabled = false;
                        radDropDownButtonElementCreerProjet.Enabled = false;
                    }
                }
                else
                {
                    // Ouvrir autorisé mais pas créer projet
                    radButtonElementOuvrir.Enabled = true;
                    radDropDownButtonElementCreerProjet.Enabled = false;
                }

                // gestion des calques visibles ou non
                radToggleButtonElementCalques.ToggleState = (m_contentLayer != null && m_contentLayer.Visible) ? ToggleState.On : ToggleState.Off;
            }
        }

        /// <summary>
        /// Positionnement sur ouverture du menu start XD2
        /// </summary>
        private void radRibbonStartMenu_DropDownOpening(object sender, EventArgs e)
        {
            // Quitting from the start menu is allowed only when no command is running.
            if (m_commandeEnCours == TypeCommande.Aucune)
            {
                radRibbonBar.ExitButton.Enabled = true;
            }
            else
            {
                radRibbonBar.ExitButton.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the normal Open handler first. If the user cancels or loading fails, no view is
        /// active, so the application exits, because the single-mode command has nothing to work
        /// on.
        /// </summary>
        private void InitCreationCanevas()
        {
            // Faire Ouvrir
            ouvrirToolStripMenuItem_Click(null, null);

            PanelView theView = ZoneDesVues.GetPanelActive();

            if (theView != null)
            {
                // For a project path such as dir\proj.rel, the existing-project dialog will start
                // in dir.
                StrLastRepRelSave = Path.GetDirectoryName(m_projetTraitementUnique);

                // The command receives the project path itself rather than data from an earlier
                // step.
                var oCreationCanevas = new CreationCanevas(theView, m_projetTraitementUnique);

                m_contentCommande.Control = oCreationCanevas;
                m_contentCommande.FullTitle = oCreationCanevas.Text;
                // Recorded as TaltenexCreationcanevas so that FinCommande recognizes the
                // single-mode command and closes the form.
                m_commandeEnCours = TypeCommande.TaltenexCreationcanevas;

                m_dockingManager.ShowContent(m_contentCommande);
                
                // on sélectionne en fonction de la structure du projet
                theView.InitialiserLesSelectionnes();
            }
            else
            {
                // pb fatal : on quitte
                Application.Exit();
            }
        }

        /// <summary>
        /// Same sequence as InitCreationCanevas, with the outer-outline command and the level
        /// number from the constructor.
        /// </summary>
        private void InitCreationContourExterieur()
        {
            // Faire Ouvrir
            ouvrirToolStripMenuItem_Click(null, null);

            PanelView theView = ZoneDesVues.GetPanelActive();

            if (theView != null)
            {
                StrLastRepRelSave = Path.GetDirectoryName(m_projetTraitementUnique);

                var oCreationContourExt = new CreationContourExt(theView, m_projetTraitementUnique, m_numeroNiveauUnique);

                m_contentCommande.Control = oCreationContourExt;
                m_contentCommande.FullTitle = oCreationContourExt.Text;
                m_commandeEnCours = TypeCommande.TaltenexCreationcontourext;

                m_dockingManager.ShowContent(m_contentCommande);
                
                // on sélectionne en fonction de la structure du projet
                theView.InitialiserLesSelectionnes();
            }
            else
            {
                // pb fatal : on quitte
                Application.Exit();
            }
        }

        /// <summary>
        /// While a command runs, closing needs a Yes. A No cancels the close and skips every save
        /// below.
        /// </summary>
        private void Principale_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_REALLY_QUIT"),
                             Text,
                             MessageBoxButtons.YesNo,
                             MessageBoxIcon.Question,
                             MessageBoxDefaultButton.Button2)
                        == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Layout and toolbar dock are written before the views are closed.
            SaveConfigContent();

            // Ouvrir
            Program.IniParam.SetValue("Fichier", "Open", StrLastRepOpen);

            // Fermeture de toutes les vues
            ZoneDesVues.CloseAllViews();
        }

        /// <summary>
        /// Writes the docking layout, then adds the toolbar dock name (Top, Bottom, Left or Right)
        /// that Principale_Load reads back. Errors are ignored. It is called on form closing and
        /// after each command that does not close the form.
        /// </summary>
        private void SaveConfigContent()
        {
            try
            {
                //define the inifile to save the settings to
				var xml = new Commun.Various.AppSettings.Profile.Xml { Name = (Program.GetUserPath() + @"\DockingManager.xml") };

                //save the dockmanager configuration
                m_dockingManager.SaveConfigToFile(xml.Name);

                if (toolStripAffichage != null)
                {
                    xml.SetValue("Tb_Affichage", "Dock", toolStripAffichage.Dock.ToString());
                }
            }
            catch
            {
            }
        }

        private void TenirCompteTailleIcones()
        {
            // The icon size comes from the ini file, 32 by default, and is applied as a square
            // scaling size.
            int iTailleIcone = Program.IniParam.GetValue("Interface", "TailleBarreIcone", 32);
            Size newSize = new Size(iTailleIcone, iTailleIcone);

            toolStripAffichage.ImageScalingSize = newSize;

            // Pour forcer l'ajustement
            toolStripAffichage.Width += 1;
            toolStripAffichage.Width -= 1;
        }

        // Le menu popup cliquer-droit sur les barres d'outils
        private void contextMenuSurToolbarAffichage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Before the menu shows, each dock item is checked only when it matches the toolbar's
            // current dock side.
            menuBarreVisuEnHaut_Update(enhautToolStripMenuItem);
            menuBarreVisuEnBas_Update(enbasToolStripMenuItem);
            menuBarreVisuAGauche_Update(agaucheToolStripMenuItem);
            menuBarreVisuADroite_Update(adroiteToolStripMenuItem);
        }

        private void menuBarreVisuEnHaut_Click(object sender, EventArgs e)
        {
            // Moves the display toolbar to the top edge. SaveConfigContent persists the new side.
            toolStripAffichage.Dock = DockStyle.Top;
        }

        private void menuBarreVisuEnHaut_Update(object sender)
        {
            // Passes to UpdateItem.Check whether the toolbar is docked at the top.
            UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Top);
        }

        private void menuBarreVisuEnBas_Click(object sender, EventArgs e)
        {
            toolStripAffichage.Dock = DockStyle.Bottom;
        }

        private void menuBarreVisuEnBas_Update(object sender)
        {
            UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Bottom);
        }

        private void menuBarreVisuAGauche_Click(object sender, EventArgs e)
        {
            toolStripAffichage.Dock = DockStyle.Left;
        }

        private void menuBarreVisuAGauche_Update(object sender)
        {
            UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Left);
        }

        private void menuBarreVisuADroite_Click(object sender, EventArgs e)
        {
            toolStripAffichage.Dock = DockStyle.Right;
        }

        private void menuBarreVisuADroite_Update(object sender)
        {
            UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Right);
        }

        private void toolStripAffichage_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a right click opens the dock menu, shown 60 pixels left of the cursor.
            if (e.Button == MouseButtons.Right)
            {
                // Affichage du menu popup
                contextMenuSurToolbarAffichage.Show(Cursor.Position.X - 60, Cursor.Position.Y);
            }
        }

        #endregion

        #region gestion du docking et des contenus

        public ListLayers GetLesLayersForm()
        {
            // Gives null when the layers content was not created or does not hold a ListLayers.
            return m_contentLayer?.Control as ListLayers;
        }

        // Affichage/cache le multi-calques
        private void toolStripButtonLayer_Click(object sender, EventArgs e)
        {
            // Toggles the layers panel. Before it is shown, the list is rebuilt for the active
            // view, which may be null when no view is open. Errors go to Program.GererException.
            try
            {
                PanelView oView = ZoneDesVues.GetPanelActive();

                if (m_contentLayer != null)
                {
                    if (m_contentLayer.Visible)
                    {
                        m_dockingManager.HideContent(m_contentLayer);
                    }
                    else
                    {
                        GetLesLayersForm()?.InitialiserLesLayers(oView);

                        m_dockingManager.ShowContent(m_contentLayer);
                    }
                }
            }
            catch (Exception exc)
            {
                Program.GererException(exc);
            }
        }

        #endregion

        #region Mise à jour de la barre de status

        /// <summary>
        /// A null or empty value shows three spaces, the same text the designer puts in these
        /// cells. For example, ("12.5", null) shows 12.5 in X and blanks Y.
        /// </summary>
        public void MajCoordonneesStatusBar(string strTexteX, string strTexteY)
        {
            if (string.IsNullOrEmpty(strTexteX))
            {
                // Affiche blanc en X
                toolStripStatusValX.Text = "   ";
            }
            else
            {
                toolStripStatusValX.Text = strTexteX;
            }

            if (string.IsNullOrEmpty(strTexteY))
            {
                // Affiche blanc en Y
                toolStripStatusValY.Text = "   ";
            }
            else
            {
                toolStripStatusValY.Text = strTexteY;
            }
        }

        public void MajTexteStatusBar(string strTexte)
        {
            // Null or empty clears the status message, as done after a conversion finishes.
            if (string.IsNullOrEmpty(strTexte))
            {
                // Vide le texte (lecture fichier, temporisation click menu, etc.)
                toolStripStatusLabel.Text = "";
            }
            else
            {
                toolStripStatusLabel.Text = strTexte;
            }
        }

        /// <summary>
        /// Each null or empty argument falls back to a resource string. The tooltip body is not
        /// shown here: it is kept in toolTipAide.Tag, and ShowToolTipsAide and the mouse-enter
        /// handler display it from there.
        /// </summary>
        public void MajTexteAideTooTips(string strTexteStatus, string strTitreTt, string strTexteTt)
        {
            if (string.IsNullOrEmpty(strTexteStatus))
            {
                toolStripStatusAide.Text = Commun.ResourceLoader.LoadString("IDS_AIDE_SELECTION");
            }
            else
            {
                toolStripStatusAide.Text = strTexteStatus;
            }

            if (string.IsNullOrEmpty(strTitreTt))
            {
                toolTipAide.ToolTipTitle = Commun.ResourceLoader.LoadString("IDS_CLICK_MOUSE");
            }
            else
            {
                toolTipAide.ToolTipTitle = strTitreTt;
            }

            if (string.IsNullOrEmpty(strTexteTt))
            {
                // The default body joins two resource strings with a space.
                toolTipAide.Tag = Commun.ResourceLoader.LoadString("IDS_BTN_G") + " " + Commun.ResourceLoader.LoadString("IDS_SELECT_ELT");
            }
            else
            {
                toolTipAide.Tag = strTexteTt;
            }
        }

        /// <summary>
        /// Does nothing unless the ini setting General/AffAide is true, which is the default. Any
        /// tooltip already on the strip is hidden before the new one is shown.
        /// </summary>
        public void ShowToolTipsAide()
        {
            if (Program.IniParam.GetValue("General", "AffAide", true))
            {
                //afficher de la pop d'aide
                toolTipAide.Active = true;
                toolTipAide.Hide(statusStrip);

                // The tooltip is anchored at the strip's right edge, at y 0.
                int iDeuxiemeTiers = statusStrip.Width;
                var ptAffichageCourant = new Point(iDeuxiemeTiers,0);

                // Shown for 2 seconds, that is 2 * 1000 = 2000 ms.
                int iTempo = 2;
                toolTipAide.Show(toolTipAide.Tag as string, statusStrip, ptAffichageCourant, iTempo * 1000);
            }
        }

        /// <summary>
        /// Hovering over the help label shows the stored Tag text as the status strip's tooltip,
        /// with a 10-second auto-pop instead of the designer's 5 seconds.
        /// </summary>
        private void toolStripStatusAide_MouseEnter(object sender, EventArgs e)
        {
            toolTipAide.Active = true;
            toolTipAide.AutoPopDelay = 10000;
            toolTipAide.SetToolTip(statusStrip, toolTipAide.Tag as string);
        }

        private void toolStripStatusAide_MouseLeave(object sender, EventArgs e)
        {
            // Turns the tooltip off and removes every tooltip text it holds, so the help no longer
            // appears once the mouse leaves.
            toolTipAide.Active = false;
            toolTipAide.RemoveAll();
        }
        #endregion

        #region Gestion du zoom

        #region Boutons de zoom dans la zone d'affichage

        /// <summary>
        /// The checked state is read from PanelView.TypeMvtDynamique, which is static, so one
        /// movement mode applies to all views.
        /// </summary>
        private void toolStripDropDownZoom_DropDownOpening(object sender, EventArgs e)
        {
            menuTranslation_Update(toolStripBtnTrans);
            menuZoom_Update(toolStripBtnZoom);
            menuZoomRectangle_Update(toolStripBtnZoomRect);
        }

        private void menuTranslation_Click(object sender, EventArgs e)
        {
            // Each mode item does nothing when no view is active.
            PanelView oView = ZoneDesVues.GetPanelActive();

            if (oView != null)
            {
                oView.MvtDynTranslation();
            }
        }

        private void menuTranslation_Update(object sender)
        {
            UpdateItem.Check(sender, PanelView.TypeMvtDynamique == MvtDynamique.Translation);
        }

        private void menuZoom_Click(object sender, EventArgs e)
        {
            PanelView oView = ZoneDesVues.GetPanelActive();

            if (oView != null)
            {
                oView.MvtDynTranslationZoom();
            }
        }

        private void menuZoom_Update(object sender)
        {
            UpdateItem.Check(sender, PanelView.TypeMvtDynamique == MvtDynamique.Zoom);
        }

        private void menuZoomRectangle_Click(object sender, EventArgs e)
        {
            PanelView oView = ZoneDesVues.GetPanelActive();

            if (oView != null)
            {
                oView.MvtDynTranslationZoomRect();
            }
        }

        private void menuZoomRectangle_Update(object sender)
        {
            UpdateItem.Check(sender, PanelView.TypeMvtDynamique == MvtDynamique.ZoomRectangle);
        }

        private void menuZoomTout_Click(object sender, EventArgs e)
        {
            // The pattern match also skips the zoom when there is no active view.
            if (ZoneDesVues.GetPanelActive() is PanelView oView)
            {
                oView.ZoomTout();
            }
        }

        #endregion

        #endregion

        // Quand la vue active change
        public void VueActiveChange(PanelView panel)
        {
            // The list is rebuilt only while the panel is visible. Otherwise the Calques button
            // rebuilds it when it next shows the panel.
            if (m_contentLayer.Visible)
            {
                GetLesLayersForm()?.InitialiserLesLayers(panel);
            }
        }

        #region Ouverture / création de fichier

        /// <summary>
        /// Also called with null arguments by the single-mode start methods. StrLastRepOpen is
        /// loaded from the ini file in InternalConstruct, so the dialog normally starts in the last
        /// folder used.
        /// </summary>
        private void ouvrirToolStripMenuItem_Click(object bidon1, EventArgs bidon2)
        {
            // On initialise le nom du fichier
            ouvrirFileDialog.FileName = "";
            // On a déjà ouvert quelque chose, alors on ouvre au même endroit
            if (StrLastRepOpen != null)
            {
                ouvrirFileDialog.InitialDirectory = StrLastRepOpen;
            }
            else
            {
                string sR = Program.IniParam.GetValue("Fichier", "Open", "");
                ouvrirFileDialog.InitialDirectory = sR;
            }

            if (ouvrirFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string strPathFichier = ouvrirFileDialog.FileName;
                // The folder is remembered as soon as a file is picked, even if the format check
                // below rejects it.
                StrLastRepOpen = Path.GetDirectoryName(strPathFichier);

                string strExtension = Path.GetExtension(strPathFichier);
                // The comparison ignores case, so plan.DXF is accepted. Any extension other than
                // d2d, dwg or dxf shows a format error and opens nothing.
                if (string.Compare(strExtension, ".d2d", StringComparison.OrdinalIgnoreCase) != 0 &&
                    string.Compare(strExtension, ".dwg", StringComparison.OrdinalIgnoreCase) != 0 &&
                    string.Compare(strExtension, ".dxf", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_BAD_FORMAT"));
                    return;
                }

                // dwg and dxf files need a conversion, so a message is shown first. The strip is
                // refreshed so the message paints before the blocking load starts.
                if (string.Compare(strExtension, ".d2d", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    MajTexteStatusBar(Commun.ResourceLoader.LoadString("IDS_IN_CONVERT"));
                    statusStrip.Refresh();
                }

                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // The created view gets focus. Errors are reported, and the finally block
                    // always clears the message and restores the cursor.
                    PanelView panel = ZoneDesVues.CreerUneVue(strPathFichier);
                    panel.Focus();
                }
                catch (Exception exc)
                {
                    Program.GererException(exc);
                }
                finally
                {
                    MajTexteStatusBar("");
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Pre-fills the save dialog with the active file's name without extension and its folder.
        /// The actual save happens in saveFileDialog_FileOk.
        /// </summary>
        private void documentTopAEC2DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelView panelActif = ZoneDesVues.GetPanelActive();

            if (panelActif != null)
            {
                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(panelActif.FileName);
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(panelActif.FileName);

                saveFileDialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// Starts CreationProjet on the active view and clears the view's selection. Nothing
        /// happens when no view is active.
        /// </summary>
        private void projetTalteNexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PanelView theView = ZoneDesVues.GetPanelActive();

                if (theView != null)
                {
                    var oCreationProjet = new CreationProjet(theView);

                    m_contentCommande.Control = oCreationProjet;
                    m_contentCommande.FullTitle = oCreationProjet.Text;
                    m_commandeEnCours = TypeCommande.TaltenexCreationprojet;
                    m_dockingManager.ShowContent(m_contentCommande);

                    theView.DeselectionerTout();
                }
            }
            catch (Exception exc)
            {
                Program.GererException(exc);
            }
        }

        /// <summary>
        /// The view's selection is cleared before the dialog opens. StrLastRepRelSave, or the
        /// project folder from Donnees when it is null, sets where the dialog starts.
        /// </summary>
        private void projetTalteNexExistantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelView theView = ZoneDesVues.GetPanelActive();

            if (theView != null)
            {
                theView.DeselectionerTout();

                try
                {
                    var openFileDialog = new OpenFileDialog
                                             {
                                                 Title = Commun.ResourceLoader.LoadString("IDS_PROJET_TALTENEX"),
                                                 DefaultExt = "rel",
                                                 Filter = Commun.ResourceLoader.LoadString("IDS_FILTRE_TALTENEX"),
                                                 FileName = "",
                                             };

                    // On a déjà ouvert quelque chose, alors on ouvre au même endroit
                    if (StrLastRepRelSave != null)
                    {
                        openFileDialog.InitialDirectory = StrLastRepRelSave;
                    }
                    else
                    {
                        string strExeFolder = Donnees.RepertoireDesProjetsTalteNex();

                        // An empty project folder leaves the dialog's default start folder.
                        if (!string.IsNullOrEmpty(strExeFolder))
                        {
                            openFileDialog.InitialDirectory = strExeFolder;
                        }
                    }

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string strPathFichier = openFileDialog.FileName;

                        // The folder is remembered before the extension check, so a rejected file
                        // still moves the next dialog there.
                        StrLastRepRelSave = Path.GetDirectoryName(strPathFichier);

                        if (string.Compare(Path.GetExtension(strPathFichier), ".rel", StringComparison.OrdinalIgnoreCase) != 0)
                        {
                            MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_BAD_FORMAT"));
                            return;
                        }

                        // ProjetExistant reads the chosen file. Its panel becomes the running
                        // command only when AnalyseCorrecte is true; otherwise a read error is
                        // shown and no command starts.
                        ProjetExistant oProjetExistant = new ProjetExistant(theView, strPathFichier);

                        if (oProjetExistant.AnalyseCorrecte)
                        {
                            m_contentCommande.Control = oProjetExistant;
                            m_contentCommande.FullTitle = oProjetExistant.Text;
                            m_commandeEnCours = TypeCommande.TaltenexProjetexistant;
                            m_dockingManager.ShowContent(m_contentCommande);
                        }
                        else
                        {
                            MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_LECTURE_FICHIER"));
                            return;
                        }

                        theView.DeselectionerTout();
                    }
                }
                catch (Exception exc)
                {
                    Program.GererException(exc);
                }
            }
        }

        /// <summary>
        /// The new equipment panel goes into the command content before Initialiser runs. The
        /// command is recorded and the panel shown only when Initialiser returns true.
        /// </summary>
        private void equipementTalteNexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PanelView theView = ZoneDesVues.GetPanelActive();

            if (theView != null)
            {
                var ceq = new CreationEquipement(theView);

                m_contentCommande.Control = ceq;
                m_contentCommande.FullTitle = ceq.Text;

                if (ceq.Initialiser())
                {
                    m_commandeEnCours = TypeCommande.TaltenexCreationequipement;
                    m_dockingManager.ShowContent(m_contentCommande);

                    theView.DeselectionerTout();
                }
            }
        }

        /// <summary>
        /// Saves only when the chosen name ends in .d2d, in any case. Any other extension shows the
        /// format error and nothing is written. e.Cancel is not set, so the dialog still closes.
        /// </summary>
        private void saveFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            PanelView panelActif = ZoneDesVues.GetPanelActive();

            if (panelActif != null)
            {
                string strExtension = Path.GetExtension(saveFileDialog.FileName);

                if (string.Compare(strExtension, ".d2d", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Un document doit tournicoter !
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        // The wait cursor stays up during the save, and the finally block restores
                        // it even if the save fails.
                        panelActif.EnregistrerEnD2D(saveFileDialog.FileName);
                    }
                    catch (Exception exc)
                    {
                        Program.GererException(exc);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_BAD_FORMAT"));
                }
            }
        }

        #endregion

        #region gestion du changement entre les étapes de la commande

        /// <summary>
        /// Ends the running command. bValider is passed to the panel's FinDialog. A non-null laView
        /// limits the call to the command bound to that view; null ends it from anywhere. The help
        /// texts are then reset, and the form either closes (single mode) or saves its layout.
        /// </summary>
        public void FinCommande(bool bValider, PanelView laView)
        {
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        // A call coming from another view is ignored entirely, and the command
                        // keeps running.
                        if (laView != null && laView != comGen.View)
                        {
                            // Pas la bonne vue
                            return;
                        }

                        // Avertit la commande que c'est la fin
                        if (!comGen.FinDialog(bValider))
                        {
                            // Annulation de la fin de commande decidé par le composant
                            return;
                        }
                    }

                    // The view is cleared of the command's temporary lines and polygons. Point
                    // hovering is turned off and the selection is cleared.
                    if (comGen != null && comGen.View != null)
                    {
                        // Vire les dessins actuels
                        comGen.View.RetirerLinesPolygones();
                        comGen.View.AutoriserSurvolPts = false;

                        comGen.View.DeselectionerTout();
                    }

                    // Remplace le dernier composant de la liste des commandes par défaut
                    Commande lesCommandes = new Commande(null);

                    // The idle Commande panel replaces the command's panel, and the content is
                    // hidden.
                    m_contentCommande.Control = lesCommandes;
                    m_contentCommande.FullTitle = lesCommandes.Text;
                    m_dockingManager.HideContent(m_contentCommande);
                }
            }
            // Mets ci-dessous le message d'action pour le composant sélectionné
            MajTexteAideTooTips(null, null, null);
            // Retire la pop-up d'aide
            toolTipAide.Active = false;
            toolTipAide.RemoveAll();

            // si mode unique
            if (m_commandeUnique == TypeCommandeUnique.TaltenexCreationcanevas && m_commandeEnCours == TypeCommande.TaltenexCreationcanevas)
            {
                m_commandeEnCours = TypeCommande.Aucune;
                // on quitte
                Close();
            }
            else if (m_commandeUnique == TypeCommandeUnique.TaltenexCreationcontourext && m_commandeEnCours == TypeCommande.TaltenexCreationcontourext)
            {
                m_commandeEnCours = TypeCommande.Aucune;
                // on quitte
                Close();
            }
            else
            {
                // Outside single mode, the form stays open and the layout is saved.
                m_commandeEnCours = TypeCommande.Aucune;
                SaveConfigContent();
            }
        }

        /// <summary>
        /// Moves the running command to its next step. Each step builds its panel from data held by
        /// the current panel, so the current control must have the expected type. Actions needs a
        /// CommandeTalteNex, and CreationAttribOuv needs a CreationOuvertures. Poteaux, points, outer
        /// outline, canvas, openings and altitudes all need an Actions. Returns true when the step
        /// was opened. If the control type, the view or the type does not match, the command is
        /// cancelled through FinCommande(false, null) and false is returned.
        /// </summary>
        public bool ChangerEtape(TypeCommande type)
        {
            try
            {
                // With no command running, no step can be entered, and nothing is cancelled.
                if (m_commandeEnCours == TypeCommande.Aucune)
                {
                    return false;
                }

                // A type of Aucune, no active view, or a current panel of the wrong type all fall
                // through to cancelling the command.
                if (type != TypeCommande.Aucune)
                {
                    PanelView laView = ZoneDesVues.GetPanelActive();

                    if (laView != null)
                    {
                        // Point hovering is turned off before any new step panel takes over the
                        // view.
                        laView.AutoriserSurvolPts = false;

                        if (type == TypeCommande.TaltenexActions)
                        {
                            // This step is reached from a CommandeTalteNex panel, which carries the
                            // data and both piece ids into Actions.
                            var p = m_contentCommande.Control as CommandeTalteNex;

                            // Actions receives the data and both piece ids from the
                            // CommandeTalteNex panel.
                            if (p != null)
                            {
                                var oActions = new Actions(laView, p.TheData, p.TheIdPiece1, p.TheIdPiece2);

                                m_contentCommande.Control = oActions;
                                m_contentCommande.FullTitle = oActions.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationpiece)
                        {
                            var p = m_contentCommande.Control as CommandeTalteNex;

                            if (p != null)
                            {
                                // The piece step takes only the data from the CommandeTalteNex
                                // panel, not the piece ids.
                                var oCreationPiece = new CreationPiece(laView, p.TheData);

                                m_contentCommande.Control = oCreationPiece;
                                m_contentCommande.FullTitle = oCreationPiece.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationpoteaux)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // The post step takes the data and only the first piece id from
                                // Actions.
                                var oCreationPoteaux = new CreationPoteaux(laView, oActions.TheData, oActions.TheIdPiece1);

                                m_contentCommande.Control = oCreationPoteaux;
                                m_contentCommande.FullTitle = oCreationPoteaux.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationpoints)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // The points step takes the same data and first piece id from
                                // Actions.
                                var oCreationPoints = new CreationPoints(laView, oActions.TheData, oActions.TheIdPiece1);

                                m_contentCommande.Control = oCreationPoints;
                                m_contentCommande.FullTitle = oCreationPoints.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationcontourext)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // Unlike the single-mode start, this outline step is built from
                                // the Actions data, without a project path or level number.
                                var oCreationContourExt = new CreationContourExt(laView, oActions.TheData);

                                m_contentCommande.Control = oCreationContourExt;
                                m_contentCommande.FullTitle = oCreationContourExt.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationcanevas)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // Built from the Actions data, without the project path used by
                                // InitCreationCanevas.
                                var oCreationCanevas = new CreationCanevas(laView, oActions.TheData);

                                m_contentCommande.Control = oCreationCanevas;
                                m_contentCommande.FullTitle = oCreationCanevas.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexCreationouverture)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // The openings step gets both piece ids, so that CreationAttribOuv
                                // can later read the segments it chose on each piece.
                                var oCreationOuvertures = new CreationOuvertures(laView, oActions.TheData, oActions.TheIdPiece1, oActions.TheIdPiece2);

                                m_contentCommande.Control = oCreationOuvertures;
                                m_contentCommande.FullTitle = oCreationOuvertures.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexAttributsouverture)
                        {
                            var oCreationOuvertures = m_contentCommande.Control as CreationOuvertures;

                            if (oCreationOuvertures != null)
                            {
                                // The attributes step copies, for each of the two pieces, its id,
                                // segment number and the two vectors chosen on that segment by
                                // CreationOuvertures.
                                var oCreationAttribOuv = new CreationAttribOuv(
                                    laView,
                                    oCreationOuvertures.TheData,
                                    oCreationOuvertures.TheIdPiece1, oCreationOuvertures.NumeroSeg1, oCreationOuvertures.VectASur1, oCreationOuvertures.VectBSur1,
                                    oCreationOuvertures.TheIdPiece2, oCreationOuvertures.NumeroSeg2, oCreationOuvertures.VectASur2, oCreationOuvertures.VectBSur2);

                                m_contentCommande.Control = oCreationAttribOuv;
                                m_contentCommande.FullTitle = oCreationAttribOuv.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                        else if (type == TypeCommande.TaltenexAltitudes)
                        {
                            var oActions = m_contentCommande.Control as Actions;

                            if (oActions != null)
                            {
                                // The altitude step needs only the data from Actions.
                                var oAlti = new Altitudes(laView, oActions.TheData);

                                m_contentCommande.Control = oAlti;
                                m_contentCommande.FullTitle = oAlti.Text;
                                m_commandeEnCours = type;
                                m_dockingManager.ShowContent(m_contentCommande);

                                // on sélectionne en fonction de la structure du projet
                                laView.InitialiserLesSelectionnes();

                                return true;
                            }
                        }
                    }
                }

                // annulation des commandes en cours
                FinCommande(false, null);
            }
            catch (Exception exc)
            {
                Program.GererException(exc);
                // After the error is reported, an exception gives true, the same value as a step
                // that opened, and the command is not cancelled here.
                return true;
            }

            return false;
        }

        #endregion

        // Bouton options
        private void toolStripButtonOptions_Click(object sender, EventArgs e)
        {
            // After the modal options dialog closes, every open view is refreshed: its selection
            // is rebuilt and its background is redrawn, so new options take effect.
            var oOption = new Options.Options();
            oOption.ShowDialog(this);

            if (ZoneDesVues != null)
            {
                ArrayList alP;
                // Entries that are not PanelView are skipped.
                ZoneDesVues.GetListPanel(out alP);

                foreach (object oP in alP)
                {
                    var panel = oP as PanelView;

                    if (panel != null)
                    {
                        panel.InitialiserLesSelectionnes();
                        panel.MAJBackground();
                    }
                }
            }
        }

        // Bouton quitter
        private void toolStripButtonQuit_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Bouton à propos
        private void toolStripButtonAbout_Click(object sender, EventArgs e)
        {
            var box = new AboutBox();
            box.ShowDialog(this);
        }

        // Aide / Document
        private void radButtonElementAideSommaire_Click(object sender, EventArgs e)
        {
            // The help file is looked for in the application's startup folder and opened on a
            // fixed topic. A missing file only shows a message.
            string strAide = @"\TalteNex_fr.chm";

            string strAideFile = Application.StartupPath + strAide;

            if (File.Exists(strAideFile))
            {
                Help.ShowHelp(this, strAideFile, "/Web_VizConvert.htm");
            }
            else
            {
                MessageBox.Show(Commun.ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"));
            }
        }

        //Aide / Site web
        private void radButtonElementAideSiteWeb_Click(object sender, EventArgs e)
        {
            // Opens the address through the shell's default handler.
            System.Diagnostics.Process.Start(@"http://www.produit.example/");
        }

        /// <summary>
        /// Méthode de dessin générique "par dessus" du panelView
        /// </summary>
        /// <param name="currentView"></param>
        public void Dessiner(PanelView currentView)
        {
            // Extra drawing is done only while a command runs. The view's own drawing is left to
            // the view, and the panel draws on top.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        comGen.Dessiner(currentView);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode de validation d'une selection par click sur un élément graphique
        /// </summary>
        /// <param name="theView"></param>
        /// <param name="elt"></param>
        /// <returns>true si la sélection est autorisée</returns>
        public bool SelectionAutorisee(PanelView currentView, ElementRef elt, Vect2D click, bool bDejaSelectionne)
        {
            // With no command, or a panel that is not a Com_Generic, every selection is allowed.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        return comGen.AutoriserSelection(currentView, elt, click, bDejaSelectionne);
                    }
                }
            }

            // pas de restrictions
            return true;
        }

        /// <summary>
        /// Méthode de validation de la fenetre de selection
        /// </summary>
        /// <param name="theView"></param>
        /// <returns>true si le multiselection est autorisée</returns>
        public bool EstModeMultiSelection(PanelView currentView)
        {
            // Without a command panel, multi-selection stays off.
            bool bRet = false;

            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        bRet = comGen.ModeMultiSelection(currentView);
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Méthode de validation pour décomposer les polygones en marge pour faciliter la sélection
        /// </summary>
        /// <param name="theView"></param>
        /// <returns>true si le mode discretisé est autorisé</returns>
        public bool EstModeDecompositionPolygones(PanelView currentView)
        {
            // Without a command panel, polygons are not split up for selection.
            bool bRet = false;

            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        bRet = comGen.DecompositionPolygones(currentView);
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Méthode de notification de changement de la selection d'un élément graphique
        /// </summary>
        /// <param name="theView"></param>
        /// <param name="elt"></param>
        public bool SelectionAChangee(PanelView currentView, ElementRef elt, bool bAdd, Vect2D? ptClick)
        {
            // Returning true is the default result when no command panel handles the change.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        return comGen.ChangementSelection(currentView, elt, bAdd, ptClick);
                    }
                }
            }

            // si pas de margmentation d'élément alors défaut
            return true;
        }

        /// <summary>
        /// Méthode de validation selection dans une vue : indique que le click est toujours obtenu et qu'il faut casser le système de sélection
        /// </summary>
        /// <param name="theView"></param>
        /// <param name="click"></param>
        public bool ToujoursObtenirLeClick(PanelView currentView)
        {
            // False leaves the normal selection handling in place when no command runs.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        return comGen.ToujoursObtenirLeClick(currentView);
                    }
                }
            }

            // laisse le système normal
            return false;
        }

        /// <summary>
        /// Méthode de notification de changement de la selection d'un élément graphique
        /// </summary>
        /// <param name="theView"></param>
        /// <param name="click"></param>
        public bool SelectionPoint(PanelView currentView, Vect2D click)
        {
            // Without a command panel, point selection gets the default result, true.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        return comGen.SelectionPoint(currentView, click);
                    }
                }
            }

            // si pas de margmentation d'élément alors défaut
            return true;
        }

        /// <summary>
        /// Méthode de validation de selection d'un élément graphique
        /// </summary>
        /// <param name="theView"></param>
        /// <param name="elt"></param>
        /// <returns>true si l'élément est déjà sélectionné</returns>
        public bool EstSelectionne(PanelView currentView, ElementRef elt)
        {
            // With no command running, no element counts as selected through this hook.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        return comGen.EstSelectionne(currentView, elt);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Méthode de notification des élémts ajoutés d'un document graphique
        /// </summary>
        /// <param name="currentView"></param>
        public void ElementsAjoutes(PanelView currentView, ref System.Collections.Generic.List<D2ElementStruct> collecEltStruct)
        {
            // The list is passed by reference so that the running command can change it. With no
            // command, it is left as it is.
            if (m_commandeEnCours != TypeCommande.Aucune)
            {
                if (m_contentCommande != null)
                {
                    Com_Generic comGen = m_contentCommande.Control as Com_Generic;

                    if (comGen != null)
                    {
                        comGen.ElementsAjoutes(currentView, ref collecEltStruct);
                    }
                }
            }
        }
    }
}
