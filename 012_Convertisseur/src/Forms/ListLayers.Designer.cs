using System;
using System.Windows.Forms;

namespace Convertisseur.Forms
{
    /// <summary>
    /// Fenêtre contenant la liste des calques
    /// </summary>
    public class ListLayers : System.Windows.Forms.Form
    {
        /// <summary>
        /// Retourne la palette active
        /// </summary>
        public Composants.PanelView ActifPanel => m_actifPanel;

        /// <summary>
        /// Indique si on est en cours d'initialisation ou pas
        /// </summary>
        public bool OnInit
        {
            get => treeControlCalques.OnInit;
            set => treeControlCalques.OnInit = value;
        }


        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public ListLayers()
        {
            InitializeComponent();

            checkBoxAfficherVides.Checked = Main.Program.IniParam.GetValue("Layers", "AffCalquesVides", true);
            checkBoxAutoriserGriser.Checked = Main.Program.IniParam.GetValue("Layers", "VerrouillageOK", true);

            treeControlCalques.SetTreeControlStyle(Crownwood.DotNetMagic.Controls.TreeControlStyles.ShowCheckBoxes | Crownwood.DotNetMagic.Controls.TreeControlStyles.ShowPlusMinus | Crownwood.DotNetMagic.Controls.TreeControlStyles.ShowLines);
            if (checkBoxAutoriserGriser.Checked == true)
                treeControlCalques.CheckStates = Crownwood.DotNetMagic.Controls.CheckStates.ThreeState;
            else
                treeControlCalques.CheckStates = Crownwood.DotNetMagic.Controls.CheckStates.TwoState;

            m_onUp = false;
        }


        /// <summary>
        /// Liste des calques actifs
        /// </summary>
        Composants.PanelView m_actifPanel;

        /// <summary>
        /// Indique que l'on se trouve dans la procédure OnMouseUp
        /// </summary>
        bool m_onUp;


        /// <summary>
        /// Initialisation des données
        /// </summary>
        public void InitialiserLesLayers(Composants.PanelView panelView)
        {
            treeControlCalques.OnInit = true;

            try
            {
                m_actifPanel = panelView;
                treeControlCalques.Nodes.Clear();

                if (m_actifPanel != null)
                {
                    bool needRedraw = false;

                    var list = m_actifPanel.ListeCalquesNonVides;
                    if (list != null)
                    {
                        foreach (int i in list)
                        {
                            Crownwood.DotNetMagic.Controls.Node node = new Crownwood.DotNetMagic.Controls.Node();
                            node.Text = m_actifPanel.GetAllwaysLayerName(i);
                            if (checkBoxAutoriserGriser.Checked == true)
                            {
                                node.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.ThreeState;
                                if (m_actifPanel.IsLayerBlended(i) == true)
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Indeterminate;
                                else if (m_actifPanel.IsLayerVisible(i) == true)
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Checked;
                                else
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                            }
                            else
                            {
                                node.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.TwoState;
                                if (m_actifPanel.IsLayerBlended(i) == true)
                                {
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                                    m_actifPanel.HideLayer(i);
                                    needRedraw = true;
                                }
                                else if (m_actifPanel.IsLayerVisible(i) == true)
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Checked;
                                else
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                            }
                            node.Selectable = true;
                            node.ForeColor = System.Drawing.Color.Black;
                            node.Tag = i;

                            bool added = false;
                            for (int c = 0; c < treeControlCalques.Nodes.Count; c++)
                            {
                                if (string.Compare(node.Text, treeControlCalques.Nodes[c].Text, StringComparison.OrdinalIgnoreCase) < 0)
                                {
                                    treeControlCalques.Nodes.Insert(c, node);
                                    added = true;
                                    break;
                                }
                            }
                            if (added == false)
                                treeControlCalques.Nodes.Add(node);
                        }

                        if (checkBoxAfficherVides.Checked == true)
                        {
                            foreach (int calque in m_actifPanel.ListeCalquesNommes)
                            {
                                if (list.Contains(calque) == false)
                                {
                                    Crownwood.DotNetMagic.Controls.Node node = new Crownwood.DotNetMagic.Controls.Node(m_actifPanel.GetLayerName(calque));
                                    if (checkBoxAutoriserGriser.Checked == true)
                                        node.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.ThreeState;
                                    else
                                        node.CheckStates = Crownwood.DotNetMagic.Controls.NodeCheckStates.TwoState;
                                    node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                                    node.Selectable = false;
                                    node.ForeColor = System.Drawing.Color.LightGray;
                                    node.Tag = calque;
                                    bool added = false;
                                    for (int c = 0; c < treeControlCalques.Nodes.Count; c++)
                                    {
                                        if (string.Compare(node.Text, treeControlCalques.Nodes[c].Text, StringComparison.OrdinalIgnoreCase) < 0)
                                        {
                                            treeControlCalques.Nodes.Insert(c, node);
                                            added = true;
                                            break;
                                        }
                                    }
                                    if (added == false)
                                        treeControlCalques.Nodes.Add(node);
                                }
                            }
                        }

                        if (needRedraw == true)
                            m_actifPanel.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                Main.Program.GererException(ex);
            }
            finally
            {
                treeControlCalques.OnInit = false;
            }
        }


        /// <summary>
        /// Sauvegarde les options lors de la fermeture de la fenètre
        /// </summary>
        private void ListLayers_FormClosed(object sender, FormClosedEventArgs e)
        {
            Main.Program.IniParam.SetValue("Layers", "AffCalquesVides", checkBoxAfficherVides.Checked);
            Main.Program.IniParam.SetValue("Layers", "VerrouillageOK", checkBoxAutoriserGriser.Checked);
        }


        /// <summary>
        /// Procédure de gestion du OnUp dans la liste des calques
        /// </summary>
        private void treeControlCalques_MouseUp(object sender, MouseEventArgs e)
        {
            // Traiter la modifications du check
            Crownwood.DotNetMagic.Controls.Node node = treeControlCalques.GetNodeAt(e.X, e.Y);
            if (node != null)
            {
                if (e.Button == MouseButtons.Left && treeControlCalques.OnInit == false && node.Selectable == true)
                {
                    m_onUp = true;
                    // Gérer l'état suivant l'état précédent
                    if (node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Checked)
                    {
                        if (checkBoxAutoriserGriser.Checked == true)
                            node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Indeterminate;
                        else
                            node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                    }
                    else
                    {
                        if (node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Unchecked)
                            node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Checked;
                        else
                        {
                            if (node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Indeterminate)
                                node.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                        }
                    }
                    m_onUp = false;
                }
            }
        }

        /// <summary>
        /// Procédure de gestion du OnDown dans la liste des calques
        /// </summary>
        private void treeControlCalques_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Gère le menu contextuel de la liste des calques
        /// </summary>
        private void treeControlCalques_ShowContextMenuNode(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.CancelNodeEventArgs e)
        {
            if (treeControlCalques.OnInit == false && m_actifPanel != null && e.Node != null && e.Node.Selectable == true)
            {
                e.Cancel = false;

                if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Checked)
                {
                    visibleToolStripMenuItem.Checked = true;
                    cacherToolStripMenuItem.Checked = false;
                    griserToolStripMenuItem.Checked = false;
                    griserToolStripMenuItem.Enabled = checkBoxAutoriserGriser.Checked;
                }
                else
                {
                    if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Unchecked)
                    {
                        visibleToolStripMenuItem.Checked = false;
                        cacherToolStripMenuItem.Checked = true;
                        griserToolStripMenuItem.Checked = false;
                        griserToolStripMenuItem.Enabled = checkBoxAutoriserGriser.Checked;
                    }
                    else
                    {
                        if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Indeterminate)
                        {
                            visibleToolStripMenuItem.Checked = false;
                            cacherToolStripMenuItem.Checked = false;
                            griserToolStripMenuItem.Checked = true;
                            griserToolStripMenuItem.Enabled = checkBoxAutoriserGriser.Checked;
                        }
                    }
                }
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Gestion du BeforeCheck dans la liste des calques
        /// </summary>
        private void treeControlCalques_BeforeCheck(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.CancelNodeEventArgs e)
        {
            if (m_onUp == true && e.Node.Selectable == true)
                e.Cancel = false;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Gestion de l'AfterCheck dans la liste des calques
        /// </summary>
        private void treeControlCalques_AfterCheck(Crownwood.DotNetMagic.Controls.TreeControl tc, Crownwood.DotNetMagic.Controls.NodeEventArgs e)
        {
            try
            {
                if (treeControlCalques.OnInit == false && m_actifPanel != null && e.Node?.Tag != null)
                {
                    int calque = (int)e.Node.Tag;
                    if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Checked)
                    {
                        // -- Rendre visible  --
                        m_actifPanel.ShowLayer(calque);
                        m_actifPanel.Invalidate();
                    }
                    else
                    {
                        if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Unchecked)
                        {
                            // -- Cacher --
                            m_actifPanel.HideLayer(calque);
                            m_actifPanel.Invalidate();
                        }
                        else
                        {
                            if (e.Node.CheckState == Crownwood.DotNetMagic.Controls.CheckState.Indeterminate)
                            {
                                // -- Griser --
                                m_actifPanel.BlendLayer(calque);
                                m_actifPanel.Invalidate();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Main.Program.GererException(ex);
            }
        }


        /// <summary>
        /// Change l'état de l'affichage des calques grisés (en 2 ou 3 états)
        /// </summary>
        private void checkBoxAutoriserGriser_CheckedChanged(object sender, EventArgs e)
        {
            InitialiserLesLayers(ActifPanel);
        }

        /// <summary>
        /// Change l'état de l'affichage des calques vide
        /// </summary>
        private void checkBoxCacherVides_CheckedChanged(object sender, EventArgs e)
        {
            InitialiserLesLayers(ActifPanel);
        }

        /// <summary>
        /// On vient de cliquer sur le bouton afficher tout
        /// </summary>
        private void buttonAfficher_Click(object bidon1, EventArgs bidon2)
        {
            if (m_actifPanel != null)
            {
                try
                {
                    m_onUp = true;
                    for (int i = 0; i < treeControlCalques.Nodes.Count; i++)
                    {
                        Crownwood.DotNetMagic.Controls.Node node = treeControlCalques.Nodes[i];
                        if (node.Selectable == true && node.CheckState != Crownwood.DotNetMagic.Controls.CheckState.Checked)
                            node.Checked = true;
                    }
                    m_onUp = false;

                    m_actifPanel.Invalidate();
                }
                catch (Exception ex)
                {
                    m_onUp = false;
                    Main.Program.GererException(ex);
                }
            }
        }

        /// <summary>
        /// On vient de cliquer sur le bouton cacher tout
        /// </summary>
        private void buttonCacher_Click(object sender, EventArgs e)
        {
            if (m_actifPanel != null)
            {
                try
                {
                    m_onUp = true;
                    for (int i = 0; i < treeControlCalques.Nodes.Count; i++)
                    {
                        Crownwood.DotNetMagic.Controls.Node node = treeControlCalques.Nodes[i];
                        if (node.Selectable == true && node.CheckState != Crownwood.DotNetMagic.Controls.CheckState.Unchecked)
                            node.Checked = false;
                    }
                    m_onUp = false;

                    m_actifPanel.Invalidate();
                }
                catch (Exception ex)
                {
                    m_onUp = false;
                    Main.Program.GererException(ex);
                }
            }
        }


        /// <summary>
        /// On  vient de choisir d'isoler le calque sélectionné
        /// </summary>
        private void isolerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeControlCalques.OnInit == false && treeControlCalques.SelectedNode != null && treeControlCalques.SelectedNode.Selectable == true)
            {
                buttonCacher_Click(null, null);
                m_onUp = true;
                treeControlCalques.SelectedNode.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Checked;
                m_onUp = false;
            }
        }

        /// <summary>
        /// On  vient de choisir le droit d'accès visible
        /// </summary>
        private void visibleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeControlCalques.OnInit == false && treeControlCalques.SelectedNode != null && treeControlCalques.SelectedNode.Selectable == true)
            {
                m_onUp = true;
                treeControlCalques.SelectedNode.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Checked;
                m_onUp = false;
            }
        }

        /// <summary>
        /// On  vient de choisir le droit d'accès grisé
        /// </summary>
        private void griserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeControlCalques.OnInit == false && treeControlCalques.SelectedNode != null && treeControlCalques.SelectedNode.Selectable == true)
            {
                m_onUp = true;
                treeControlCalques.SelectedNode.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Indeterminate;
                m_onUp = false;
            }
        }

        /// <summary>
        /// On  vient de choisir le droit d'accès caché
        /// </summary>
        private void cacherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeControlCalques.OnInit == false && treeControlCalques.SelectedNode != null && treeControlCalques.SelectedNode.Selectable == true)
            {
                m_onUp = true;
                treeControlCalques.SelectedNode.CheckState = Crownwood.DotNetMagic.Controls.CheckState.Unchecked;
                m_onUp = false;
            }
        }

        /// <summary>
        /// Affecte une couleur à un calque
        /// </summary>
        private void affecterUneCouleurToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_actifPanel != null && treeControlCalques.OnInit == false && treeControlCalques.SelectedNode != null && treeControlCalques.SelectedNode.Selectable == true && treeControlCalques.SelectedNode.Tag != null)
            {
                int calque = (int)treeControlCalques.SelectedNode.Tag;
                if (colorDialogLayer.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    m_actifPanel.ChangeCouleurElementsLayer(calque, colorDialogLayer.Color);
                    m_actifPanel.Invalidate();
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuLayer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.isolerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.affecterUneCouleurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.visibleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.griserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cacherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonCacher = new System.Windows.Forms.Button();
            this.buttonAfficher = new System.Windows.Forms.Button();
            this.colorDialogLayer = new System.Windows.Forms.ColorDialog();
            this.checkBoxAutoriserGriser = new System.Windows.Forms.CheckBox();
            this.checkBoxAfficherVides = new System.Windows.Forms.CheckBox();
            this.treeControlCalques = new Convertisseur.Forms.TreeCalques();
            this.contextMenuLayer.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(4, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Liste des calques :";
            // 
            // contextMenuLayer
            // 
            this.contextMenuLayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.isolerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.affecterUneCouleurToolStripMenuItem,
            this.toolStripMenuItem2,
            this.visibleToolStripMenuItem,
            this.griserToolStripMenuItem,
            this.cacherToolStripMenuItem});
            this.contextMenuLayer.Name = "contextMenuLayer";
            this.contextMenuLayer.Size = new System.Drawing.Size(183, 126);
            // 
            // isolerToolStripMenuItem
            // 
            this.isolerToolStripMenuItem.Name = "isolerToolStripMenuItem";
            this.isolerToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.isolerToolStripMenuItem.Text = "&Isoler";
            this.isolerToolStripMenuItem.Click += new System.EventHandler(this.isolerToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(179, 6);
            // 
            // affecterUneCouleurToolStripMenuItem
            // 
            this.affecterUneCouleurToolStripMenuItem.Name = "affecterUneCouleurToolStripMenuItem";
            this.affecterUneCouleurToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.affecterUneCouleurToolStripMenuItem.Text = "&Affecter une couleur";
            this.affecterUneCouleurToolStripMenuItem.Click += new System.EventHandler(this.affecterUneCouleurToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(179, 6);
            // 
            // visibleToolStripMenuItem
            // 
            this.visibleToolStripMenuItem.Name = "visibleToolStripMenuItem";
            this.visibleToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.visibleToolStripMenuItem.Text = "&Visible";
            this.visibleToolStripMenuItem.Click += new System.EventHandler(this.visibleToolStripMenuItem_Click);
            // 
            // griserToolStripMenuItem
            // 
            this.griserToolStripMenuItem.Name = "griserToolStripMenuItem";
            this.griserToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.griserToolStripMenuItem.Text = "&Vérrouiller";
            this.griserToolStripMenuItem.Click += new System.EventHandler(this.griserToolStripMenuItem_Click);
            // 
            // cacherToolStripMenuItem
            // 
            this.cacherToolStripMenuItem.Name = "cacherToolStripMenuItem";
            this.cacherToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.cacherToolStripMenuItem.Text = "&Cacher";
            this.cacherToolStripMenuItem.Click += new System.EventHandler(this.cacherToolStripMenuItem_Click);
            // 
            // buttonCacher
            // 
            this.buttonCacher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCacher.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCacher.Location = new System.Drawing.Point(7, 32);
            this.buttonCacher.Name = "buttonCacher";
            this.buttonCacher.Size = new System.Drawing.Size(231, 23);
            this.buttonCacher.TabIndex = 6;
            this.buttonCacher.Text = "Cacher tout";
            this.buttonCacher.UseVisualStyleBackColor = true;
            this.buttonCacher.Click += new System.EventHandler(this.buttonCacher_Click);
            // 
            // buttonAfficher
            // 
            this.buttonAfficher.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAfficher.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAfficher.Location = new System.Drawing.Point(7, 7);
            this.buttonAfficher.Name = "buttonAfficher";
            this.buttonAfficher.Size = new System.Drawing.Size(231, 23);
            this.buttonAfficher.TabIndex = 5;
            this.buttonAfficher.Text = "Afficher tout";
            this.buttonAfficher.UseVisualStyleBackColor = true;
            this.buttonAfficher.Click += new System.EventHandler(this.buttonAfficher_Click);
            // 
            // checkBoxAutoriserGriser
            // 
            this.checkBoxAutoriserGriser.AutoSize = true;
            this.checkBoxAutoriserGriser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxAutoriserGriser.Location = new System.Drawing.Point(7, 59);
            this.checkBoxAutoriserGriser.Name = "checkBoxAutoriserGriser";
            this.checkBoxAutoriserGriser.Size = new System.Drawing.Size(195, 17);
            this.checkBoxAutoriserGriser.TabIndex = 9;
            this.checkBoxAutoriserGriser.Text = "Autoriser le vérrouillage des calques";
            this.checkBoxAutoriserGriser.UseVisualStyleBackColor = true;
            this.checkBoxAutoriserGriser.CheckedChanged += new System.EventHandler(this.checkBoxAutoriserGriser_CheckedChanged);
            // 
            // checkBoxAfficherVides
            // 
            this.checkBoxAfficherVides.AutoSize = true;
            this.checkBoxAfficherVides.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBoxAfficherVides.Location = new System.Drawing.Point(7, 76);
            this.checkBoxAfficherVides.Name = "checkBoxAfficherVides";
            this.checkBoxAfficherVides.Size = new System.Drawing.Size(146, 17);
            this.checkBoxAfficherVides.TabIndex = 10;
            this.checkBoxAfficherVides.Text = "Afficher les calques vides";
            this.checkBoxAfficherVides.UseVisualStyleBackColor = true;
            this.checkBoxAfficherVides.CheckedChanged += new System.EventHandler(this.checkBoxCacherVides_CheckedChanged);
            // 
            // treeControlCalques
            // 
            this.treeControlCalques.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeControlCalques.AutoEdit = false;
            this.treeControlCalques.CheckStates = Crownwood.DotNetMagic.Controls.CheckStates.ThreeState;
            this.treeControlCalques.ContextMenuNode = this.contextMenuLayer;
            this.treeControlCalques.FocusNode = null;
            this.treeControlCalques.HotBackColor = System.Drawing.Color.Empty;
            this.treeControlCalques.HotForeColor = System.Drawing.Color.Empty;
            this.treeControlCalques.LabelEdit = false;
            this.treeControlCalques.Location = new System.Drawing.Point(7, 113);
            this.treeControlCalques.Name = "treeControlCalques";
            this.treeControlCalques.OnInit = false;
            this.treeControlCalques.SelectedNode = null;
            this.treeControlCalques.SelectedNoFocusBackColor = System.Drawing.SystemColors.Control;
            this.treeControlCalques.SelectMode = Crownwood.DotNetMagic.Controls.SelectMode.Single;
            this.treeControlCalques.Size = new System.Drawing.Size(237, 373);
            this.treeControlCalques.TabIndex = 8;
            this.treeControlCalques.BeforeCheck += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeControlCalques_BeforeCheck);
            this.treeControlCalques.AfterCheck += new Crownwood.DotNetMagic.Controls.NodeEventHandler(this.treeControlCalques_AfterCheck);
            this.treeControlCalques.ShowContextMenuNode += new Crownwood.DotNetMagic.Controls.CancelNodeEventHandler(this.treeControlCalques_ShowContextMenuNode);
            this.treeControlCalques.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeControlCalques_MouseDown);
            this.treeControlCalques.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeControlCalques_MouseUp);
            // 
            // ListLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 500);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxAfficherVides);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeControlCalques);
            this.Controls.Add(this.checkBoxAutoriserGriser);
            this.Controls.Add(this.buttonAfficher);
            this.Controls.Add(this.buttonCacher);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ListLayers";
            this.ShowInTaskbar = false;
            this.Text = "Les calques";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ListLayers_FormClosed);
            this.contextMenuLayer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private TreeCalques treeControlCalques;
        private System.Windows.Forms.Button buttonCacher;
        private System.Windows.Forms.Button buttonAfficher;
        private System.Windows.Forms.ContextMenuStrip contextMenuLayer;
        private System.Windows.Forms.ToolStripMenuItem isolerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem affecterUneCouleurToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem visibleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem griserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cacherToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialogLayer;
        private System.Windows.Forms.CheckBox checkBoxAutoriserGriser;
        private System.Windows.Forms.CheckBox checkBoxAfficherVides;
    }
}
