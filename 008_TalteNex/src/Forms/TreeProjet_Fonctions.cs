/*
 * Part of the tree form class that acts on nodes whose Tag holds a native level handle (IntPtr)
 * from the bridge. It gathers level handles, either from the selected node's children or from all
 * levels, passes them to an altitude dialog, and refreshes every view when the dialog returns OK.
 * It also reorders the nodes under a parent by their stacking number, walking down the hierarchy
 * to a depth that depends on the project type.
 */
using System;
using System.Windows.Forms;

using VizaPont = VizaLien.VizaPont;

using Formulaires = TalteNex.Forms;
using Crownwood.DotNetMagic.Controls;

namespace TalteNex.Forms
{
    /// <summary>
    /// Description résumée de TreeProjet.
    /// </summary>
    public partial class TreeProjet : Form
    {
        public void AltitudeNiveau( Node node )
        {
            IntPtr[] IList = null;
            IntPtr pNiv = IntPtr.Zero;
            // Selection d'un niveau ou plusieurs niveaux
            if( node != null && node.Tag != null )
            {
                // Selection d'un niveau
                NodeCollection nodeCollNiveaux = ((Node)node).Nodes;
                // Only a node that has children is used; a tagged leaf leaves pNiv at zero, so no
                // dialog opens.
                if( nodeCollNiveaux.Count > 0 )
                {
                    pNiv = (IntPtr)node.Tag;
                    // The array is sized to all children, so untagged children leave trailing
                    // IntPtr.Zero slots: three children with one untagged gives [h1, h2, Zero].
                    IList = new IntPtr[nodeCollNiveaux.Count];
                    int i = 0;
                    foreach( Node nodeNiveau in nodeCollNiveaux )
                    {
                        if( nodeNiveau.Tag != null )
                        {
                            IList[i] = (IntPtr)nodeNiveau.Tag;
                            i++;
                        }
                    }
                }
            }
            else
            {
                // Sélection de tous les niveaux
                pNiv = RechercheParentNiveaux( out IList );
            }
            
            // The dialog needs a nonzero parent handle and at least one slot in the list.
            if( pNiv != IntPtr.Zero && IList != null && IList.Length > 0 )
            {
                Formulaires.Niveau.NivAltitude formAlt = new Formulaires.Niveau.NivAltitude(pNiv, IList);
                FormPrincipale.THIS.PositionerOrigineClientView( formAlt );
                if( formAlt.ShowDialog() == DialogResult.OK )
                {
                    // Views are refreshed only when the user confirms with OK.
                    FormPrincipale.PontTalteNex.MAJToutesVues( VizaPont.enumModeMajVues.UPDATE_WITH_MODIF );
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                formAlt.Dispose();
            }
        }
        public void TrierArbre(bool bOrdreCroissantNiveau)
        {
            if( m_nodeItems != null )
            {
                NodeCollection nodeCollection = m_nodeItems.Nodes;
                // contient en principe un noeud : 'projet'
                if(    nodeCollection.Count == 1 ) 
                {
                    // Parcours des noeuds sous hiérarchie
                    switch( FormPrincipale.PontTalteNex.TypeProjet() )
                    {
                        case VizaPont.enumTypeObjet.PIECE :
                            break;
                        case VizaPont.enumTypeObjet.SITE :
                            foreach( Node nodeDST in nodeCollection[0].Nodes )
                            {
                                foreach( Node nodeNiv in nodeDST.Nodes )
                                {
                                    TrierLesFils( nodeNiv, bOrdreCroissantNiveau );
                                }
                            }
                            break;
                        case VizaPont.enumTypeObjet.BATIMENT :
                            foreach( Node nodeNiv in nodeCollection[0].Nodes )
                            {
                                TrierLesFils( nodeNiv, bOrdreCroissantNiveau );
                            }
                            break;
                        case VizaPont.enumTypeObjet.NIVEAU :
                            TrierLesFils( nodeCollection[0], bOrdreCroissantNiveau );
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        public void TrierLesFils( Node nodeParent, bool bOrdreCroissantNiveau )
        {
            if( nodeParent != null )
            {
                NodeCollection nodeCollection = nodeParent.Nodes;
                // The clone becomes the source list before the original children are removed, and
                // the sorted nodes are then added back to the parent one by one.
                NodeCollection nodeCollectionTmp = nodeCollection.Clone() as NodeCollection;
                while( nodeCollection.Count > 0 )
                    nodeCollection.RemoveAt(0);

                // This is a selection sort: each pass takes the tagged node with the lowest
                // stacking number, or the highest when descending, and appends it. For example,
                // numbers 2, 0, 1 sorted ascending are appended as 0, 1, 2.
                while( nodeCollectionTmp != null && nodeCollectionTmp.Count > 0 )
                {
                    Node nodeMin = null;
                    int iNoNiv = 0;
                    
                    foreach( Node nodeLoop in nodeCollectionTmp )
                    {
                        if( nodeLoop.Tag != null && (IntPtr)nodeLoop.Tag != IntPtr.Zero )
                        {
                            int iNoEmp = FormPrincipale.PontTalteNex.GetNoEmpilementNiveau( (IntPtr)nodeLoop.Tag );
                            // The first tagged node sets the starting value, and because the
                            // comparison is strict, the earlier node wins a tie.
                            if( nodeMin == null || ( bOrdreCroissantNiveau && iNoEmp < iNoNiv ) || ( !bOrdreCroissantNiveau && iNoEmp > iNoNiv ) )
                            {
                                nodeMin = nodeLoop;
                                iNoNiv = iNoEmp;
                            }
                        }
                    }
                    
                    // Once only untagged nodes are left, they are appended in their current order.
                    if( nodeMin == null )
                    {
                        nodeMin = nodeCollectionTmp[0];
                    }
                    // A clone of the chosen node is added, not the original instance.
                    Node newNode = nodeMin.Clone() as Node;
                    nodeParent.Nodes.Add( newNode );
                    nodeCollectionTmp.Remove( nodeMin );
                }
            }
        }

        #region Méthodes Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on an explicit Dispose, not from a
            // finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion
    }
}
