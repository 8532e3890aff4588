/*
 * Shows a fixed tool window with a checkbox tree of description groups read from Viza.xml in the
 * TalteNex config directory, keeping only groups enabled for the PIECE, FENETRE, POINT, PORTE or
 * SEGMENT type passed to the constructor. Each root node is a group carrying a structTagPourGroupe
 * tag, and its children are the selectable descriptions. A group with no ITEM in the file becomes
 * an observation group: checking it switches the form into a free-text entry mode, and the button
 * then adds the typed text as a checked child. Callers pre-check values through Cocher and read
 * the result through GetTree. Every programmatic check change clears m_bModifCheck first so that
 * AfterCheck ignores it.
 */
namespace Convertisseur.Forms.TalteNex
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using System.Xml;
    using Convertisseur.Main;
    using Commun;

	/// <summary>
	/// Description résumée de Descriptions.
	/// </summary>
	public class Descriptions : System.Windows.Forms.Form
	{
        /// <summary>
        /// Stored in the Tag of each root group node; it is a class, so changing a field read back
        /// from a Tag changes that node's state directly.
        /// </summary>
        public class structTagPourGroupe
        {
            /// <summary>
            /// True unless the TITRE has a MULTIPLE attribute other than "1"; when false, checking
            /// one child unchecks its siblings.
            /// </summary>
            public bool bMultiple;
            /// <summary>
            /// Group ID from the TITRE ID attribute, matched by Cocher; 0 if absent.
            /// </summary>
            public int iIDGroupe;
            /// <summary>
            /// Set after loading for groups that received no ITEM, meaning the user may add
            /// free-text descriptions to them.
            /// </summary>
            public bool bObservation;
        }
        /// <summary>
        /// When false, AfterCheck does nothing, so code can set Checked without triggering entry
        /// mode or sibling unchecking.
        /// </summary>
        private bool    m_bModifCheck;
        /// <summary>
        /// Selects which TITRE attribute (PIECE, FENETRE, POINT, PORTE, SEGMENT) must equal "1" for
        /// a group to be shown.
        /// </summary>
        private Donnees.enumTypeDescription m_iType;
        /// <summary>
        /// Observation group currently receiving new text; non-null means entry mode is active, and
        /// it changes what the button does.
        /// </summary>
        private System.Windows.Forms.TreeNode m_nodeOnNewDes;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeToutesDescr;
        private System.Windows.Forms.Button btnFermer;
        private System.Windows.Forms.TextBox tbNom;
        private System.Windows.Forms.Label labelNewDescr;
        
		// ************************
		// PUBLIC
		// ************************
		public Descriptions(Donnees.enumTypeDescription iType)
		{
			// Requis pour la prise en charge du Concepteur Windows Forms
			InitializeComponent();
            // m_iType must be set before Initialisation, which reads it to filter groups.
            m_iType = iType;
            m_bModifCheck = false;
            // The tree is built with m_bModifCheck false, so no check handling runs while nodes
            // are added.
            Initialisation();
            m_bModifCheck = true;
            m_nodeOnNewDes = null;

            // Gestion du description sur le point.
            labelNewDescr.Visible = false;
            // The entry controls stay hidden until an observation group is checked.
            tbNom.Visible         = false;
		}

        /// <summary>
        /// Exposes the tree so the caller can read which descriptions are checked once the form
        /// closes.
        /// </summary>
        public TreeView GetTree() { return treeToutesDescr; }
        
        /// <summary>
        /// Checks the child named strText in the first root group whose ID is iGroupe, comparing
        /// case-insensitively; if none matches and that group is an observation group, strText is
        /// added there as a new checked child.
        /// </summary>
        public void Cocher(int iGroupe, string strText)
        {
            if (strText == null)
                return;

            // Only the first group with a matching ID is handled: every path below that passes the
            // ID test ends in return or break.
            for (int i=0; i<treeToutesDescr.Nodes.Count; i++)
            {
                if (treeToutesDescr.Nodes[i].Tag == null)
                    continue;

                structTagPourGroupe s = (structTagPourGroupe)treeToutesDescr.Nodes[i].Tag;
                if (s.iIDGroupe != iGroupe)
                    continue;

                for (int j=0; j<treeToutesDescr.Nodes[i].Nodes.Count; j++)
                {
                    if (string.Compare(strText, treeToutesDescr.Nodes[i].Nodes[j].Text, true) == 0)
                    {
                        // Checking with m_bModifCheck false skips AfterCheck, so siblings of a
                        // single-choice group are not unchecked here.
                        m_bModifCheck = false;
                        treeToutesDescr.Nodes[i].Nodes[j].Checked = true;
                        m_bModifCheck = true;
                        return;
                    }
                }

                // A regular group only accepts names already in it, so an unknown value is
                // ignored.
                if (s.bObservation == false)
                    break;

                TreeNode node;
                m_bModifCheck = false;
                node = treeToutesDescr.Nodes[i].Nodes.Add(strText);
                node.Checked = true;
                m_bModifCheck = true;
                break;
            }
        }

        /// <summary>
        /// False when loading failed or when no group in the file is enabled for the current type.
        /// </summary>
        public bool DescriptionsInitialisees()
        {
            return (treeToutesDescr.Nodes.Count > 0);
        }

        // ************************
		// PRIVATE
		// ************************
        private string RechercheFichierVizaXML()
        {
            // Returns the path built from the config directory, or null when that directory is
            // null or empty or the file does not exist.
            string strRepert = Donnees.RepertoireConfigTalteNex();
            if (strRepert != null && strRepert.Length > 0)
            {
                string strFichier = strRepert + "\\Config\\Viza.xml";
                if (File.Exists(strFichier))
                    return strFichier;
            }
            return null;
        }

        /// <summary>
        /// Builds the tree in one pass over the DESCRIPTION_OBJETS children, then marks empty
        /// groups as observation groups. Returns false after showing an error when the file or node
        /// is missing, or after handling any exception, such as a non-numeric ID; in that case the
        /// tree may be partly built.
        /// </summary>
        private bool Initialisation()
        {
            try
            {
                // Recupérer le fichier des descriptions
                string strFichier = RechercheFichierVizaXML();
                if (strFichier == null)
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_ERROR_CONFIG_FILE"));
                    return false;
                }

                XmlDocument doc = new XmlDocument();
                doc.Load(strFichier);
                XmlNode parametres = doc.SelectSingleNode("PARAMETRES/DESCRIPTION_OBJETS");
                if (parametres == null)
                {
                    MessageBox.Show(ResourceLoader.LoadString("IDS_ERROR_CONFIG_FILE"));
                    return false;
                }

                TreeNode nodeTitre = null;
                foreach (XmlNode unNoeud in parametres.ChildNodes)
                {
                    // Groupe de descriptions ?
                    if (string.Compare(unNoeud.Name, "TITRE") == 0)
                    {
                        // Reset at each TITRE so that ITEMs following a group excluded for this
                        // type are skipped until the next included TITRE.
                        nodeTitre = null;
                        string strNom = "";
                        structTagPourGroupe tag      = new structTagPourGroupe();
                        tag.bMultiple       = true;
                        tag.iIDGroupe       = 0;
                        tag.bObservation    = false;
                        foreach (XmlAttribute unAttrib in unNoeud.Attributes)
                        {
                            if (string.Compare(unAttrib.Name, "NOM") == 0)
                                strNom = unAttrib.Value;
                            else if (string.Compare(unAttrib.Name, "MULTIPLE") == 0)
                                tag.bMultiple = (string.Compare(unAttrib.Value.ToString(), "1") == 0);
                            else if (string.Compare(unAttrib.Name, "ID") == 0)
                                tag.iIDGroupe = int.Parse(unAttrib.Value.ToString());
                            else
                            {
                                string strgr = "";
                                switch(m_iType)
                                {
                                case Donnees.enumTypeDescription.DESCR_SUR_PIECE :
                                    strgr = "PIECE";
                                    break;
                                case Donnees.enumTypeDescription.DESCR_SUR_FENETRE :
                                    strgr = "FENETRE";
                                    break;
                                case Donnees.enumTypeDescription.DESCR_SUR_POINT :
                                    strgr = "POINT";
                                    break;
                                case Donnees.enumTypeDescription.DESCR_SUR_PORTE :
                                    strgr = "PORTE";
                                    break;
                                case Donnees.enumTypeDescription.DESCR_SUR_SEGMENT :
                                    strgr = "SEGMENT";
                                    break;
 
                                }
                                // The node is created while attributes are still being read, so
                                // its text is the NOM seen so far; if NOM comes after the type
                                // attribute, the node is created with an empty text.
                                if (strgr != "" && string.Compare(unAttrib.Name, strgr) == 0 && string.Compare(unAttrib.Value.ToString(), "1") == 0)
                                    nodeTitre = treeToutesDescr.Nodes.Add(strNom);
                            }
                        }
                        // The tag is attached only after every attribute has been read, so
                        // MULTIPLE and ID are taken into account in any order.
                        if (nodeTitre != null)
                            nodeTitre.Tag = tag;
                    }
                    else if (nodeTitre != null && string.Compare(unNoeud.Name, "ITEM") == 0)
                    {
                        string strNom = "";
                        foreach (XmlAttribute unAttrib in unNoeud.Attributes)
                        {
                            if (string.Compare(unAttrib.Name, "NOM") == 0)
                            {
                                strNom = unAttrib.Value;
                                break;
                            }
                        }
                        // An ITEM without a NOM attribute adds nothing.
                        if (strNom != "")
                        {
                            nodeTitre.Nodes.Add(strNom);
                        }
                    }
                }
                
                // établir les groupes d'observation
                for (int i=0; i<treeToutesDescr.Nodes.Count; i++)
                {
                    if (treeToutesDescr.Nodes[i].Tag != null)
                    {
                        structTagPourGroupe tag = (structTagPourGroupe)treeToutesDescr.Nodes[i].Tag;
                        // Example: a TITRE followed directly by another TITRE has no children and
                        // becomes an observation group.
                        if (treeToutesDescr.Nodes[i].Nodes.Count == 0)
                            tag.bObservation = true;
                    }
                }
                 
                // Expend
                treeToutesDescr.ExpandAll();
            }
            catch(Exception e)
            {
                Program.GererException(e);
                return false;
            }
            return true;
        }

        // Retourne true si le node est un node d'observation (racine)
        private bool EstUneObservation(TreeNode n)
        {
            if (n == null || n.Tag == null)
                return false;
            return ((structTagPourGroupe)n.Tag).bObservation;
        }

        /// <summary>
        /// Collapse is always cancelled, so the tree stays expanded as set by ExpandAll.
        /// </summary>
        private void treeToutesDescr_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Toujours tout laisser ek
            e.Cancel = true;
        }

        /// <summary>
        /// Observation groups and leaf nodes may be checked; a regular group node with children may
        /// not.
        /// </summary>
        private void treeToutesDescr_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (e.Node == null)
                e.Cancel = true;
            else
            {
                // Un noeud d'observation
                if (this.EstUneObservation(e.Node))
                        e.Cancel = false;
                else
                {
                    // qlq chose d'autre
                    e.Cancel = (e.Node.Nodes.Count != 0);
                }
            }
        }

        /// <summary>
        /// Reacts only to user-driven check changes: in an observation group it opens entry mode;
        /// in a single-choice group it keeps at most one child checked.
        /// </summary>
        private void treeToutesDescr_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node != null && m_bModifCheck)
            {
                // Cas si c'est un noeud d'observation
                if (this.EstUneObservation(e.Node))
                {
                    if (e.Node.Checked)
                    {
                        // Creation d'une nouvelle description
                        // on désactive l'arbre, le bouton de fermeture devient OK 
                        // et on écrit le nouveau descriptif
                        labelNewDescr.Visible = true;
                        tbNom.Text = "";
                        tbNom.Visible = true;
                        btnFermer.Text = ResourceLoader.LoadString("IDS_VALIDER");
                        treeToutesDescr.Enabled = false;
                        m_nodeOnNewDes = e.Node;
                        // décocher immédiatement le noeud d'observation
                        m_bModifCheck = false;
                        // The observation group itself never stays checked; it only serves as a
                        // trigger for entry mode.
                        e.Node.Checked = false;
                        m_bModifCheck = true;
                    }
                }
                else
                {
                    // Gestion du multiple select
                    // Si on en cocher un on décoche les autres
                    structTagPourGroupe s = (structTagPourGroupe)e.Node.Parent.Tag;
                    // Unchecking a child, or any change in a multiple group, leaves its siblings
                    // unchanged.
                    if (e.Node.Checked && !s.bMultiple)
                    {
                        m_bModifCheck = false;
                        foreach(TreeNode n in e.Node.Parent.Nodes)
                        {
                            if (n != e.Node)
                                n.Checked = false;
                        }
                        m_bModifCheck = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// In entry mode this validates the typed text and returns to normal mode; otherwise it
        /// sets DialogResult to OK, which closes the form when it is shown modally.
        /// </summary>
        private void btnFermer_Click(object sender, System.EventArgs e)
        {
            if (m_nodeOnNewDes != null)
            {
                // On ajoute la nouvelle description
                // et on coche si possible la description
                if (tbNom.Text != "")
                {
                    // Empty text simply leaves entry mode without adding anything.
                    TreeNode newNode;
           
                    // Effacer les descriptions existantes dans le cas d'un noeud non multiple 
                    if (!((structTagPourGroupe)m_nodeOnNewDes.Tag).bMultiple)
                    {
                        m_bModifCheck = false;
                        for (int i=0; i< m_nodeOnNewDes.Nodes.Count; i++)
                            m_nodeOnNewDes.Nodes.RemoveAt(i);
                        m_bModifCheck = true;
                    }

                    // Ajouter le noeud pour la nouvelle description
                    newNode = m_nodeOnNewDes.Nodes.Add(tbNom.Text); 
                    // m_bModifCheck stays false until after Expand, so checking the new node does
                    // not go through AfterCheck's sibling handling.
                    m_bModifCheck = false;
                    m_nodeOnNewDes.Checked = false;

                    // on coche la description selon les restrictions
                    if (newNode != null)
                        newNode.Checked = true;
                    m_nodeOnNewDes.Expand();
                    m_bModifCheck = true;

                }
                // On remet l'arbre en service, le bouton Ok dévient fermer et
                // on n'a plus besoin des zones pour la nouvelle descr
                labelNewDescr.Visible = false;
                // Restores normal mode: entry controls hidden, button label back to IDS_FERMER,
                // tree enabled again.
                tbNom.Visible = false;
                btnFermer.Text = ResourceLoader.LoadString("IDS_FERMER");
                treeToutesDescr.Enabled = true;
                m_nodeOnNewDes = null;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are disposed only when disposing is true, not from a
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.treeToutesDescr = new System.Windows.Forms.TreeView();
            this.btnFermer = new System.Windows.Forms.Button();
            this.tbNom = new System.Windows.Forms.TextBox();
            this.labelNewDescr = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // treeToutesDescr
            // 
            this.treeToutesDescr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeToutesDescr.CheckBoxes = true;
            this.treeToutesDescr.Location = new System.Drawing.Point(0, 0);
            this.treeToutesDescr.Name = "treeToutesDescr";
            this.treeToutesDescr.Size = new System.Drawing.Size(292, 353);
            this.treeToutesDescr.TabIndex = 2;
            this.treeToutesDescr.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeToutesDescr_BeforeCheck);
            this.treeToutesDescr.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeToutesDescr_AfterCheck);
            this.treeToutesDescr.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeToutesDescr_BeforeCollapse);
            // 
            // btnFermer
            // 
            this.btnFermer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFermer.Location = new System.Drawing.Point(12, 385);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Size = new System.Drawing.Size(268, 31);
            this.btnFermer.TabIndex = 1;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.UseVisualStyleBackColor = true;
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // tbNom
            // 
            this.tbNom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNom.Location = new System.Drawing.Point(115, 359);
            this.tbNom.Name = "tbNom";
            this.tbNom.Size = new System.Drawing.Size(165, 20);
            this.tbNom.TabIndex = 4;
            // 
            // labelNewDescr
            // 
            this.labelNewDescr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNewDescr.Location = new System.Drawing.Point(3, 362);
            this.labelNewDescr.Name = "labelNewDescr";
            this.labelNewDescr.Size = new System.Drawing.Size(108, 18);
            this.labelNewDescr.TabIndex = 3;
            this.labelNewDescr.Text = "Nouveau descriptif :";
            this.labelNewDescr.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Descriptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 421);
            this.ControlBox = false;
            this.Controls.Add(this.tbNom);
            this.Controls.Add(this.labelNewDescr);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.treeToutesDescr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Descriptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Descriptions du point";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
