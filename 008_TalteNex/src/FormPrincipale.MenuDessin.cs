/*
 * Drives the drawing-related menu items of the main form. Most click handlers start a drawing
 * command through DebutCommande. The matching update handlers set each item's visible, enabled and
 * checked states from four sources: the active view, the running command held in m_enumCommande,
 * project data queried through PontTalteNex, and the measuring-device setting in M_iniParam.
 * Contour items act on the data item of the active level panel: creation and copy are offered only
 * while the level has no contour, modification and deletion only once it has one. Importing a
 * contour runs an external converter on the saved project file and waits for it to finish. The 3D
 * device handlers connect or disconnect LeDisto3D after checking that its companion software runs,
 * then reset the station position and notify the open command panel.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Diagnostics;

using Telerik.WinControls.UI;
using Telerik.WinControls;

using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;

using Commun;
using Commun.XD2Components;
using XD2Components = Commun.XD2Components;

using VizaLien;
using TalteNex.Forms;


using Commun.Various;
using Commun.Various.AppSettings;
using Commun.Various.AppSettings.Profile;

using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace TalteNex 
{
    public partial class FormPrincipale : RadRibbonForm
    {
        #region Menu sup - Cote

        /// <summary>
        /// Sets only the enabled state of the item: it is never hidden or checked here, whatever
        /// the view or the running command.
        /// </summary>
        public void menuSupCote_Update(object sender)
        {
            // Starts false, so any failed condition leaves the item disabled, including the case
            // of no active view.
            bool bActifIn = false;
            IntPtr refVue = this.clientView.GetRefVueActive();

            // Enabled only with no command running, in a 2D view that is neither a canvas nor a
            // wall elevation, and when the selection is of type COTE.
            if ((this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE) 
                && (refVue != IntPtr.Zero)
                && (!this.clientView.VueActiveEst3D())           
                && (!this.clientView.VueActiveEstUnCanevas())    
                && (!this.clientView.VueActiveEstUneParoiElevation())            
                ) 
            {
                // Thanks to the && chain above, GetTypeSelection is only reached with a non-zero
                // view reference on an idle 2D view.
                bActifIn = (FormPrincipale.PontTalteNex.GetTypeSelection(refVue, true) == VizaLien.VizaPont.enumTypeObjet.COTE);
            }

            XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
        }

        #endregion

        #region menuCreerContour

        /// <summary>
        /// Starts the automatic outer-contour command, passing a zero reference and a zero
        /// argument, the same call shape the other drawing commands in this file use.
        /// </summary>
        public void menuCreerContourAuto_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.CONTOUR_EXT_AUTO, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Shows the item only on a level view. There, while no command runs, it is enabled when
        /// three things hold: the level's data item exists, the view is 2D, and the item has no
        /// contour yet. The project tree must also either list the item with children or not list
        /// it at all. While a command runs, the item is disabled and is checked only if that
        /// command is CONTOUR_EXT_AUTO.
        /// </summary>
        public void menuCreerContourAuto_Update(object sender)
        {
            if (this.clientView.VueActiveEstUnNiveau())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                {
                    bool bActifIn = false;
                    PanelView panelActif = this.clientView.GetPanelActive();

                    // ContourExiste comes last in the chain, so PontTalteNex is only asked about a
                    // non-zero data item in a 2D view.
                    if ((panelActif != null) 
                        && (panelActif.DataItem != System.IntPtr.Zero)
                        && (!this.clientView.VueActiveEst3D())
                        && (!FormPrincipale.PontTalteNex.ContourExiste(panelActif.DataItem))
                        )
                    {
                        // With no project tree, bActifIn stays false, so the item is disabled even
                        // when every other condition holds.
                        TalteNex.Forms.TreeProjet arbre = this.GetTreeProjet();

                        if (arbre != null)
                        {
                            // Example: a level node holding two child nodes gives Nodes.Count 2
                            // and the item is enabled; a level node with no children gives 0 and
                            // the item stays disabled.
                            Node monNode = arbre.RechercheFirstNodeItemDansProjet(panelActif.DataItem);
                            if (monNode != null) 
                            {
                                bActifIn = (monNode.Nodes.Count > 0);
                            }
                            else
                            {
                                // A data item that the tree search does not find is treated as
                                // allowed rather than blocked.
                                bActifIn = true;        
                            }
                        }
                    }

                    XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
                    // Nothing is running on this path, so the toggle state is always cleared.
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                   XD2Components.Graphic.UpdateItem.Enable(sender, false);
                   // The item cannot be clicked while a command runs, but it shows as checked
                   // while this automatic contour command is the one in progress.
                   XD2Components.Graphic.UpdateItem.Check(sender,(this.m_enumCommande == VizaLien.VizaPont.enumCommande.CONTOUR_EXT_AUTO));
                }
            }
            else
            {
                // Outside a level view the item is both hidden and disabled, so no click can reach
                // it.
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Manual counterpart of the automatic contour command, started with the same zero
        /// reference and argument.
        /// </summary>
        public void menuCreerContourManu_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.CONTOUR_EXT_MANU, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Follows the rules of menuCreerContourAuto_Update step for step; only the command
        /// compared for the checked state differs (CONTOUR_EXT_MANU). The two handlers need to stay
        /// in step when either changes.
        /// </summary>
        public void menuCreerContourManu_Update(object sender)
        {
            if (this.clientView.VueActiveEstUnNiveau())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                {
                    bool bActifIn = false;
                    PanelView panelActif = this.clientView.GetPanelActive();

                    if ((panelActif != null)
                        && (panelActif.DataItem != System.IntPtr.Zero)
                        && (!this.clientView.VueActiveEst3D())
                        && (!FormPrincipale.PontTalteNex.ContourExiste(panelActif.DataItem))
                        )
                    {
                        TalteNex.Forms.TreeProjet arbre = this.GetTreeProjet();

                        if (arbre != null)
                        {
                            Node monNode = arbre.RechercheFirstNodeItemDansProjet(panelActif.DataItem);
                            if (monNode != null)
                            {
                                bActifIn = (monNode.Nodes.Count > 0);
                            }
                            else
                            {
                                bActifIn = true;
                            }
                        }
                    }

                    XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.CONTOUR_EXT_MANU));
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        #endregion

        #region menu Copie Contour

        /// <summary>
        /// Copies another item's outer contour onto the level shown in the active view. It keeps
        /// the items from GetListeItems that already have a contour and lets the user pick one in a
        /// ChoixItem dialog. It then copies the choice through CopieContourNiveau and zooms to fit.
        /// </summary>
        public void menuCopieContour_Click(object sender, EventArgs e)
        {
            IntPtr refVue = this.clientView.GetRefVueActive();
            PanelView panelActif = this.clientView.GetPanelActive();
            
            // All four must hold; otherwise the click ends without any message.
            if ((refVue != IntPtr.Zero) 
                && (panelActif != null)
                && (panelActif.DataItem != System.IntPtr.Zero)
                && (this.GetTreeProjet() != null)
                ) 
            {
                IntPtr[] tabItems = FormPrincipale.PontTalteNex.GetListeItems(panelActif.DataItem, false);
                
                // A null or empty list also ends the click silently. Only a non-empty list in
                // which no item has a contour produces the IDS_PAS_CONTOUR_EXT message.
                if (tabItems != null && (tabItems.Length != 0))
                {
                    // Example: of three items, only the second has a contour; the list then holds
                    // one entry, and the dialog offers just that item.
                    ArrayList avecContours = new ArrayList();
                    foreach (IntPtr refItem in tabItems)
                    {
                        if (FormPrincipale.PontTalteNex.ContourExiste(refItem)) 
                        {
                            avecContours.Add(refItem);
                        }
                    }

                    if (avecContours.Count > 0) 
                    {
                        string titre = ResourceLoader.LoadString("IDS_CHOIX_NIVEAU");
                        string message = ResourceLoader.LoadString("IDS_CHOISIR_NIV_COPIER");

                        TalteNex.GenericForms.ChoixItem leFormulaire = new TalteNex.GenericForms.ChoixItem(0, titre, message);

                        foreach (IntPtr refItem in avecContours)
                        {
                            // Each entry is added at the root (null parent), using the item's
                            // display text from TreeProjet and the item reference as its tag. That
                            // tag is what TagSelectedInTreeView hands back after the dialog
                            // closes.
                            leFormulaire.AddItemInTreeView(null, TreeProjet.DonneTexteItem(refItem, false), refItem);
                        }

                        PositionerOrigineClientView(leFormulaire);

                        // Cancelling the dialog copies nothing.
                        if (System.Windows.Forms.DialogResult.OK == leFormulaire.ShowDialog())
                        {
                            // A zero tag means there is no item to copy from, and nothing is
                            // copied.
                            if (leFormulaire.TagSelectedInTreeView() != IntPtr.Zero) 
                            {
                                // The copy goes into the active view's level (refVue) from the
                                // chosen item. ZoomTout runs after it, so the fit already includes
                                // the copied contour.
                                FormPrincipale.PontTalteNex.CopieContourNiveau(refVue, leFormulaire.TagSelectedInTreeView());
                                leFormulaire.Dispose();
                                FormPrincipale.PontTalteNex.ZoomTout(refVue);
                            }
                        }
                    }
                    else
                    {
                        ShowMessage(ResourceLoader.LoadString("IDS_PAS_CONTOUR_EXT"));
                    }
                }
            }
        }

        /// <summary>
        /// Enabled on an idle 2D level view only while that level has no contour yet, the same
        /// target condition as the creation items. It does not consult the project tree and never
        /// touches the checked state.
        /// </summary>
        public void menuCopieContour_Update(object sender)
        {
            if (this.clientView.VueActiveEstUnNiveau())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);
                bool bActifIn = false;
                PanelView panelActif = this.clientView.GetPanelActive();

                if ((panelActif != null) 
                    && (panelActif.DataItem != System.IntPtr.Zero)
                    && (this.Commande == VizaLien.VizaPont.enumCommande.AUCUNE) 
                    && (!this.clientView.VueActiveEst3D())
                    )
                {
                    bActifIn = !FormPrincipale.PontTalteNex.ContourExiste(panelActif.DataItem);
                }

                XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        #endregion

        #region menu import contour Exterieur

        /// <summary>
        /// Imports an outer contour from a drawing file by running Convertisseur.exe from the
        /// application folder and waiting for it. Only a project in the current format with no
        /// unsaved changes is accepted; otherwise IDS_SAVE_PROJET_AVANT asks the user to save
        /// first.
        /// </summary>
        public void importdxfdwgContourExttoolStripMenu_Click(object sender, EventArgs e)
        {
            if (!FormPrincipale.PontTalteNex.AncienFormatProjet() && !FormPrincipale.PontTalteNex.ProjetEstModifie())
            {
                PanelView panelActif = this.clientView.GetPanelActive();

                // With no active panel or a zero data item, the click does nothing and shows no
                // message.
                if (panelActif != null && panelActif.DataItem != System.IntPtr.Zero)
                {
                    int nData = FormPrincipale.PontTalteNex.GetNumeroData(panelActif.DataItem);
                    // Created up front so the finally block always has an object to close, even
                    // when building the start info or starting the process throws before the
                    // assignment below.
                    Process monProcess = new Process();

                    try
                    {
                        // The menu it came from, closed before this ran, leaves the screen first: under
                        // Mono it would keep the mouse from the converter while this waits for it.
                        Application.DoEvents();
                        ProcessStartInfo leStart = new ProcessStartInfo(Path.Combine(Application.StartupPath, "Convertisseur.exe"));
                        // ErrorDialog lets the system show its own error dialog when the
                        // executable cannot be started.
                        leStart.ErrorDialog = true;
                        // The arguments are the level's data number followed by the quoted project
                        // file name. Example: number 4 and a file named D:\Projets\Mon projet.tnx
                        // give 4 "D:\Projets\Mon projet.tnx". The quotes keep a path containing
                        // spaces as a single argument.
                        string monArg = string.Format("{0} \"{1}\"", nData, FormPrincipale.PontTalteNex.NomFichier());
                        leStart.Arguments = monArg;
                        monProcess = Process.Start(leStart);
                        // Blocks the UI thread until the converter ends, so the contour check and
                        // the zoom below run only after it has finished.
                        monProcess.WaitForExit();
                        int exitCode = monProcess.ExitCode;
                        // Once the converter is done, the level's data item is checked for the
                        // added contour, and then the panel's view is fitted to its content.
                        FormPrincipale.PontTalteNex.VerifierAjoutContourExterieur(panelActif.DataItem);
                        FormPrincipale.PontTalteNex.ZoomTout(panelActif.RefVue);

                    }
                    catch (Exception ex)
                    {
                        // Any failure, from starting the process to the final zoom, goes to
                        // GererException instead of leaving the handler.
                        GererException(ex);
                    }
                    finally
                    {
                        monProcess.Close();
                    }
                }
            }
            else
            {
                ShowMessage(ResourceLoader.LoadString("IDS_SAVE_PROJET_AVANT"));
            }
        }

        #endregion

        #region menuModifContour

        /// <summary>
        /// Starts contour editing; the update handler below offers it only on a level that already
        /// has a contour.
        /// </summary>
        public void menuModifContour_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.MODIFIER_CONTOUR, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Mirror of the creation items. On a level view, while idle, the item is enabled only when
        /// ContourExiste is true for the level's data item, with no project-tree test. While a
        /// command runs, it is disabled and checked only for MODIFIER_CONTOUR.
        /// </summary>
        public void menuModifContour_Update(object sender)
        {
            if (this.clientView.VueActiveEstUnNiveau())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                {
                    bool bActifIn = false;
                    PanelView panelActif = this.clientView.GetPanelActive();

                    if ((panelActif != null) 
                        && (panelActif.DataItem != System.IntPtr.Zero)
                        && (!this.clientView.VueActiveEst3D())
                        && FormPrincipale.PontTalteNex.ContourExiste(panelActif.DataItem)
                        )
                    {
                        bActifIn = true;
                    }

                    XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.MODIFIER_CONTOUR));
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        #endregion

        #region menuSuppContour

        /// <summary>
        /// Deletes the contour of the active view directly through PontTalteNex, without starting a
        /// command or asking for confirmation in this handler. With no active view, the click does
        /// nothing.
        /// </summary>
        public void menuSuppContour_Click(object sender, EventArgs e)
        {
            IntPtr refVue = this.clientView.GetRefVueActive();

            if (refVue != IntPtr.Zero)
            {
                FormPrincipale.PontTalteNex.SupprimerContour(refVue);
            }

        }

        /// <summary>
        /// On an idle 2D level view the item is enabled only when a contour exists. The creation
        /// items require the opposite, so deletion and creation are never enabled together for the
        /// same level.
        /// </summary>
        public void menuSuppContour_Update(object sender)
        {
            if (this.clientView.VueActiveEstUnNiveau())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);
                bool bActifIn = false;
                PanelView panelActif = this.clientView.GetPanelActive();

                if ((panelActif != null) 
                    && (panelActif.DataItem != System.IntPtr.Zero)
                    && (this.Commande == VizaLien.VizaPont.enumCommande.AUCUNE)
                    && (!this.clientView.VueActiveEst3D())
                    ) 
                {
                    bActifIn = FormPrincipale.PontTalteNex.ContourExiste(panelActif.DataItem);
                }
                
                XD2Components.Graphic.UpdateItem.Enable(sender, bActifIn);
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        #endregion

        #region menu dessin

        /// <summary>
        /// Starts wall drawing; the update handler limits it to room views in the complete version.
        /// </summary>
        private void menuDessinMurs_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_MURS, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// In the complete version the item is visible on every view but enabled only on an idle
        /// room view with an active page that is not 3D. In other versions it is hidden and
        /// disabled.
        /// </summary>
        private void menuDessinMurs_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece())
                {
                    if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, ((this.clientView.GetActiveView() != null) && (!this.clientView.VueActiveEst3D())));
                        XD2Components.Graphic.UpdateItem.Check(sender, false);
                    }
                    else
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        // While a command runs, the item is disabled but shows as checked if that
                        // command is DESSIN_MURS.
                        XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_MURS));
                    }

                }
                else
                {
                    // On a non-room view the item is disabled and unchecked whatever command is
                    // running, DESSIN_MURS included.
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// One menu entry serves both view kinds: a facade view gets the facade point command, and
        /// any other view gets the ordinary point command.
        /// </summary>
        private void menuDessinPoints_Click(object sender, EventArgs e)
        {
            if (this.clientView.VueActiveEstUneFacade())
            {
                DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_POINTS_FACADE, System.IntPtr.Zero, 0);
            }
            else
            {
                DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_POINTS, System.IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// Each enabling path sets Enable(true) and returns early; every other path falls through
        /// to the disable at the end. On a facade, enabling depends on the measuring-device
        /// setting. On a room, it depends on the room having a main contour.
        /// </summary>
        private void menuDessinPoints_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece() || this.clientView.VueActiveEstUneFacade())
                {
                    if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                    {
                        TabPage activeview = this.clientView.GetActiveView();

                        if ((activeview != null) && (!this.clientView.VueActiveEst3D()))
                        {
                            if (this.clientView.VueActiveEstUneFacade())
                            {
                                // When the key is missing, the device setting falls back to
                                // TAMT_BT_SMART. On a facade, points are enabled only for
                                // the 3D Disto or the DST360 setting.
                                int nTypeAppareil = TalteNex.FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART);

                                if ((nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_DISTO) || (nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_3D))
                                {
                                    XD2Components.Graphic.UpdateItem.Enable(sender, true);
                                    XD2Components.Graphic.UpdateItem.Check(sender, false);

                                    return;
                                }
                            }
                            else if (FormPrincipale.PontTalteNex.PieceAContourPrincipal((IntPtr)activeview.Tag))
                            {
                                XD2Components.Graphic.UpdateItem.Enable(sender, true);
                                XD2Components.Graphic.UpdateItem.Check(sender, false);

                                return;
                            }
                        }
                    }

                    // Reached when no enabling branch returned. The checked state follows the view
                    // kind: on a facade DESSIN_POINTS_FACADE counts, on a room DESSIN_POINTS.
                    // Example: an idle facade with the default TAMT_BT_SMART setting lands here.
                    // With AUCUNE running, the comparison gives false, so the item is disabled and
                    // unchecked.
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, (this.clientView.VueActiveEstUneFacade() ? (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_POINTS_FACADE) :(this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_POINTS)));
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }

        }

        /// <summary>
        /// Starts post drawing, offered under the same rules as wall drawing.
        /// </summary>
        private void menuDessinPoteaux_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_POTEAUX, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Same structure as menuDessinMurs_Update, with DESSIN_POTEAUX as the command that sets
        /// the checked state.
        /// </summary>
        private void menuDessinPoteaux_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece())
                {
                    if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, ((this.clientView.GetActiveView() != null) && (!this.clientView.VueActiveEst3D())));
                        XD2Components.Graphic.UpdateItem.Check(sender, false);
                    }
                    else
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_POTEAUX));
                    }
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// When both LeDisto3D and LeTelemetre3D exist, IDS_COMMANDE_POUR_3D is shown first. The
        /// message does not stop anything: the command starts in every case.
        /// </summary>
        private void objets3DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((FormPrincipale.LeDisto3D != null) && (FormPrincipale.LeTelemetre3D != null))
            {
                ShowMessage(ResourceLoader.LoadString("IDS_COMMANDE_POUR_3D"));
            }

            DebutCommande(VizaLien.VizaPont.enumCommande.OBJETS_3D, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Visible in the complete version. It is enabled only when four things hold: the device
        /// setting is TAMT_DISTO or TAMT_3D, the active view is a room, no command runs, and that
        /// room has a main contour. With the default TAMT_BT_SMART setting, the item stays disabled
        /// and unchecked.
        /// </summary>
        private void objets3DToolStripMenuItem_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);
                int nTypeAppareil = TalteNex.FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART);

                if ((nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_DISTO) || (nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_3D))
                {
                    if (this.clientView.VueActiveEstUnePiece())
                    {
                        if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                        {
                            TabPage activeview = this.clientView.GetActiveView();

                            // The null test on the page comes first, so the Tag is unboxed only
                            // when there is an active page.
                            if ((activeview != null) && FormPrincipale.PontTalteNex.PieceAContourPrincipal((IntPtr)activeview.Tag))
                            {
                                XD2Components.Graphic.UpdateItem.Enable(sender, true);
                                XD2Components.Graphic.UpdateItem.Check(sender, false);
                            }
                            else
                            {
                                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                                XD2Components.Graphic.UpdateItem.Check(sender, false);
                            }
                        }
                        else
                        {
                            XD2Components.Graphic.UpdateItem.Enable(sender, false);
                            // While a command runs, the item is checked only if that command is
                            // OBJETS_3D.
                            XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.OBJETS_3D));
                        }
                    }
                    else
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        XD2Components.Graphic.UpdateItem.Check(sender, false);
                    }

                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Beam command, with the same message rule and unconditional start as the 3D-objects item
        /// above.
        /// </summary>
        private void poutresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((FormPrincipale.LeDisto3D != null) && (FormPrincipale.LeTelemetre3D != null))
            {
                ShowMessage(ResourceLoader.LoadString("IDS_COMMANDE_POUR_3D"));
            }

            DebutCommande(VizaLien.VizaPont.enumCommande.POUTRE, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Same gating as objets3DToolStripMenuItem_Update, with POUTRE deciding the checked state.
        /// </summary>
        private void poutresToolStripMenuItem_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);
                int nTypeAppareil = TalteNex.FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART);

                if ((nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_DISTO) || (nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_3D))
                {
                    if (this.clientView.VueActiveEstUnePiece())
                    {
                        if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
                        {
                            TabPage activeview = this.clientView.GetActiveView();

                            if ((activeview != null) && FormPrincipale.PontTalteNex.PieceAContourPrincipal((IntPtr)activeview.Tag))
                            {
                                XD2Components.Graphic.UpdateItem.Enable(sender, true);
                                XD2Components.Graphic.UpdateItem.Check(sender, false);
                            }
                            else
                            {
                                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                                XD2Components.Graphic.UpdateItem.Check(sender, false);
                            }
                        }
                        else
                        {
                            XD2Components.Graphic.UpdateItem.Enable(sender, false);
                            XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.POUTRE));
                        }
                    }
                    else
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        XD2Components.Graphic.UpdateItem.Check(sender, false);
                    }

                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Room views start simple openings and facade views start facade openings; on any other
        /// view the click does nothing.
        /// </summary>
        public void menuDessinOuverturesSimples_Click(object sender, EventArgs e)
        {
            if (this.clientView.VueActiveEstUnePiece())
            {
                DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_SIMPLES, System.IntPtr.Zero, 0);
            }
            else if (this.clientView.VueActiveEstUneFacade())
            {
                DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_FACADE, System.IntPtr.Zero, 0);
            }
        }

        /// <summary>
        /// On a room view the shared scaled-room rule decides. A facade view depends only on the
        /// device setting and does not look at the running command. With TAMT_DISTO or TAMT_3D, the
        /// item stays enabled while a command runs and is checked when that command is
        /// DESSIN_OUVERTURES_FACADE.
        /// </summary>
        private void menuDessinOuverturesSimples_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece())
                {
                    this.Update_CommandePieceEstMiseAEchelle(sender, VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_SIMPLES);
                }
                else if (this.clientView.VueActiveEstUneFacade())
                {
                    int nTypeAppareil = TalteNex.FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TypeAppareilMesureTelemetre.TAMT_BT_SMART);

                    if ((nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_DISTO) || (nTypeAppareil == (int)TypeAppareilMesureTelemetre.TAMT_3D))
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, true);
                        XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_FACADE));
                    }
                    else
                    {
                        XD2Components.Graphic.UpdateItem.Enable(sender, false);
                        XD2Components.Graphic.UpdateItem.Check(sender, false);
                    }
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Starts complex openings, which are offered only in room views.
        /// </summary>
        public void menuDessinOuverturesComplexes_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_COMPLEXES, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Visible in the complete version. On a room view the shared scaled-room rule decides;
        /// elsewhere the item is disabled and unchecked.
        /// </summary>
        private void menuDessinOuverturesComplexes_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece())
                {
                    this.Update_CommandePieceEstMiseAEchelle(sender, VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_COMPLEXES);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Starts the opening-choice command, gated like complex openings.
        /// </summary>
        public void menuChoixOuvertures_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.CHOIX_OUVERTURES, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Same shape as the complex-openings update, with CHOIX_OUVERTURES as the command that
        /// sets the checked state.
        /// </summary>
        private void menuChoixOuvertures_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, true);

                if (this.clientView.VueActiveEstUnePiece())
                {
                    this.Update_CommandePieceEstMiseAEchelle(sender, VizaLien.VizaPont.enumCommande.CHOIX_OUVERTURES);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Visible(sender, false);
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
            }
        }

        /// <summary>
        /// Starts angle drawing.
        /// </summary>
        private void menuDessinAngles_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_ANGLES, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Neither the version nor visibility is handled here; only the enabled and checked states
        /// change. When idle, the item is enabled on a 2D room view whose room has a main contour.
        /// While a command runs, it is disabled and checked only for DESSIN_ANGLES.
        /// </summary>
        private void menuDessinAngles_Update(object sender)
        {
            if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                TabPage activeview = this.clientView.GetActiveView();

                // The page is tested for null first, and the && order keeps PieceAContourPrincipal
                // from being reached without a page.
                if ((activeview != null)
                    && (!this.clientView.VueActiveEst3D())
                    && (this.clientView.VueActiveEstUnePiece())
                    && FormPrincipale.PontTalteNex.PieceAContourPrincipal((IntPtr)activeview.Tag))
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, true);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_ANGLES));
            }
        }

        /// <summary>
        /// Starts parallel drawing.
        /// </summary>
        private void menuDessinParalleles_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_PARALLELES, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Same rules as angle drawing, with DESSIN_PARALLELES deciding the checked state.
        /// </summary>
        private void menuDessinParalleles_Update(object sender)
        {
            if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                TabPage activeview = this.clientView.GetActiveView();

                if ((activeview != null)
                    && (!this.clientView.VueActiveEst3D())
                    && (this.clientView.VueActiveEstUnePiece())
                    && FormPrincipale.PontTalteNex.PieceAContourPrincipal((IntPtr)activeview.Tag))
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, true);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.DESSIN_PARALLELES));
            }
        }

        /// <summary>
        /// Starts the command that adds links between walls.
        /// </summary>
        private void liaisonsEntrePiècesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.ADD_LIAISONS_PAROIS, System.IntPtr.Zero, 0);
        }

        /// <summary>
        /// Enabled on any idle 2D room view. Unlike angles and parallels, it does not require a
        /// main contour, and it ignores the version and visibility.
        /// </summary>
        private void liaisonsEntrePiècesToolStripMenuItem_Update(object sender)
        {
            if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                TabPage activeview = this.clientView.GetActiveView();

                if ((activeview != null) 
                    && (!this.clientView.VueActiveEst3D())
                    && (this.clientView.VueActiveEstUnePiece())
                    )
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, true);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                    XD2Components.Graphic.UpdateItem.Check(sender, false);
                }
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == VizaLien.VizaPont.enumCommande.ADD_LIAISONS_PAROIS));
            }
        }

        /// <summary>
        /// Starts equipment drawing.
        /// </summary>
        public void menuDessinEquipements_Click(object sender, EventArgs e)
        {
            DebutCommande(VizaLien.VizaPont.enumCommande.DESSIN_EQUIPEMENTS, System.IntPtr.Zero, 0);
        }

        public void menuDessinEquipements_Update(object sender)
        {
            // Relies entirely on the shared rule, so this item is never hidden here and the
            // version is not tested.
            this.Update_CommandePieceEstMiseAEchelle(sender, VizaLien.VizaPont.enumCommande.DESSIN_EQUIPEMENTS);
        }

        /// <summary>
        /// Shared rule for commands that need a scaled room. When idle, the item is enabled if
        /// there is an active page, the view is 2D and a room, and PieceEstMiseAEchelle holds for
        /// the page's Tag; it is never checked. While a command runs, it is disabled and checked
        /// only if the running command equals enumCommande. Example: with DESSIN_EQUIPEMENTS
        /// running, the equipment item is disabled and checked, while the complex-openings item is
        /// disabled and unchecked.
        /// </summary>
        private void Update_CommandePieceEstMiseAEchelle(object sender, VizaLien.VizaPont.enumCommande enumCommande)
        {
            if (this.m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE)
            {
                TabPage activeview = this.clientView.GetActiveView();

                if ((activeview != null)
                    && (!this.clientView.VueActiveEst3D())
                    && (this.clientView.VueActiveEstUnePiece())
                    && FormPrincipale.PontTalteNex.PieceEstMiseAEchelle((IntPtr)activeview.Tag))
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, true);
                }
                else
                {
                    XD2Components.Graphic.UpdateItem.Enable(sender, false);
                }

                XD2Components.Graphic.UpdateItem.Check(sender, false);
            }
            else
            {
                XD2Components.Graphic.UpdateItem.Enable(sender, false);
                XD2Components.Graphic.UpdateItem.Check(sender, (this.m_enumCommande == enumCommande));
            }
        }

        #endregion

        #region menu Connexion Appareil 3D

        /// <summary>
        /// Reads the install folder and start executable from the Disto3D section of M_iniParam,
        /// falling back to the defaults given here. It returns whether the joined file exists. Both
        /// ref values are filled in either way, so a caller can show the path that was looked for.
        /// </summary>
        private bool GetNomExeLeica(ref string strRepLeica, ref string strExeLeica)
        {
            strRepLeica = FormPrincipale.M_iniParam.GetValue("Disto3D", "Rep Installation", @"C:\Program Files\Leica Geosystems\3D Disto");
            strExeLeica = FormPrincipale.M_iniParam.GetValue("Disto3D", "Start Leica", "Leica3DD.Program.Starter.exe");

            return (File.Exists(strRepLeica + @"\" + strExeLeica));
        }

        /// <summary>
        /// True only in the complete version, and only when LeDisto3D exists and is connected or
        /// LeTelemetre3D exists (its connection is not tested). iTypeAppareil excludes one side:
        /// TAMT_DISTO skips the LeDisto3D test, and the value 1 skips the LeTelemetre3D test.
        /// Example: with a value that is neither TAMT_DISTO nor 1, a connected LeDisto3D alone
        /// gives true.
        /// </summary>
        public bool UnAppareil3DEstActifEtConnecte(int iTypeAppareil = 0)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                if (((iTypeAppareil != (int)TypeAppareilMesureTelemetre.TAMT_DISTO) && (FormPrincipale.LeDisto3D != null) && (FormPrincipale.LeDisto3D.EstConnecte)) ||
                    ((iTypeAppareil != 1) && (FormPrincipale.LeTelemetre3D != null)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks that the device's companion software runs before a connection is tried. It
        /// returns true when a view already embeds that program's window, or when
        /// RetrouverFenetreLeica finds a window started elsewhere. In every other case it returns
        /// false, so menuConnexionDisto3D_Click stops before toggling the connection.
        /// </summary>
        private bool VerifierLogicielLeica3DDisto()
        {
            IntPtr refWinLeica = this.clientView.HandleLeicaIntegreVue();

            if (!refWinLeica.Equals(IntPtr.Zero))
            {
                // pgm dejè demarrè !
                return true;
            }
            else
            {
                bool blnCertitude = false;

                // on recherche l'existence d'un programme leica lancè par un autre utilisateur
                refWinLeica = TagPageDisto3D.RetrouverFenetreLeica(out blnCertitude);

                if (!refWinLeica.Equals(IntPtr.Zero))
                {
                    // bon on a un programme leica lancè par un autre, faut il l'intgrer ???
                    if (FormPrincipale.M_iniParam.GetValue("Disto3D", "Integrer LEICA", false))
                    {
                        // on l'intgre, faut une page
                        try
                        {
                            // A failure while building the page is only reported; the method still
                            // returns true because the window was found.
                            TabPage page = this.clientView.CreerVuePourDisto3D(refWinLeica);

                            if (page != null)
                            {
                                this.VueActiveChange(page);
                            }
                        }
                        catch (Exception ex)
                        {
                            GererException(ex);
                        }
                    }

                    // quelque soit l'integration ou pas, the leica soft existe
                    return true;
                }
                else
                {
                    // With blnCertitude set, it returns false without trying to start anything.
                    if (blnCertitude)
                    {
                        // pouquoi ! on a certifiè que le logiciel Leica est dèjà lancè
                        return false;
                    }
                    else
                    {
                        // sinon faut lancer l'appli !!
                        try
                        {
                            string strRepLeica = "";
                            string strExeLeica = "";
                            // On this path the program is looked up through GetNomExeLeica. A
                            // missing file is reported by formatting the full expected path into
                            // IDS_FICHIER_INTROUVABLE.
                            bool blnFichierExe = this.GetNomExeLeica(ref strRepLeica, ref strExeLeica);

                            string strCheminEtNomDuExe = strRepLeica + "\\" + strExeLeica;
                           
                            if (blnFichierExe == false)
                            {
                                // msgbox fichier exe introuvable
                                string strMessage = string.Format(ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"), strCheminEtNomDuExe);
                                ShowMessage(strMessage);                                
                            }
                            else
                            {
                                // msgbox on instancie
                                ShowMessage(ResourceLoader.LoadString("IDS_LANCER_SOFT_LEICA"));

                                // The program is started with its own folder as working directory
                                // and is not waited for. The method returns false right after,
                                // whether or not the start worked.
                                ProcessStartInfo monStart = new ProcessStartInfo(strCheminEtNomDuExe);
                                monStart.ErrorDialog = true;
                                monStart.WorkingDirectory = strRepLeica;

                                Process.Start(monStart);
                            }
                        }
                        catch (Exception ex)
                        {
                            GererException(ex);
                        }
                    }

                    // quelque soit le resultat pour le dmarrage pas bon, donc soft pas existe
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends three fixed commands to LeDisto3D, waiting for the reply to each, then resets the
        /// station position through PontTalteNex. The PontTalteNex reset runs even when no
        /// LeDisto3D exists.
        /// </summary>
        public void InitialisationPositionAppareil3D()
        {
            if (FormPrincipale.LeDisto3D != null)
            {
                FormPrincipale.LeDisto3D.ExecuterCommandeEtAttenteReponse("PUT/84...0+00000000 ", false);
                FormPrincipale.LeDisto3D.ExecuterCommandeEtAttenteReponse("PUT/85...0+00000000 ", false);
                FormPrincipale.LeDisto3D.ExecuterCommandeEtAttenteReponse("PUT/86...0+00000000 ", false);
            }

            FormPrincipale.PontTalteNex.InitPositionStation3D();
        }

        /// <summary>
        /// Toggles the connection of LeDisto3D, then tells the open command panel. The state is
        /// read before the toggle, so the later steps know whether this click is connecting or
        /// disconnecting. Connecting needs the companion software first. A failed connect is closed
        /// with TerminerConnexion and ends the click, while a successful connect resets the station
        /// position.
        /// </summary>
        public void menuConnexionDisto3D_Click(object bidon1, EventArgs bidon2)
        {
            if (FormPrincipale.LeDisto3D != null)
            {
                bool bEtatConnexion = FormPrincipale.LeDisto3D.EstConnecte;

                Cursor.Current = Cursors.WaitCursor;

                if (!bEtatConnexion)
                {
                    // The software check is done only when connecting; a disconnect goes straight
                    // to the toggle.
                    if (!this.VerifierLogicielLeica3DDisto())
                    {
                        return;
                    }
                }

                // InverserConnexion flips the connection. A false result matters only when
                // connecting; a failed disconnect carries on to the steps below.
                if (!FormPrincipale.LeDisto3D.InverserConnexion())
                {
                    if (!bEtatConnexion)
                    {
                        FormPrincipale.LeDisto3D.TerminerConnexion();
                        return;
                    }
                }

                Cursor.Current = Cursors.Default;

                if (!bEtatConnexion)
                {
                    // Only a fresh connection resets the position; a disconnect leaves it
                    // unchanged.
                    this.InitialisationPositionAppareil3D();
                }
            }

            // le mode change peu importe la position de l'appareil
            if (this.m_contentCommande != null)
            {
                // Only a command panel whose control is a Com_Generic is notified; any other
                // control is ignored. This part also runs when LeDisto3D is null.
                TalteNex.Forms.Com_Generic commande;
                commande = this.m_contentCommande.Control as TalteNex.Forms.Com_Generic;

                if (commande != null)
                {
                    // Called on every click that reaches here, connect or disconnect, before the
                    // position test below.
                    commande.ActivationAppareil3D();

                    // le trepied 3D a t il la bonne position hors de la pice en cours si cmd pour appareil 3D
                    if (commande.EstUneCommandePourAppareil3D())
                    {
                        if (this.UnAppareil3DEstActifEtConnecte(0))
                        {
                            // When a device is active and this test returns true, the message is
                            // shown and the running command is ended through PLACER_LEICA3D_DS_PIECE
                            // instead of letting it continue.
                            if (this.TesterPositionInitAppareil3D())
                            {
                                ShowMessage(ResourceLoader.LoadString("IDS_TREPIED_HORS_PIECE"));
                                this.PasserDuneCommandeAUneAutre(FormPrincipale.PontTalteNex.GetVueCommande(), VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE, System.IntPtr.Zero);
                            }
                        }

                        // The active panel is repainted for any command meant for a 3D device,
                        // whether or not the position test fired.
                        PanelView vue = this.clientView.GetPanelActive();

                        if (vue != null)
                        {
                            vue.Invalidate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the measurement request to LeDisto3D without waiting for a reply; with no device
        /// object, the click does nothing.
        /// </summary>
        public void toolStripBtnMesurerLeica3D_Click(object bidon1, EventArgs bidon2)
        {
            if (FormPrincipale.LeDisto3D != null)
            {
                // on fait la mesure et on lance le rcuperation de tous les angles meme ceux des prfrences neutralss
                FormPrincipale.LeDisto3D.ExecuterCommande("GET/M/WI21/WI31/WI81/WI82/WI83", false);
            }
        }

        /// <summary>
        /// Records a laser measurement request in the shared InfosLeica3D state, then sends the
        /// device command, so the request kind is already set before the command goes out.
        /// </summary>
        public void laserToolStripMenuItem_Click(object bidon1, EventArgs bidon2)
        {
            if (FormPrincipale.LeDisto3D != null)
            {
                // calcul du point avec mesure laser
                InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Laser;
                FormPrincipale.LeDisto3D.ExecuterCommande("CONF/36", false);
            }
        }

        #endregion

        #region boutons deplacement et controle

        /// <summary>
        /// Switches from the command returned by GetVueCommande to the device placement command:
        /// the facade variant on a facade view, the room variant otherwise. The room variant is the
        /// same command menuConnexionDisto3D_Click uses when TesterPositionInitAppareil3D returns
        /// true.
        /// </summary>
        public void toolStripButtonDeplaceEtControle_Click(object bidon1, EventArgs bidon2)
        {
            if (this.clientView.VueActiveEstUneFacade())
            {
                this.PasserDuneCommandeAUneAutre(FormPrincipale.PontTalteNex.GetVueCommande(), VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_FACADE, System.IntPtr.Zero);
            }
            else
            {
                this.PasserDuneCommandeAUneAutre(FormPrincipale.PontTalteNex.GetVueCommande(), VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE, System.IntPtr.Zero);
            }
        }

        #endregion

    }
}
