/*
 * Handles the main form's information, tools, help and display menu entries. Click handlers read a
 * selection, from the project tree or from the active view, then open a modal dialog, start a
 * command, launch a process or call the PontTalteNex bridge, and afterwards refresh views, the
 * tree or the property panel. The _Update handlers set an item's enabled, checked or visible state
 * through UpdateItem, and several enable their item only while m_enumCommande is AUCUNE. When the
 * project tree exists and m_TreeIsActif is set, the tree's selection is used. Otherwise the active
 * view's selection type decides, and the linked-files and descriptions pairs apply matching rules
 * in their click and update handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using Telerik.WinControls.UI;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;

using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile ;
using Commun.XD2Components.Graphic;

using TalteNex.Graphic;
using TalteNex.Forms ;
using TalteNex.Forms.Export ;

using VizaLien;

namespace TalteNex
{
    public partial class FormPrincipale : RadRibbonForm
    {
        #region	Gestions evenements menu (alphabetique)

        /// <summary>
        /// Shows the IFC export dialog modally, built with a zero handle; the dialog result is not
        /// read.
        /// </summary>
        private void exportIFCToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var f = new ExportIFC(IntPtr.Zero);
            
            f.ShowDialog();

        }
        private void menuExportImage_Click(object sender, System.EventArgs e)
        {
            IntPtr ref_view = clientView.GetRefVueActive();
            // The export is skipped when there is no active view (zero handle) or when the active
            // view is 3D.
            if (ref_view != IntPtr.Zero && !clientView.VueActiveEst3D()) 
			{
                // The short value 2 is passed unchanged to ExportGraphique together with the
                // active view handle.
                PontTalteNex.ExportGraphique(ref_view, (short)2);
			}
        }
        /// <summary>
        /// Opens the data dialog with true as first argument, placed at the client view origin;
        /// menuDonneesProjet_Click makes the same call with false.
        /// </summary>
        private void menuDonneesGenerales_Click(object sender, System.EventArgs e)
        {
            // Only the returned point is used here; its X and Y become the dialog position.
            Point origine = PositionerOrigineClientView(null);
                
            PontTalteNex.DialogueDonnees(true, origine.X, origine.Y, false);
        }
        private void menuImportZip_Click(object sender, System.EventArgs e)
        {
            // When FermerProjetCourant(false) returns false the handler stops, so the import
            // dialog opens only after the current project has been closed.
            if (!FermerProjetCourant(false))
                return;

            // The whole project tree is rebuilt after the close and before the import dialog is
            // shown.
            var treeprojet = GetTreeProjet();
            if (treeprojet != null)
                treeprojet.MajTreeCtrl(TreeProjet.MajTreeUpdateType.BuildTreeAll);


            try
            {
                var f = new ImportZip();
                // A project is opened only when the dialog returns OK and GetProjectName gives a
                // non-empty name; cancel or an empty name ends the handler with no project
                // reopened.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    string projectName = f.GetProjectName();
                    if (!string.IsNullOrEmpty(projectName))
                    {
                        //get project
                        OuvrirFichier(projectName);
                    }
                }
                f.Dispose();
            }
            catch (System.Exception ex)
            {
                // Exceptions raised by the dialog or by OuvrirFichier are handed to GererException
                // instead of leaving the handler.
                GererException(ex);
            }

        }
        /// <summary>
        /// Same call as menuDonneesGenerales_Click, except the first argument is false.
        /// </summary>
        private void menuDonneesProjet_Click(object sender, System.EventArgs e)
        {
            Point origine = PositionerOrigineClientView(null);
                
            PontTalteNex.DialogueDonnees(false, origine.X, origine.Y, false);
        }
        /// <summary>
        /// Application preferences: settings are captured before the Options dialog, and after it
        /// each is compared so that only the settings that changed trigger their refresh.
        /// </summary>
        private void menuPreferencesTalteNex_Click(object sender, System.EventArgs e)
        {

            // Snapshot of the tree order, length unit, angle unit, icon size, text size and 3D
            // point size, all taken before the dialog can change them.
            bool oldarbre = PontTalteNex.GetAffichageNiveauCroissant();
            VizaPont.enumUnite oldunitelong = PontTalteNex.UniteCourante(VizaPont.enumTypeUnite.LONGUEUR);
            VizaPont.enumUnite oldunitepoids = PontTalteNex.UniteCourante(VizaPont.enumTypeUnite.ANGLE);

            // The later reads use the same section, key and third argument (32 for
            // TailleBarreIcone, 8 for TailleTexte), so changing one of these must be done in both
            // places or the comparison may fire without a change.
            int oldTailleIcone = M_iniParam.GetValue("Interface", "TailleBarreIcone", 32);
            int oldTailleTexte = M_iniParam.GetValue("Interface", "TailleTexte", 8);
            double oldZoomPoints = PontTalteNex.GetTaillePoints3D();


            // The wait cursor is set before the Options form is built and stays until the dialog
            // has closed.
            Cursor.Current = Cursors.WaitCursor;
            
            var f = new Options(true);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // On OK only, UpdateAfterOptions receives true and the 3D point size captured
                // before the dialog, then cbModifProprietesObjet runs.
                PontTalteNex.UpdateAfterOptions(true, oldZoomPoints);
                cbModifProprietesObjet();
            }


            // These steps run on both OK and cancel: cursor reset, form disposal, and
            // PanelView2D.AfficherImageMenuContext set to false.
            Cursor.Current = Cursors.Default;
            f.Dispose();
            PanelView2D.AfficherImageMenuContext = false;


            // The tree is re-sorted only when the ascending-level setting changed. Since both
            // values are bools and they differ, !oldarbre equals the new setting; for example true
            // before and false after passes false.
            if (oldarbre != PontTalteNex.GetAffichageNiveauCroissant())
            {
                var treeprojet = GetTreeProjet();
                if (treeprojet != null)
                    treeprojet.TrierArbre(!oldarbre);
            }

            //reaffichage en modifiant les unites
            
            if (m_contentCommande != null)
            {
                // The as cast yields null for any command panel that is not a Com_Generic, and
                // such panels get no unit conversion.
                var com = m_contentCommande.Control as Com_Generic;
                if (com != null)
                {
                    // New units are read only after the dialog, so they can be compared with the
                    // captured ones.
                    VizaPont.enumUnite newunitelong = PontTalteNex.UniteCourante(VizaPont.enumTypeUnite.LONGUEUR);
                    VizaPont.enumUnite newunitepoids = PontTalteNex.UniteCourante(VizaPont.enumTypeUnite.ANGLE);
                    // Unit conversion applies only while a command is running and its panel is a
                    // Com_Generic. Length and angle are converted separately, each from its old
                    // unit to its new one.
                    if (Commande != VizaPont.enumCommande.AUCUNE)
                    {
                        //modifier l'affichage des commandes a changé d'unite
                        if (oldunitelong != newunitelong || oldunitepoids != newunitepoids)
                        {
                            if (oldunitelong != newunitelong)
                                com.ConvertirUnite(VizaPont.enumTypeUnite.LONGUEUR, oldunitelong, newunitelong);
                            if (oldunitepoids != newunitepoids)
                                com.ConvertirUnite(VizaPont.enumTypeUnite.ANGLE, oldunitepoids, newunitepoids);
                        }
                    }
                }
            }

            //TailleIcone
            if (oldTailleIcone != M_iniParam.GetValue("Interface", "TailleBarreIcone", 32))
            {
                // The icon size is read again from M_iniParam and compared with the snapshot; for
                // example 32 before and 24 after calls TenirCompteTailleIcones, while 32 and 32
                // skips it.
                TenirCompteTailleIcones();
            }
            //TailleTexte
            if (oldTailleTexte != M_iniParam.GetValue("Interface", "TailleTexte", 8))
            {
                // Same check for the text size, with 8 as the third argument;
                // TenirCompteTailleMenus runs only on a change.
                TenirCompteTailleMenus();
            }



        }

        /// <summary>
        /// Project preferences use the same Options form built with false; on OK UpdateAfterOptions
        /// gets false and -1 where the application variant passes the old point size.
        /// </summary>
        private void menuPreferencesProjet_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var f = new Options(false);

            if (f.ShowDialog() == DialogResult.OK)
            {
                  PontTalteNex.UpdateAfterOptions(false, -1);
            }
            f.Dispose();
            Cursor.Current = Cursors.Default;
        }
        
        //MenuLegendeZones
        private void menuLegendeZones_Update(object sender)
        {
            // The zone-legend item is enabled only when zones are shown, the active view exists
            // and is not 3D, VueActiveEstUnePiece or VueActiveEstUnNiveau is true, and
            // ExisteZoneInView finds a zone in it. The check mark then shows whether
            // LegendeZonesExiste is true for that view.
            if (PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.ZONES))
            {
                IntPtr ref_view = clientView.GetRefVueActive();
                if (ref_view != IntPtr.Zero && !clientView.VueActiveEst3D())
                {
                    if (clientView.VueActiveEstUnePiece() || clientView.VueActiveEstUnNiveau())
                    {
                        if (PontTalteNex.ExisteZoneInView(ref_view))
                        {
                            UpdateItem.Enable(sender, true);
                            UpdateItem.Check(sender, PontTalteNex.LegendeZonesExiste(ref_view));
                            // return skips the fallback below; every failed test reaches the
                            // disable-and-uncheck lines.
                            return;
                        }
                    }
                }
            }
            UpdateItem.Enable(sender, false);
            UpdateItem.Check(sender, false);
        }
        /// <summary>
        /// Toggles the legend of any non-zero active view, with none of the zone, 3D or view-kind
        /// tests made by menuLegendeZones_Update, then redraws that single view with
        /// MAJVue(ref_view, false).
        /// </summary>
        private void radToggleButtonElementLegendeZones_Click(object sender, System.EventArgs e)
        {
            IntPtr ref_view = clientView.GetRefVueActive();
            if (ref_view != IntPtr.Zero)
            {
                //inverser la legende
                PontTalteNex.InverserLegendeZones(ref_view);
                PontTalteNex.MAJVue(ref_view, false);
            }
        }

        //Zones
        //L'utilisateur agrandi ou reduit les zones (la dim n'a pas d'impact a priori)
        private void zonesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Zone manager. On OK every zone is rebuilt from the dialog's list. The order matters:
            // open zone views are matched against old zone handles before SupprimerToutesZones
            // removes the zones, and then reconnected by name after SetUneZone has recreated them.
            var f = new Forms.Zones.Zones();

            // The returned point is ignored; the call is made for the form passed in.
            PositionerOrigineClientView(f);

            if (f.ShowDialog() == DialogResult.OK)
            {
                // A null list takes the else branch, which closes every zone view and removes all
                // zones.
                List<Forms.Zones.Zones.StructUneZone> zones = f.GetZones();
                if (zones != null)
                {
                    //il y a des zones mais certaines ont peut-etre été modifier 
                    //il peut y avoir des vues de zones crées (sauf dans le cas de l'appli TALTENEX_MASTER)
                    List<PanelView> lesplanszone = clientView.RechercheLesVues(VizaPont.enumTypeObjet.ZONE);
                    // Maps each kept view to the name of its zone in the dialog. It is created at
                    // the first match, so it stays null when no view is kept, and the reconnect
                    // loop is then skipped.
                    Dictionary<PanelView, String> restevue = null;
                    if (lesplanszone != null)
                    {
                        foreach (var pv in lesplanszone)
                        {
                            bool garder = false;
                            foreach (var onezone in zones)
                            {
                                // A view is kept when its Zone equals a dialog zone's OldIdZone
                                // cast to IntPtr. A view whose Zone is zero never matches, so it
                                // is closed below.
                                if ((IntPtr)onezone.OldIdZone == pv.Zone && pv.Zone != IntPtr.Zero)
                                {
                                    if (restevue == null)
                                        restevue = new Dictionary<PanelView, String>();
                                    //on garde la ref vers le plan mais on change le nom provisoirement
                                    restevue.Add(pv, onezone.StrNom);
                                    // The break stops at the first matching dialog zone, so each
                                    // view from the loop is added to restevue at most once.
                                    garder = true;
                                    break;
                                }
                            }
                            //fermer la vue de la zone
                            if (!garder)
                            {
                                // Views flagged by EstVueSansZone are closed through their
                                // DataItem, and the other views through their Zone handle.
                                if (pv.EstVueSansZone() )
                                {
                                    clientView.FermerVueSansZone(pv.DataItem);
                                }
                                else
                                {
                                    clientView.FermerVue(pv.Zone);
                                }
                            }

                        }
                    }

                    //enlever les zones existantes (et les groupes de vues)
                    PontTalteNex.SupprimerToutesZones();

                    //mettre à jour les zones avec les objets selectionnes
                    foreach (var onezone in zones)
                    {
                        // For each dialog zone, two object lists are fetched by its name, with
                        // true for lszone and false for lsobjet. Both go to SetUneZone with the
                        // colour converted by Couleur.Transforme and the hatch style.
                        IntPtr[] lszone = f.GetObjetsDeLaZone(onezone.StrNom, true).ToArray();
                        IntPtr[] lsobjet = f.GetObjetsDeLaZone(onezone.StrNom, false).ToArray();

                        PontTalteNex.SetUneZone(onezone.StrNom,
                            lszone,
                            lsobjet,
                            Couleur.Transforme(onezone.LaColor),
                            onezone.EnumStyleHachure);
                    }

                    //mettre à jour les ref car crées depuis le manager de zones
                    if (restevue != null)
                    {
                        // Each kept view looks up its zone again by the stored name. When found,
                        // the view's Zone is replaced and MAJNomVue refreshes its title. When no
                        // zone has that name, the view is closed like a dropped one.
                        foreach (KeyValuePair<PanelView, String> pairpv in restevue)
                        {
                            IntPtr zone = PontTalteNex.GetZone(pairpv.Value);
                            if (zone != IntPtr.Zero)
                            {
                                //relier le plan de vue a la zone
                                pairpv.Key.Zone = zone;
                                
                                //changer le nom de la vue
                                clientView.MAJNomVue(zone);
                            }
                            else
                            {
                                if (pairpv.Key.EstVueSansZone())
                                {
                                    clientView.FermerVueSansZone(pairpv.Key.DataItem);
                                }
                                else
                                {
                                    // Zone still holds the old handle here, because it is replaced
                                    // only in the success branch above.
                                    clientView.FermerVue(pairpv.Key.Zone);
                                }
                            }
                        }

                    }

                    // The whole tree is rebuilt only when the Affichage/ParZone setting is
                    // non-zero, with 0 passed as the third argument.
                    if (M_iniParam.GetValue("Affichage", "ParZone", 0) != 0)
                    {
                        var treeprojet = GetTreeProjet();
                        if (treeprojet != null)
                            treeprojet.MajTreeCtrl(TreeProjet.MajTreeUpdateType.BuildTreeAll);
                    }


                }
                else
                {
                    //enlever les zones car vide
                    List<PanelView> lesplanszone = clientView.RechercheLesVues(VizaPont.enumTypeObjet.ZONE);
                    // Every zone view is closed, using the same DataItem or Zone rule as above,
                    // before all zones are removed.
                    if (lesplanszone != null)
                    {
                        foreach (var pv in lesplanszone)
                        {
                            //fermer la vue de la zone
                            if (pv.EstVueSansZone() )
                            {
                                clientView.FermerVueSansZone(pv.DataItem);
                            }
                            else
                            {
                                clientView.FermerVue(pv.Zone);
                            }
                        }
                    }
                    //enlever les zones existantes (et les groupes de vues)
                    PontTalteNex.SupprimerToutesZones();
                }

                //changer l'affichage en consequence
                PontTalteNex.MAJLegendesZones();
                // Both OK branches end by refreshing zone legends and then all views with
                // UPDATE_WITH_MODIF; on cancel the handler only disposes the dialog.
                PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
            }

            f.Dispose();

        }


        //MenuLesFichiersLies
        public void menuLesFichiersLies_Click(object sender, System.EventArgs e)
        {
            // f stays null when no usable selection is found, and in that case no dialog is shown
            // and nothing is refreshed.
            FichiersLies f = null;

            //from projet handle file link DATA_ITEM,FACADE
            var treeprojet = GetTreeProjet();
            // Tree path: the first non-zero handle among data item, facade and linked-file owner
            // decides, tried in that order.
            if (treeprojet != null && m_TreeIsActif)
            {
                var di = treeprojet.SelectionEstDataItem();
                if (di != IntPtr.Zero)
                {
                    // A data item is passed alone with type NOTHING, and a facade alone with type
                    // FACADE, as in the 3D path below.
                    f = new FichiersLies(new IntPtr[] { di }, VizaPont.enumTypeObjet.NOTHING);
                }
                else
                {
                    var facade = treeprojet.SelectionEstFacade();
                    if (facade != IntPtr.Zero)
                    {
                        f = new FichiersLies(new IntPtr[] { facade }, VizaPont.enumTypeObjet.FACADE);
                    }
                    else
                    {
                        var owner = treeprojet.SelectionEstProprietaireFichierLie();
                        if (owner != IntPtr.Zero)
                        {
                            // An owner that is a data item is replaced by its data item. Any other
                            // owner passes its whole selection with type DIVERS_SELECT.
                            if (PontTalteNex.ProprietaireEstDataItem(owner))
                            {
                                f = new FichiersLies(new IntPtr[] { PontTalteNex.GetDataItemProprietaire(owner) }, VizaPont.enumTypeObjet.NOTHING);
                            }
                            else
                            {
                                f = new FichiersLies(PontTalteNex.GetSelectionProprio(owner), VizaPont.enumTypeObjet.DIVERS_SELECT);
                            }
                        }

                    }
                }
            }
            else
            {
                //from the 3D view 

                //Si la selection dans une PanelView correspond deja a un objet il est passé de force
                //Sinon, La selection dans une vue correspond souvent a un groupe de meme type
                //ou bien elle correspond a un ensemble de selection (sans etre un groupe vraiment)
                //Dans ce dernier cas, il faut mettre tous les fichiers lies vu qu'on ne sait pas l'appartance de chaque objet (piece,cloison ect..)

                IntPtr ref_3dView = clientView.GetRefVueActive();
                // View path, used when the tree is missing or inactive; a zero active view leaves
                // f null.
                if (ref_3dView != IntPtr.Zero)
                {

                    // The selection type of the active view, with true as second argument, selects
                    // one of the branches below.
                    VizaPont.enumTypeObjet type = PontTalteNex.GetTypeSelection(ref_3dView, true);
                    //plan
                    if (type == VizaPont.enumTypeObjet.NOTHING)
                    {
                        //cherche a savoir si la vue est un plan
                        var pv = clientView.GetPanelActive();
                        // With no selection the view itself is used: a data-item view passes its
                        // DataItem, a facade view its Facade, and any other view leaves f null.
                        if (pv != null && pv.EstVueDataItem())
                        {
                            //C'est le plan courant d'ont on veut les fichiers associé (cas d'une selection par vue sans selection groupe data_item,niveau,projet ou facade)
                            f = new FichiersLies(new IntPtr[] { pv.DataItem }, VizaPont.enumTypeObjet.NOTHING);
                        }
                        else if (pv != null && pv.EstVueFacade()) //index pc,pa extrados
                        {
                            f = new FichiersLies(new IntPtr[] { pv.Facade }, VizaPont.enumTypeObjet.FACADE);
                        }

                    }
                    //SELECTION GROUPE
                    else if (type == VizaPont.enumTypeObjet.DIVERS_SELECT)
                    {
                        // Each selection handle is mapped one to one to its object through
                        // GetObjetSelection; three selections give a three-element array in the
                        // same order.
                        IntPtr[] lesgroupe = PontTalteNex.GetLesSelections(ref_3dView);
                        if (lesgroupe != null)
                        {
                            IntPtr[] lesobjetgroupes = new IntPtr[lesgroupe.Length];
                            for (int i = 0; i < lesgroupe.Length; i++)
                            {
                                lesobjetgroupes[i] = PontTalteNex.GetObjetSelection(lesgroupe[i]);
                            }
                            //pas de mot clef genre piece plan vertical horizontal piece composée
                            f = new FichiersLies(lesobjetgroupes, VizaPont.enumTypeObjet.DIVERS_SELECT);
                        }
                    }
                    else if (type == VizaPont.enumTypeObjet.POINT || type == VizaPont.enumTypeObjet.SEGMENT ||
                             type == VizaPont.enumTypeObjet.OUVERTURE || type == VizaPont.enumTypeObjet.OUVERTURE_FACADE)
                    {
                        // Points, segments and openings pass the raw selection handles with their
                        // own type. Any type not handled above leaves f null.
                        IntPtr[] lessel = PontTalteNex.GetLesSelections(ref_3dView);
                        if (lessel != null)
                        {
                            f = new FichiersLies(lessel, type);
                        }
                    }
                }
            }

            if (f != null)
            {
                PositionerOrigineClientView(f);

                // On OK: SupprimerEtqVides runs, all views are refreshed, tree nodes are rebuilt
                // with expand (skipped when treeprojet is null), ChangerProprietes(IntPtr.Zero,
                // -1) is called and THIS.ResetProprietes runs.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    
                    PontTalteNex.SupprimerEtqVides();
                    PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);

                    //mettre a jour les fichiers lies des noeuds de projet dans l'arbre
                    treeprojet?.MajTreeCtrl(TreeProjet.MajTreeUpdateType.BuildTreeExpand);

                    //prendre en compte les changemens
                    PontTalteNex.ChangerProprietes(IntPtr.Zero, -1);
                    THIS.ResetProprietes();
                }
                f.Dispose();
                // This runs after disposal on both OK and cancel.
                ResetProprietes();
            }
        }
        /// <summary>
        /// Applies the same selection rules as menuLesFichiersLies_Click to set the item state.
        /// With no command running and a project open, the item is visible and enabled according to
        /// the selection; otherwise it is hidden and disabled.
        /// </summary>
        public void menuLesFichiersLies_Update(object sender)
        {
            //une commande peut s'ecrire sans projet et doit etre desactivée dans le menu
            if (m_enumCommande == VizaPont.enumCommande.AUCUNE && PontTalteNex.ProjetEstOuvert())
            {
                UpdateItem.Visible(sender, true);

                bool enabled = false ;
                //from projet
                var treeprojet = GetTreeProjet();
                if (treeprojet != null && m_TreeIsActif)
                {
                    // From the tree, the item is enabled when any of the three selections tried by
                    // the click handler is non-zero.
                    enabled = (treeprojet.SelectionEstDataItem() != IntPtr.Zero ||
                               treeprojet.SelectionEstFacade() != IntPtr.Zero ||
                               treeprojet.SelectionEstProprietaireFichierLie() != IntPtr.Zero);
                }
                else
                {
                    //from the 3D view
                    IntPtr ref_3dView = clientView.GetRefVueActive();
                    if (ref_3dView != IntPtr.Zero)
                    {
                        VizaPont.enumTypeObjet type = PontTalteNex.GetTypeSelection(ref_3dView, true);
                        //plan
                        if (type == VizaPont.enumTypeObjet.NOTHING )
                        {
                            //cherche a savoir si la vue est un plan
                            var pv = clientView.GetPanelActive();
                            // With no selection, only a data-item or facade view enables the item,
                            // matching the two cases the click handler accepts.
                            if (pv != null && (pv.EstVueDataItem() || pv.EstVueFacade()))
                                enabled = true;

                        }
                        else if (type == VizaPont.enumTypeObjet.DIVERS_SELECT)
                            enabled = true;


                        //(exterieur n'est pas un objet)
                        else if (type == VizaPont.enumTypeObjet.POINT)
                        {
                            // Points enable the item only when SelectionAUnPointExterieur is
                            // false; segments follow the same rule with
                            // SelectionAUneParoiExterieure.
                            if (!PontTalteNex.SelectionAUnPointExterieur(ref_3dView))
                                enabled = true;
                        }
                        else if (type == VizaPont.enumTypeObjet.SEGMENT)
                        {
                            if (!PontTalteNex.SelectionAUneParoiExterieure(ref_3dView))
                                enabled = true;
                        }
                        else if (type == VizaPont.enumTypeObjet.OUVERTURE || type == VizaPont.enumTypeObjet.OUVERTURE_FACADE)
                        {
                            enabled = true;
                        }
                    }
                }
                UpdateItem.Enable(sender, enabled);
            }
            else
            {
                UpdateItem.Visible(sender, false);
                UpdateItem.Enable(sender, false);
            }
        }

        //MenuLesDescriptions
        public void menuLesDescriptions_Click(object sender, System.EventArgs e)
        {
            // Same structure as the linked-files handler; f stays null when nothing usable is
            // selected.
            Descriptions f = null;


            //from project slection
            var treeprojet = GetTreeProjet();
            // Tree order: data item, then facade, then description owner. The owner resolves to
            // its data item, else to its facade, else to its selection, and the type of the first
            // selected element is used for the whole array.
            if (treeprojet != null && m_TreeIsActif)
            {
                var di = treeprojet.SelectionEstDataItem();
                if (di != IntPtr.Zero)
                {
                    f = new Descriptions(new IntPtr[] { di }, VizaPont.enumTypeObjet.NOTHING);
                }
                else
                {
                    var facade = treeprojet.SelectionEstFacade();
                    if (facade != IntPtr.Zero)
                    {
                        f = new Descriptions(new IntPtr[] { facade }, VizaPont.enumTypeObjet.FACADE);
                    }
                    else
                    {
                        var owner = treeprojet.SelectionEstProprietaireDescr();
                        if (owner != IntPtr.Zero)
                        {
                            if (PontTalteNex.ProprietaireEstDataItem(owner))
                            {
                                f = new Descriptions(new IntPtr[] { PontTalteNex.GetDataItemProprietaire(owner) }, VizaPont.enumTypeObjet.NOTHING);
                            }
                            else if (PontTalteNex.ProprietaireEstFacade(owner))
                            {
                                f = new Descriptions(new IntPtr[] { PontTalteNex.GetFacadeProprietaire(owner) }, VizaPont.enumTypeObjet.FACADE);
                            }
                            else
                            {
                                IntPtr[] sel = PontTalteNex.GetSelectionProprio(owner);
                                // A null or empty owner selection leaves f null, so sel[0] is read
                                // only when at least one element exists.
                                if (sel != null && sel.Length > 0)
                                {
                                    f = new Descriptions(sel, PontTalteNex.GetTypeSelection(sel[0], false));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                //from the 3D view
                IntPtr ref_3dView = clientView.GetRefVueActive();
                if (ref_3dView != IntPtr.Zero)
                {
                    // View path: the active view's selection type, read with true, picks the
                    // branch.
                    VizaPont.enumTypeObjet type = PontTalteNex.GetTypeSelection(ref_3dView, true);
                    //plan
                    if (type == VizaPont.enumTypeObjet.NOTHING)
                    {
                        //cherche a savoir si la vue est un plan
                        var pv = clientView.GetPanelActive();
                        // With no selection, the data-item or facade view itself is passed; other
                        // views leave f null.
                        if (pv != null && pv.EstVueDataItem())
                        {
                            f = new Descriptions(new IntPtr[] { pv.DataItem }, VizaPont.enumTypeObjet.NOTHING);
                        }
                        else if (pv != null && pv.EstVueFacade())
                        {
                            f = new Descriptions(new IntPtr[] { pv.Facade }, VizaPont.enumTypeObjet.FACADE);
                        }
                    }
                    //GROUPES
                    else if (type == VizaPont.enumTypeObjet.DIVERS_SELECT)
                    {
                        IntPtr[] lessel = PontTalteNex.GetLesSelections(ref_3dView);
                        if (lessel != null)
                        {
                            IntPtr[] lesgroupe = new IntPtr[lessel.Length];
                            for (int i = 0; i < lessel.Length; i++)
                            {
                                lesgroupe[i] = PontTalteNex.GetObjetSelection(lessel[i]);
                            }
                            // Groups are passed with type NOTHING here, whereas the linked-files
                            // dialog receives DIVERS_SELECT for the same selection.
                            f = new Descriptions(lesgroupe, VizaPont.enumTypeObjet.NOTHING);
                        }
                    }
                    else if (type == VizaPont.enumTypeObjet.POINT ||
                             type == VizaPont.enumTypeObjet.SEGMENT ||
                             type == VizaPont.enumTypeObjet.OUVERTURE ||
                             type == VizaPont.enumTypeObjet.OUVERTURE_FACADE)
                    {
                        // Points, segments and openings pass the selection handles with their own
                        // type.
                        IntPtr[] lessel = PontTalteNex.GetLesSelections(ref_3dView);
                        if (lessel != null)
                        {
                            f = new Descriptions(lessel, type);
                        }
                    }
                }
            }

            if (f != null)
            {
                PositionerOrigineClientView(f);

                // On OK only descriptions are rebuilt in the tree (BuildTreeDescriptions, skipped
                // when treeprojet is null), then THIS.ResetProprietes runs.
                if (f.ShowDialog() == DialogResult.OK)
                {

                    treeprojet?.MajTreeCtrl(TreeProjet.MajTreeUpdateType.BuildTreeDescriptions);

                    //prendre en compte les changemens
                    THIS.ResetProprietes();
                }
                f.Dispose();
                // Runs after disposal whether the dialog returned OK or not.
                ResetProprietes();
            }
        }
        /// <summary>
        /// Visible and evaluated only with no command running and a project open; otherwise hidden
        /// and disabled.
        /// </summary>
        public void menuLesDescriptions_Update(object sender)
        {
            //une commande peut s'ecrire sans projet et doit etre desactivée dans le menu
            if (m_enumCommande == VizaPont.enumCommande.AUCUNE && PontTalteNex.ProjetEstOuvert())
            {
                UpdateItem.Visible(sender, true);

                bool enabled = false;
                //from projet tree
                var treeprojet = GetTreeProjet();
                if (treeprojet != null && m_TreeIsActif)
                {
                    // The tree test uses SelectionEstDataItem and SelectionEstProprietaireDescr
                    // only.
                    enabled = (treeprojet.SelectionEstDataItem() != IntPtr.Zero ||
                               treeprojet.SelectionEstProprietaireDescr() != IntPtr.Zero);
                }
                else
                {
                    //from the 3D view
                    IntPtr ref_3dView = clientView.GetRefVueActive();
                    if (ref_3dView != IntPtr.Zero)
                    {
                        VizaPont.enumTypeObjet type = PontTalteNex.GetTypeSelection(ref_3dView, true);
                        //plan
                        if (type == VizaPont.enumTypeObjet.NOTHING)
                        {
                            //cherche a savoir si la vue est un plan
                            var pv = clientView.GetPanelActive();
                            if (pv != null && (pv.EstVueDataItem() || pv.EstVueFacade()) )
                            {
                                enabled = true;
                            }
                        }
                        else if (type == VizaPont.enumTypeObjet.DIVERS_SELECT)
                        {
                            enabled = true;
                        }
                        else if (type == VizaPont.enumTypeObjet.POINT)
                        {
                            if (!PontTalteNex.SelectionAUnPointExterieur(ref_3dView))
                                enabled = true;
                        }
                        else if (type == VizaPont.enumTypeObjet.SEGMENT)
                        {
                            if (!PontTalteNex.SelectionAUneParoiExterieure(ref_3dView))
                                enabled = true;
                        }
                        else if (type == VizaPont.enumTypeObjet.OUVERTURE ||
                                        type == VizaPont.enumTypeObjet.OUVERTURE_FACADE)
                        {
                            // Openings enable the item only when every selected opening agrees on
                            // being a door or not. OUVERTURE is tested with OuvertureEstUnePorte
                            // and OUVERTURE_FACADE with OuvertureFacadeEstUnePorte. For example
                            // door, door, non-door disables the item at the third element.
                            IntPtr[] lessel = PontTalteNex.GetLesSelections(ref_3dView);
                            // A null or empty selection leaves the item disabled.
                            if (lessel != null && lessel.Length > 0)
                            {
                                enabled = true;
                                // The first selection sets the reference value. If its object is
                                // zero, no comparison is made and the item stays enabled; later
                                // zero objects are skipped.
                                IntPtr o = PontTalteNex.GetObjetSelection(lessel[0]);
                                if (o != IntPtr.Zero)
                                {
                                    bool ispt = (type == VizaPont.enumTypeObjet.OUVERTURE ?
                                         PontTalteNex.OuvertureEstUnePorte(o) :
                                         PontTalteNex.OuvertureFacadeEstUnePorte(o));

                                    for (int i = 1; i < lessel.Length; i++)
                                    {
                                        o = PontTalteNex.GetObjetSelection(lessel[i]);
                                        if (o != IntPtr.Zero)
                                        {
                                            if (ispt != (type == VizaPont.enumTypeObjet.OUVERTURE ?
                                                PontTalteNex.OuvertureEstUnePorte(o) :
                                                PontTalteNex.OuvertureFacadeEstUnePorte(o)))
                                            {
                                                enabled = false;
                                                break;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                UpdateItem.Enable(sender, enabled);
            }
            else
            {
                UpdateItem.Visible(sender, false);
                UpdateItem.Enable(sender, false);
            }

        }

        private void rechercheDobjetParNuméroToolStripMenuItem_Update(object sender)
        {
            // Enabled only while no command is running.
            UpdateItem.Enable(sender, m_enumCommande == VizaPont.enumCommande.AUCUNE );
        }

        /// <summary>
        /// Object search by number. On OK the found object's type decides how it is shown: tree
        /// selection for PROJET and BATIMENT, a new view for PIECE, NIVEAU, FACADE and CANEVAS, a
        /// view of the containing object plus a selection for contained objects, and a message for
        /// ZONE or any other type.
        /// </summary>
        private void rechercheDobjetParNuméroToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            var f = new NumeroObjet();
            PositionerOrigineClientView(f);

            if (f.ShowDialog() == DialogResult.OK)
            {
                var treeprojet = GetTreeProjet();
                switch (f.EnumTypeObjet)
                {
                    case VizaPont.enumTypeObjet.PROJET:
                    case VizaPont.enumTypeObjet.BATIMENT:
                        if (treeprojet != null)
                        {
                            // The object is selected in the tree and the tree content is brought
                            // to the front; without a tree nothing happens.
                            treeprojet.SelectionnerFirstItem(f.Objet);
                            // passer projet vue en premier plan
                            PasserEnPremierPlan(contentTree, true);
                        }
                        break;

                    case VizaPont.enumTypeObjet.PIECE:
                        // The view is created from the data item with true and the image index
                        // given by TreeProjet.DonneImageItem.
                        clientView.CreerUneVueParData(f.Objet, true /*planvue*/, (int)TreeProjet.DonneImageItem(f.Objet));
                        break;
                    case VizaPont.enumTypeObjet.NIVEAU:
                        {
                            // With VoirDansNiveau, the level is shown through its PIECE item and
                            // selected inside that view. Nothing opens when the level has zero or
                            // more than one PIECE item; for example two items give no view.
                            if (f.VoirDansNiveau)
                            {
                                IntPtr[] plans = PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, f.Objet);
                                if (plans != null && plans.Length == 1)
                                {
                                    IntPtr view = clientView.CreerUneVueParData(plans[0], true, (int)TreeProjet.DonneImageItem(plans[0]));
                                    // Selection happens only when a view was actually created.
                                    if (view != IntPtr.Zero)
                                        PontTalteNex.SelectionnerUnObjet(view, f.EnumTypeObjet, f.Objet);
                                }
                            }
                            else
                            {
                                clientView.CreerUneVueParData(f.Objet, true, (int)TreeProjet.DonneImageItem(f.Objet));
                            }
                        }
                        break;
                    case VizaPont.enumTypeObjet.FACADE:
                        clientView.CreerUneVueParFacade(f.Objet, true, TreeProjet.DonneImageFacade());
                        break;

                    case VizaPont.enumTypeObjet.CANEVAS:
                        clientView.CreerUneVueParCanevas(f.Objet, TreeProjet.DonneImageCanevas());
                        break;

                    //vues par objet contenu
                    case VizaPont.enumTypeObjet.DECOUPE:
                    case VizaPont.enumTypeObjet.MUR:
                    case VizaPont.enumTypeObjet.OUVERTURE:
                    case VizaPont.enumTypeObjet.POINT:
                    case VizaPont.enumTypeObjet.SEGMENT:
                    case VizaPont.enumTypeObjet.OUV_ELEVATION:
                    case VizaPont.enumTypeObjet.POTEAU_OSS:
                    case VizaPont.enumTypeObjet.OUVERTURE_FACADE:
                        {
                            IntPtr view = IntPtr.Zero;
                            // The view is chosen from the container's type, with the same PIECE
                            // and NIVEAU rules as above. A container of any other type leaves view
                            // zero, so no view opens and nothing is selected.
                            if (f.EnumTypeContenantObjet == VizaPont.enumTypeObjet.PIECE)
                            {
                                view = clientView.CreerUneVueParData(f.ContenantObjet, true, (int)TreeProjet.DonneImageItem(f.ContenantObjet));
                            }
                            else if (f.EnumTypeContenantObjet == VizaPont.enumTypeObjet.NIVEAU)
                            {
                                if (f.VoirDansNiveau)
                                {
                                    IntPtr[] plans = PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.PIECE, f.ContenantObjet);
                                    if (plans != null && plans.Length == 1)
                                    {
                                        view = clientView.CreerUneVueParData(plans[0], true, (int)TreeProjet.DonneImageItem(plans[0]));
                                    }
                                }
                                else
                                {
                                    view = clientView.CreerUneVueParData(f.ContenantObjet, true, (int)TreeProjet.DonneImageItem(f.ContenantObjet));
                                }
                            }
                            else if (f.EnumTypeContenantObjet == VizaPont.enumTypeObjet.FACADE)
                            {
                                view = clientView.CreerUneVueParFacade(f.ContenantObjet, true, TreeProjet.DonneImageFacade());
                            }
                            else if (f.EnumTypeContenantObjet == VizaPont.enumTypeObjet.CANEVAS)
                            {
                                view = clientView.CreerUneVueParCanevas(f.ContenantObjet, TreeProjet.DonneImageCanevas());
                            }

                            if (view != IntPtr.Zero)
                                PontTalteNex.SelectionnerUnObjet(view, f.EnumTypeObjet, f.Objet);
                        }
                        break;

                    //Une zone n'a qu'une visualisation sommaire
                    case VizaPont.enumTypeObjet.ZONE:
                        {
                            // A zone only gets a message built from the IDS_NUMERO_NOM_ZONE
                            // resource and the zone's text.
                            ShowMessage(string.Format(ResourceLoader.LoadString("IDS_NUMERO_NOM_ZONE"), PontTalteNex.GetTexteZone(f.Objet)));
                        }
                        break;

                    default:
                        // Any type not listed above only shows the IDS_OBJET_INCONNU message.
                        ShowMessage(ResourceLoader.LoadString("IDS_OBJET_INCONNU"));
                        break;
                }
            }
        }


        private void menuFindDescrip_Click(object sender, System.EventArgs e)
        {
            // Only the returned point is used, as the position of the description search dialog.
            Point origine = PositionerOrigineClientView(null);

            PontTalteNex.DialogueFindDescriptions(origine.X, origine.Y);

        }

        private void menuFindDescrip_Update(object sender)
        {
            //il faut des descriptions dans le projet
            var treeprojet = GetTreeProjet();
            // Enabled only when a project tree exists and AuMoinsUneDescription is true for it.
            UpdateItem.Enable(sender, treeprojet != null && treeprojet.AuMoinsUneDescription() );
        }

        private void menuOutilsDistance_Click(object sender, System.EventArgs e)
        {
            // Starts the CALCUL_DISTANCE command with a zero handle and 0.
            DebutCommande(VizaPont.enumCommande.CALCUL_DISTANCE, IntPtr.Zero, 0);
        }
        /// <summary>
        /// With no command running: enabled when an active panel exists and the active view is not
        /// 3D, and unchecked. While any command runs: disabled, and checked only when that command
        /// is CALCUL_DISTANCE.
        /// </summary>
        private void menuOutilsDistance_Update(object sender)
        {
            //une commande peut s'ecrire sans projet et doit etre desactivée dans le menu
            if (m_enumCommande == VizaPont.enumCommande.AUCUNE)
            {
                //demarrer cette commande si la vue active n'est pas 3D
                UpdateItem.Enable(sender, clientView.GetPanelActive() != null && !clientView.VueActiveEst3D());
                UpdateItem.Check(sender, false);
            }
            else
            {
                //desactiver, elle peut etre une commande automatique donc on ne met pas fin a la commande
                UpdateItem.Enable(sender, false);
                //on indique que la commande est active
                UpdateItem.Check(sender, m_enumCommande == VizaPont.enumCommande.CALCUL_DISTANCE);
            }

        }

        private void menuVizEdit_Click(object sender, System.EventArgs e)
        {
            //demarrer vizedit
            var processStart = new ProcessStartInfo
            {
                FileName = Path.Combine(Application.StartupPath, "VizEdit.exe"),
            };

            // Process.Start receives the full path built with Path.Combine from the application's
            // startup folder.
            Process.Start(processStart);
        }

        private void menuSommaire_Click(object sender, System.EventArgs e)
        {

            // The help file name follows the interface language. If GetTexteLangue returns "fr",
            // the file is TalteNex_fr.chm in the startup folder. The error message shows only that
            // relative name.
            string localmanual = @"\TalteNex_" + GetTexteLangue() + ".chm" ;
            // The relative name is appended directly to StartupPath; its leading backslash
            // supplies the separator.
            string appPath = Application.StartupPath + localmanual;
            if (File.Exists(appPath))
            {
                // Opens the help file at its table of contents, with this form as parent.
                Help.ShowHelp(this, appPath, HelpNavigator.TableOfContents);
            }
            else
            {
                // A missing file shows the IDS_FICHIER_INTROUVABLE message formatted with the
                // relative name only.
                ShowMessage(string.Format(ResourceLoader.LoadString("IDS_FICHIER_INTROUVABLE"), localmanual));
            }
        }

        private void tutorielToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var processStart = new ProcessStartInfo
            {
                FileName = "https://www.product-site.example/tutoriels.php",
            };

            // The web address is passed as FileName to be opened by Process.Start.
            Process.Start(processStart);
        }

        private void menuAccueil_Click(object sender, System.EventArgs e)
        {
            var processStart = new ProcessStartInfo
            {
                FileName = "http://www.product-site.example/",
            };

            // Same approach as the tutorial entry, for the home page address.
            Process.Start(processStart);
        }
        private void menuAPropos_Click(object sender, System.EventArgs e)
        {
            // The about box is shown modally and disposed once it closes.
            var f = new AboutBox();

            f.ShowDialog();
            f.Dispose();
        }

        private void menuAideDocuments_Click(object sender, System.EventArgs e)
        {
            // strLang is fixed to fr, so the path is always the Docs folder under the fr subfolder
            // of the startup folder.
            string strLang = "fr";
            var processStart = new ProcessStartInfo
            {
                FileName = Application.StartupPath + "\\" + strLang + "\\Docs\\",
            };

            Process.Start(processStart);
            
        }

        private void menuProtection_Click(object sender, System.EventArgs e)
        {
            // mis a jour par le ribbon

            bool oldprotect = PontTalteNex.EstVersionComplete();

            // The wait cursor covers only the GestionProtect call and the status bar update.
            Cursor.Current = Cursors.WaitCursor;

            string message = null;

            // GestionProtect returns a status and fills message by ref; both are passed together
            // to SetTextStatusBar2.
            int nstatut = PontTalteNex.GestionProtect(ref message);

            SetTextStatusBar2(message, nstatut);


            Cursor.Current = Cursors.Default;

            // Views are redrawn and the title refreshed only when EstVersionComplete differs
            // before and after the call.
            if (oldprotect != PontTalteNex.EstVersionComplete())
            {
                clientView.DessinerToutesVues();
                MajTitreAppli();
            }

        }

        /// <summary>
        /// Each Voir handler flips one enumShowObjet flag, reading EstVisible and passing its
        /// negation to RendreVisible; calling one twice restores the first state. No view refresh
        /// is called here.
        /// </summary>
        private void menuVoirMur_Click(object sender, System.EventArgs e)
        {
            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.MURS,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.MURS));
        }
        /// <summary>
        /// Same toggle, for PAROIS.
        /// </summary>
        private void menuVoirParoi_Click(object sender, System.EventArgs e)
        {

            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.PAROIS,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.PAROIS));
        }
        /// <summary>
        /// Same toggle, for PLAFOND.
        /// </summary>
        private void menuVoirPlafond_Click(object sender, System.EventArgs e)
        {

            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.PLAFOND,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.PLAFOND));
        }
        /// <summary>
        /// Same toggle, for POUTRES.
        /// </summary>
        private void menuVoirPoutres_Click(object sender, System.EventArgs e)
        {

            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.POUTRES,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.POUTRES));
        }
        /// <summary>
        /// Same toggle, for OBJETS3D.
        /// </summary>
        private void menuVoirObjets3D_Click(object sender, System.EventArgs e)
        {

            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.OBJETS3D,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.OBJETS3D));
        }
        /// <summary>
        /// Same toggle, for OUVERTURES.
        /// </summary>
        private void menuVoirOuverture_Click(object sender, System.EventArgs e)
        {

            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.OUVERTURES,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.OUVERTURES));
        }
        /// <summary>
        /// Same toggle, for DIM_MENUISERIE_OUV.
        /// </summary>
        private void menuVoirDimMenuiserieOuv_Click(object sender, System.EventArgs e)
        {
            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.DIM_MENUISERIE_OUV,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.DIM_MENUISERIE_OUV));
        }
        /// <summary>
        /// Same toggle, for SEUIL_PORTE_OUV.
        /// </summary>
        private void menuVoirSeuilPortesOuv_Click(object sender, System.EventArgs e)
        {
            // mis a jour par le ribbon
            PontTalteNex.RendreVisible((uint)VizaPont.enumShowObjet.SEUIL_PORTE_OUV,
                  !PontTalteNex.EstVisible((uint)VizaPont.enumShowObjet.SEUIL_PORTE_OUV));
        }

        #endregion
    }
}
