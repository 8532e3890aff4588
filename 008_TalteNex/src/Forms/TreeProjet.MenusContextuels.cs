/*
 * Sets which items of the project tree's context menus and drop-down menus are shown, hidden,
 * enabled or checked, each time one of them opens. Most handlers start from the node selected in
 * treeCtrlProjet and sort it with EstUneZone, EstUneDecoupe, TypeTree and EstProprietaire, or by
 * the object type that FormPrincipale.PontTalteNex returns for the node's Tag pointer. Many items
 * are handed to *_Update helpers on this form or on FormPrincipale.THIS, and those helpers decide
 * the item's final state. The complete edition, the project type, M_siLangue and the
 * "General"/"AppareilMesure" ini value gate several items. None of these handlers sets e.Cancel,
 * so they never stop a menu from opening.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

using VizaLien;



namespace TalteNex.Forms
{
    using RadixCtrlM = Telerik.WinControls.UI;
    using XdmCtrlM = Crownwood.DotNetMagic.Controls;

    public partial class TreeProjet : System.Windows.Forms.Form
    {
        #region Event

        /// <summary>
        /// Sorts the selection three ways: a node with no Tag or a zone, a cut node, or an owner
        /// node whose Tag pointer is typed by PontTalteNex. A shared tail then sets the
        /// add-element, files and descriptions items. Each branch sets most items explicitly
        /// because menu items keep their visibility from one opening to the next.
        /// </summary>
        private void contextMenu_ItemArbo_Opening(object sender, CancelEventArgs e)
        {
            // Hidden up front because only the project and building cases can show it again.
            // Every other path leaves it hidden instead of keeping the state from the previous
            // opening.
            this.ajouterUnefaçadeToolStripMenuItem.Visible = false;

            // With no selection, only the façade item set just above changes, and every other item
            // keeps the state left by the previous opening.
            Crownwood.DotNetMagic.Controls.Node nnoEdit = treeCtrlProjet.SelectedNode;

            if ((nnoEdit != null))
            {
                // Because of the short-circuit, EstUneZone is called only for nodes that have a
                // Tag. Untagged nodes and zones get the same reduced menu: 3D through its helper,
                // no 2D, no level or project commands.
                if (nnoEdit.Tag == null || EstUneZone(nnoEdit))
                {
                    this.visualiserEn2DToolStripMenuItem.Visible = false;
                    this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                    // The 3D item's final visibility or enabled state is set by
                    // menuVisualiser3D_Update, not here.
                    this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);

                    this.toolStripSeparator3.Visible /*filtre12*/ = true;
                    this.compléterLeProjetToolStripMenuItem.Visible = false;
                    this.descendreDunÉtageToolStripMenuItem.Visible = false;
                    this.monterDunÉtageToolStripMenuItem.Visible = false;
                    this.toolStripSeparator5_filtre12.Visible = false;
                    this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                    this.toolStripSeparator19.Visible = false;
                    this.PerformanceénergétiqueToolStripMenuItem.Visible = false;

                    // The export submenu stays visible, but among its entries only the spreadsheet
                    // export is shown. MIAO, IFC, ZIP and their separators are hidden.
                    this.exportToolStripMenuItem.Visible = true;
                    this.exportMIAOToolStripMenuItem.Visible = false;
                    this.exportIFCToolStripMenuItem.Visible = false;
                    this.toolStripMenuSep1.Visible = false;
                    this.exporttableurToolStripMenuItem.Visible = true;
                    this.toolStripMenuSep2.Visible = false;
                    this.exportZIPToolStripMenuItem.Visible = false;

                    this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                    this.altitudeDesNiveauxToolStripMenuItem.Visible = false;

                    this.toolStripSeparator6.Visible = false;

                }
                else if (EstUneDecoupe(nnoEdit))
                {
                    // A cut node gets the 2D and 3D views from their helpers and no export at all.
                    // Hiding the parent export item is enough to keep its sub-entries out of view.
                    this.menuVisualiser2D_Update(visualiserEn2DToolStripMenuItem);
                    this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                    this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                    this.compléterLeProjetToolStripMenuItem.Visible = false;
                    this.toolStripSeparator3.Visible = false;
                    this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                    this.exportToolStripMenuItem.Visible = false;

                    this.descendreDunÉtageToolStripMenuItem.Visible = false;
                    this.monterDunÉtageToolStripMenuItem.Visible = false;
                    this.toolStripSeparator19.Visible = false;
                    this.PerformanceénergétiqueToolStripMenuItem.Visible = false;

                    this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                    this.altitudeDesNiveauxToolStripMenuItem.Visible = false;
                    this.toolStripSeparator5_filtre12.Visible = false;
                }
                else // proprietaire
                {
                    // These three items are shown for every owner node before the per-type switch,
                    // so the switch cases only need to adjust the export sub-entries.
                    this.exporttableurToolStripMenuItem.Visible = true;
                    this.toolStripSeparator6.Visible = true;
                    this.exportToolStripMenuItem.Visible = true;
                    // The Tag is unboxed to IntPtr, so on this path it must hold a boxed IntPtr,
                    // or the cast throws InvalidCastException. The switch has no default, so any
                    // other type changes only the three items set above.
                    VizaPont.enumTypeObjet typeObjet = FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)nnoEdit.Tag);
                    switch (typeObjet)
                    {
                        case VizaPont.enumTypeObjet.PROJET:
                            this.visualiserEn2DToolStripMenuItem.Visible = false;
                            this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                            this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                            this.toolStripSeparator3.Visible = true;
                            // The complete-project item's state comes from the main form's helper,
                            // so the same rule applies here and in the main form.
                            FormPrincipale.THIS.menuCompleterProjet_Update(this.compléterLeProjetToolStripMenuItem);
                            this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                            // The MIAO export, the energy-performance item and separator19 are
                            // shown only when M_siLangue is 0. The project, site and building
                            // cases repeat this test.
                            if (FormPrincipale.M_siLangue == 0)
                            {
                                this.toolStripSeparator19.Visible = true;
                                this.exportMIAOToolStripMenuItem.Visible = true;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = true;
                            }
                            else
                            {
                                this.toolStripSeparator19.Visible = false;
                                this.exportMIAOToolStripMenuItem.Visible = false;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = false;
                            }
                            // The IFC export and its separator are shown on the project node
                            // whatever the project type.
                            this.exportIFCToolStripMenuItem.Visible = true;
                            this.toolStripMenuSep1.Visible = true;

                            // On the project node, level reordering and altitudes are offered only
                            // when the project itself is of type NIVEAU (a project of levels).
                            if (FormPrincipale.PontTalteNex.TypeProjet() != VizaPont.enumTypeObjet.NIVEAU)
                            {
                                this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                                this.altitudeDesNiveauxToolStripMenuItem.Visible = false;
                                this.toolStripSeparator5_filtre12.Visible = false;
                            }
                            else
                            {
                                this.réorganiserLesNiveauxToolStripMenuItem.Visible = true;
                                this.altitudeDesNiveauxToolStripMenuItem.Visible = true;
                                this.toolStripSeparator5_filtre12.Visible = true;
                            }

                            this.descendreDunÉtageToolStripMenuItem.Visible = false;
                            this.monterDunÉtageToolStripMenuItem.Visible = false;

                            // The ZIP export is offered only while a project is open. Its
                            // visibility goes through UpdateItem.Visible, while its separator is
                            // set directly.
                            if (FormPrincipale.PontTalteNex.ProjetEstOuvert())
                            {
                                Commun.XD2Components.Graphic.UpdateItem.Visible(this.exportZIPToolStripMenuItem, true);
                                this.toolStripMenuSep2.Visible = true;
                            }
                            else
                            {
                                Commun.XD2Components.Graphic.UpdateItem.Visible(this.exportZIPToolStripMenuItem, false);
                                this.toolStripMenuSep2.Visible = false;
                            }
                            // Adding a façade needs the complete edition, a project of type
                            // NIVEAU and a measuring device of 2 or 3. The building case
                            // below uses the opposite project-type test.
                            if (FormPrincipale.PontTalteNex.EstVersionComplete())
                                if (FormPrincipale.PontTalteNex.TypeProjet() == VizaPont.enumTypeObjet.NIVEAU)
                                {
                                    // The value is read from the "General" section with a default
                                    // of 1, so a missing key keeps the façade item hidden. For
                                    // example, 3 shows it, and 1 or 4 leave it hidden.
                                    int iTypeMesure1 = FormPrincipale.M_iniParam.GetValue<int>("General", "AppareilMesure", 1);
                                    switch (iTypeMesure1)
                                    {
                                        case 2:
                                        case 3:
                                            this.ajouterUnefaçadeToolStripMenuItem.Visible = true;
                                            break;

                                    }
                                }
                            break;
                        // A site gets the same view, complete-project, language-gated and IFC
                        // items as a project. It gets no ZIP export, no level reordering or
                        // altitudes, and no façade command.
                        case VizaPont.enumTypeObjet.SITE:
                            this.visualiserEn2DToolStripMenuItem.Visible = false;
                            this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                            this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                            FormPrincipale.THIS.menuCompleterProjet_Update(this.compléterLeProjetToolStripMenuItem);
                            this.toolStripSeparator3.Visible /*filtre12*/ = true;
                            this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                            if (FormPrincipale.M_siLangue == 0)
                            {
                                this.toolStripSeparator19.Visible = true;
                                this.exportMIAOToolStripMenuItem.Visible = true;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = true;
                            }
                            else
                            {
                                this.toolStripSeparator19.Visible = false;
                                this.exportMIAOToolStripMenuItem.Visible = false;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = false;
                            }

                            this.toolStripMenuSep1.Visible = true;
                            this.exportIFCToolStripMenuItem.Visible = true;

                            this.descendreDunÉtageToolStripMenuItem.Visible = false;
                            this.monterDunÉtageToolStripMenuItem.Visible = false;
                            this.exportZIPToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep2.Visible = false;
                            this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                            this.altitudeDesNiveauxToolStripMenuItem.Visible = false;
                            this.toolStripSeparator5_filtre12.Visible = false;

                            break;
                        // A building shows level reordering and altitudes, plus the same view and
                        // complete-project items as a project. The ZIP export is hidden here.
                        case VizaPont.enumTypeObjet.BATIMENT:
                            this.visualiserEn2DToolStripMenuItem.Visible = false;
                            this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                            // The 3D state is delegated, while 2D and the linked-pieces view are
                            // always hidden on a building.
                            this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                            FormPrincipale.THIS.menuCompleterProjet_Update(this.compléterLeProjetToolStripMenuItem);
                            this.toolStripSeparator3.Visible /*filtre12*/ = true;
                            this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                            if (FormPrincipale.M_siLangue == 0)
                            {
                                this.toolStripSeparator19.Visible = true;
                                this.exportMIAOToolStripMenuItem.Visible = true;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = true;
                            }
                            else
                            {
                                this.toolStripSeparator19.Visible = false;
                                this.PerformanceénergétiqueToolStripMenuItem.Visible = false;
                            }
                            this.toolStripMenuSep1.Visible = true;
                            // Unlike the project case, level reordering and altitudes are shown
                            // here whatever the project type.
                            this.réorganiserLesNiveauxToolStripMenuItem.Visible = true;
                            this.altitudeDesNiveauxToolStripMenuItem.Visible = true;
                            this.toolStripSeparator5_filtre12.Visible = true;
                            this.exportIFCToolStripMenuItem.Visible = true;
                            this.descendreDunÉtageToolStripMenuItem.Visible = false;
                            this.monterDunÉtageToolStripMenuItem.Visible = false;
                            this.exportZIPToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep2.Visible = false;
                            // Here the project type must differ from NIVEAU, the reverse of the
                            // project case. The device rule is the same.
                            if (FormPrincipale.PontTalteNex.EstVersionComplete())
                                if (FormPrincipale.PontTalteNex.TypeProjet() != VizaPont.enumTypeObjet.NIVEAU)
                                {
                                    // The device value is read with the same default of 1, so the
                                    // façade item appears here only for a stored value of 2 or 3.
                                    int iTypeMesure1 = FormPrincipale.M_iniParam.GetValue<int>("General", "AppareilMesure", 1);
                                    switch (iTypeMesure1)
                                    {
                                        case 2:
                                        case 3:
                                            this.ajouterUnefaçadeToolStripMenuItem.Visible = true;
                                            break;

                                    }
                                }

                            break;
                        // A level node gets the 2D view and the move-down and move-up commands
                        // through helpers. IFC is its only export sub-entry, and the project-wide
                        // items are hidden.
                        case VizaPont.enumTypeObjet.NIVEAU:
                            this.menuVisualiser2D_Update(visualiserEn2DToolStripMenuItem);
                            this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                            this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                            this.compléterLeProjetToolStripMenuItem.Visible = false;
                            this.toolStripSeparator3.Visible /*filtre12*/ = true;
                            // Whether moving the level down or up is offered is decided by
                            // menuDescendreNiv_Update and menuMonterNiv_Update.
                            this.menuDescendreNiv_Update(descendreDunÉtageToolStripMenuItem);
                            this.menuMonterNiv_Update(monterDunÉtageToolStripMenuItem);
                            this.toolStripSeparator5_filtre12.Visible = true;
                            this.exportIFCToolStripMenuItem.Visible = true;

                            this.intégrerPièceAuNiveauToolStripMenuItem.Visible = false;
                            this.toolStripSeparator19.Visible = false;
                            this.PerformanceénergétiqueToolStripMenuItem.Visible = false;
                            this.exportMIAOToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep1.Visible = false;
                            this.exportZIPToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep2.Visible = false;
                            this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                            this.altitudeDesNiveauxToolStripMenuItem.Visible = false;
                            break;
                        // A piece node gets both views from helpers. The integrate-into-level item
                        // is decided by the main form's helper, and every export sub-entry is
                        // hidden.
                        case VizaPont.enumTypeObjet.PIECE:
                            this.menuVisualiser2D_Update(visualiserEn2DToolStripMenuItem);
                            this.menuVisualiser3D_Update(visualiserEn3DToolStripMenuItem);
                            this.compléterLeProjetToolStripMenuItem.Visible = false;
                            this.toolStripSeparator3.Visible /*filtre12*/ = true;
                            FormPrincipale.THIS.menuIntegrerPiece_Update(this.intégrerPièceAuNiveauToolStripMenuItem);
                            this.descendreDunÉtageToolStripMenuItem.Visible = false;
                            this.monterDunÉtageToolStripMenuItem.Visible = false;
                            this.toolStripSeparator19.Visible = false;
                            this.PerformanceénergétiqueToolStripMenuItem.Visible = false;
                            this.exportMIAOToolStripMenuItem.Visible = false;
                            this.exportIFCToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep1.Visible = false;
                            this.exportZIPToolStripMenuItem.Visible = false;
                            this.toolStripMenuSep2.Visible = false;
                            this.réorganiserLesNiveauxToolStripMenuItem.Visible = false;
                            this.altitudeDesNiveauxToolStripMenuItem.Visible = false;
                            this.toolStripSeparator5_filtre12.Visible = false;
                            // The linked-pieces view needs three things: the piece is not linked
                            // to its level, it is scaled, and PieceEstLieeAvecDautresPieces
                            // returns true with true as its second argument. The first else
                            // belongs to the inner if. For example, a scaled piece that is linked
                            // to its level goes to the outer else and the item stays hidden.
                            if (FormPrincipale.PontTalteNex.PieceEstLieeAuNiveau((IntPtr)(nnoEdit.Tag)) == false && FormPrincipale.PontTalteNex.PieceEstMiseAEchelle((IntPtr)(nnoEdit.Tag)))
                                if (FormPrincipale.PontTalteNex.PieceEstLieeAvecDautresPieces((IntPtr)(nnoEdit.Tag), true))
                                {
                                    this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = true;
                                }
                                else
                                {
                                    this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                                }
                            else
                            {
                                this.visualiserAvecPiecesLieesToolStripMenuItem.Visible = false;
                            }

                            break;
                    }
                }

                // This runs after every branch. Cut nodes never get the add-element item, and for
                // all other nodes menuAjouter_Update decides it.
                if (EstUneDecoupe(nnoEdit))
                    this.ajouterUnÉlémentToolStripMenuItem.Visible = false;
                else
                    menuAjouter_Update(ajouterUnÉlémentToolStripMenuItem);

                // Zones and cuts get no linked-files or descriptions items. For other nodes,
                // separator5 is shown and both items are set by the main form's helpers.
                if (EstUneZone(nnoEdit) || EstUneDecoupe(nnoEdit))
                {
                    this.toolStripSeparator5.Visible = false;
                    this.descriptionsItemToolStripMenuItem.Visible = false;
                    this.fichiersLiesItemsToolStripMenuItem.Visible = false;
                }
                else
                {
                    this.toolStripSeparator5.Visible = true;
                    FormPrincipale.THIS.menuLesFichiersLies_Update(this.fichiersLiesItemsToolStripMenuItem);
                    FormPrincipale.THIS.menuLesDescriptions_Update(this.descriptionsItemToolStripMenuItem);
                }
            }
        }
        private void contextMenu_ItemCanevas_Opening(object sender, CancelEventArgs e)
        {

        }
        /// <summary>
        /// The façade menu always shows its linked-files and descriptions items, whatever node is
        /// selected.
        /// </summary>
        private void contextMenu_ItemFacade_Opening(object sender, CancelEventArgs e)
        {

            this.fichiersLiesFacadeToolStripMenuItem.Visible = true;
            this.descriptionsFacadeToolStripMenuItem.Visible = true;
        }

        private void contextMenu_BatimentOuSiteSurFacade_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The building-in-3D item follows m_bAutoriserVue3D before any test on the selection.
            this.visualiserBatSurFacadeEn3DToolStripMenuItem.Visible = m_bAutoriserVue3D;
            // The Tag is unboxed to IntPtr in the test below, so it must hold a boxed IntPtr.
            Crownwood.DotNetMagic.Controls.Node nnoEdit = this.treeCtrlProjet.SelectedNode;
            // The façade items appear only in the complete edition, on a building item, with
            // a measuring device of 2 or 3. toolStripMenuItem2 also needs m_bAutoriserVue3D. Every
            // other combination hides both.
            if (FormPrincipale.PontTalteNex.EstVersionComplete()
            && FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)nnoEdit.Tag) == VizaPont.enumTypeObjet.BATIMENT)
            {
                // The device value defaults to 1, which falls to the default case and hides both
                // façade items.
                int iTypeMesure1 = FormPrincipale.M_iniParam.GetValue<int>("General", "AppareilMesure", 1);
                switch (iTypeMesure1)
                {
                    case 2:
                    case 3:
                        this.toolStripMenuItem2.Visible = m_bAutoriserVue3D;
                        this.AjouterFacadetoolStripMenuItem.Visible = true;
                        break;
                    default:
                        this.toolStripMenuItem2.Visible = false;
                        this.AjouterFacadetoolStripMenuItem.Visible = false;
                        break;
                }
            }
            else
            {
                this.toolStripMenuItem2.Visible = false;
                this.AjouterFacadetoolStripMenuItem.Visible = false;
            }
        }
        /// <summary>
        /// All three file items are decided by their helpers. This handler does not look at the
        /// selection.
        /// </summary>
        private void contextMenu_Fichier_Opening(object sender, CancelEventArgs e)
        {
            menuAfficherDoc_Update(this.afficherFichierToolStripMenuItem);
            menuEditerDoc_Update(this.editerFichierToolStripMenuItem);
            menuCreerEtqDescFichierLieSelect_Update(this.créerEtiquettesSurFichierToolStripMenuItem);
        }
        /// <summary>
        /// Items change only for a selected leaf node that has a Tag, sits in tree type 1 and is an
        /// owner. For any other selection the menu keeps its previous state.
        /// </summary>
        private void contextMenu_ItemSurFichier_Opening(object sender, CancelEventArgs e)
        {
            XdmCtrlM.Node tloNode = treeCtrlProjet.SelectedNode;

            if (tloNode?.Tag != null)
            {
                if (TypeTree(tloNode) == 1
                && tloNode.Nodes.Count == 0
                && EstProprietaire(tloNode))
                {
                    // siFaux records that a special owner type has already set the view and label
                    // items, so the generic path below is skipped.
                    bool siFaux = false;
                    // The owner's type is looked up in two steps, first GetDataItemProprietaire
                    // and then GetTypeDataItem, and only when the owner is a data item.
                    if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem((IntPtr)(tloNode.Tag)))
                    {
                        VizaPont.enumTypeObjet typeObj =
                           FormPrincipale.PontTalteNex.GetTypeDataItem(
                           FormPrincipale.PontTalteNex.GetDataItemProprietaire((IntPtr)(tloNode.Tag)));
                        // When the owner is a level, both views go through their helpers, but the
                        // label item and its separator are hidden.
                        if (typeObj == VizaPont.enumTypeObjet.NIVEAU)
                        {
                            siFaux = true; // pour rater dans les cas spéciaux
                            this.menuVisualiser2D_Update(this.visualiserItemSurFichierEn2DToolStripMenuItem);
                            this.menuVisualiser3D_Update(this.visualiserItemSurFichierEn3DToolStripMenuItem);
                            this.créerEtiquettesItemFichierToolStripMenuItem.Visible = false; // pas d"etiquette
                            this.toolStripSeparator9_filtre12.Visible = false;
                        }
                        else if (typeObj != VizaPont.enumTypeObjet.PIECE) // ce qui reste
                        {
                            siFaux = true; // pour rater dans les cas speciaux
                            this.visualiserItemSurFichierEn2DToolStripMenuItem.Visible = false;
                            this.menuVisualiser3D_Update(this.visualiserItemSurFichierEn3DToolStripMenuItem);
                            this.créerEtiquettesItemFichierToolStripMenuItem.Visible = false; // pas d"etiquette
                            this.toolStripSeparator9_filtre12.Visible = false;
                        }
                    }

                    // Reached for piece owners and for owners that are not data items. Both views
                    // and the label item come from helpers, and the separator is shown.
                    if (siFaux == false)
                    {
                        this.menuVisualiser2D_Update(this.visualiserItemSurFichierEn2DToolStripMenuItem);
                        this.menuVisualiser3D_Update(this.visualiserItemSurFichierEn3DToolStripMenuItem);
                        this.menuCreerEtqDescFichierLieSelect_Update(this.créerEtiquettesItemFichierToolStripMenuItem);
                        this.toolStripSeparator9_filtre12.Visible = true;
                    }
                    // The linked-files item is updated for every node that passes the outer test,
                    // whichever path set the other items.
                    FormPrincipale.THIS.menuLesFichiersLies_Update(this.fichierLieSurItemFichierMenuItem);

                }
            }
        }

        private void contextMenu_Descr_Opening(object sender, CancelEventArgs e)
        {
            // The descriptions menu changes only its label-creation item, through the shared
            // helper used by the file menus.
            this.menuCreerEtqDescFichierLieSelect_Update(this.créerEtiquettesDescrToolStripMenuItem);
        }

        /// <summary>
        /// The same filter as the file-item menu, but for tree type 2: the node must be selected,
        /// tagged, a leaf and an owner.
        /// </summary>
        private void contextMenu_ItemSurDescr_Opening(object sender, CancelEventArgs e)
        {
            XdmCtrlM.Node tloNode = this.treeCtrlProjet.SelectedNode;
            if ((tloNode) != null)
                if ((tloNode.Tag) != null)
                    if (TypeTree(tloNode) == 2)
                        if (tloNode.Nodes.Count == 0)
                            if (EstProprietaire(tloNode))
                            {
                                bool siFaux = false;
                                if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem((IntPtr)(tloNode.Tag)))
                                {
                                    VizaPont.enumTypeObjet typeObj =
                                       FormPrincipale.PontTalteNex.GetTypeDataItem(
                                       FormPrincipale.PontTalteNex.GetDataItemProprietaire((IntPtr)(tloNode.Tag)));
                                    // Unlike the file-item menu, level and piece owners both take
                                    // the generic path here. Only the remaining owner types lose
                                    // the 2D view.
                                    if (typeObj != VizaPont.enumTypeObjet.PIECE
                                    && typeObj != VizaPont.enumTypeObjet.NIVEAU)
                                    {
                                        siFaux = true; //pour rater dans les cas speciaux
                                        this.visualiserItemSurDescEn2DToolStripMenuItem.Visible = false;
                                        this.menuVisualiser3D_Update(this.visualiserItemSurDescEn3DToolStripMenuItem);
                                    }
                                }

                                if (siFaux == false)
                                {
                                    this.menuVisualiser2D_Update(this.visualiserItemSurDescEn2DToolStripMenuItem);
                                    this.menuVisualiser3D_Update(this.visualiserItemSurDescEn3DToolStripMenuItem);
                                }
                                // Labels and descriptions are updated for every qualifying node,
                                // whatever siFaux ends as.
                                this.menuCreerEtqDescFichierLieSelect_Update(this.créerEtiquettesItemDescToolStripMenuItem);
                                FormPrincipale.THIS.menuLesDescriptions_Update(this.descriptionsSurItemDescToolStripMenuItem);
                            }
        }

        /// <summary>
        /// Expand all is disabled with no selection, on tree type 3, and on tree type 4 when the
        /// project is of type NIVEAU.
        /// </summary>
        private void toolStripDropBtnTree_DropDownOpening(object sender, EventArgs e)
        {
            Crownwood.DotNetMagic.Controls.Node tloNnoSelect = treeCtrlProjet.SelectedNode;

            bool siActif = true;
            // TypeTree runs before the null test, but a null selection makes siActif false
            // whatever it returns.
            short tlyChoix = TypeTree(tloNnoSelect);
            if (tloNnoSelect == null || tlyChoix == 3)
            {
                siActif = false;
            }
            else if (tlyChoix == 4 && FormPrincipale.PontTalteNex.TypeProjet() == VizaPont.enumTypeObjet.NIVEAU)
            {
                siActif = false;
            }

            this.toutdéplierToolStripMenuItem.Enabled = siActif;

            // Both check marks mirror "Affichage" ini values, where any nonzero value means
            // checked and a missing key means unchecked. For example, PieceOrdreAlpha=2 checks the
            // item.
            this.pièceParOrdrealphabétiqueToolStripMenuItem.Checked = FormPrincipale.M_iniParam.GetValue<int>("Affichage", "PieceOrdreAlpha", (int)(0)) != 0;

            this.affichageParzoneToolStripMenuItem.Checked = FormPrincipale.M_iniParam.GetValue<int>("Affichage", "ParZone", (int)(0)) != 0;
        }

        private void toolStripDropDownBtnEdit_DropDownOpening(object sender, EventArgs e)
        {
            // The tree takes focus before the item helpers run.
            treeCtrlProjet.Focus();
            menuRenommer_Update(renommerToolStripMenu);
            // Outside the complete edition, copy and paste are hidden outright instead of being
            // passed to their helpers, and so is their separator.
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                menuColler_Update(collerToolStripMenu);
                menuColler_Update(collerspécialToolStripMenu);
                menuCopier_Update(copierToolStripMenu);
            }
            else
            {
                this.toolStripSeparator14.Visible = false;
                this.collerToolStripMenu.Visible = false;
                this.collerspécialToolStripMenu.Visible = false;
                this.copierToolStripMenu.Visible = false;
            }
            // Delete is updated with false as its second argument in both editions, as in the
            // Edition menu below.
            supprimerToolStripMenu_Update(supprimerToolStripMenu,false);
        }

        private void editionToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // With no selection, none of the Edition menu items change.
            Crownwood.DotNetMagic.Controls.Node nnoEdit = treeCtrlProjet.SelectedNode;
            if (nnoEdit != null)
            {
                // An untagged node cannot be renamed. For a tagged node, menuRenommer_Update
                // decides.
                if (nnoEdit.Tag == null)
                {
                    this.renommerToolStripMenuItem.Enabled = false;
                }
                else
                {
                    menuRenommer_Update(renommerToolStripMenuItem);
                }
                // Delete and its separator are hidden for untagged and cut nodes. Otherwise they
                // are shown, and the helper may still adjust the delete item.
                if (nnoEdit.Tag == null
                || EstUneDecoupe(nnoEdit))
                {
                    this.supprimerToolStripMenuItem.Visible = false;
                    this.toolStripSeparator16.Visible = false;
                }
                else
                {
                    this.supprimerToolStripMenuItem.Visible = true;
                    this.toolStripSeparator16.Visible = true;
                    supprimerToolStripMenu_Update(this.supprimerToolStripMenuItem, false);
                }


                // Copy and paste need both the complete edition and a node that is not a cut.
                // Failing either hides all three items and their separator.
                if (FormPrincipale.PontTalteNex.EstVersionComplete() && !EstUneDecoupe(nnoEdit))
                {
                    this.toolStripSeparator17.Visible = true;
                    menuCopier_Update(copierToolStripMenuItem);
                    menuColler_Update(collerToolStripMenuItem);
                    menuColler_Update(collerspécialToolStripMenuItem);

                }
                else
                {
                    this.toolStripSeparator17.Visible = false;
                    this.copierToolStripMenuItem.Visible = false;
                    this.collerToolStripMenuItem.Visible = false;
                    this.collerspécialToolStripMenuItem.Visible = false;
                }

            }
        }
        #endregion Event

    }
}
