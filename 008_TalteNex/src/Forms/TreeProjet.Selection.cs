/*
 * Maintains the project tree's selection-related branches. It fills the descriptions root with
 * owner leaves, pushes room icons and new names to every node that shows an item, classifies the
 * selected node by the root it sits under, creates labels from linked-file or description owners,
 * removes an item's owners when it is deleted, and re-stacks levels. All methods share the root
 * fields m_nodeItems, m_nodeFacades, m_nodeCanevas, m_nodeFichiersLies and m_nodeDescrip, any of
 * which may be null. They read and change model data through FormPrincipale.PontTalteNex, keyed by
 * IntPtr values stored in node Tags. Linked files and descriptions both keep owner leaves three
 * levels below their root, which EstProprietaire relies on, and TypeTree's codes drive the
 * Selection methods and label creation. When the Affichage/ParZone ini value is nonzero a room
 * also appears in further branches, so icon and name updates visit those copies too.
 */
using TalteNex.GenericForms;
using TalteNex.Forms.Niveau;
using VizaLien;
using Commun;
using Commun.Various.AppSettings.Profile;
using VizaExt;
using System;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using ResourceLoader = Commun.ResourceLoader;

namespace TalteNex.Forms;

public partial class TreeProjet : Form
{
    /// <summary>
    /// Adds one type branch, labelled strNameNoeudParent, under the descriptions root and fills it
    /// with one group node per entry of tabGroupesDescript, each holding an owner leaf per owner
    /// found on a shown item or facade. The resulting depth (root, type, group, owner) is the one
    /// EstProprietaire and SupprimerFichiersLiesEtDescipt expect. iNumeroImage is the icon for the
    /// type node and for most owner leaves.
    /// </summary>
    private void AjouteNoeudsDescriptions(VizaPont.enumTypeDescr eType, string strNameNoeudParent, int iNumeroImage, int[] tabGroupesDescript)
    {
        // Without a descriptions root nothing is added, not even the type node.
        if (m_nodeDescrip == null)
        {
            return;
        }
        // The type node is attached before its groups so AjouteNoeudOrdreAlphabetique can sort
        // named groups into it; its null Tag marks it as a branch, not an owner. A null group
        // array leaves it childless.
        Node nodeParent = new Node();
        m_nodeDescrip.Nodes.Add(nodeParent);
        nodeParent.Text = strNameNoeudParent;
        nodeParent.Tag = null;
        nodeParent.ImageIndex = (nodeParent.SelectedImageIndex = iNumeroImage);
        if (tabGroupesDescript == null)
        {
            return;
        }
        // Holds the group whose description text is empty; it is attached only after the loop, so
        // it lands after the alphabetically placed groups.
        Node nodeNonRef = null;
        int[] tabGroupes = tabGroupesDescript;
        Node nodeProprietaire;
        IntPtr[] tabProprietaires;
        for (int i = 0; i < tabGroupes.Length; i++)
        {
            int iGroupe = tabGroupes[i];
            Node nodeGroupe = new Node();
            // The group number is boxed as an int in Tag, unlike owner leaves, whose Tag is an
            // IntPtr.
            nodeGroupe.Tag = iGroupe;
            nodeGroupe.ImageIndex = (nodeGroupe.SelectedImageIndex = 16);
            string texteGroupeDescription = FormPrincipale.PontTalteNex.GetTexteGroupeDescription(iGroupe);
            // Empty description text marks an unreferenced group: it gets the IDS_NON_REF label
            // and is not placed alphabetically.
            if (texteGroupeDescription == "")
            {
                nodeGroupe.Text = ResourceLoader.LoadString("IDS_NON_REF");
                nodeNonRef = nodeGroupe;
            }
            else
            {
                nodeGroupe.Text = texteGroupeDescription;
                AjouteNoeudOrdreAlphabetique(nodeParent, nodeGroupe);
            }
            // Owners of this group for the given description type; a null array leaves the group
            // with no owner leaves.
            IntPtr[] proprietaireGroupeDescription = FormPrincipale.PontTalteNex.GetProprietaireGroupeDescription(eType, iGroupe);
            if (proprietaireGroupeDescription != null)
            {
                // Walks m_nodeItems and the siblings after it, stopping at the facades,
                // linked-files or descriptions root or at the end. Only these nodes' own Tags are
                // compared, not their descendants, and a null or zero Tag is skipped.
                for (nodeProprietaire = m_nodeItems; nodeProprietaire != null && nodeProprietaire != m_nodeFacades && nodeProprietaire != m_nodeFichiersLies && nodeProprietaire != m_nodeDescrip; nodeProprietaire = nodeProprietaire.NextNode)
                {
                    if (nodeProprietaire.Tag != null && (IntPtr)nodeProprietaire.Tag != IntPtr.Zero)
                    {
                        IntPtr item = (IntPtr)nodeProprietaire.Tag;
                        tabProprietaires = proprietaireGroupeDescription;
                        int iProp = 0;
                        while (iProp < tabProprietaires.Length)
                        {
                            IntPtr proprietaire = tabProprietaires[iProp];
                            IntPtr dataItemProprietaire = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaire);
                            // Every owner whose data item is the scanned node's item gets a leaf;
                            // owners matching no scanned node get none, so a group can stay empty.
                            if (dataItemProprietaire == item)
                            {
                                Node nodeProp = new Node();
                                nodeGroupe.Nodes.Add(nodeProp);
                                // An owner that is the data item itself reads "description =
                                // item"; an owner that is only inside the item gets the IDS_DANS
                                // text before the item name and always the base icon.
                                if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(proprietaire))
                                {
                                    nodeProp.Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaire) + " = " + DonneTexteItem(dataItemProprietaire);
                                    if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataItemProprietaire) == VizaPont.enumTypeObjet.PIECE)
                                    {
                                        nodeProp.ImageIndex = iNumeroImage;
                                    }
                                    else
                                    {
                                        // Non-room owners use the image five places further on;
                                        // with iNumeroImage 10 that is 15.
                                        nodeProp.ImageIndex = iNumeroImage + 5;
                                    }
                                }
                                else
                                {
                                    nodeProp.Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaire) + " = " + ResourceLoader.LoadString("IDS_DANS") + DonneTexteItem(dataItemProprietaire);
                                    nodeProp.ImageIndex = iNumeroImage;
                                }
                                // The owner pointer goes in Tag so selection, renaming, label
                                // creation and deletion can reach it. SelectedImageIndex copies
                                // the icon so a selected leaf keeps its look.
                                nodeProp.Tag = proprietaire;
                                nodeProp.SelectedImageIndex = nodeProp.ImageIndex;
                            }
                            iProp++;
                        }
                    }
                }
                // Same matching for facades: it starts at the facades root and follows its
                // siblings until the linked-files or descriptions root.
                for (nodeProprietaire = m_nodeFacades; nodeProprietaire != null && nodeProprietaire != m_nodeFichiersLies && nodeProprietaire != m_nodeDescrip; nodeProprietaire = nodeProprietaire.NextNode)
                {
                    if (nodeProprietaire.Tag != null && (IntPtr)nodeProprietaire.Tag != IntPtr.Zero)
                    {
                        IntPtr facade = (IntPtr)nodeProprietaire.Tag;
                        tabProprietaires = proprietaireGroupeDescription;
                        int iProp = 0;
                        while (iProp < tabProprietaires.Length)
                        {
                            IntPtr proprietaire = tabProprietaires[iProp];
                            IntPtr facadeProprietaire = FormPrincipale.PontTalteNex.GetFacadeProprietaire(proprietaire);
                            if (facadeProprietaire == facade)
                            {
                                Node nodeProp = new Node();
                                nodeGroupe.Nodes.Add(nodeProp);
                                // Both facade branches use the base icon; the non-facade owner
                                // gets the IDS_DANS text before the facade name.
                                if (FormPrincipale.PontTalteNex.ProprietaireEstFacade(proprietaire))
                                {
                                    nodeProp.Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaire) + " = " + DonneTexteFacade(facadeProprietaire);
                                    nodeProp.ImageIndex = iNumeroImage;
                                }
                                else
                                {
                                    nodeProp.Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaire) + " = " + ResourceLoader.LoadString("IDS_DANS") + DonneTexteFacade(facade);
                                    nodeProp.ImageIndex = iNumeroImage;
                                }
                                nodeProp.Tag = proprietaire;
                                nodeProp.SelectedImageIndex = nodeProp.ImageIndex;
                            }
                            iProp++;
                        }
                    }
                }
            }
        }
        // Attached last, after the named groups and their owners are done, so the unreferenced
        // group sits at the end of the type node.
        if (nodeNonRef != null)
        {
            nodeParent.Nodes.Add(nodeNonRef);
        }
    }

    /// <summary>
    /// Refreshes the room icon of dataItem wherever it appears: first its first node under the
    /// items root, together with linked-file owners and the view, then its zone copies. A zero
    /// pointer, or an item with no node, does nothing.
    /// </summary>
    public void MajImagesPieces(IntPtr dataItem)
    {
        if (dataItem == IntPtr.Zero)
        {
            return;
        }
        Node node = RechercheFirstNodeItem(m_nodeItems, dataItem);
        if (node != null)
        {
            MajImagesPieces(node, bAvecFichiersLiesEtVues: true);
            // The copy scan runs only for a room node that is neither zone nor cut. For other
            // items, the refresh of the first node, which recurses into children, is all that
            // happens.
            if (FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0 && !EstUneZone(node) && !EstUneDecoupe(node) && FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag) == VizaPont.enumTypeObjet.PIECE)
            {
                Node nodeParent = node.Parent;
                // With zone display on, the same room is also listed under the siblings that
                // follow its parent. Scan their direct children for copies.
                for (int i = nodeParent.ParentNodes.IndexOf(nodeParent) + 1; i < nodeParent.ParentNodes.Count; i++)
                {
                    // Example: if the parent sits at index 1 of four siblings, the children of
                    // siblings 2 and 3 are checked. The unboxing cast expects every such child to
                    // carry an IntPtr Tag.
                    foreach (Node nodeCopie in nodeParent.ParentNodes[i].Nodes)
                    {
                        if ((IntPtr)nodeCopie.Tag == dataItem)
                        {
                            // Copies are refreshed without linked files and view, since the first
                            // node already updated those once.
                            MajImagesPieces(nodeCopie, bAvecFichiersLiesEtVues: false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recursive worker. A room node takes the icon DonneImageItem gives for its Tag; with
    /// bAvecFichiersLiesEtVues the same index is copied to the linked-file owner leaves of that
    /// room and sent to the client view.
    /// </summary>
    private void MajImagesPieces(Node node, bool bAvecFichiersLiesEtVues)
    {
        if (node == null)
        {
            return;
        }
        // Only a room node that is neither zone nor cut takes an icon, and its own children are
        // not visited. Every other node is treated as a container, and its children are visited
        // instead.
        if (!EstUneZone(node) && !EstUneDecoupe(node) && FormPrincipale.PontTalteNex.GetTypeDataItem((IntPtr)node.Tag) == VizaPont.enumTypeObjet.PIECE)
        {
            // The chained assignment sets SelectedImageIndex first and reuses it for ImageIndex,
            // keeping both equal.
            node.ImageIndex = ((node.SelectedImageIndex = (int)DonneImageItem((IntPtr)node.Tag)));
            if (bAvecFichiersLiesEtVues)
            {
                if (m_nodeFichiersLies != null)
                {
                    // Linked files sit three levels deep (group, file, then owner leaves), the
                    // same depth EstProprietaire checks.
                    NodeCollection nodesGroupes = m_nodeFichiersLies.Nodes;
                    for (int i = 0; i < nodesGroupes.Count; i++)
                    {
                        NodeCollection nodesFichiers = nodesGroupes[i].Nodes;
                        for (int j = 0; j < nodesFichiers.Count; j++)
                        {
                            NodeCollection nodesProprietaires = nodesFichiers[j].Nodes;
                            for (int k = 0; k < nodesProprietaires.Count; k++)
                            {
                                if (nodesProprietaires[k].Tag != null)
                                {
                                    IntPtr proprietaire = (IntPtr)nodesProprietaires[k].Tag;
                                    // Only owners that are the room's data item itself follow its
                                    // icon; owners that are only inside the room keep theirs.
                                    if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(proprietaire) && (IntPtr)node.Tag == FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaire))
                                    {
                                        nodesProprietaires[k].ImageIndex = node.ImageIndex;
                                        nodesProprietaires[k].SelectedImageIndex = nodesProprietaires[k].ImageIndex;
                                    }
                                }
                            }
                        }
                    }
                }
                // The view receives the room pointer and the icon index after the tree does, so
                // both show the same icon.
                FormPrincipale.THIS.clientView.MAJImageVue((IntPtr)node.Tag, node.ImageIndex);
            }
            return;
        }
        // Zones, cuts and non-room items pass the same flag down to their children, so a zone
        // container hands the refresh on to its rooms.
        foreach (Node nodeEnfant in node.Nodes)
        {
            MajImagesPieces(nodeEnfant, bAvecFichiersLiesEtVues);
        }
    }

    /// <summary>
    /// Finds the item whose levels are listed and returns those levels through tabNiv. It returns
    /// IntPtr.Zero with tabNiv null when nothing is found, the user cancels, or no building is
    /// chosen. A non-zero result can still come with a null or empty tabNiv, which
    /// ReorganisationNiveau checks.
    /// </summary>
    public IntPtr RechercheParentNiveaux(out IntPtr[] tabNiv)
    {
        tabNiv = null;
        IntPtr parentNiveaux = IntPtr.Zero;
        // In a site project the first site found is used without asking.
        if (FormPrincipale.PontTalteNex.TypeProjet() == VizaPont.enumTypeObjet.SITE)
        {
            IntPtr[] listeItems = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.SITE, IntPtr.Zero);
            if (listeItems != null && listeItems.Length != 0)
            {
                parentNiveaux = listeItems[0];
                tabNiv = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, parentNiveaux);
            }
        }
        else
        {
            IntPtr[] listeItems = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero);
            if (listeItems != null && listeItems.Length != 0)
            {
                // A single building is used directly; with several, the user picks one in a
                // ChoixItem dialog listing them in array order.
                if (listeItems.Length == 1)
                {
                    parentNiveaux = listeItems[0];
                    tabNiv = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, parentNiveaux);
                }
                else
                {
                    string strTitre = FormPrincipale.Langue_Ajouter2Points(ResourceLoader.LoadString("IDS_CHOIX_BATIMENT")) ?? "";
                    ChoixItem choixItem = new ChoixItem(1, "", strTitre);
                    IntPtr[] tabBatiments = listeItems;
                    for (int i = 0; i < tabBatiments.Length; i++)
                    {
                        IntPtr dataItem = tabBatiments[i];
                        choixItem.AddItemInListBox(DonneTexteItem(dataItem));
                    }
                    FormPrincipale.THIS.PositionerOrigineClientView(choixItem);
                    if (choixItem.ShowDialog() == DialogResult.OK)
                    {
                        int iChoix = choixItem.IndexSelectedInListBox();
                        // The list index maps back to listeItems because entries were added in the
                        // same order. For example, picking the second of three buildings gives
                        // index 1 and listeItems[1]. A result of -1 leaves the return value at
                        // zero.
                        if (iChoix > -1)
                        {
                            parentNiveaux = listeItems[iChoix];
                            tabNiv = FormPrincipale.PontTalteNex.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, parentNiveaux);
                        }
                        // The dialog is disposed on both the OK and the cancel path.
                        choixItem.Dispose();
                    }
                    else
                    {
                        choixItem.Dispose();
                        parentNiveaux = IntPtr.Zero;
                    }
                }
            }
        }
        return parentNiveaux;
    }

    /// <summary>
    /// Returns the node after (bNext) or before the given one. Roots follow the fixed order items,
    /// facades, canvases, linked files, descriptions, with null roots skipped; nothing comes before
    /// the items root or after the descriptions root. Other nodes move only among their parent's
    /// children and get null at either end instead of crossing to another parent.
    /// </summary>
    private Node GetSiblingNode(Node node, bool bNext)
    {
        if (node != null)
        {
            if (bNext)
            {
                // Example: with facades and canvases null, the node after the items root is the
                // linked-files root, or the descriptions root when that is null too; the
                // descriptions root may itself be null.
                if (node == m_nodeItems)
                {
                    if (m_nodeFacades != null)
                    {
                        return m_nodeFacades;
                    }
                    if (m_nodeCanevas != null)
                    {
                        return m_nodeCanevas;
                    }
                    if (m_nodeFichiersLies != null)
                    {
                        return m_nodeFichiersLies;
                    }
                    return m_nodeDescrip;
                }
                if (node == m_nodeFacades)
                {
                    if (m_nodeCanevas != null)
                    {
                        return m_nodeCanevas;
                    }
                    if (m_nodeFichiersLies != null)
                    {
                        return m_nodeFichiersLies;
                    }
                    return m_nodeDescrip;
                }
                if (node == m_nodeCanevas)
                {
                    if (m_nodeFichiersLies != null)
                    {
                        return m_nodeFichiersLies;
                    }
                    return m_nodeDescrip;
                }
                if (node == m_nodeFichiersLies)
                {
                    return m_nodeDescrip;
                }
                if (node == m_nodeDescrip)
                {
                    return null;
                }
                // Any node not matched above is taken to have a parent, whose child list gives its
                // neighbours.
                NodeCollection nodes = node.Parent.Nodes;
                int iIndex = nodes.IndexOf(node);
                if (iIndex < nodes.Count - 1)
                {
                    return nodes[iIndex + 1];
                }
            }
            else
            {
                if (node == m_nodeItems)
                {
                    return null;
                }
                if (node == m_nodeFacades)
                {
                    return m_nodeItems;
                }
                if (node == m_nodeCanevas)
                {
                    if (m_nodeFacades != null)
                    {
                        return m_nodeFacades;
                    }
                    return m_nodeItems;
                }
                if (node == m_nodeFichiersLies)
                {
                    if (m_nodeCanevas != null)
                    {
                        return m_nodeCanevas;
                    }
                    if (m_nodeFacades != null)
                    {
                        return m_nodeFacades;
                    }
                    return m_nodeItems;
                }
                if (node == m_nodeDescrip)
                {
                    if (m_nodeFichiersLies != null)
                    {
                        return m_nodeFichiersLies;
                    }
                    if (m_nodeCanevas != null)
                    {
                        return m_nodeCanevas;
                    }
                    if (m_nodeFacades != null)
                    {
                        return m_nodeFacades;
                    }
                    return m_nodeItems;
                }
                NodeCollection nodes = node.Parent.Nodes;
                int iIndex = nodes.IndexOf(node);
                if (iIndex > 0)
                {
                    return nodes[iIndex - 1];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Classifies a node by the root it descends from: -1 for the items root itself, 0 for anything
    /// under it, 1 linked files, 2 descriptions, 3 canvases, 4 facades, and -2 for null or an
    /// unknown root. The other roots return their own code, because the walk starts at the node
    /// itself.
    /// </summary>
    private short TypeTree(Node node)
    {
        if (node != null)
        {
            if (node == m_nodeItems)
            {
                return -1;
            }
            // Climbs Parent links to the top; a root node stops at once.
            Node nodeRacine = node;
            while (nodeRacine != null && nodeRacine.Parent != null)
            {
                nodeRacine = nodeRacine.Parent;
            }
            if (nodeRacine == m_nodeItems)
            {
                return 0;
            }
            if (nodeRacine == m_nodeFichiersLies)
            {
                return 1;
            }
            if (nodeRacine == m_nodeDescrip)
            {
                return 2;
            }
            if (nodeRacine == m_nodeCanevas)
            {
                return 3;
            }
            if (nodeRacine == m_nodeFacades)
            {
                return 4;
            }
        }
        return -2;
    }

    /// <summary>
    /// An owner leaf sits three levels below the linked-files or descriptions root (root, two
    /// branch levels, then the owner), so a node counts as an owner when its great-grandparent is
    /// one of those roots. Shallower nodes, or null roots, give false.
    /// </summary>
    private bool EstProprietaire(Node node)
    {
        Node nodeRacine = node?.Parent?.Parent?.Parent;
        if (nodeRacine != null && (nodeRacine == m_nodeFichiersLies || nodeRacine == m_nodeDescrip))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the selected item pointer only for a node under the items root that is neither zone
    /// nor cut. The items root itself (code -1) and null Tags give IntPtr.Zero.
    /// </summary>
    public IntPtr SelectionEstDataItem()
    {
        Node selectedNode = treeCtrlProjet.SelectedNode;
        if (selectedNode?.Tag != null && TypeTree(selectedNode) == 0 && !EstUneZone(selectedNode) && !EstUneDecoupe(selectedNode))
        {
            return (IntPtr)selectedNode.Tag;
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// A facade counts only as a childless node; a facade with entries under it yields IntPtr.Zero.
    /// </summary>
    public IntPtr SelectionEstFacade()
    {
        Node selectedNode = treeCtrlProjet.SelectedNode;
        if (selectedNode?.Tag != null && selectedNode.Nodes.Count == 0 && EstUneFacade(selectedNode))
        {
            return (IntPtr)selectedNode.Tag;
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// A tagged leaf in the linked-files tree has its Tag returned as an owner pointer. Branches,
    /// untagged nodes and other trees give IntPtr.Zero.
    /// </summary>
    public IntPtr SelectionEstProprietaireFichierLie()
    {
        Node selectedNode = treeCtrlProjet.SelectedNode;
        if (selectedNode?.Tag != null && selectedNode.Nodes.Count == 0 && TypeTree(selectedNode) == 1)
        {
            return (IntPtr)selectedNode.Tag;
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// Same test for the descriptions tree, code 2.
    /// </summary>
    public IntPtr SelectionEstProprietaireDescr()
    {
        Node selectedNode = treeCtrlProjet.SelectedNode;
        if (selectedNode?.Tag != null && selectedNode.Nodes.Count == 0 && TypeTree(selectedNode) == 2)
        {
            return (IntPtr)selectedNode.Tag;
        }
        return IntPtr.Zero;
    }

    /// <summary>
    /// True only when the descriptions root exists and has at least one type node.
    /// SupprimerFichiersLiesEtDescipt clears all type nodes once every one is empty, which turns
    /// this false.
    /// </summary>
    public bool AuMoinsUneDescription()
    {
        if (m_nodeDescrip != null && m_nodeDescrip.Nodes.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same test on the linked-files root, which SupprimerFichiersLiesEtDescipt empties when every
    /// group is empty.
    /// </summary>
    public bool AuMoinsUnFichierLie()
    {
        if (m_nodeFichiersLies != null && m_nodeFichiersLies.Nodes.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same test on the facades root.
    /// </summary>
    public bool AuMoinsUneFacade()
    {
        if (m_nodeFacades != null && m_nodeFacades.Nodes.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same test on the canvases root.
    /// </summary>
    public bool AuMoinsUnCanevas()
    {
        if (m_nodeCanevas != null && m_nodeCanevas.Nodes.Count > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// On linked files, any branch qualifies, as does an owner leaf whose owner is a room data
    /// item or is not a data item at all. On descriptions, any branch or owner leaf qualifies. A
    /// branch qualifies even if it holds no owners.
    /// </summary>
    public bool CreerEtiquettesPossible()
    {
        Node selectedNode = treeCtrlProjet.SelectedNode;
        if (selectedNode != null)
        {
            // Codes other than 1 and 2, including -1 and -2, fall through to false.
            switch (TypeTree(selectedNode))
            {
                case 1:
                    if (selectedNode.Nodes.Count > 0)
                    {
                        return true;
                    }
                    if (EstProprietaire(selectedNode))
                    {
                        // GetTypeDataItem is asked about the owner's item, not about the owner
                        // pointer.
                        if (selectedNode.Tag != null && FormPrincipale.PontTalteNex.ProprietaireEstDataItem((IntPtr)selectedNode.Tag))
                        {
                            IntPtr dataItemProprietaire = FormPrincipale.PontTalteNex.GetDataItemProprietaire((IntPtr)selectedNode.Tag);
                            if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataItemProprietaire) == VizaPont.enumTypeObjet.PIECE)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            return true;
                        }
                    }
                    break;
                case 2:
                    if (selectedNode.Nodes.Count > 0)
                    {
                        return true;
                    }
                    if (EstProprietaire(selectedNode))
                    {
                        return true;
                    }
                    break;
            }
        }
        return false;
    }

    /// <summary>
    /// Starts label creation from a whole root: linked files when bFichiersLies is true,
    /// descriptions otherwise. A missing root gives false without calling the node overload.
    /// </summary>
    public bool CreerLesEtiquettes(bool bFichiersLies)
    {
        if (bFichiersLies)
        {
            if (m_nodeFichiersLies == null)
            {
                return false;
            }
            return CreerLesEtiquettes(m_nodeFichiersLies);
        }
        if (m_nodeDescrip == null)
        {
            return false;
        }
        return CreerLesEtiquettes(m_nodeDescrip);
    }

    /// <summary>
    /// Creates labels for the owners at or under node, which defaults to the selected node when
    /// null, and returns true if at least one AddEtq call succeeded.
    /// </summary>
    public bool CreerLesEtiquettes(Node node)
    {
        node = node ?? treeCtrlProjet.SelectedNode;
        if (node != null)
        {
            // Items, canvases and facades trees make no labels. The items root (code -1) is not
            // rejected here, but each of its children is code 0 and returns false, so it yields
            // false as well.
            switch (TypeTree(node))
            {
                case 4:
                case 0:
                case 3:
                    return false;
            }
            if (node.Nodes.Count > 0)
            {
                bool result = false;
                // Every child is visited even after a success; for example, three owners whose
                // AddEtq returns false, true, false give true with all three tried.
                foreach (Node nodeEnfant in node.Nodes)
                {
                    if (CreerLesEtiquettes(nodeEnfant))
                    {
                        result = true;
                    }
                }
                return result;
            }
            // A leaf that is not at owner depth, or has no Tag, makes no label.
            if (node.Tag != null && EstProprietaire(node))
            {
                return FormPrincipale.PontTalteNex.AddEtq((IntPtr)node.Tag);
            }
        }
        return false;
    }

    /// <summary>
    /// Renames the cut's first node in the project and, when the Affichage/ParZone ini value is
    /// nonzero, its copies among the siblings after that node's parent. A zero pointer, a missing
    /// items root or no node found changes nothing.
    /// </summary>
    public void ReporterChangementNomDecoupe(IntPtr decoupe)
    {
        if (decoupe != IntPtr.Zero && !(m_nodeItems == null))
        {
            Node node = RechercheFirstNodeItemDansProjet(decoupe);
            if (node != null)
            {
                node.Text = DonneTexteDecoupe(decoupe);
                if (FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0)
                {
                    Node nodeParent = node.Parent;
                    // Same sibling scan as in MajImagesPieces: only the direct children of later
                    // siblings are compared.
                    for (int i = nodeParent.ParentNodes.IndexOf(nodeParent) + 1; i < nodeParent.ParentNodes.Count; i++)
                    {
                        foreach (Node nodeCopie in nodeParent.ParentNodes[i].Nodes)
                        {
                            if ((IntPtr)nodeCopie.Tag == decoupe)
                            {
                                nodeCopie.Text = DonneTexteDecoupe(decoupe);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates every place dataItem's name is shown: its first node in the items tree, its zone
    /// copies, the cuts of a room, linked-file and description owners, and facade entries.
    /// </summary>
    public void ReporterChangementNomDataItem(IntPtr dataItem)
    {
        if (dataItem == IntPtr.Zero)
        {
            return;
        }
        // The text is computed once and reused for every node that shows this item.
        string texte = DonneTexteItem(dataItem);
        if (m_nodeItems != null)
        {
            Node node = RechercheFirstNodeItemDansProjet(dataItem);
            if (node != null)
            {
                node.Text = texte;
                // Zone copies and cuts are handled only for rooms; other items change only their
                // first node.
                if (FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem) == VizaPont.enumTypeObjet.PIECE)
                {
                    if (FormPrincipale.M_iniParam.GetValue("Affichage", "ParZone", 0) != 0)
                    {
                        Node nodeParent = node.Parent;
                        for (int i = nodeParent.ParentNodes.IndexOf(nodeParent) + 1; i < nodeParent.ParentNodes.Count; i++)
                        {
                            foreach (Node nodeCopie in nodeParent.ParentNodes[i].Nodes)
                            {
                                if ((IntPtr)nodeCopie.Tag == dataItem)
                                {
                                    nodeCopie.Text = texte;
                                }
                            }
                        }
                    }
                    IntPtr[] decoupesPiece = FormPrincipale.PontTalteNex.GetDecoupesPiece(dataItem, 0);
                    if (decoupesPiece != null)
                    {
                        IntPtr[] tabDecoupes = decoupesPiece;
                        for (int i = 0; i < tabDecoupes.Length; i++)
                        {
                            IntPtr decoupe = tabDecoupes[i];
                            // Cuts of a renamed room are re-labelled too.
                            ReporterChangementNomDecoupe(decoupe);
                        }
                    }
                }
            }
        }
        // Linked-file owner leaves show the item text alone when the owner is the item, otherwise
        // IDS_OBJETS_DANS followed by the item text. This form differs from the description form
        // below.
        if (m_nodeFichiersLies != null)
        {
            NodeCollection nodesGroupes = m_nodeFichiersLies.Nodes;
            for (int j = 0; j < nodesGroupes.Count; j++)
            {
                NodeCollection nodesFichiers = nodesGroupes[j].Nodes;
                for (int k = 0; k < nodesFichiers.Count; k++)
                {
                    NodeCollection nodesProprietaires = nodesFichiers[k].Nodes;
                    for (int l = 0; l < nodesProprietaires.Count; l++)
                    {
                        if (nodesProprietaires[l].Tag != null)
                        {
                            IntPtr proprietaire = (IntPtr)nodesProprietaires[l].Tag;
                            IntPtr dataItemProprietaire = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaire);
                            if (dataItem == dataItemProprietaire)
                            {
                                if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(proprietaire))
                                {
                                    nodesProprietaires[l].Text = texte;
                                }
                                else
                                {
                                    nodesProprietaires[l].Text = ResourceLoader.LoadString("IDS_OBJETS_DANS") + texte;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Description owner leaves are rebuilt in the "description = " form that
        // AjouteNoeudsDescriptions gave them, so the two must stay in step.
        if (m_nodeDescrip != null)
        {
            NodeCollection nodesTypesDescr = m_nodeDescrip.Nodes;
            for (int m = 0; m < nodesTypesDescr.Count; m++)
            {
                NodeCollection nodesGroupesDescr = nodesTypesDescr[m].Nodes;
                for (int n = 0; n < nodesGroupesDescr.Count; n++)
                {
                    NodeCollection nodesProprietairesDescr = nodesGroupesDescr[n].Nodes;
                    for (int iProp = 0; iProp < nodesProprietairesDescr.Count; iProp++)
                    {
                        if (nodesProprietairesDescr[iProp].Tag != null)
                        {
                            IntPtr proprietaireDescr = (IntPtr)nodesProprietairesDescr[iProp].Tag;
                            IntPtr dataItemProprietaireDescr = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaireDescr);
                            if (dataItem == dataItemProprietaireDescr)
                            {
                                if (FormPrincipale.PontTalteNex.ProprietaireEstDataItem(proprietaireDescr))
                                {
                                    nodesProprietairesDescr[iProp].Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaireDescr) + " = " + texte;
                                }
                                else
                                {
                                    nodesProprietairesDescr[iProp].Text = FormPrincipale.PontTalteNex.GetTexteDescription(proprietaireDescr) + " = " + ResourceLoader.LoadString("IDS_DANS") + texte;
                                }
                            }
                        }
                    }
                }
            }
        }
        // A missing facades root, or an item that is neither building nor facade, stops here,
        // since only those types are matched in the facades tree.
        if (!(m_nodeFacades != null) || FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem) != VizaPont.enumTypeObjet.BATIMENT && FormPrincipale.PontTalteNex.GetTypeDataItem(dataItem) != VizaPont.enumTypeObjet.FACADE)
        {
            return;
        }
        NodeCollection nodesFacades = m_nodeFacades.Nodes;
        // Looks at top-level facade nodes and their direct children and stops at the first match,
        // so at most one node is renamed.
        for (int iFacade = 0; iFacade < nodesFacades.Count; iFacade++)
        {
            if ((IntPtr)nodesFacades[iFacade].Tag == dataItem)
            {
                nodesFacades[iFacade].Text = texte;
                break;
            }
            bool bTrouve = false;
            NodeCollection nodesEnfants = nodesFacades[iFacade].Nodes;
            for (int iEnfant = 0; iEnfant < nodesEnfants.Count; iEnfant++)
            {
                if ((IntPtr)nodesEnfants[iEnfant].Tag == dataItem)
                {
                    nodesEnfants[iEnfant].Text = texte;
                    bTrouve = true;
                    break;
                }
            }
            if (bTrouve)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Removes every linked-file and description owner leaf whose owner belongs to dataItem,
    /// destroying the owner data through the bridge as it goes, then prunes branches left empty. A
    /// zero pointer does nothing.
    /// </summary>
    private void SupprimerFichiersLiesEtDescipt(IntPtr dataItem)
    {
        if (dataItem == IntPtr.Zero)
        {
            return;
        }
        if (m_nodeFichiersLies != null)
        {
            NodeCollection nodesGroupes = m_nodeFichiersLies.Nodes;
            // Stays true only if every group is empty after the pass; group nodes are not removed
            // one by one.
            bool bTousVides = true;
            for (int i = 0; i < nodesGroupes.Count; i++)
            {
                NodeCollection nodesFichiers = nodesGroupes[i].Nodes;
                for (int j = 0; j < nodesFichiers.Count; j++)
                {
                    NodeCollection nodesProprietaires = nodesFichiers[j].Nodes;
                    for (int k = 0; k < nodesProprietaires.Count; k++)
                    {
                        if (nodesProprietaires[k].Tag != null)
                        {
                            IntPtr proprietaire = (IntPtr)nodesProprietaires[k].Tag;
                            IntPtr dataItemProprietaire = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaire);
                            if (dataItem == dataItemProprietaire)
                            {
                                // Before the first owner is removed, the file node's Tag is
                                // replaced with GetFichiersLiesDuProprietaire of the owner at
                                // index 1, which becomes the first owner once the removal shifts
                                // the list.
                                if (k == 0 && nodesProprietaires.Count > 1)
                                {
                                    nodesFichiers[j].Tag = FormPrincipale.PontTalteNex.GetFichiersLiesDuProprietaire((IntPtr)nodesProprietaires[1].Tag);
                                }
                                FormPrincipale.PontTalteNex.DetruireDataProprietaire(proprietaire);
                                nodesProprietaires[k].Remove();
                                // Stepping k back compensates for the shift. For owners A, B, C
                                // with A matching, A is removed at k 0, k becomes -1, the loop
                                // raises it to 0, and B is checked next.
                                k--;
                            }
                        }
                    }
                    // A file node with no owners left, including one that had none to begin with,
                    // is reported to the main form with its linked-files text and file when it has
                    // a Tag, and then removed; j steps back for the same shift.
                    if (nodesFichiers[j].Nodes.Count == 0)
                    {
                        if (nodesFichiers[j].Tag != null)
                        {
                            FormPrincipale.THIS.FichiersLiesSupprimes(FormPrincipale.PontTalteNex.GetTexteFichiersLies((IntPtr)nodesFichiers[j].Tag), FormPrincipale.PontTalteNex.GetFichierFichiersLies((IntPtr)nodesFichiers[j].Tag));
                        }
                        nodesFichiers[j].Remove();
                        j--;
                    }
                }
                if (nodesGroupes[i].Nodes.Count > 0)
                {
                    bTousVides = false;
                }
            }
            // When every group is empty, all of them go, leaving the root childless so
            // AuMoinsUnFichierLie returns false.
            if (bTousVides)
            {
                while (m_nodeFichiersLies.Nodes.Count > 0)
                {
                    m_nodeFichiersLies.Nodes[0].Remove();
                }
            }
        }
        if (m_nodeDescrip != null)
        {
            // Descriptions are pruned one level higher: empty group nodes are removed as they are
            // found, while type nodes stay unless all of them end up empty. A group that held no
            // owners from the start is removed here too.
            NodeCollection nodesTypesDescr = m_nodeDescrip.Nodes;
            bool bTousVidesDescr = true;
            for (int l = 0; l < nodesTypesDescr.Count; l++)
            {
                NodeCollection nodesGroupesDescr = nodesTypesDescr[l].Nodes;
                for (int m = 0; m < nodesGroupesDescr.Count; m++)
                {
                    NodeCollection nodesProprietairesDescr = nodesGroupesDescr[m].Nodes;
                    for (int n = 0; n < nodesProprietairesDescr.Count; n++)
                    {
                        if (nodesProprietairesDescr[n].Tag != null)
                        {
                            IntPtr proprietaireDescr = (IntPtr)nodesProprietairesDescr[n].Tag;
                            IntPtr dataItemProprietaireDescr = FormPrincipale.PontTalteNex.GetDataItemProprietaire(proprietaireDescr);
                            if (dataItem == dataItemProprietaireDescr)
                            {
                                FormPrincipale.PontTalteNex.DetruireDataProprietaire(proprietaireDescr);
                                nodesProprietairesDescr[n].Remove();
                                n--;
                            }
                        }
                    }
                    if (nodesGroupesDescr[m].Nodes.Count == 0)
                    {
                        nodesGroupesDescr[m].Remove();
                        m--;
                    }
                }
                // Any type node that still holds a group keeps the whole branch.
                if (nodesTypesDescr[l].Nodes.Count > 0)
                {
                    bTousVidesDescr = false;
                }
            }
            if (bTousVidesDescr)
            {
                while (m_nodeDescrip.Nodes.Count > 0)
                {
                    m_nodeDescrip.Nodes[0].Remove();
                }
            }
        }
    }

    /// <summary>
    /// Both menu handlers forward to the main form with the same sender and arguments.
    /// </summary>
    private void menuLesDescriptions_Click(object sender, EventArgs e)
    {
        FormPrincipale.THIS.menuLesDescriptions_Click(sender, e);
    }

    private void menuLesFichiersLies_Click(object sender, EventArgs e)
    {
        FormPrincipale.THIS.menuLesFichiersLies_Click(sender, e);
    }

    /// <summary>
    /// Opens the NivEmpilement dialog for the levels of an item and applies the result. With a
    /// tagged node, that node is the parent and its tagged children are the levels; otherwise
    /// RechercheParentNiveaux picks the parent, possibly through a dialog.
    /// </summary>
    public void ReorganisationNiveau(Node node)
    {
        IntPtr[] tabNiv = null;
        IntPtr parentNiveaux = IntPtr.Zero;
        // A tagged node with no children leaves parentNiveaux zero, so the method returns without
        // any dialog and does not fall back to RechercheParentNiveaux.
        if (node?.Tag != null)
        {
            NodeCollection nodes = node.Nodes;
            if (nodes.Count > 0)
            {
                parentNiveaux = (IntPtr)node.Tag;
                // The array is sized to the child count and filled in child order with each
                // child's Tag, skipping untagged children.
                tabNiv = new IntPtr[nodes.Count];
                int iNiv = 0;
                foreach (Node nodeEnfant in nodes)
                {
                    if (nodeEnfant.Tag != null)
                    {
                        tabNiv[iNiv] = (IntPtr)nodeEnfant.Tag;
                        iNiv++;
                    }
                }
            }
        }
        else
        {
            parentNiveaux = RechercheParentNiveaux(out tabNiv);
        }
        // Nothing is shown without a parent and at least one level.
        if (!(parentNiveaux != IntPtr.Zero) || tabNiv == null || tabNiv.Length == 0)
        {
            return;
        }
        NivEmpilement nivEmpilement = new NivEmpilement(tabNiv);
        FormPrincipale.THIS.PositionerOrigineClientView(nivEmpilement);
        if (nivEmpilement.ShowDialog() == DialogResult.OK)
        {
            // InitAltitudeZ0DesNiveaux gets the building pointer for a building parent; any other
            // parent type passes IntPtr.Zero.
            if (FormPrincipale.PontTalteNex.GetTypeDataItem(parentNiveaux) == VizaPont.enumTypeObjet.BATIMENT)
            {
                FormPrincipale.PontTalteNex.InitAltitudeZ0DesNiveaux(parentNiveaux);
            }
            else
            {
                FormPrincipale.PontTalteNex.InitAltitudeZ0DesNiveaux(IntPtr.Zero);
            }
            // After the dialog, each tagged level under the parent's first tree node is renamed in
            // the tree and in its view. If the parent has no node, this step is skipped.
            Node nodeParent = RechercheFirstNodeItemDansProjet(parentNiveaux);
            if (nodeParent != null)
            {
                foreach (Node nodeNiveau in nodeParent.Nodes)
                {
                    if (nodeNiveau.Tag != null)
                    {
                        ReporterChangementNomDataItem((IntPtr)nodeNiveau.Tag);
                        FormPrincipale.THIS.clientView.MAJNomVue((IntPtr)nodeNiveau.Tag);
                    }
                }
            }
            // Sorting runs after the renaming, in the order GetAffichageNiveauCroissant gives, and
            // all views are updated afterwards.
            TrierArbre(FormPrincipale.PontTalteNex.GetAffichageNiveauCroissant());
            FormPrincipale.PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
        }
        // The dialog is disposed whether it was accepted or not.
        nivEmpilement.Dispose();
    }
}
