/*
 * Handles the project tree's mouse, keyboard, expand/collapse, label-edit and selection events,
 * plus a few menu commands for adding facades and canvases. Each handler first classifies the node
 * with TypeTree (-1 and 0 to 4), then uses EstUneZone, EstUneDecoupe, EstUneFacade,
 * EstProprietaire and whether Tag is null to choose a context menu, a label or a properties panel.
 * One flag, m_bDleClkLeft, is set on MouseDown, read by BeforeExpand, BeforeCollapse and
 * DoubleClick, and cleared by DoubleClick. Selection changes go through MajProprietesSelection,
 * which sends a mode code to PontTalteNex.ChangerProprietes and loads the matching panel into the
 * Proprietes window. Renames and new items are written to PontTalteNex first; the tree
 * (MajTreeCtrl) and the open views are refreshed afterwards.
 */
using Commun;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using TalteNex.GenericForms;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex.Forms
{
    public partial class TreeProjet : Form
    {

        /// ============================================
        /// ==========  Gestion du click souris  ==========
        /// ============================================

        private void treeCtrlProjet_MouseDown(object sender, MouseEventArgs e)
        {
            // Vérifie si double clic gauche (gestion Expand/Collapse)
            if (e.Clicks > 1 && e.Button == MouseButtons.Left) {
                // The flag is consumed by BeforeExpand, BeforeCollapse and DoubleClick. Every
                // other press, including a right click or a single left click, resets it to false,
                // so an earlier double click cannot cancel a later single-click expand.
                m_bDleClkLeft = true;
            } else {
                m_bDleClkLeft = false;
            }
        }

        /// <summary>
        /// Opens the context menu that matches the selected node. It relies on the tree having
        /// already moved the selection to the right-clicked node.
        /// </summary>
        private void treeCtrlProjet_MouseUp(object sender, MouseEventArgs e)
        {
            // La selection est valide avant d'arriver ici seulement pour un click droit
            Node node = treeCtrlProjet.SelectedNode;
            // Menu choice by TypeTree: -1 opens the root menu and 0 the item menu. For 1 and 2, a
            // node without Tag opens the root menu, a node with children opens the document or
            // description menu, and a childless leaf opens the item menu only when EstProprietaire
            // holds. Otherwise no menu appears.
            if (e.Button == MouseButtons.Right && node != null) {
                short iTypeTree = TypeTree(node);
                if (iTypeTree == -1) {
                    contextMenu_Root.Show(Cursor.Position);
                } else if (iTypeTree == 0) {
                    contextMenu_ItemArbo.Show(Cursor.Position);
                } else if (iTypeTree == 1) {
                    // The tests run in order, so a null Tag wins over having children: a tagless
                    // node with children still gets the root menu.
                    if (node.Tag == null) {
                        contextMenu_Root.Show(Cursor.Position);
                    } else if (node.Nodes.Count > 0) {
                        contextMenu_Doc.Show(Cursor.Position);
                    } else if (EstProprietaire(node)) {
                        contextMenu_ItemSurFichier.Show(Cursor.Position);
                    }
                } else if (iTypeTree == 2) {
                    if (node.Tag == null) {
                        contextMenu_Root.Show(Cursor.Position);
                    } else if (node.Nodes.Count > 0) {
                        contextMenu_Descr.Show(Cursor.Position);
                    } else if (EstProprietaire(node)) {
                        contextMenu_ItemSurDescr.Show(Cursor.Position);
                    }
                } else if (iTypeTree == 3) {
                    // In category 3, a node without Tag offers the canvas-adding menu, and any
                    // tagged node gets the canvas item menu.
                    if (node.Tag == null) {
                        contextMenu_AddCanevas.Show(Cursor.Position);
                    } else {
                        contextMenu_ItemCanevas.Show(Cursor.Position);
                    }
                } else if (iTypeTree == 4) {
                    if (node.Tag == null) {
                        // The facade root menu appears only for a full version with a project of
                        // levels, and only when the configured measuring device is DISTO3D or
                        // TELEMETRE3D. If the setting is absent, it defaults to TELEMETRE, so the
                        // menu is not shown.
                        if (FormPrincipale.PontTalteNex.EstVersionComplete() && FormPrincipale.PontTalteNex.TypeProjet() == enumTypeObjet.NIVEAU) {
                            int iAppareil = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", (int)TalteNex.Mesure.Modele.APPAREIL.TELEMETRE);
                            if (iAppareil == (int)TalteNex.Mesure.Modele.APPAREIL.DISTO3D || iAppareil == (int)TalteNex.Mesure.Modele.APPAREIL.TELEMETRE3D) {
                                contextMenu_RootFacades.Show(Cursor.Position);
                            }
                        }
                    } else {
                        // A tagged category 4 node that is not a facade gets the building-or-site
                        // menu instead of the facade menu.
                        if (EstUneFacade(node)) {
                            contextMenu_ItemFacade.Show(Cursor.Position);
                        } else {
                            contextMenu_BatimentOuSiteSurFacade.Show(Cursor.Position);
                        }
                    }
                }
            }
        }



        /// ===========================================
        /// ==========  Gestion des événements  ==========
        /// ===========================================

        private void treeCtrlProjet_BeforeExpand(TreeControl tc, CancelNodeEventArgs e)
        {
            // Only a left double click on a tagged node can be cancelled here. A single-click
            // expand passes through because MouseDown left m_bDleClkLeft false.
            if (e.Node != null) {
                if (m_bDleClkLeft && e.Node.Tag != null) {
                    // Vérification que l'on ne traite pas un item qui n'a pas la propriété de boutons
                    if (TypeTree(e.Node) == 0) {
                        // Zones and découpes are never held. Among other category 0 items, only a
                        // NIVEAU data item has its expand cancelled.
                        if (!EstUneZone(e.Node) && !EstUneDecoupe(e.Node)) {
                            // On a level item, a left double click opens the 2D view
                            // through the DoubleClick handler. Cancelling the expand keeps that
                            // double click from also toggling the node.
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)e.Node.Tag) == enumTypeObjet.NIVEAU) {
                                e.Cancel = true;
                                return;
                            }
                        }
                    } else if (TypeTree(e.Node) == 1) {
                        // Pour un fichier en mode Composite, on interdit le double clic sur le noeud
                        if (e.Node.Nodes.Count > 0) {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repeats BeforeExpand's tests exactly, so a level or a composite file neither expands nor
        /// collapses on a left double click. A change to one of the two handlers should be made to
        /// the other.
        /// </summary>
        private void treeCtrlProjet_BeforeCollapse(TreeControl tc, CancelNodeEventArgs e)
        {
            if (e.Node != null) {
                if (m_bDleClkLeft && e.Node.Tag != null) {
                    // Vérification que l'on ne traite pas un item qui n'a pas la propriété de boutons
                    if (TypeTree(e.Node) == 0) {
                        if (!EstUneZone(e.Node) && !EstUneDecoupe(e.Node)) {
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)e.Node.Tag) == enumTypeObjet.NIVEAU) {
                                e.Cancel = true;
                                return;
                            }
                        }
                    } else if (TypeTree(e.Node) == 1) {
                        // Pour un fichier en mode Composite, on interdit le double clic sur le noeud
                        if (e.Node.Nodes.Count > 0) {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only after a left double click. It passes the event to menuVisualiser2D_Click, then
        /// clears the flag so the next expand or collapse is not cancelled.
        /// </summary>
        private void treeCtrlProjet_DoubleClick(object sender, System.EventArgs e)
        {
            // Vérifier que c'est bien un double clic gauche
            if (m_bDleClkLeft) {
                menuVisualiser2D_Click(sender, e);
                m_bDleClkLeft = false;
            }
        }

        /// <summary>
        /// Shows the hovered menu item's tooltip text in the main status bar; menuItem_Deselected
        /// clears it again.
        /// </summary>
        private void menuItem_Selected(object sender, System.EventArgs e)
        {
            ToolStripItem menu = (ToolStripItem)sender;
            if (menu != null)
                FormPrincipale.THIS.SetTextStatusBar(menu.ToolTipText);
        }

        /// <summary>
        /// Clears with an empty string whatever menuItem_Selected wrote.
        /// </summary>
        private void menuItem_Deselected(object sender, System.EventArgs e)
        {
            FormPrincipale.THIS.SetTextStatusBar("");
        }

        private void treeCtrlProjet_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 and Return are handled; all other keys are left to the control.
            KeyEventArgs keyEventArgs = e;
            
            // F2 : Edition de texte (Item hors zone, Canevas ou Facade)
            if (keyEventArgs.KeyCode == Keys.F2) {
                // A node without Tag never enters edit mode. In category 0 every non-zone item is
                // editable, including découpes and the project. BeforeLabelEdit then decides what
                // text the edit starts from.
                Node node = treeCtrlProjet.SelectedNode;
                if (node?.Tag != null) {
                    short iTypeTree = TypeTree(node);
                    if (iTypeTree == 0) {
                        if (!EstUneZone(node)) {
                            node.BeginEdit();
                        }
                    } else if (iTypeTree == 3 || (iTypeTree == 4 && EstUneFacade(node))) {
                        node.BeginEdit();
                    }
                }
            } // Return : comme double-clic
            else if (keyEventArgs.KeyCode == Keys.Return) {
                Node node = treeCtrlProjet.SelectedNode;
                if (node?.Tag != null) {
                    short iTypeTree = TypeTree(node);
                    // Pour un fichier en mode Composite, on autorise le Return sur le noeud
                    if (iTypeTree == 1 && !EstProprietaire(node)) {
                        menuAfficherDoc_Click(null, null);
                    } else if (!EstUneZone(node)) {
                        menuVisualiser2D_Click(null, null);
                    } else if (iTypeTree == 3 || (iTypeTree == 4 && EstUneFacade(node))) {
                        menuVisualiser2D_Click(null, null);
                    }
                }
            } 
        }

        private void treeCtrlProjet_BeforeLabelEdit(TreeControl tc, Crownwood.DotNetMagic.Controls.LabelEditEventArgs e)
        {
            // Seeds the edit box with text read from PontTalteNex rather than node.Text. A zone,
            // découpe or other item uses its own stored text, and the PROJET item uses the project
            // description. A tagless node, categories 1 and 2, and non-facade category 4 nodes
            // fall through to the cancel at the end.
            Node node = e.Node;
            if (node?.Tag != null) {
                short iTypeTree = TypeTree(node);
                if (iTypeTree == 0) {
                    if (EstUneZone(node)) {
                        e.Label = FormPrincipale.PontTalteNex.GetTexteZone((IntPtr)node.Tag);
                    } else if (EstUneDecoupe(node)) {
                        e.Label = FormPrincipale.PontTalteNex.GetTexteDecoupe((IntPtr)node.Tag);
                    } else if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag) == enumTypeObjet.PROJET) {
                        e.Label = FormPrincipale.PontTalteNex.GetDescriptionProjet();
                    } else {
                        e.Label = FormPrincipale.PontTalteNex.GetTexte((IntPtr)node.Tag);
                    }
                    return;
                } else if (iTypeTree == 3) {
                    e.Label = FormPrincipale.PontTalteNex.GetNomCanevas((IntPtr)node.Tag);
                    return;
                } else if (iTypeTree == 4) {
                    if (EstUneFacade(node)) {
                        e.Label = FormPrincipale.PontTalteNex.GetNomFacade((IntPtr)node.Tag);
                        return;
                    }
                }
            }
            // Reached by every node not matched above, so the edit never starts for them.
            e.Cancel = true;
        }

        private void treeCtrlProjet_AfterLabelEdit(TreeControl tc, Crownwood.DotNetMagic.Controls.LabelEditEventArgs e)
        {
            Node node = e.Node;
            if (node?.Tag != null) {
                // An empty label skips every branch and cancels the edit, so the node keeps its
                // previous text.
                if (e.Label != "") {
                    short iTypeTree = TypeTree(node);
                    if (iTypeTree == 0) {
                        // Renomage de zone
                        if (EstUneZone(node)) {
                            // The case-insensitive comparison against node.Text means a new name
                            // that differs only in case (for example "Zone A" to "zone a") is
                            // treated as unchanged. Nothing is sent to PontTalteNex, and the
                            // method ends through ResetProprietes.
                            if (!FormPrincipale.CompareNoCase(e.Label, node.Text)) {
                                // RenommerZone returns false when the name is refused. On success
                                // the view title is updated and category 0 is rebuilt, returning
                                // before ResetProprietes. On failure a "zone exists" message is
                                // shown and the label is reset to the stored zone text.
                                if (FormPrincipale.PontTalteNex.RenommerZone((IntPtr)node.Tag, e.Label)) {
                                    FormPrincipale.THIS.clientView.MAJNomVue((IntPtr)node.Tag);
                                    MajTreeCtrl(0);
                                    return;
                                } else {
                                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ZONE_EXISTE"));
                                    e.Label = FormPrincipale.PontTalteNex.GetTexteZone((IntPtr)node.Tag);
                                }
                            }
                        } // Renomage de découpe
                        else if (EstUneDecoupe(node)) {
                            if (!FormPrincipale.CompareNoCase(e.Label, node.Text)) {
                                // On success the new name is spread by
                                // ReporterChangementNomDecoupe and all views are redrawn. On
                                // failure the label reverts to DonneTexteDecoupe, with no message.
                                if (FormPrincipale.PontTalteNex.RenommerDecoupe((IntPtr)node.Tag, e.Label)) {
                                    ReporterChangementNomDecoupe((IntPtr)node.Tag);
                                    // Eviter le setText de decoupe effectué en fin de méthode
                                    e.Cancel = true;
                                    // Redéssiner pour remplacer les textes des découpes
                                    FormPrincipale.THIS.clientView.DessinerToutesVues();
                                    return;
                                } else {
                                    e.Label = DonneTexteDecoupe((IntPtr)node.Tag);
                                }
                            }
                        } // Renomage du fichier
                        else {
                            enumTypeObjet type = FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag);
                            // Unlike zones and découpes, data items have no case comparison, so
                            // every non-empty edit is written, even an unchanged name. For PROJET
                            // the text becomes the project description, and the node label is
                            // rebuilt with DonneTexteItem.
                            if (type == enumTypeObjet.PROJET) {
                                FormPrincipale.PontTalteNex.SetDescriptionProjet(e.Label);
                                e.Label = DonneTexteItem((IntPtr)node.Tag);
                            } else {
                                FormPrincipale.PontTalteNex.SetTexte((IntPtr)node.Tag, e.Label);
                                // Other items have their text set and spread by
                                // ReporterChangementNomDataItem, and the edit is cancelled so the
                                // control does not overwrite the text that call produced.
                                ReporterChangementNomDataItem((IntPtr)node.Tag);
                                // Eviter le setText effectué en fin de méthode
                                e.Cancel = true; 
                                // Only rooms and levels have a view whose title
                                // carries the item name.
                                if (type == enumTypeObjet.NIVEAU || type == enumTypeObjet.PIECE) {
                                    FormPrincipale.THIS.clientView.MAJNomVue((IntPtr)node.Tag);
                                }
                            }
                            // Both the project and the other data-item paths redraw every view,
                            // since the name may be drawn inside them.
                            FormPrincipale.THIS.clientView.DessinerToutesVues();
                        }
                        // Runs for every category 0 path except a successful zone or découpe
                        // rename, which return earlier.
                        FormPrincipale.THIS.ResetProprietes();
                        return;

                    } else if (iTypeTree == 3) {
                        // A canvas is renamed only when the name changed beyond case, and its view
                        // title follows. ResetProprietes runs either way.
                        if (!FormPrincipale.CompareNoCase(e.Label, node.Text)) {
                            FormPrincipale.PontTalteNex.SetNomCanevas((IntPtr)node.Tag, e.Label);
                            FormPrincipale.THIS.clientView.MAJNomVue((IntPtr)node.Tag);
                        }
                        FormPrincipale.THIS.ResetProprietes();
                        return;

                    } else if (iTypeTree == 4) {
                        // Only facades can be renamed in category 4; other nodes fall through to
                        // the final cancel.
                        if (EstUneFacade(node)) {
                            if (!FormPrincipale.CompareNoCase(e.Label, node.Text)) {
                                FormPrincipale.PontTalteNex.SetNomFacade((IntPtr)node.Tag, e.Label);
                                FormPrincipale.THIS.clientView.MAJNomVue((IntPtr)node.Tag);
                            }
                            FormPrincipale.THIS.ResetProprietes();
                            return;
                        }
                    }
                }
            }
            // Reached for a tagless node, an empty label, categories 1 and 2, and non-facade
            // category 4 nodes, so the typed text is dropped.
            e.Cancel = true;
        }

        /// <summary>
        /// Any selection change in the tree refreshes the properties window.
        /// </summary>
        private void treeCtrlProjet_AfterSelect(TreeControl tc, NodeEventArgs e)
        {
            MajProprietesSelection();
        }

        /// <summary>
        /// Resolves what an owner entry stands for, in order: a data item, then a facade, then the
        /// selection objects it holds. No selection loads NOTHING, and more than one loads
        /// DIVERS_SELECT. Exactly one is probed as zone or roof, then canvas, then facade, passing
        /// 0, 1 or 2 as the last argument. If all three probes return zero, the panel is left as it
        /// was.
        /// </summary>
        private void ProprietesPourproprietaire(IntPtr dataProprietaire)
        {
            // Without a properties window there is nothing to load, so the method returns.
            Proprietes proprietes = FormPrincipale.THIS.GetProprietes(true);
            if (proprietes == null) {
                return;
            }
            if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(dataProprietaire)) {
                IntPtr dataTmp = FormPrincipale.PontTalteNex.GetDataItemProprietaire(dataProprietaire);
                proprietes.ChargerFenetreProprietesData(dataTmp, FormPrincipale.PontTalteNex.GetTypeDataItem(dataTmp));
            } else if (FormPrincipale.PontTalteNex.ProprietaireEstFacade(dataProprietaire)) {
                IntPtr dataTmp = FormPrincipale.PontTalteNex.GetFacadeProprietaire(dataProprietaire);
                proprietes.ChargerFenetreProprietesData(dataTmp, enumTypeObjet.FACADE);
            } else {
                IntPtr[] dataTrouve = FormPrincipale.PontTalteNex.GetSelectionProprio(dataProprietaire);
                if (dataTrouve == null || dataTrouve.Length < 1) {
                    proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                } else if (dataTrouve.Length > 1) {
                    proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.DIVERS_SELECT);
                } else {
                    // A non-zero result means a zone or roof, as the inline comment says. The next
                    // probes run only when the earlier ones return IntPtr.Zero.
                    IntPtr tmpData = FormPrincipale.PontTalteNex.GetDataSelection(dataTrouve[0]);
                    if (tmpData != IntPtr.Zero) {   // il s'agit d'une zone ou d'un toit
                        proprietes.ChargerFenetreProprietesObjet(FormPrincipale.PontTalteNex.GetObjetSelection(dataTrouve[0]),
                                FormPrincipale.PontTalteNex.GetTypeSelection(dataTrouve[0], false), tmpData, 0);
                    } else {
                        tmpData = FormPrincipale.PontTalteNex.GetCanevasSelection(dataTrouve[0]);
                        if (tmpData != IntPtr.Zero) {   // il s'agit d'un canevas
                            proprietes.ChargerFenetreProprietesObjet(FormPrincipale.PontTalteNex.GetObjetSelection(dataTrouve[0]),
                                    FormPrincipale.PontTalteNex.GetTypeSelection(dataTrouve[0], false), tmpData, 1);
                        } else {
                            tmpData = FormPrincipale.PontTalteNex.GetFacadeSelection(dataTrouve[0]);
                            if (tmpData != IntPtr.Zero) {   // il s'agit d'une facade
                                proprietes.ChargerFenetreProprietesObjet(FormPrincipale.PontTalteNex.GetObjetSelection(dataTrouve[0]),
                                        FormPrincipale.PontTalteNex.GetTypeSelection(dataTrouve[0], false), tmpData, 2);
                            }
                        }
                    }
                }
            }
        }


        /// ============================================
        /// ==========  Gestion de la sélection  ==========
        /// ============================================

        /// <summary>
        /// Met à jour la fenêtre des propriétés selon la selection dans l'arborescence
        /// </summary>
        public void MajProprietesSelection()
        {
            // Skipped while the main form is closing, so no panel is loaded into a window that is
            // being torn down.
            if (FormPrincipale.THIS.m_bIsOnClose) {
                return;
            }
            Proprietes proprietes = FormPrincipale.THIS.GetProprietes(true);
            if (proprietes == null) {
                return;
            }
            // Each branch pairs a mode code for ChangerProprietes with a panel load: 2
            // composite/INFORMATION, 1 owner, 4 zone, 6 découpe, 0 data item, 5 canevas, 7 facade.
            // Both 3 and -1 go with NOTHING; -1 is used for a tagless category 3 or 4 node and for
            // no selection, 3 for the other empty cases.
            Node node = treeCtrlProjet.SelectedNode;
            if (node != null) {
                short iTypeTree = TypeTree(node);
                // A category 1 node with children loads INFORMATION on its own Tag, and an owner
                // leaf is resolved through ProprietesPourproprietaire.
                if (iTypeTree == 1) {
                    if (node.Tag == null) {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    } else if (node.Nodes.Count > 0) {
                        // deux cas : soit on est en composite, soit if s'agit d'un fichier non utilisé
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 2);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, enumTypeObjet.INFORMATION);
                    } else if (EstProprietaire(node)) {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 1);
                        ProprietesPourproprietaire((IntPtr)node.Tag);
                    } else {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    }
                } else if (iTypeTree == 0) {
                    // Only the zone branch checks Tag for null. Découpes and other items pass
                    // their Tag straight to PontTalteNex.
                    if (EstUneZone(node)) {
                        if (node.Tag != null) {
                            FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 4);
                            proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, enumTypeObjet.ZONE);
                        } else {
                            FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                            proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                        }
                    } else if (EstUneDecoupe(node)) {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 6);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, enumTypeObjet.DECOUPE);
                    } else {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 0);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag));
                    }
                } else if (iTypeTree == 2) {
                    if (node.Tag == null) {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    } else if (node.Nodes.Count > 0) {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    } else if (EstProprietaire(node)) {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 1);
                        ProprietesPourproprietaire((IntPtr)node.Tag);
                    } else {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    }
                } else if (iTypeTree == 3) {
                    if (node.Tag == null) {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, -1);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    } else {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 5);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, enumTypeObjet.CANEVAS);
                    }
                } else if (iTypeTree == 4) {   // Document composite
                    if (node.Tag == null) {
                        FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, -1);
                        proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                    } else if (EstUneFacade(node)) {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 7);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, enumTypeObjet.FACADE);
                    } else {
                        FormPrincipale.PontTalteNex.ChangerProprietes((IntPtr)node.Tag, 0);
                        proprietes.ChargerFenetreProprietesData((IntPtr)node.Tag, FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag));
                    }
                } else {    // Cas d'un node non géré
                    FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, 3);
                    proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
                }
            }
            else // Selection annulée
            {
                // With no selected node, mode -1 is sent and the panel is emptied.
                FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, -1);
                proprietes.ChargerFenetreProprietesData(IntPtr.Zero, enumTypeObjet.NOTHING);
            }
        }
        
        /// <summary>
        /// Informe que le TreeProjet à obtenu le focus
        /// </summary>
        private void TreeProjet_Enter(object sender, System.EventArgs e)
        {
            // Marks the tree as the active pane, gives the inner control focus and reloads the
            // panel so it reflects the tree's current selection, not whatever was shown before.
            FormPrincipale.THIS.TreeIsActif(true);
            treeCtrlProjet.Focus();
            MajProprietesSelection();
        }

        /// <summary>
        /// Informe que le TreeProjet à perdu le focus
        /// </summary>
        private void TreeProjet_Leave(object sender, System.EventArgs e)
        {
            // Only the mode is reset to -1 on leaving; the properties panel itself is not reloaded
            // here.
            FormPrincipale.PontTalteNex.ChangerProprietes(IntPtr.Zero, -1);
        }
        
        /// <summary>
        /// Ajoute une facade dans le document composite
        /// </summary>
        private void ajouterUnefaçade_Click(object bidon1, System.EventArgs bidon2)
        {
            // Evaluer si la commande est possible
            if (!FormPrincipale.PontTalteNex.EstVersionComplete())
                return;

            // The message is informational only; the command continues afterwards.
            if (FormPrincipale.LeDisto3D != null && FormPrincipale.LeTelemetre3D != null) {
                FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_COMMANDE_POUR_3D"));
            }

            // Déterminer le proprietaire de la facade avant ajout item facade
            IntPtr dataProprietaire = (treeCtrlProjet.SelectedNode.Tag == null) ? IntPtr.Zero : (IntPtr)treeCtrlProjet.SelectedNode.Tag;
            // Owner resolution: a PROJET node means a facade without owner (IntPtr.Zero), a
            // BATIMENT node is kept, and any other type aborts. For a tagless node, only the
            // facades root in a project that is not NIVEAU looks for a building. Any other tagless
            // node keeps IntPtr.Zero.
            if (dataProprietaire != IntPtr.Zero) {
                if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataProprietaire) == enumTypeObjet.PROJET) {
                    dataProprietaire = IntPtr.Zero;
                } else if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataProprietaire) != enumTypeObjet.BATIMENT) {
                    return;
                }
            } else if (treeCtrlProjet.SelectedNode == m_nodeFacades && FormPrincipale.PontTalteNex.TypeProjet() != enumTypeObjet.NIVEAU) {
                // Si ya qu'un niveau pas besoins de choisir
                IntPtr[] tabBat = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.BATIMENT, IntPtr.Zero);
                // With no buildings the command stops. With exactly one, it is used without
                // asking.
                if (tabBat == null || tabBat.Length == 0) {
                    return;
                }
                if (tabBat.Length == 1) {
                    dataProprietaire = tabBat[0];
                }
                else {
                    // Plusieurs niveau investiguer pour en trouver un candidat pour la facade
                    string texte = FormPrincipale.Langue_Ajouter2Points(ResourceLoader.LoadString("IDS_CHOIX_BATIMENT")) ?? "";
                    // The list box is filled in tabBat order, so the selected index maps straight
                    // back to tabBat. A cancelled dialog or no selection (-1) leaves the owner at
                    // zero and aborts.
                    ChoixItem itemselect = new ChoixItem(1, "", texte);
                    foreach (IntPtr refData in tabBat) {
                        itemselect.AddItemInListBox(DonneTexteItem(refData));
                    }
                    FormPrincipale.THIS.PositionerOrigineClientView(itemselect);
                    if (itemselect.ShowDialog() == DialogResult.OK) {
                        int index = itemselect.IndexSelectedInListBox();
                        if (index > -1) {
                            dataProprietaire = tabBat[index];
                        }
                    }
                    itemselect.Dispose();
                    if (dataProprietaire == IntPtr.Zero) {
                        return;
                    }
                }
            }
            
            // Boite de dialogue pour saisie nom facade
            string strNom = "";
            // The owner's text pre-fills the facade name; without an owner the dialog starts
            // empty.
            if (dataProprietaire != IntPtr.Zero) {
                strNom = FormPrincipale.PontTalteNex.GetTexte(dataProprietaire);
            }
                
            // Boite de dialogue pour saisie nouvelle facade
            AddFacade addfacade = new AddFacade(strNom);
            addfacade.StartPosition = FormStartPosition.Manual;
            FormPrincipale.THIS.PositionerOrigineClientView(addfacade);
            if (addfacade.ShowDialog() == DialogResult.OK) {
                string strFacade = addfacade.GetNom();
                // Creer la facade
                IntPtr dataFacade = FormPrincipale.PontTalteNex.CreerFacade(strFacade, dataProprietaire);
                MajTreeCtrl(4);
                // m_bSuspendSelect is held true only while the facade's view is created.
                m_bSuspendSelect = true;
                FormPrincipale.THIS.clientView.CreerUneVueParFacade(dataFacade, true, DonneImageFacade());
                m_bSuspendSelect = false;
                FormPrincipale.THIS.clientView.Focus();
                int nb = addfacade.GetNbMorceaux();
                // The piece count entered in the dialog is passed to the CREER_FACADE command,
                // which then continues in the client view that just received focus.
                FormPrincipale.THIS.DebutCommande(enumCommande.CREER_FACADE, IntPtr.Zero, nb);
            }
        }
        
        private void menuAjouter_Click(object sender, System.EventArgs e)
        {
            // Only the full version adds anything. Category 3 shows the canvas-adding menu,
            // category 4 adds a facade, and every other category adds a data file.
            if (FormPrincipale.PontTalteNex.EstVersionComplete()) {
                // On verifie le type du noeud pour savoir s'il est de type decouvert ou fichier
                short iTypeTree = TypeTree(treeCtrlProjet.SelectedNode);
                if (iTypeTree == 3) { // Decouvert ajoute canevas
                    contextMenu_AddCanevas.Show(Cursor.Position);
                } else if (iTypeTree == 4) {
                    ajouterUnefaçade_Click(null,null);
                } else {    // Ajoute fichier de données 
                    AjoutItemDansTree();
                }
            }
        }

        private void copieContourExtérieurDunNiveauToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only levels that already have an outer contour are offered. If
            // there are no levels at all, nothing happens; if none of them has a contour, a
            // message is shown.
            IntPtr[] arrayNiveaux = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.NIVEAU, IntPtr.Zero);
            // Only levels that already have an outer contour are offered. If there are no levels
            // at all, nothing happens; if none of them has a contour, a message is shown.
            if (arrayNiveaux != null && arrayNiveaux.Length > 0) {
                ArrayList arrayDataBatiment = new ArrayList();
                foreach (IntPtr data in arrayNiveaux) {
                    // Récupérer les niveaux ayant un contour extérieur
                    if (FormPrincipale.PontTalteNex.ContourExiste(data)) {
                        arrayDataBatiment.Add(data);
                    }
                }
                if (arrayDataBatiment.Count > 0) {
                    string strNiveau = ResourceLoader.LoadString("IDS_CHOIX_NIVEAU");
                    string txtIntro = ResourceLoader.LoadString("IDS_CHOISIR_NIV_COPIER");
                    // Mode 0 uses the tree view. Each entry carries its level pointer as tag, and
                    // TagSelectedInTreeView returns that pointer, with IntPtr.Zero meaning nothing
                    // chosen.
                    ChoixItem selectBinome = new ChoixItem(0, strNiveau, txtIntro);
                    foreach (IntPtr data in arrayDataBatiment) {
                        selectBinome.AddItemInTreeView(null, DonneTexteItem(data), data);
                    }
                    FormPrincipale.THIS.PositionerOrigineClientView(selectBinome);
                    if (selectBinome.ShowDialog() == DialogResult.OK) {
                        IntPtr dataNiveau = selectBinome.TagSelectedInTreeView();
                        if (dataNiveau != IntPtr.Zero) {
                            // On crée 1 seul canevas
                            IntPtr dataCanevas = FormPrincipale.PontTalteNex.CreerCanevasParCopieContourExt(dataNiveau);
                            selectBinome.Dispose();
                            MajTreeCtrl(3);
                            SelectionnerFirstItem(dataCanevas);
                        }
                    }
                } else {
                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PAS_CONTOUR_EXT"));
                }
            }
        }

        // Importer un DXF/DWG en tant que canevas
        private void importDxfDwgDuCanevasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The converter works on the project file, so it runs only for a project in the
            // current format with no unsaved changes. Otherwise the user is asked to save first.
            if (!FormPrincipale.PontTalteNex.AncienFormatProjet() && !FormPrincipale.PontTalteNex.ProjetEstModifie()) {
                // On lance le convertisseur DXF sur le canevas 
                Process process = new Process();
                try {
                    // The menu it came from, closed before this ran, leaves the screen first: under
                    // Mono it would keep the mouse from the converter while this waits for it.
                    Application.DoEvents();
                    // Starts Convertisseur.exe from the application folder with a first argument
                    // of 0 and the quoted project file name. ErrorDialog lets the system report a
                    // launch failure.
                    process = Process.Start(new ProcessStartInfo(System.IO.Path.Combine(Application.StartupPath, "Convertisseur.exe"))
                    {
                        ErrorDialog = true,
                        Arguments = $"0 \"{FormPrincipale.PontTalteNex.NomFichier()}\""
                    });
                    if (process != null) {
                        // Blocks the UI thread until the converter exits. The exit code is read
                        // and discarded, so the canvas check below runs whatever the outcome.
                        process.WaitForExit();
                        _ = process.ExitCode;
                    }
                    // The converter's result is picked up by VerifierAjoutCanevas, and then the
                    // canvas branch of the tree is rebuilt.
                    FormPrincipale.PontTalteNex.VerifierAjoutCanevas();
                    MajTreeCtrl(3);
                }
                catch (Exception ex) {
                    // Any failure to start or wait on the process goes to the main form's
                    // exception handler, and the tree is not rebuilt.
                    FormPrincipale.GererException(ex);
                }
                finally {
                    // Closing releases the process handle whether or not an exception occurred;
                    // the null check covers Start returning no process.
                    process?.Close();
                }

            } else {
                FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_SAVE_PROJET_AVANT"));
            }
        }
    }
}
