/*
 * Handles the edit commands of the project tree form: adding a child item, renaming, deleting,
 * copying and pasting nodes, and opening a 2D view for the selected node. Each command has a Click
 * handler that acts and an Update handler that sets the menu item's visible and enabled state
 * through UpdateItem. The Update handlers use the same kinds of test as the Click handlers: the
 * tree number from TypeTree, the item type from GetTypeDataItem, and the zone, cut, facade and
 * owner checks. Nodes carry native data pointers in Tag, and data changes go through
 * FormPrincipale.PontTalteNex, after which the tree is either rebuilt with MajTreeCtrl or patched
 * in place and the views are refreshed. Copy only stores the selected node in m_nodeCopier for a
 * later paste, and every confirmed deletion clears it.
 */
namespace TalteNex.Forms
{
    using Commun;
    using Commun.Various;
    using Commun.Various.AppSettings.Profile;
    using Commun.XD2Components;
    using Commun.XD2Components.Graphic;
    using Crownwood.DotNetMagic.Controls;
    using Crownwood.DotNetMagic.Docking;
    using TalteNex.Forms;
    using TalteNex.Graphic;
    using VizaLien;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Telerik.WinControls.UI;
    using enumCommande = VizaLien.VizaPont.enumCommande;
    using enumModeMajVues = VizaLien.VizaPont.enumModeMajVues;
    using enumPiecePredefinie = VizaLien.VizaPont.enumPiecePredefinie;
    using enumStyleHachure = VizaLien.VizaPont.enumStyleHachure;
    using enumTypeObjet = VizaLien.VizaPont.enumTypeObjet;

    public partial class TreeProjet : Form
    {
        /// <summary>
        /// Adds a child to the selected node of the main project tree, but only in the full
        /// version. Project gives TypeProjet(), site gives building, building gives level, level
        /// or zone gives room. Any other type does nothing.
        /// </summary>
        public void AjoutItemDansTree()
        {
            // Outside the full version the method returns at once. menuAjouter_Update also hides
            // and disables the Add item in that case.
            if (!FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                return;
            }
            Node node = this.treeCtrlProjet.SelectedNode;
            // Only nodes of tree 0 get children here. A null selection or a node of any other tree
            // does nothing.
            if ((node == null) || (this.TypeTree(node) != 0))
            {
                return;
            }
            // type records which kind of item is created, and later steps test it to decide
            // whether the room follow-ups run. elt is the add dialog, set up for that kind.
            ProjetAddElt elt;
            string strZone;
            enumTypeObjet type;
            // A zone node always leads to a new room, whatever its parent holds. The other nodes
            // go through the type switch below.
            if (EstUneZone(node))
            {
                type = enumTypeObjet.PIECE;
                // A zone node with a null Tag passes an empty zone name to the dialog. A tagged
                // zone passes its label text.
                strZone = node.Tag == null ? "" : node.Text;
                elt = new ProjetAddElt(enumTypeObjet.PIECE, strZone);
                // The zone node is replaced by its parent level. AjouterElement and the height
                // dialog take node.Tag as the owner, and a zone node does not carry the level.
                node = node.Parent;
            }
            else
            {
                // The new child is one step below the owner's kind. The only exception is the
                // project, whose child kind is not fixed and is read from TypeProjet().
                switch (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag))
                {
                    case enumTypeObjet.PROJET:
                        type = FormPrincipale.PontTalteNex.TypeProjet();
                        elt = new ProjetAddElt(type);
                        break;

                    case enumTypeObjet.SITE:
                        type = enumTypeObjet.BATIMENT;
                        elt = new ProjetAddElt(type);
                        break;

                    case enumTypeObjet.BATIMENT:
                        type = enumTypeObjet.NIVEAU;
                        elt = new ProjetAddElt(type);
                        break;

                    case enumTypeObjet.NIVEAU:
                        type = enumTypeObjet.PIECE;
                        // The dialog is pre-filled with the last zone used, so rooms added one
                        // after another on a level land in the same zone.
                        elt = new ProjetAddElt(enumTypeObjet.PIECE, this.m_strLastAffectedZone);
                        break;

                    // Rooms and any other kind cannot take children here, so the method ends
                    // before any dialog is built.
                    default:
                        return;
                }
            }
            // A manual start position lets PositionerOrigineClientView choose the dialog's
            // location. With any other start position, WinForms would pick its own location when
            // the dialog opens.
            elt.StartPosition = FormStartPosition.Manual;
            FormPrincipale.THIS.PositionerOrigineClientView(elt);
            if (elt.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    double dAngleDroit;
                    // The GetAngleDroit flag is passed to AjouterElement as 1.0 when set and -1.0
                    // otherwise. It goes together with the name, the predefined shape and a last
                    // argument of 0.0.
                    if (elt.GetAngleDroit())
                    {
                        dAngleDroit = 1.0;
                    }
                    else
                    {
                        dAngleDroit = -1.0;
                    }
                    // The item is created under node.Tag. For a zone selection this is the parent
                    // level, because node was replaced above.
                    IntPtr pData = FormPrincipale.PontTalteNex.AjouterElement((IntPtr) node.Tag, elt.GetNom(), elt.GetFormePredefinie(), dAngleDroit, 0.0);
                    // A zero pointer means nothing was created. The tree, zones and views are then
                    // left untouched, and only the dialog is disposed.
                    if (pData != IntPtr.Zero)
                    {
                        if (type == enumTypeObjet.PIECE)
                        {
                            // The zone is remembered even when it is empty, so the next room added
                            // from a level defaults to no zone.
                            this.m_strLastAffectedZone = elt.GetZone();
                            // An empty zone name creates and assigns no zone. A non-empty name
                            // calls SetUneZone with the new room as its only member.
                            if (!string.IsNullOrEmpty(this.m_strLastAffectedZone))
                            {
                                // The colours of all existing zones are gathered so that
                                // MakeDifferent can choose one distinct from them. A null or empty
                                // zone list leaves the colour list empty.
                                IntPtr[] ppAllZones = FormPrincipale.PontTalteNex.GetLesZones();
                                List<Color> existingColors = new List<Color>();
                                if ((ppAllZones != null) && (ppAllZones.Length > 0))
                                {
                                    foreach (IntPtr pZone in ppAllZones)
                                    {
                                        existingColors.Add(CouleurZone(pZone));
                                    }
                                }
                                Color color1 = Couleur.MakeDifferent(existingColors);
                                IntPtr[] ppFed = new IntPtr[] { pData };
                                // SetUneZone receives the zone name, an array holding only the new
                                // room, a null fourth argument, the chosen colour converted by
                                // Couleur.Transforme, and no hatching. All views are then
                                // refreshed with the change.
                                FormPrincipale.PontTalteNex.SetUneZone(this.m_strLastAffectedZone, ppFed, null, Couleur.Transforme(color1), enumStyleHachure.AUCUNE);
                                FormPrincipale.PontTalteNex.MAJToutesVues(enumModeMajVues.UPDATE_WITH_MODIF);
                            }
                        }
                        // ParZone defaults to 0. Any non-zero value lists rooms under zone nodes,
                        // which changes both how the new node is inserted and how rooms are
                        // counted below.
                        bool bParZone = FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0;
                        Node n = null;
                        if ((type == enumTypeObjet.PIECE) && bParZone)
                        {
                            // In zone display the whole of tree 0 is rebuilt so that the room
                            // appears under its zone node. The room's node is then found again by
                            // its data pointer.
                            this.MajTreeCtrl(0);
                            n = this.RechercheFirstNodeItemDansProjet(pData);
                            // In zone display the new room sits under a zone node under the
                            // level, so the grandparent is the level that owns it. The height
                            // dialog and the room count below rely on that.
                            node = n.Parent.Parent;
                        }
                        else
                        {
                            // Otherwise a single node is appended under the owner. Its label and
                            // image come from the new data item, and the same image is used when
                            // it is selected.
                            n = new Node();
                            node.Nodes.Add(n);
                            n.Text = DonneTexteItem(pData, false);
                            n.Tag = pData;
                            n.ImageIndex = (int) DonneImageItem(pData);
                            n.SelectedImageIndex = n.ImageIndex;
                        }
                        // The new node is selected whichever way it was inserted. The view opened
                        // below uses n.Tag and n.ImageIndex from it.
                        n.Select();
                        if (type == enumTypeObjet.PIECE)
                        {
                            bool bPremierePiece;
                            if (bParZone)
                            {
                                // Rooms are counted across all zone nodes of the level, and the
                                // count includes the room just added. Example: the level has one
                                // zone holding 1 room, so iNbPieces = 1 and bPremierePiece is true,
                                // meaning this is the first room.
                                int iNbPieces = 0;
                                foreach (Node current in node.Nodes)
                                {
                                    iNbPieces += current.Nodes.Count;
                                }
                                bPremierePiece = iNbPieces < 2;
                            }
                            else
                            {
                                // Without zone display the owner's direct children are counted,
                                // and the new node is already among them. Example: a count of 1
                                // gives true, while 2 or more gives false.
                                bPremierePiece = node.Nodes.Count < 2;
                            }
                            // AppareilMesure defaults to 1. The values 2 and 3 choose the 3D
                            // device path, both here and in the floor branch below.
                            int iAppareil = FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1);
                            // The ceiling height dialog is skipped whenever AppareilMesure is 2 or
                            // 3. Otherwise it opens if EntreeAutoHauteur is set, or for the first
                            // room of the level even when that setting is 0.
                            if (((iAppareil != 2) && (iAppareil != 3)) && ((FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoHauteur", 1) != 0) || bPremierePiece))
                            {
                                // The height dialog receives the new room and its owning level. It
                                // is shown modally and disposed once closed.
                                HauteurPlafond plafond = new HauteurPlafond(pData, (IntPtr) node.Tag);
                                FormPrincipale.THIS.PositionerOrigineClientView(plafond);
                                plafond.ShowDialog();
                                plafond.Dispose();
                            }
                            // A predefined floor opens a view on the first level under the new room
                            // with image 3. It then starts either the 3D measuring command or the
                            // small-element command, depending on the device setting.
                            if (elt.GetFormePredefinie() == enumPiecePredefinie.PLANCHER)
                            {
                                IntPtr pNiveau = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.NIVEAU, pData)[0];
                                // The command starts only if a level was found and a view on it
                                // was created. A zero pointer from either step ends the follow-up
                                // without a message.
                                if ((pNiveau != IntPtr.Zero) && (FormPrincipale.THIS.clientView.CreerUneVueParData(pNiveau, true, 3) != IntPtr.Zero))
                                {
                                    if ((iAppareil == 2) || (iAppareil == 3))
                                    {
                                        // If no 3D device is active and connected, the main form's
                                        // connection handler is called first. The measuring
                                        // command starts afterwards in every case.
                                        if (!FormPrincipale.THIS.UnAppareil3DEstActifEtConnecte(1))
                                        {
                                            FormPrincipale.THIS.menuConnexionDisto3D_Click(null, null);
                                        }
                                        FormPrincipale.THIS.DebutCommande(enumCommande.CREER_PIECE_LEICA3D, pData, 0);
                                    }
                                    else
                                    {
                                        FormPrincipale.THIS.DebutCommande(enumCommande.CREER_PIECE_NIVEAU, pData, 0);
                                    }
                                }
                            }
                            else
                            {
                                // Any other shape opens the new room in a view with its node's
                                // image. The wall-drawing command then starts with no data item.
                                FormPrincipale.THIS.clientView.CreerUneVueParData((IntPtr) n.Tag, true, n.ImageIndex);
                                FormPrincipale.THIS.DebutCommande(enumCommande.DESSIN_MURS, IntPtr.Zero, 0);
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Any exception thrown while creating the item or during its follow-ups is
                    // passed to GererException. The dialog is therefore still disposed below.
                    FormPrincipale.GererException(exception);
                }
            }
            // The dialog is disposed whether it was confirmed, cancelled or ended in a handled
            // exception.
            elt.Dispose();
        }

        /// <summary>
        /// Outside the full version the Add item is hidden and disabled. In the full version it is
        /// always visible, and enabled only when the selected node can take something new.
        /// </summary>
        private void menuAjouter_Update(object sender)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                bool booVisible = false;
                Node node = this.treeCtrlProjet.SelectedNode;
                if (node != null)
                {
                    short iTypeTree = this.TypeTree(node);
                    if (iTypeTree == 0)
                    {
                        // In tree 0 a zone accepts rooms, and any node that is neither a cut nor a
                        // room accepts a child. This matches the cases that AjoutItemDansTree
                        // handles.
                        if (EstUneZone(node) || (!EstUneDecoupe(node) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag) != enumTypeObjet.PIECE)))
                        {
                            booVisible = true;
                        }
                    }
                    else if (node == this.m_nodeCanevas)
                    {
                        // In another tree, the canvas node itself enables Add.
                        booVisible = true;
                    }
                    else if ((iTypeTree == 4) && ((FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 2) || (FormPrincipale.M_iniParam.GetValue("General", "AppareilMesure", 1) == 3)))
                    {
                        // In tree 4, Add is offered only when AppareilMesure is 2 or 3. Even then
                        // it applies only to the facades node or a tagged node whose data item is
                        // a building.
                        if (node == this.m_nodeFacades)
                        {
                            booVisible = true;
                        }
                        else if ((node.Tag != null) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag) == enumTypeObjet.BATIMENT))
                        {
                            booVisible = true;
                        }
                    }
                }
                // Enable takes booVisible, so in the full version a node that does not qualify
                // leaves the item visible but greyed.
                UpdateItem.Visible(sender, true);
                UpdateItem.Enable(sender, booVisible);
            }
            else
            {
                UpdateItem.Visible(sender, false);
                UpdateItem.Enable(sender, false);
            }
        }

        private void menuRenommer_Click(object sender, EventArgs e)
        {
            Node node = this.treeCtrlProjet.SelectedNode;
            if ((node != null) && (node.Tag != null))
            {
                short iTypeTree = this.TypeTree(node);
                // Tagged nodes of tree 0 or tree 3, or facade nodes of tree 4, start in-place
                // label editing. This test is the exact negation of the one in
                // menuRenommer_Update, so the click acts precisely when the item is enabled.
                if (((iTypeTree != 0) && (iTypeTree != 3)) && ((iTypeTree != 4) || !this.EstUneFacade(node)))
                {
                    return;
                }
                node.BeginEdit();
            }
        }

        private void menuRenommer_Update(object sender)
        {
            bool booVisible = false;
            Node node = this.treeCtrlProjet.SelectedNode;
            if ((node != null) && (node.Tag != null))
            {
                short iTypeTree = this.TypeTree(node);
                // A null node or a node without Tag keeps Rename disabled. Otherwise the tree and
                // facade test matches the one used by menuRenommer_Click.
                if (((iTypeTree == 0) || (iTypeTree == 3)) || ((iTypeTree == 4) && this.EstUneFacade(node)))
                {
                    booVisible = true;
                }
            }
            UpdateItem.Enable(sender, booVisible);
        }

        private void menuSupprimer_Click(object sender, EventArgs e)
        {
            Node node = this.treeCtrlProjet.SelectedNode;
            // The selected node is deleted with a confirmation prompt. ResetProprietes runs
            // afterwards whatever the outcome, including a refused or ignored deletion.
            this.SupprimerLeNoeud(node, true);
            FormPrincipale.THIS.ResetProprietes();
        }

        private void supprimerToolStripMenu_Update(object sender, bool bWithNoZone)
        {
            UpdateItem.Visible(sender, true);
            bool booVisible = false;
            Node node = this.treeCtrlProjet.SelectedNode;
            // Delete is enabled only while no command is running. In tree 0 a zone qualifies if it
            // has a Tag or bWithNoZone is true, and any other tagged node qualifies unless it is a
            // cut or the project. Every node of tree 3 qualifies, and only facades qualify in tree
            // 4.
            if ((FormPrincipale.THIS.Commande == enumCommande.AUCUNE) && (node != null))
            {
                short iTypeTree = this.TypeTree(node);
                if (iTypeTree == 0)
                {
                    if (EstUneZone(node))
                    {
                        if (bWithNoZone || (node.Tag != null))
                        {
                            booVisible = true;
                        }
                    }
                    else if (((node.Tag != null) && !EstUneDecoupe(node)) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag) != enumTypeObjet.PROJET))
                    {
                        booVisible = true;
                    }
                }
                else if ((iTypeTree == 3) || ((iTypeTree == 4) && this.EstUneFacade(node)))
                {
                    booVisible = true;
                }
            }
            UpdateItem.Enable(sender, booVisible);
        }

        public void SupprimerLeNoeud(Node nodeCurrent, bool bMessageConfirmation)
        {
            // When bMessageConfirmation is false, the node is deleted without asking. A null node
            // or a node without Tag does nothing. Each confirmed branch clears m_nodeCopier, so a
            // later paste cannot refer to a node that has been removed.
            if ((nodeCurrent != null) && (nodeCurrent.Tag != null))
            {
                short iTypeTree = this.TypeTree(nodeCurrent);
                if (iTypeTree == 0)
                {
                    // Cuts are never deleted from the tree. Returning here also skips the legend
                    // and view refresh at the end of this branch.
                    if (EstUneDecoupe(nodeCurrent))
                    {
                        return;
                    }
                    if (EstUneZone(nodeCurrent))
                    {
                        string text = string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET2"), nodeCurrent.Text);
                        if (!bMessageConfirmation || (FormPrincipale.ShowMessage(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                        {
                            this.m_nodeCopier = null;
                            // The zone's view is closed before the zone data is deleted, and the
                            // whole of tree 0 is rebuilt afterwards.
                            FormPrincipale.THIS.clientView.FermerVue((IntPtr) nodeCurrent.Tag);
                            nodeCurrent.Remove();
                            FormPrincipale.PontTalteNex.SupprimerZone((IntPtr) nodeCurrent.Tag);
                            this.MajTreeCtrl(0);
                        }
                    }
                    else
                    {
                        enumTypeObjet descendantType = FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) nodeCurrent.Tag);
                        // The project node is never deleted. For it, only the final refresh below
                        // runs.
                        if (descendantType != enumTypeObjet.PROJET)
                        {
                            // The prompt names the item with DonneTexteItem rather than with the
                            // node label.
                            string strConfirmation = string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET2"), DonneTexteItem((IntPtr) nodeCurrent.Tag, false));
                            if (!bMessageConfirmation || (FormPrincipale.ShowMessage(strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                            {
                                this.m_nodeCopier = null;
                                // All views are refreshed without a selection before anything is
                                // closed or deleted.
                                FormPrincipale.PontTalteNex.MAJToutesVues(enumModeMajVues.UPDATE_WITH_NOSELECT);
                                if (descendantType == enumTypeObjet.PIECE)
                                {
                                    FormPrincipale.THIS.clientView.FermerVue((IntPtr) nodeCurrent.Tag);
                                    // Views are closed and linked files removed while the data
                                    // item still exists. After SupprimerItem the room and its
                                    // child levels can no longer be listed.
                                    this.SupprimerFichiersLiesEtDescipt((IntPtr) nodeCurrent.Tag);
                                }
                                else
                                {
                                    // For any item other than a room, each level listed under it
                                    // has its views closed, both with and without zones, and its
                                    // linked files removed. The same is done for each room listed
                                    // under those levels. A null list skips this step.
                                    IntPtr[] listeItems = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.NIVEAU, (IntPtr) nodeCurrent.Tag);
                                    if (listeItems != null)
                                    {
                                        foreach (IntPtr pNiveau in listeItems)
                                        {
                                            FormPrincipale.THIS.clientView.FermerVue(pNiveau);
                                            FormPrincipale.THIS.clientView.FermerVueSansZone(pNiveau);
                                            this.SupprimerFichiersLiesEtDescipt(pNiveau);
                                            IntPtr[] ppPieces = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, pNiveau);
                                            if (ppPieces != null)
                                            {
                                                foreach (IntPtr pPieceDuNiveau in ppPieces)
                                                {
                                                    FormPrincipale.THIS.clientView.FermerVue(pPieceDuNiveau);
                                                    this.SupprimerFichiersLiesEtDescipt(pPieceDuNiveau);
                                                }
                                            }
                                        }
                                    }
                                }
                                // pItem is read once here, so the deletion and the checks below
                                // all use the same pointer.
                                IntPtr pItem = (IntPtr) nodeCurrent.Tag;
                                IntPtr pPiece = IntPtr.Zero;
                                if (descendantType == enumTypeObjet.PIECE)
                                {
                                    // The level list is read before SupprimerItem, while the
                                    // room still exists. It is used afterwards to refresh room
                                    // images and the open view icon.
                                    pPiece = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.NIVEAU, pItem)[0];
                                }
                                // In two cases the whole of tree 0 is rebuilt instead of only the
                                // single node being removed. This happens when a room is deleted
                                // in zone display, or when GetDecoupesPiece with argument 1
                                // returns any cut for the room.
                                bool bReconstruire = false;
                                if (descendantType == enumTypeObjet.PIECE)
                                {
                                    if (FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0)
                                    {
                                        bReconstruire = true;
                                    }
                                    else
                                    {
                                        IntPtr[] decoupes = FormPrincipale.PontTalteNex.GetDecoupesPiece(pItem, 1);
                                        if ((decoupes != null) && (decoupes.Length > 0))
                                        {
                                            bReconstruire = true;
                                        }
                                    }
                                }
                                FormPrincipale.PontTalteNex.SupprimerItem(pItem);
                                if (bReconstruire)
                                {
                                    this.MajTreeCtrl(0);
                                }
                                else
                                {
                                    // Without a rebuild only the deleted node leaves tree 0. Its
                                    // children go with it.
                                    nodeCurrent.Remove();
                                    // Deleting a building or site also rebuilds tree 4, which
                                    // lists facades.
                                    if ((descendantType == enumTypeObjet.BATIMENT) || (descendantType == enumTypeObjet.SITE))
                                    {
                                        this.MajTreeCtrl(4);
                                    }
                                }
                                // cbModifProprietesObjet runs after every confirmed deletion of a
                                // data item, however the tree was updated.
                                FormPrincipale.THIS.cbModifProprietesObjet();
                                // pPiece is non-zero only after a room was deleted, and it holds
                                // the level found earlier. That level's room images are refreshed,
                                // except after a rebuild, and its open view takes the level node's
                                // current image.
                                if (pPiece != IntPtr.Zero)
                                {
                                    if (!bReconstruire)
                                    {
                                        this.MajImagesPieces(pPiece);
                                    }
                                    // A null result means the level has no node in tree 0, and
                                    // then no view image is changed.
                                    Node nodePiece = this.RechercheFirstNodeItemDansProjet(pPiece);
                                    if (nodePiece != null)
                                    {
                                        FormPrincipale.THIS.clientView.MAJImageVue((IntPtr) nodePiece.Tag, nodePiece.ImageIndex);
                                    }
                                }
                            }
                        }
                    }
                    // Zone legends and all views are refreshed for every tagged tree 0 node except
                    // a cut. This also happens when the user declined or the node was the project.
                    FormPrincipale.PontTalteNex.MAJLegendesZones();
                    FormPrincipale.PontTalteNex.MAJToutesVues(enumModeMajVues.UPDATE_WITH_MODIF);
                }
                else if (iTypeTree == 3)
                {
                    // Canvases in tree 3 follow the zone pattern. They are confirmed by node
                    // label, their view is closed and the node removed, then SupprimerCanevas
                    // deletes them and tree 3 is rebuilt.
                    string strConfirmation = string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET2"), nodeCurrent.Text);
                    if (!bMessageConfirmation || (FormPrincipale.ShowMessage(strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                    {
                        this.m_nodeCopier = null;
                        FormPrincipale.THIS.clientView.FermerVue((IntPtr) nodeCurrent.Tag);
                        nodeCurrent.Remove();
                        FormPrincipale.PontTalteNex.SupprimerCanevas((IntPtr) nodeCurrent.Tag);
                        this.MajTreeCtrl(3);
                    }
                }
                else if ((iTypeTree == 4) && this.EstUneFacade(nodeCurrent))
                {
                    // Facades in tree 4 are handled the same way, with SupprimerFacade and a
                    // rebuild of tree 4. Other nodes of tree 4, and nodes of any other tree, are
                    // left alone.
                    string strConfirmation = string.Format(ResourceLoader.LoadString("IDS_CONFIRME_SUPP_OBJET2"), nodeCurrent.Text);
                    if (!bMessageConfirmation || (FormPrincipale.ShowMessage(strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                    {
                        this.m_nodeCopier = null;
                        FormPrincipale.THIS.clientView.FermerVue((IntPtr) nodeCurrent.Tag);
                        nodeCurrent.Remove();
                        FormPrincipale.PontTalteNex.SupprimerFacade((IntPtr) nodeCurrent.Tag);
                        this.MajTreeCtrl(4);
                    }
                }
            }
        }

        private void menuCopier_Click(object sender, EventArgs e)
        {
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                // Copy only records the selected node. No data is read until paste. In the full
                // version the field is cleared first, so a selection that is not recorded leaves
                // nothing to paste.
                this.m_nodeCopier = null;
                Node node = this.treeCtrlProjet.SelectedNode;
                if ((node != null) && (this.TypeTree(node) == 0))
                {
                    if (EstUneZone(node))
                    {
                        // Zones are recorded even when their Tag is null. CollerItemSelect then
                        // passes IntPtr.Zero as the source zone.
                        this.m_nodeCopier = node;
                    }
                    else if ((node.Tag != null) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag) != enumTypeObjet.PROJET))
                    {
                        this.m_nodeCopier = node;
                    }
                }
            }
        }

        private void menuCopier_Update(object sender)
        {
            UpdateItem.Visible(sender, true);
            Node node = this.treeCtrlProjet.SelectedNode;
            // Copy is enabled only in tree 0 while no command is running, and never for cuts or
            // the project.
            if (((FormPrincipale.THIS.Commande == enumCommande.AUCUNE) && (node != null)) && ((this.TypeTree(node) == 0) && !EstUneDecoupe(node)))
            {
                if (EstUneZone(node))
                {
                    // A zone can be copied only if it has at least one child node.
                    UpdateItem.Enable(sender, node.Nodes.Count > 0);
                    return;
                }
                else if (node.Tag != null)
                {
                    enumTypeObjet objet = FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag);
                    if (objet != enumTypeObjet.PROJET)
                    {
                        UpdateItem.Enable(sender, true);
                        // A non-room item needs at least one child node. A tagged room can always
                        // be copied.
                        if (objet != enumTypeObjet.PIECE)
                        {
                            UpdateItem.Enable(sender, node.Nodes.Count > 0);
                        }
                        else
                        {
                            UpdateItem.Enable(sender, true);
                        }
                        return;
                    }
                }
            }
            UpdateItem.Enable(sender, false);
        }

        private void menuColler_Click(object sender, EventArgs e)
        {
            // Mode 0 pastes plainly. Zone legends are refreshed and the properties reset
            // afterwards, even when nothing was pasted.
            this.CollerItemSelect(0);
            FormPrincipale.PontTalteNex.MAJLegendesZones();
            FormPrincipale.THIS.ResetProprietes();
        }

        private void avecSymétriehorizontaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as menuColler_Click, but with mode 1, horizontal mirroring.
            this.CollerItemSelect(1);
            FormPrincipale.PontTalteNex.MAJLegendesZones();
            FormPrincipale.THIS.ResetProprietes();
        }

        private void avecSymétrieVerticaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as menuColler_Click, but with mode 2, vertical mirroring.
            this.CollerItemSelect(2);
            FormPrincipale.PontTalteNex.MAJLegendesZones();
            FormPrincipale.THIS.ResetProprietes();
        }

        /// <summary>
        /// siAfter is 0 for a plain paste, 1 for horizontal mirroring and 2 for vertical mirroring.
        /// A zone can be pasted onto a zone or a level, a room onto a zone, and any other item
        /// onto any non-room node.
        /// </summary>
        private void CollerItemSelect(short siAfter)
        {
            // Nothing happens outside the full version, with no copied node or no selection, or
            // when the target is outside tree 0.
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                Node nodeCible = this.treeCtrlProjet.SelectedNode;
                if (((this.m_nodeCopier != null) && (nodeCible != null)) && (this.TypeTree(nodeCible) == 0))
                {
                    if (EstUneZone(this.m_nodeCopier))
                    {
                        Node parent = this.m_nodeCopier.Parent;
                        // A copied zone is pasted only if it still sits under a
                        // level.
                        if (((parent != null) && (parent.Tag != null)) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) parent.Tag) == enumTypeObjet.NIVEAU))
                        {
                            // pData stays zero when the copied zone node has no Tag, and that zero
                            // is passed on as the source zone.
                            IntPtr pData = IntPtr.Zero;
                            if (this.m_nodeCopier.Tag != null)
                            {
                                pData = (IntPtr) this.m_nodeCopier.Tag;
                            }
                            // A copied zone needs a target that is either a zone whose parent is a
                            // level or a level itself. Any other target does nothing.
                            if (EstUneZone(nodeCible))
                            {
                                Node nodeNiveau = nodeCible.Parent;
                                if (((nodeNiveau != null) && (nodeNiveau.Tag != null)) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) nodeNiveau.Tag) == enumTypeObjet.NIVEAU))
                                {
                                    // The five-argument RecopierItem receives the source zone, the
                                    // source level, the target level, the destination zone and the
                                    // mode. A tagged target zone is the destination, and an
                                    // untagged one is passed as IntPtr.Zero.
                                    if (nodeCible.Tag != null)
                                    {
                                        if (!FormPrincipale.PontTalteNex.RecopierItem(pData, (IntPtr) parent.Tag, (IntPtr) nodeNiveau.Tag, (IntPtr) nodeCible.Tag, siAfter))
                                        {
                                            // When RecopierItem returns false, the message is
                                            // shown and the method returns without rebuilding the
                                            // tree.
                                            FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_RIEN_A_COPIER"));
                                            return;
                                        }
                                    }
                                    else if (!FormPrincipale.PontTalteNex.RecopierItem(pData, (IntPtr) parent.Tag, (IntPtr) nodeNiveau.Tag, IntPtr.Zero, siAfter))
                                    {
                                        FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_RIEN_A_COPIER"));
                                        return;
                                    }
                                    this.MajTreeCtrl(0);
                                    return;
                                }
                            }
                            else if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) nodeCible.Tag) == enumTypeObjet.NIVEAU)
                            {
                                // The source zone is passed again as the destination zone, so the
                                // copies keep the same zone on the target level.
                                if (!FormPrincipale.PontTalteNex.RecopierItem(pData, (IntPtr) parent.Tag, (IntPtr) nodeCible.Tag, pData, siAfter))
                                {
                                    FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_RIEN_A_COPIER"));
                                    return;
                                }
                                this.MajTreeCtrl(0);
                                return;
                            }
                        }
                    }
                    else if (EstUneZone(nodeCible))
                    {
                        // A copied room can go onto a zone whose parent is a level. The
                        // four-argument RecopierItem takes the room, the level, the zone or
                        // IntPtr.Zero for an untagged zone, and the mode.
                        if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == enumTypeObjet.PIECE)
                        {
                            Node nodeNiveau = nodeCible.Parent;
                            if (((nodeNiveau != null) && (nodeNiveau.Tag != null)) && (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) nodeNiveau.Tag) == enumTypeObjet.NIVEAU))
                            {
                                if (nodeCible.Tag != null)
                                {
                                    FormPrincipale.PontTalteNex.RecopierItem((IntPtr) this.m_nodeCopier.Tag, (IntPtr) nodeNiveau.Tag, (IntPtr) nodeCible.Tag, siAfter);
                                }
                                else
                                {
                                    FormPrincipale.PontTalteNex.RecopierItem((IntPtr) this.m_nodeCopier.Tag, (IntPtr) nodeNiveau.Tag, IntPtr.Zero, siAfter);
                                }
                                // The tree is rebuilt whatever RecopierItem returned.
                                this.MajTreeCtrl(0);
                                return;
                            }
                        }
                    }
                    else if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) nodeCible.Tag) != enumTypeObjet.PIECE)
                    {
                        // Any other copied item is pasted onto a non-room target with the
                        // three-argument RecopierItem, and then tree 0 is rebuilt.
                        FormPrincipale.PontTalteNex.RecopierItem((IntPtr) this.m_nodeCopier.Tag, (IntPtr) nodeCible.Tag, siAfter);
                        this.MajTreeCtrl(0);
                    }
                }
            }
        }

        private void menuColler_Update(object sender)
        {
            UpdateItem.Visible(sender, true);
            Node node = this.treeCtrlProjet.SelectedNode;
            // Paste needs a copied node, no running command, and a tree 0 target that is not a
            // cut.
            if ((((this.m_nodeCopier != null) && (FormPrincipale.THIS.Commande == enumCommande.AUCUNE)) && ((node != null) && (this.TypeTree(node) == 0))) && !EstUneDecoupe(node))
            {
                if (EstUneZone(this.m_nodeCopier))
                {
                    // A copied zone can go onto a zone or onto a level.
                    if (EstUneZone(node))
                    {
                        UpdateItem.Enable(sender, true);
                        return;
                    }
                    if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag) == enumTypeObjet.NIVEAU)
                    {
                        UpdateItem.Enable(sender, true);
                        return;
                    }
                }
                else if (EstUneZone(node))
                {
                    // Onto a zone, only a copied room is accepted.
                    if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == enumTypeObjet.PIECE)
                    {
                        UpdateItem.Enable(sender, true);
                        return;
                    }
                }
                else
                {
                    // Otherwise the copied item must be the child kind that AjoutItemDansTree
                    // would create under the target. Example: a copied level is enabled on a
                    // building, but not on a site.
                    switch (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) node.Tag))
                    {
                        case enumTypeObjet.PROJET:
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == FormPrincipale.PontTalteNex.TypeProjet())
                            {
                                UpdateItem.Enable(sender, true);
                                return;
                            }
                            break;

                        case enumTypeObjet.SITE:
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == enumTypeObjet.BATIMENT)
                            {
                                UpdateItem.Enable(sender, true);
                                return;
                            }
                            break;

                        case enumTypeObjet.BATIMENT:
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == enumTypeObjet.NIVEAU)
                            {
                                UpdateItem.Enable(sender, true);
                                return;
                            }
                            break;

                        case enumTypeObjet.NIVEAU:
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr) this.m_nodeCopier.Tag) == enumTypeObjet.PIECE)
                            {
                                UpdateItem.Enable(sender, true);
                                return;
                            }
                            break;
                    }
                }
            }
            // Every case not accepted above ends here with Paste disabled.
            UpdateItem.Enable(sender, false);
        }

        /// <summary>
        /// Opens the 2D view that fits the selected node. For a cut, that is the room owning the
        /// cut. For documents, canvases and facades in the other trees, their own view. For owner
        /// nodes, the owning room or level, or failing that the owning facade.
        /// </summary>
        private void menuVisualiser2D_Click(object bidon1, EventArgs bidon2)
        {
            Node node = this.treeCtrlProjet.SelectedNode;
            if ((node != null) && (node.Tag != null))
            {
                short iTypeTree = this.TypeTree(node);
                // A cut opens its room's view with the room's image. If no room is found, nothing
                // opens.
                if (EstUneDecoupe(node))
                {
                    IntPtr dataPieceDuneDecoupe = FormPrincipale.PontTalteNex.GetDataPieceDuneDecoupe((IntPtr) node.Tag);
                    if (dataPieceDuneDecoupe != IntPtr.Zero)
                    {
                        // m_bSuspendSelect is set only around each view-creation call and cleared
                        // right after it.
                        this.m_bSuspendSelect = true;
                        FormPrincipale.THIS.clientView.CreerUneVueParData(dataPieceDuneDecoupe, true, (int) DonneImageItem(dataPieceDuneDecoupe));
                        this.m_bSuspendSelect = false;
                    }
                }
                else
                {
                    // This branch takes non-owner nodes of trees other than 0, and non-owner zone
                    // nodes. A zone node matches none of the tree cases below, so it opens
                    // nothing.
                    if (((iTypeTree != 0) || EstUneZone(node)) && !this.EstProprietaire(node))
                    {
                        if (iTypeTree == 1)
                        {
                            if (!this.EstProprietaire(node))
                            {
                                // In tree 1, a non-owner node opens its document through
                                // menuAfficherDoc_Click.
                                this.menuAfficherDoc_Click(null, null);
                            }
                        }
                        else if (iTypeTree == 3)
                        {
                            IntPtr tag = (IntPtr) node.Tag;
                            this.m_bSuspendSelect = true;
                            // A canvas opens with its node's image, and keyboard focus then moves
                            // to the client view.
                            FormPrincipale.THIS.clientView.CreerUneVueParCanevas(tag, node.ImageIndex);
                            this.m_bSuspendSelect = false;
                            ((Control) FormPrincipale.THIS.clientView).Focus();
                        }
                        else if ((iTypeTree == 4) && this.EstUneFacade(node))
                        {
                            IntPtr pFacade = (IntPtr) node.Tag;
                            this.m_bSuspendSelect = true;
                            // A facade opens in a view with its node's image, and focus moves to
                            // the client view.
                            FormPrincipale.THIS.clientView.CreerUneVueParFacade(pFacade, true, node.ImageIndex);
                            this.m_bSuspendSelect = false;
                            ((Control) FormPrincipale.THIS.clientView).Focus();
                        }
                    }
                    else
                    {
                        IntPtr pDataItem;
                        // In tree 0 the node's own data item is used. In the other trees,
                        // GetDataItemProprietaire gives the owner's data item.
                        if (iTypeTree == 0)
                        {
                            pDataItem = (IntPtr) node.Tag;
                        }
                        else
                        {
                            pDataItem = FormPrincipale.PontTalteNex.GetDataItemProprietaire((IntPtr) node.Tag);
                        }
                        if (pDataItem == IntPtr.Zero)
                        {
                            // With no data item, the owning facade is tried instead. If there is
                            // no facade either, nothing opens.
                            IntPtr facadeProprietaire = FormPrincipale.PontTalteNex.GetFacadeProprietaire((IntPtr) node.Tag);
                            if (facadeProprietaire != IntPtr.Zero)
                            {
                                this.m_bSuspendSelect = true;
                                IntPtr pVue = FormPrincipale.THIS.clientView.CreerUneVueParFacade(facadeProprietaire, true, DonneImageFacade());
                                this.m_bSuspendSelect = false;
                                if (iTypeTree != 0)
                                {
                                    // In trees other than 0, the node's own object is selected
                                    // inside the new facade view.
                                    FormPrincipale.PontTalteNex.SelectionnerUnProprietaire(pVue, (IntPtr) node.Tag);
                                }
                                ((Control) FormPrincipale.THIS.clientView).Focus();
                            }
                        }
                        else
                        {
                            enumTypeObjet typeDataItem = FormPrincipale.PontTalteNex.GetTypeDataItem(pDataItem);
                            // Only rooms and levels open a view here. Sites, buildings and the
                            // project open nothing.
                            if ((typeDataItem == enumTypeObjet.PIECE) || (typeDataItem == enumTypeObjet.NIVEAU))
                            {
                                this.m_bSuspendSelect = true;
                                IntPtr pVue = FormPrincipale.THIS.clientView.CreerUneVueParData(pDataItem, true, node.ImageIndex);
                                this.m_bSuspendSelect = false;
                                if (iTypeTree != 0)
                                {
                                    // If the owner is the data item itself, the view gets
                                    // IntPtr.Zero and nothing is selected. Otherwise the node's
                                    // own object is selected in the view.
                                    if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem((IntPtr) node.Tag))
                                    {
                                        FormPrincipale.PontTalteNex.SelectionnerUnProprietaire(pVue, IntPtr.Zero);
                                    }
                                    else
                                    {
                                        FormPrincipale.PontTalteNex.SelectionnerUnProprietaire(pVue, (IntPtr) node.Tag);
                                    }
                                }
                                ((Control) FormPrincipale.THIS.clientView).Focus();
                            }
                        }
                    }
                }
            }
        }
    }
}
