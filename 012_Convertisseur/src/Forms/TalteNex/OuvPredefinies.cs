using System;
using System.Windows.Forms;

namespace Convertisseur.Forms.TalteNex
{
    /// <summary>
    /// Formulaire qui affiche la liste des ouvertures prédéfinies
    /// et qui permet d'en sélectionner une.
    /// </summary>
    public partial class OuvPredefinies : Form
    {
        //------------------------------------------------------------
        /// <summary>
        /// Pour placer un tag sur le typeOuverture dans l'arbre de sélection des ouvertures prédéfinies (pour voir si on a ou non cliqué sur le bouton "Observations").
        /// </summary>
        public class structTagPourGroupe
        {
            public bool bMultiple;
            public int iIDGroupe;

            // Si on a cliqué sur le bouton "Observation"
            public bool bObservation;
        }
        //------------------------------------------------------------

        private Donnees			m_lesDonnees;

        //------------------------------------------------------------
        /// <param name="donnees">
        /// Pointeur qui utilise les structures commune.h
        /// </param>
        //------------------------------------------------------------
        public OuvPredefinies(bool bPorte, Donnees donnees)
        {
            // The designer sets the door title, so the window title must be assigned after this
            // call or it would be overwritten.
            InitializeComponent();

            //on met le titre de la fenêtre avec le bon texte
            if (!bPorte)
                this.Text = Commun.ResourceLoader.LoadString("IDS_FENETRE_PREDEF");

            // Initialisation reads m_lesDonnees, so it has to be set first.
            m_lesDonnees = donnees;
            Initialisation(bPorte);
        }

        //------------------------------------------------------------
        /// <summary>
        /// Pour obtenir la fenêtre pointée.
        /// </summary>
        //------------------------------------------------------------
        public TreeView GetTree()
        {
            return this.treeOuv;
        }

        //------------------------------------------------------------
        /// <summary>
        /// Pour savoir si les ouvertures ont déjà étées initialisées dans le
        /// formulaire de visualisation-modification
        /// </summary>
        //------------------------------------------------------------
        public bool OuverturesInitialisees()
        {
            // A level with no matching opening also gives an empty tree and reads as not
            // initialised.
            return (this.treeOuv.Nodes.Count > 0);
        }

        //------------------------------------------------------------
        /// <summary>
        /// Initialise le treeview de sélection du formulaire.
        /// </summary>
        //------------------------------------------------------------
        private bool Initialisation(bool bPorte)
        {
            try
            {
                // On parcourt toutes les ouvertures de la liste chainée
                // pour voir si le pointeur est non null.
                // Si c'est le cas, on crée un noeud ayant comme texte le type
                // d'ouvertures et dont le tag contient le pointeur de l'ouverture
                // On crée un noeud fils contenant le texte de la dimension (nominal/max/min)
                // et ayant le même pointeur que le père comme tag.
                if (m_lesDonnees.InfosDuNiveau.ListeOuvertures != null)
                {
                    foreach (Donnees.InfosOuverture infosOuv in m_lesDonnees.InfosDuNiveau.ListeOuvertures)
                    {
                        // Only doors or only windows are listed, as chosen by bPorte.
                        if (infosOuv.EstUnePorte() == bPorte)
                        {
                            string strType = infosOuv.ObtenirTexte(m_lesDonnees.Unités, true);
                            if (strType != "")
                            {
                                // Openings are grouped by type text, ignoring case. The type node
                                // keeps the first opening of that type as its tag, and later
                                // openings of the same type only add dimensions under it.
                                TreeNode nodeType = RechercheNoeudType(strType);
                                if (nodeType == null)
                                {
                                    nodeType = treeOuv.Nodes.Add(strType);
                                    if (nodeType != null)
                                        nodeType.Tag = infosOuv;
                                }
                                if (nodeType != null)
                                {
                                    string strDim = infosOuv.ObtenirTexte(m_lesDonnees.Unités, false);
                                    // An opening with no dimension text leaves its type node
                                    // without children.
                                    if (strDim != null && strDim != "")
                                    {
                                        // A second opening with the same dimension text under the
                                        // same type is not added, so the first one stays
                                        // selectable.
                                        TreeNode nodeDim = RechercheNoeudDim(nodeType, strDim);
                                        if (nodeDim == null)
                                        {
                                            nodeDim = nodeType.Nodes.Add(strDim);
                                            if (nodeDim != null)
                                                nodeDim.Tag = infosOuv;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Expanding everything shows the dimensions directly under each type.
                treeOuv.ExpandAll();
            }
            catch (System.Exception Ex)
            {
                // The tree keeps whatever nodes were added before the failure.
                Convertisseur.Main.Program.GererException(Ex);
                return false;
            }
            return true;
        }


        //------------------------------------------------------------
        /// <summary>
        /// Fonction qui recherche le noeud de niveau 0 contenant le chaine
        /// strType comme texte.
        /// </summary>
        //------------------------------------------------------------
        private TreeNode RechercheNoeudType(string strType)
        {
            if (strType == null || strType == "")
                return null;

            for (int i = 0; i < treeOuv.Nodes.Count; i++)
            {
                // Comparison is case-insensitive under the current culture.
                if (String.Compare(treeOuv.Nodes[i].Text, strType, true) == 0)
                    return treeOuv.Nodes[i];
            }
            return null;
        }

        //------------------------------------------------------------
        /// <summary>
        /// Fonction qui recherche le noeud de niveau 1 contenant le chaine
        /// strDim comme texte.
        /// </summary>
        //------------------------------------------------------------
        private TreeNode RechercheNoeudDim(TreeNode nodeType, string strDim)
        {
            if (strDim == null || strDim == "" || nodeType == null)
                return null;

            for (int i = 0; i < nodeType.Nodes.Count; i++)
            {
                if (String.Compare(nodeType.Nodes[i].Text, strDim, true) == 0)
                    return nodeType.Nodes[i];
            }
            return null;
        }


        //------------------------------------------------------------
        /// <summary>
        /// Fonction qui retourne true si le noeud passé en paramètre
        /// est une dimension, false sinon.
        /// </summary>
        //------------------------------------------------------------
        public bool EstUneDimension(TreeNode n)
        {
            // Both levels carry an opening in their tag, so the parent test is what separates a
            // dimension node from a type node; a type node has no parent.
            return (n != null && n.Tag != null && n.Parent != null);
        }


        #region Fonctionnement Interne du Formulaire
        //------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Méthode appelée lors du double click sur la boite de selection
        private void treeOuv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = treeOuv.HitTest(e.Location);
            // With full row select, a double-click anywhere on a row hits its node, including a
            // type node, so callers should check EstUneDimension on the selected node.
            if (hit != null && hit.Node != null) //si on a clique sur un item
            {
                treeOuv.SelectedNode = hit.Node; //on selectionne le noeud
                // Setting DialogResult closes the modal dialog with OK, as the Valider button
                // does.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        #endregion Fonctionnement Interne du Formulaire
    }
}
