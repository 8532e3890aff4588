/*
 * Main ribbon form logic for window activation, menus, layout persistence, 3D device state and
 * small helpers. When the application loses or regains activation, it recolours the view tab
 * captions so that the views of the running command stand out, and a privately posted message
 * brings the form to the front. The title and the ribbon's start and quick-access menus are built
 * from licence and project state read through PontTalteNex. Quick-access visibility is saved per
 * item as 0/1 flags under "Interface" keys of the form "Tb_Ruban_" plus the item text in
 * M_iniParam. The docking layout, toolbar dock side and quick-access position are kept in a
 * portrait XML file and a landscape XML file, which are swapped when the display orientation
 * changes. The file also computes enable and check states for the 3D measuring device actions from
 * the "AppareilMesure" setting, and applies the configured icon and menu sizes.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Security.Principal;
using System.Resources;
using System.Xml;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Common;
using Commun;
using Commun.Various.AppSettings.Profile;
using TalteNex;
using TalteNex.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using Telerik.WinControls;
using Telerik.WinControls.UI.Data;

namespace TalteNex;

public partial class FormPrincipale : Telerik.WinControls.UI.RadRibbonForm
{
    //********************************************************************************//
    //      Général
    //********************************************************************************//
    protected override void WndProc(ref Message m)
    {
        // Message 28 is WM_ACTIVATEAPP, where a zero WParam means the application is losing
        // activation; 32769 is WM_APP + 1, posted by ActivatePrincipale (Mono sends WM_USER + 1, 1025,
        // as its own mouse-enter message).
        switch (m.Msg)
        {
            case 28:
                if (m.WParam == IntPtr.Zero)
                {
                    // BeginInvoke queues the recolouring on the form's thread, so it runs after
                    // this message has been handled instead of inside WndProc.
                    BeginInvoke(new Action(() =>
                    {
                        // Every page tab is first reset to gray. The command's views are then
                        // re-marked, so after the reset only those views keep the LightGray
                        // highlight.
                        clientView.SetAllPagesTextBackColor(Color.Empty, Color.Empty, Color.Gainsboro);

                        // Vues de la commande en cours
                        IntPtr refView = PontTalteNex.GetVueCommande();
                        // A zero handle means no command view exists, so nothing is re-marked for
                        // the main view.
                        if (refView != IntPtr.Zero)
                        {
                            clientView.SetPageTextBackColor(Color.LightGray, SystemColors.ActiveCaptionText, refView);
                        }
                        if (m_contentCommande?.Control is Com_Generic commande)
                        {
                            // The secondary view can return a handle before it has been opened, so
                            // it is highlighted only when bDejaOuverte is true.
                            refView = commande.ObtenirVueSecondaire(out bool bDejaOuverte);
                            if (refView != IntPtr.Zero && bDejaOuverte)
                            {
                                clientView.SetPageTextBackColor(Color.LightGray, SystemColors.ActiveCaptionText, refView);
                            }
                        }
                    }));
                }
                else
                {
                    // On gaining activation, the highlight is recomputed by
                    // MiseEnEvidenceDesVuesDeCommandeEnCours, which is also deferred through
                    // BeginInvoke.
                    BeginInvoke(new Action(MiseEnEvidenceDesVuesDeCommandeEnCours));
                }
                break;

            case 32769:
                Activate();
                break;
        }

        // Default processing still runs for every message, including the two handled above, so
        // activation and painting behave normally.
        base.WndProc(ref m);
    }

    public void ActivatePrincipale()
    {
        // Posting queues the message, so Activate runs later from the form's message loop through
        // the 32769 case in WndProc rather than inside the caller.
        PostMessage(Handle, 32769u, IntPtr.Zero, IntPtr.Zero);
    }

    private void DockingManager_TabControlCreated(Crownwood.DotNetMagic.Controls.TabControl tt)
    {
        // Every tab control the docking manager creates gets 26x26 images, whatever the configured
        // toolbar icon size.
        tt.ImageSize = new Size(26, 26);
    }

    /// <summary>
    /// The title is built by appending parts in a fixed order: base name, optional edition suffix,
    /// then " - " plus the evaluation text, the project name and the command title. For example, a
    /// complete version in evaluation with project P open and no command gives "&lt;base&gt; -
    /// &lt;eval text&gt; - P".
    /// </summary>
    private void MajTitreAppli()
    {
        // Titre de l'application
        if (PontTalteNex.EstVersionComplete())
        {
            Text = "Viz'All";
        }
        else
        {
            Text = "Viz'All " + ResourceLoader.LoadString("IDS_EDITION_BUREAU");
        }
        if (PontTalteNex.EstEvaluation())
        {
            Text += " - " + ResourceLoader.LoadString("IDS_VERSION_EVAL");
        }
        if (PontTalteNex.ProjetEstOuvert())
        {
            Text += " - " + PontTalteNex.NomProjet();
        }
        // The command title is appended only while a command is running and its docking content
        // exists, so the title reverts once m_enumCommande returns to AUCUNE.
        if (m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE && m_contentCommande != null)
        {
            Text += " - " + m_contentCommande.FullTitle;
        }
    }

    /// <summary>
    /// Returns null both when the tree content was never created and when its control is not a
    /// TreeProjet, so callers must check for null.
    /// </summary>
    public TreeProjet GetTreeProjet()
    {
        if (contentTree != null)
        {
            return contentTree.Control as TreeProjet;
        }
        return null;
    }

    /// <summary>
    /// With bOnlyVisible false, the panel is returned even while hidden. With true, a hidden panel
    /// yields null, the same as an uncreated one.
    /// </summary>
    public Proprietes GetProprietes(bool bOnlyVisible)
    {
        if (contentProprietes != null)
        {
            if (!bOnlyVisible || contentProprietes.Visible)
            {
                return contentProprietes.Control as Proprietes;
            }
        }
        return null;
    }

    /// <summary>
    /// Portrait maps to DockingManagerPO.xml and landscape to DockingManagerPA.xml, both in the
    /// user folder. SystemEvents_DisplaySettingsChanged uses the same two names.
    /// </summary>
    private string GetConfigXmlName(bool bPortrait)
    {
        if (bPortrait)
        {
            return GetUserPath() + "\\DockingManagerPO.xml";
        }
        return GetUserPath() + "\\DockingManagerPA.xml";
    }

    public void TreeIsActif(bool bActif)
    {
        // Only stores the flag; nothing else is updated here.
        m_TreeIsActif = bActif;
    }

    //********************************************************************************//
    //      Contextuel du bouton option du ruban
    //********************************************************************************//
    private void radRibbonStartMenu_DropDownOpening(object sender, EventArgs e)
    {
        // In evaluation, the options button offers licence registration or purchase; otherwise it
        // offers licence management. Each case has its matching embedded image.
        if (PontTalteNex.EstEvaluation())
        {
            this.radRibbonBar.OptionsButton.Text = ResourceLoader.LoadString("IDS_ENREGISTRER_PROTECT");
            this.radRibbonBar.OptionsButton.Image = (Image)ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Images.licence-acheter-32x32.png", new Point(0, 0));
        }
        else
        {
            this.radRibbonBar.OptionsButton.Text = ResourceLoader.LoadString("IDS_GERER_PROTECT");
            this.radRibbonBar.OptionsButton.Image = (Image)ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Images.licence-gestion-32x32.png", new Point(0, 0));
        }
        if (PontTalteNex.EstVersionComplete())
        {
            this.radMenuItemNew.Visibility = ElementVisibility.Visible;
        }
        else
        {
            this.radMenuItemNew.Visibility = ElementVisibility.Collapsed;
        }
        // With a project open, Save and Save As are shown but disabled while any command runs,
        // "complete project" follows m_bProjetSave, and rename/delete are hidden. Without a
        // project the visibility is reversed and the close entry with its separator disappears.
        if (PontTalteNex.ProjetEstOuvert())
        {
            this.radMenuItemEnregistrer.Visibility = ElementVisibility.Visible;
            this.radMenuItemEnregistrer.Enabled = m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE;
            this.radMenuItemEnregistrerSous.Visibility = ElementVisibility.Visible;
            this.radMenuItemEnregistrerSous.Enabled = m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE;
            this.radMenuItemProjetCompleter.Visibility = ElementVisibility.Visible;
            this.radMenuItemProjetCompleter.Enabled = m_bProjetSave;
            this.radMenuItemProjetRenommer.Visibility = ElementVisibility.Collapsed;
            this.radMenuItemProjetSupprimer.Visibility = ElementVisibility.Collapsed;

            this.radMenuSeparatorItemAvantFermer.Visibility = ElementVisibility.Visible;
            this.radMenuItemFermerProjet.Visibility = ElementVisibility.Visible;
        }
        else
        {
            this.radMenuItemEnregistrer.Visibility = ElementVisibility.Collapsed;
            this.radMenuItemEnregistrerSous.Visibility = ElementVisibility.Collapsed;
            this.radMenuItemProjetCompleter.Visibility = ElementVisibility.Collapsed;
            this.radMenuItemProjetRenommer.Visibility = ElementVisibility.Visible;
            this.radMenuItemProjetSupprimer.Visibility = ElementVisibility.Visible;
            
            this.radMenuSeparatorItemAvantFermer.Visibility = ElementVisibility.Collapsed;
            this.radMenuItemFermerProjet.Visibility = ElementVisibility.Collapsed;
        }
    }
    //********************************************************************************//
    //      Événement sur la barre d'outils d'accès rapide
    //********************************************************************************//
    private void radRibbonQuickTBMenu_DropDownOpened(object sender, EventArgs e)
    {
        // Items are trimmed from index 6 down to 0, so each removal never shifts the indices still
        // to be examined. Kept items get a Click handler that stores their checked state. Any
        // exception thrown while trimming is caught and ignored.
        if (sender is RadQuickAccessOverflowButton but && but != null)
        {
            try
            {
                // The last overflow entry is removed and the new last one is relabelled, before
                // the indexed items below are examined.
                but.Items.RemoveAt(but.Items.Count - 1);
                but.Items[but.Items.Count - 1].Text = "Avant / Après le ruban";
                bool bVersionComplete = PontTalteNex.EstVersionComplete();
                bool bOuvert = PontTalteNex.ProjetEstOuvert();
                // The device type defaults to 1 when the setting is absent. Types 2 and 3 are the
                // values Initialiserle3D turns into a device object.
                int iTypeAppareil = M_iniParam.GetValue("General", "AppareilMesure", 1);
                // Item 6 survives only with a project open, a complete version, device type 2 or 3
                // and a non-null LeDisto3D. For example, type 2 leaves LeDisto3D null, so the item
                // is removed.
                if (bOuvert && bVersionComplete)
                {
                    if (iTypeAppareil == 2 || iTypeAppareil == 3)
                    {
                        if (LeDisto3D != null)
                        {
                            but.Items[6].Click += radQuickTBElement_Click;
                        }
                        else
                        {
                            but.Items.Remove(but.Items[6]);
                        }
                    }
                    else
                    {
                        but.Items.Remove(but.Items[6]);
                    }
                }
                else
                {
                    but.Items.Remove(but.Items[6]);
                }
                // Item 5 uses the same four conditions as item 6.
                if (bOuvert && bVersionComplete)
                {
                    if (iTypeAppareil == 2 || iTypeAppareil == 3)
                    {
                        if (LeDisto3D != null)
                        {
                            but.Items[5].Click += radQuickTBElement_Click;
                        }
                        else
                        {
                            but.Items.Remove(but.Items[5]);
                        }
                    }
                    else
                    {
                        but.Items.Remove(but.Items[5]);
                    }
                }
                else
                {
                    but.Items.Remove(but.Items[5]);
                }
                // Item 4 needs an open project, a complete version and type 2 or 3, but no
                // LeDisto3D.
                if (bOuvert && bVersionComplete)
                {
                    if (iTypeAppareil == 2 || iTypeAppareil == 3)
                    {
                        but.Items[4].Click += radQuickTBElement_Click;
                    }
                    else
                    {
                        but.Items.Remove(but.Items[4]);
                    }
                }
                else
                {
                    but.Items.Remove(but.Items[4]);
                }
                // Item 3 needs only a complete version and type 2 or 3.
                if (bVersionComplete)
                {
                    if (iTypeAppareil == 2 || iTypeAppareil == 3)
                    {
                        but.Items[3].Click += radQuickTBElement_Click;
                    }
                    else
                    {
                        but.Items.Remove(but.Items[3]);
                    }
                }
                else
                {
                    but.Items.Remove(but.Items[3]);
                }
                // Item 2 is kept only for a complete version with device type 0.
                if (bVersionComplete && iTypeAppareil == 0)
                {
                    but.Items[2].Click += radQuickTBElement_Click;
                }
                else
                {
                    but.Items.Remove(but.Items[2]);
                }
                // Item 1 depends only on a project being open. Item 0 is always kept.
                if (bOuvert)
                {
                    but.Items[1].Click += radQuickTBElement_Click;
                }
                else
                {
                    but.Items.Remove(but.Items[1]);
                }
                but.Items[0].Click += radQuickTBElement_Click;
            }
            catch { }
        }
    }

    private void radQuickTBElement_Click(object sender, EventArgs e)
    {
        if (sender is RadMenuItem item && item != null)
        {
            // The key is built from the displayed item text, and LoadConfigDockDialog reads the
            // same "Tb_Ruban_" keys, so a change of item text changes which key applies.
            M_iniParam.SetValue("Interface", "Tb_Ruban_" + item.Text, item.IsChecked ? 1 : 0);
        }
        return;
    }

    //********************************************************************************//
    //      Activer/Désactiver les commandes du ruban en fonction de l'appareil de mesure
    //********************************************************************************//
    protected void EnableActionOnAppareilMesure(ref bool bDeplaceEnable, ref bool bDeplaceCheck, ref bool bLaserEnable, ref bool bMesureEnable)
    {
        // All four outputs start false, so any branch that is not reached leaves its action
        // disabled and unchecked.
        bLaserEnable = false;
        bMesureEnable = false;
        bDeplaceEnable = false;
        bDeplaceCheck = false;
        if (LeDisto3D != null)
        {
            // The laser is enabled whenever the device check with argument 1 succeeds. Measuring
            // additionally needs a running Com_Generic command meant for the 3D device that allows
            // measuring.
            bLaserEnable = UnAppareil3DEstActifEtConnecte(1);
            if (UnAppareil3DEstActifEtConnecte(1) && m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE && m_contentCommande != null)
            {
                bMesureEnable = m_contentCommande.Control is Com_Generic com && com.EstUneCommandePourAppareil3D() && com.EnableMesureAppareil3D();
            }
            else
            {
                bMesureEnable = false;
            }
        }
        // The move state depends on a separate device check with argument 0, independent of
        // LeDisto3D being non-null.
        if (UnAppareil3DEstActifEtConnecte(0))
        {
            if (m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE && m_contentCommande != null)
            {
                bDeplaceEnable = false;
                if (m_contentCommande.Control is Com_Generic commande && commande != null)
                {
                    // During a command, moving is allowed only when the command accepts the
                    // device, allows moving and no superposed command is running. The active view
                    // must also be either the command's main view or its secondary view.
                    if (commande.EstUneCommandePourAppareil3D() && commande.EnableDeplaceAppareil3D() && CommandeSuperposeeEncours() == false)
                    {
                        IntPtr refPanel = PontTalteNex.GetVueCommande();
                        bDeplaceEnable = (refPanel == clientView.GetRefVueActive()) || clientView.GetRefVueActive() == commande.ObtenirVueSecondaire(out bool bVueDejaOuverte);
                    }
                }
                // The checked state is set whenever a command runs, even if the control is not a
                // Com_Generic. It is true only for the two placement commands.
                bDeplaceCheck = m_enumCommande == VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE || m_enumCommande == VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_FACADE;
            }
            else
            {
                Crownwood.DotNetMagic.Controls.TabPage refPage = clientView.GetActiveView();
                if (refPage != null && !clientView.VueActiveEst3D())
                {
                    // Because && binds tighter than ||, this reads as (a room view that is scaled)
                    // or (a facade view). A facade view enables moving without any scale check.
                    bDeplaceEnable = (clientView.VueActiveEstUnePiece() && PontTalteNex.PieceEstMiseAEchelle((IntPtr)refPage.Tag) == true || clientView.VueActiveEstUneFacade());
                }
                else
                {
                    bDeplaceEnable = false;
                }
                bDeplaceCheck = false;
            }
        }
    }

    public bool IsAdministrator()
    {
        // Tests whether the current Windows identity is in the built-in Administrators role. Under
        // UAC, a non-elevated process reports false.
        return (new WindowsPrincipal(WindowsIdentity.GetCurrent())).IsInRole(WindowsBuiltInRole.Administrator);
    }

    private void Initialiserle3D()
    {
        int iTypeAppareil = M_iniParam.GetValue("General", "AppareilMesure", 1);
        // Type 3 creates a Disto3D and type 2 a Telemetre3D, and each branch nulls the other field
        // so only one device object exists. Any other type leaves both fields as they were.
        if (iTypeAppareil == 3)
        {
            LeTelemetre3D = null;
            LeDisto3D = new Disto3D();
            LeDisto3D.AttenteDeReceptionInfos(m_delegateReceptionAppareil3D);
        }
        else if (iTypeAppareil == 2)
        {
            LeDisto3D = null;
            LeTelemetre3D = new Telemetre3D();
            LeTelemetre3D.AttenteDeReceptionInfos(m_delegateReceptionAppareil3D);
        }
    }

    public void PositionnerDelegateReceptionLeica3D()
    {
        // Re-registers the reception delegate on whichever device exists, checking LeDisto3D
        // first. With neither device present it does nothing.
        if (LeDisto3D != null)
        {
            LeDisto3D.AttenteDeReceptionInfos(m_delegateReceptionAppareil3D);
        }
        else if (LeTelemetre3D != null)
        {
            LeTelemetre3D.AttenteDeReceptionInfos(m_delegateReceptionAppareil3D);
        }
    }

    //********************************************************************************//
    //      Load et Back pour les barres d'outils et le docking manager
    //********************************************************************************//
    private void LoadConfigDockDialog(string strFileConfig)
    {
        // When the file is missing nothing is loaded, but UpdateOnIdle still runs at the end.
        if (File.Exists(strFileConfig) == true)
        {
            dockingManager.LoadConfigFromFile(strFileConfig);
            Xml settings = new()
            {
                Name = strFileConfig
            };
            if (toolStripAffichage != null)
            {
                // A missing or unrecognised dock value falls back to Left. The accepted strings
                // match DockStyle names written by SaveConfigDockDialog.
                string strDockMode = settings.GetValue("Tb_Affichage", "Dock", "Left");
                switch (strDockMode)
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
            if (radRibbonBar != null)
            {
                // The quick-access position defaults to above the ribbon when the key is absent.
                radRibbonBar.RibbonBarElement.QuickAccessToolbarBelowRibbon = settings.GetValue("Tb_Ruban", "Below", false);

                // Each quick-access item defaults to 1, meaning shown. A stored 0 hides it both on
                // the element and in the toolbar's item visibility. A stored 1 does not re-show an
                // item already hidden.
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementOuvrir.Text, 1) == 0)
                {
                    radQuickTBElementOuvrir.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radQuickTBElementOuvrir, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementEnregistrer.Text, 1) == 0)
                {
                    radQuickTBElementEnregistrer.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radQuickTBElementEnregistrer, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementBluetooth.Text, 1) == 0)
                {
                    radToggleQuickTBElementBluetooth.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radToggleQuickTBElementBluetooth, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementDisto3D.Text, 1) == 0)
                {
                    radToggleQuickTBElementDisto3D.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radToggleQuickTBElementDisto3D, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementDeplacerAppareil3D.Text, 1) == 0)
                {
                    radToggleQuickTBElementDeplacerAppareil3D.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radToggleQuickTBElementDeplacerAppareil3D, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementLaserDisto3D.Text, 1) == 0)
                {
                    radQuickTBElementLaserDisto3D.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radQuickTBElementLaserDisto3D, false);
                }
                if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementMesurerDisto3D.Text, 1) == 0)
                {
                    radQuickTBElementMesurerDisto3D.Visibility = ElementVisibility.Collapsed;
                    radRibbonBar.RibbonBarElement.QuickAccessToolBar.SetItemVisibility(radQuickTBElementMesurerDisto3D, false);
                }
            }
        }
        THIS.UpdateOnIdle();
    }

    private void SaveConfigDockDialog(string strFileConfig)
    {
        // The docking layout is written first, then the toolbar keys are stored under the same
        // file name, matching the reading order in LoadConfigDockDialog.
        dockingManager.SaveConfigToFile(strFileConfig);
        Xml settings = new()
        {
            Name = strFileConfig
        };
        if (toolStripAffichage != null)
        {
            // Dock is saved with ToString, so Top, Right, Bottom and Left round-trip. Fill or None
            // would load back as Left.
            settings.SetValue("Tb_Affichage", "Dock", toolStripAffichage.Dock.ToString());
        }
        if (radRibbonBar != null)
        {
            settings.SetValue("Tb_Ruban", "Below", radRibbonBar.RibbonBarElement.QuickAccessToolbarBelowRibbon);
        }
    }

    //********************************************************************************//
    //      Gérer les config portrait/paysage
    //********************************************************************************//
    private bool ModePortrait()
    {
        // Only Height < Width counts as landscape, so a square screen is portrait. For example,
        // 1920x1080 gives landscape and 1080x1920 gives portrait, measured on the screen holding
        // the form.
        bool bPortrait = true;
        // Determine the size of the screen
        Rectangle r = Screen.GetBounds(this);
        if (r.Height < r.Width)
        {
            bPortrait = false;
        }
        return bPortrait;
    }

    private void SystemEvents_DisplaySettingsChanged(object sender, EventArgs e)
    {
        try
        {
            // Layout swapping happens only while DockDynamiqueHierarchie is nonzero, which is the
            // default.
            if (M_iniParam.GetValue("Interface", "DockDynamiqueHierarchie", 1) != 0)
            {
                bool bPortraitOld = M_iniParam.GetValue("Interface", "Portait", 0) != 0;
                bool bPortraitNew = ModePortrait();
                // The key name "Portait" is stored as written. It is updated on every display
                // change, even when the orientation stays the same.
                M_iniParam.SetValue("Interface", "Portait", bPortraitNew ? 1 : 0);
                // On a change, the current layout is saved to the old orientation's file before
                // the new one is loaded. For example, landscape to portrait saves PA and then
                // loads PO. Errors are swallowed.
                if (bPortraitOld != bPortraitNew)
                {
                    if (bPortraitNew)
                    {
                        SaveConfigDockDialog(GetUserPath() + "\\DockingManagerPA.xml");
                        LoadConfigDockDialog(GetUserPath() + "\\DockingManagerPO.xml");
                    }
                    else
                    {
                        SaveConfigDockDialog(GetUserPath() + "\\DockingManagerPO.xml");
                        LoadConfigDockDialog(GetUserPath() + "\\DockingManagerPA.xml");
                    }
                }
            }
        }
        catch { }
    }

    //********************************************************************************//
    //      Gérer la TAILLE DES SYMBOLES des BARRES D'OUTILS et des DOCKS
    //********************************************************************************//
    private void TenirCompteTailleIcones()
    {
        // The icon size defaults to 32, giving square 32x32 images for the toolbar and the tree.
        int iSizeIcones = M_iniParam.GetValue("Interface", "TailleBarreIcone", 32);
        Size sizeico = new(iSizeIcones, iSizeIcones);
        toolStripAffichage.ImageScalingSize = sizeico;
        // Nudging the width up and back leaves it unchanged but makes the strip resize again with
        // the new image size.
        toolStripAffichage.Width++;
        toolStripAffichage.Width--;
        TreeProjet tree = GetTreeProjet();
        tree?.ChangerTailleIcones(sizeico);
    }

    private void TenirCompteTailleMenus()
    {
        // Changer la police et la taille des images des menus contextuels
        int iSizeTexte = M_iniParam.GetValue("Interface", "TailleTexte", 8);
        // The menu icon side is derived from the text size: the default 8 gives 17x17, and 10
        // gives 21x21.
        int iSizeIco = 2 * iSizeTexte + 1;
        Size sizeico = new(iSizeIco, iSizeIco);
        // Each font keeps its current family name, and the size argument is in points.
        contextMenuSurToolbarAffichage.Font = new Font(contextMenuSurToolbarAffichage.Font.Name, iSizeTexte);
        contextMenuSurToolbarAffichage.ImageScalingSize = sizeico;
        // Each drop-down menu is updated only if its button exists, so missing ribbon buttons are
        // skipped.
        if (radDropDownButtonElementSupprimerContraintes != null)
        {
            radDropDownButtonElementSupprimerContraintes.DropDownMenu.Font = new Font(radDropDownButtonElementSupprimerContraintes.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementSupprimerContraintes.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementCreerContourExterieur != null)
        {
            radDropDownButtonElementCreerContourExterieur.DropDownMenu.Font = new Font(radDropDownButtonElementCreerContourExterieur.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementCreerContourExterieur.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementMonterOssature != null)
        {
            radDropDownButtonElementMonterOssature.DropDownMenu.Font = new Font(radDropDownButtonElementMonterOssature.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementMonterOssature.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementEtqCreerToutes != null)
        {
            radDropDownButtonElementEtqCreerToutes.DropDownMenu.Font = new Font(radDropDownButtonElementEtqCreerToutes.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementEtqCreerToutes.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementEtqSupp != null)
        {
            radDropDownButtonElementEtqSupp.DropDownMenu.Font = new Font(radDropDownButtonElementEtqSupp.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementEtqSupp.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementEtqSuivantDescrip != null)
        {
            radDropDownButtonElementEtqSuivantDescrip.DropDownMenu.Font = new Font(radDropDownButtonElementEtqSuivantDescrip.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementEtqSuivantDescrip.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementExportGraphique != null)
        {
            radDropDownButtonElementExportGraphique.DropDownMenu.Font = new Font(radDropDownButtonElementExportGraphique.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementExportGraphique.DropDownMenu.ImageScalingSize = sizeico;
        }
        if (radDropDownButtonElementExportProjet != null)
        {
            radDropDownButtonElementExportProjet.DropDownMenu.Font = new Font(radDropDownButtonElementExportProjet.DropDownMenu.Font.Name, iSizeTexte);
            radDropDownButtonElementExportProjet.DropDownMenu.ImageScalingSize = sizeico;
        }
        // Only views that report themselves as 2D and are PanelView2D instances get resized. The
        // running command's menus and the tree follow.
        List<PanelView> lstPv = clientView.RechercheLesVues();
        if (lstPv != null)
        {
            foreach (PanelView pv in lstPv)
            {
                if (pv.EstUneVue2D())
                {
                    if (pv is PanelView2D pv2d)
                    {
                        pv2d.ChangerTailleMenus(iSizeTexte, sizeico);
                    }
                }
            }
        }
        if (Commande != VizaLien.VizaPont.enumCommande.AUCUNE && m_contentCommande != null)
        {
            if (m_contentCommande.Control is Com_Generic com && com != null)
            {
                com.ChangerTailleMenus(iSizeTexte, sizeico);
            }
        }
        TreeProjet tree = GetTreeProjet();
        tree?.ChangerTailleMenus(iSizeTexte, sizeico);
    }

    //********************************************************************************//
    //      Propriété et fonctions utiles
    //********************************************************************************//
    public VizaLien.VizaPont.enumCommande Commande
    {
        // Read-only access to the running command. It is AUCUNE when no command is active.
        get { return m_enumCommande; }
    }

    /// <summary>
    /// The overloads without a title use the fixed application name as the caption. Those with a
    /// title pass it through unchanged.
    /// </summary>
    public static DialogResult ShowMessage(string strTexte, MessageBoxButtons btns, MessageBoxIcon icon, MessageBoxDefaultButton defaultBtn)
    {
        return MessageBox.Show(strTexte, "Viz'All", btns, icon, defaultBtn);
    }

    public static DialogResult ShowMessage(string strTexte, string strTitre, MessageBoxButtons btns, MessageBoxIcon icon, MessageBoxDefaultButton defaultBtn)
    {
        return MessageBox.Show(strTexte, strTitre, btns, icon, defaultBtn);
    }

    public static DialogResult ShowMessage(string strTexte, MessageBoxButtons btns)
    {
        return MessageBox.Show(strTexte, "Viz'All", btns);
    }


    public static DialogResult ShowMessage(string strTexte, string strTitre, MessageBoxButtons btns)
    {
        return MessageBox.Show(strTexte, strTitre, btns);
    }


    public static DialogResult ShowMessage(string strTexte)
    {
        return MessageBox.Show(strTexte, "Viz'All");
    }


    public static DialogResult ShowMessage(string strTexte, string strTitre)
    {
        return MessageBox.Show(strTexte, strTitre);
    }

    public static bool CompareNoCase(string str1, string str2)
    {
        // Uses an ordinal, case-insensitive comparison, so two nulls count as equal and null
        // against any string gives false.
        if (string.Compare(str1, str2, StringComparison.OrdinalIgnoreCase) == 0)
        {
            return true;
        }
        return false;
    }

    public static string GetTexteLangue(short siNumero)
    {
        // Maps 1 to "de", 3 to "es" and 5 to "en". Every other value, including 0, 2 and 4, yields
        // "fr".
        if (siNumero == 1)
        {
            return "de";
        }
        else if (siNumero == 3)
        {
            return "es";
        }
        else if (siNumero == 5)
        {
            return "en";
        }
        else
        {
            return "fr";
        }
    }

    public static string GetTexteLangue()
    {
        // Uses the static M_siLangue, so the result follows whatever language is currently stored
        // there.
        return GetTexteLangue(M_siLangue);
    }
}
