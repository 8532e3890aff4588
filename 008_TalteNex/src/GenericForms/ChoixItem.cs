using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalteNex.GenericForms
{
    /// <summary>
    /// Class de choix dans une boîte de dialogue
    /// </summary>
    public class ChoixItem : System.Windows.Forms.Form
    {
        // Type
        private readonly int m_iType = 0; // Tree = 0, list = 1, text = 2

        // Composants
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnnuler;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ListBox listBox;
        private System.Windows.Forms.TreeView treeView;
        private TreeNode m_nodeSelectionne;
        /// <summary>
        /// Cette variable contient les composants ajoutés à la conception.
        /// </summary>
        private System.ComponentModel.Container components;
        private System.Windows.Forms.TextBox textBox;

        /// <summary>
        /// Constructeur avec initialisation des type et titres
        /// </summary>
        /// <param name="iType">Type (0 = arbre, 1 = liste, 2 = texte)</param>
        /// <param name="strTitre">Titre de la boîte de dialogue</param>
        /// <param name="strLabel">Texte informatif de la boîte de dialogue</param>
        public ChoixItem(int iType, string strTitre, string strLabel)
        {
	        // The controls must exist before the label is set and the controls are hidden below.
	        InitializeComponent();

            m_iType = iType;

            // An empty title or label keeps the designer text.
            if (strTitre != "") Text = strTitre;
	        if (strLabel != "") label.Text  = strLabel;

        	#region Type de visu
	        // Any type other than 0 or 1 behaves as text mode.
	        if (m_iType == 0)
	        {
		        listBox.Hide();
		        textBox.Hide();
	        }
	        else if (m_iType == 1)
	        {
		        treeView.Hide();
		        textBox.Hide();
	        }
	        else
	        {
		        listBox.Hide();
		        treeView.Hide();
	        }
	        #endregion
        }

        /// <summary>
        /// Evénement de fin de chargement de la fenêtre
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        private void ChoixItem_Load(object sender, System.EventArgs e)
        {
        	#region Type de visu
	        // Load runs after the caller has filled the list or tree, so the first item can be
	        // selected here.
	        if (m_iType == 0)
	        {
		        if (treeView.Nodes.Count > 0)
		        {
			        // Selecting a branch triggers treeView_BeforeSelect, which moves the selection
			        // down to a leaf.
			        treeView.SelectedNode = treeView.Nodes[0];
			        treeView.ExpandAll();
		        }
	        }
	        else if (m_iType == 1)
	        {
		        if (listBox.Items.Count > 0)
		        {
			        listBox.SelectedIndex = 0;
		        }
	        }
	        else
	        {
		        // In text mode, the buttons move to 15 px under the text box. At designer sizes
		        // they land at Y = 36 + 20 + 15 = 71, and the form shrinks by 186 − 20 − 10 = 156
		        // px.
		        int iNewY = textBox.Location.Y + textBox.Height + 15;
		        btnOk.Location = new Point(btnOk.Location.X, iNewY);
		        btnAnnuler.Location = new Point(btnAnnuler.Location.X, iNewY);
                Height -= treeView.Height - textBox.Height - 10;
	        }
	        #endregion
        }

        /// <summary>
        /// Init TextBox
        /// </summary>
        /// <param name="strTexte">Texte</param>
        /// <returns>true en cas de succès</returns>
        public bool InitTextBox(string strTexte)
        {
	        // These accessors return false, -1, null, "" or IntPtr.Zero when the dialog was built
	        // in another mode.
	        if (m_iType == 2)
	        {
		        textBox.Text = strTexte;
		        return true;
	        }
	        return false;
        }

        /// <summary>
        /// Texte de la boîte
        /// </summary>
        /// <returns>Texte</returns>
        public string GetTextBoxContent()
        {
	        if (m_iType == 2)
	        {
		        return textBox.Text;
	        }
	        return "";
        }

        /// <summary>
        /// Ajoute un élément dans la liste
        /// </summary>
        /// <param name="strTexte">Texte de l'élément</param>
        /// <returns>Index de l'élément, -1 en cas d'erreur</returns>
        public int AddItemInListBox(string strTexte)
        {
	        if (m_iType == 1)
	        {
		        return listBox.Items.Add(strTexte);
	        }
	        return -1;
        }

        /// <summary>
        /// Index de l'élément sélectionné dans la liste
        /// </summary>
        /// <returns>Index de l'élément sélectionné</returns>
        public int IndexSelectedInListBox()
        {
	        if (m_iType == 1)
	        {
		        return listBox.SelectedIndex;
	        }
	        return -1;
        }

        /// <summary>
        /// Ajoute un élément dans l'arbre
        /// </summary>
        /// <param name="nodeParent">Noeud parent dans l'arbre</param>
        /// <param name="strTexte">Texte à ajouter</param>
        /// <param name="tag">Tag à ajouter</param>
        /// <returns>Noeud de l'élément crée</returns>
        public TreeNode AddItemInTreeView(TreeNode nodeParent, string strTexte, IntPtr tag)
        {
	        if (m_iType == 0)
	        {
		        TreeNode node = null;

		        if (nodeParent == null) node = treeView.Nodes.Add(strTexte);
		        else node = nodeParent.Nodes.Add(strTexte);

		        // The IntPtr is stored boxed in Tag, and TagSelectedInTreeView unboxes it.
		        node.Tag = tag;

		        return node;
	        }
	        return null;
        }

        /// <summary>
        /// Donne le tag du noeud sélectionné dans l'arbre
        /// </summary>
        /// <returns>Tag du noeud sélectionné</returns>
        public IntPtr TagSelectedInTreeView()
        {
	        if (m_iType == 0)
	        {
		        // Mono forgets the tree's selection once the dialog has closed: the leaf last selected is kept.
		        TreeNode node = treeView.SelectedNode ?? m_nodeSelectionne;
		        if (node != null)
		        {
			        // The cast expects an IntPtr, which AddItemInTreeView always stores.
			        return (IntPtr)node.Tag;
		        }
	        }
	        return IntPtr.Zero;
        }

        /// <summary>
        /// Avant de sélectionné un sous-item dans l'arbre
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        private void treeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
	        if (e.Node != null)
	        {
		        // Only leaves can be selected. A branch hands the selection to its first child,
		        // which raises this event again until a leaf is reached.
		        if (e.Node.GetNodeCount(true) == 0)
		        {
			        e.Cancel = false;
			        m_nodeSelectionne = e.Node;
		        }
		        else
		        {
			        treeView.SelectedNode = e.Node.FirstNode;
			        e.Cancel = true;
		        }
	        }
	        else
	        {
		        e.Cancel = true;
	        }
        }

        /// <summary>
        /// Double-Clic dans l'arbre
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        private void treeView_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
	        if (e.Node != null)
	        {
		        // A double-click closes with OK only on a leaf, matching the rule in
		        // treeView_BeforeSelect.
		        if (e.Node.GetNodeCount(true) == 0)
		        {
			        DialogResult = DialogResult.OK;
		        }
	        }
        }

        /// <summary>
        /// Fin de sélection par le bouton OK
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évènement</param>
        /// <param name="e">Argument de l'évènement</param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
	        // Setting DialogResult closes the modal dialog. Annuler closes it through its designer
	        // DialogResult of Cancel.
	        DialogResult = DialogResult.OK;
        }

        #region Code généré par le Concepteur Windows Form
        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnnuler = new System.Windows.Forms.Button();
            this.label = new System.Windows.Forms.Label();
            this.listBox = new System.Windows.Forms.ListBox();
            this.treeView = new System.Windows.Forms.TreeView();
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(54, 231);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 24);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAnnuler.Location = new System.Drawing.Point(162, 231);
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
            this.btnAnnuler.TabIndex = 4;
            this.btnAnnuler.Text = "Annuler";
            // 
            // label
            // 
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(6, 12);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(270, 18);
            this.label.TabIndex = 5;
            this.label.Text = "Choisir un élément :";
            // 
            // listBox
            // 
            this.listBox.HorizontalScrollbar = true;
            this.listBox.Location = new System.Drawing.Point(12, 36);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(270, 186);
            this.listBox.TabIndex = 1;
            // 
            // treeView
            // 
            this.treeView.Indent = 19;
            this.treeView.ItemHeight = 16;
            this.treeView.Location = new System.Drawing.Point(12, 35);
            this.treeView.Name = "treeView";
            this.treeView.Size = new System.Drawing.Size(270, 186);
            this.treeView.TabIndex = 2;
            this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
            this.treeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_NodeMouseDoubleClick);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(12, 36);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(270, 20);
            this.textBox.TabIndex = 0;
            // 
            // ChoixItem
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnAnnuler;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.treeView);
            this.Controls.Add(this.listBox);
            this.Controls.Add(this.label);
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoixItem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Choix d\'un élément";
            this.Load += new System.EventHandler(this.ChoixItem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && ( components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
