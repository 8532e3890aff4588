namespace TalteNex.Forms
{
    partial class Proprietes
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Telerik.WinControls.UI.RadPropertyGrid radPropertyGrid;
        private Telerik.WinControls.UI.RadLabel radLabelNoValid;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.radPropertyGrid = new Telerik.WinControls.UI.RadPropertyGrid();
            this.radLabelNoValid = new Telerik.WinControls.UI.RadLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.radPropertyGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNoValid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // radPropertyGrid
            // 
            this.radPropertyGrid.AllowDefaultContextMenu = false;
            this.radPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.radPropertyGrid.Name = "radPropertyGrid";
            this.radPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.radPropertyGrid.Size = new System.Drawing.Size(233, 408);
            this.radPropertyGrid.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.radPropertyGrid.TabIndex = 1;
            this.radPropertyGrid.SelectedGridItemChanged += new Telerik.WinControls.UI.RadPropertyGridEventHandler(this.radPropertyGrid_SelectedGridItemChanged);
            this.radPropertyGrid.ItemFormatting += new Telerik.WinControls.UI.PropertyGridItemFormattingEventHandler(this.radPropertyGrid_ItemFormatting);
            this.radPropertyGrid.DoubleClick += new System.EventHandler(this.radPropertyGrid_DoubleClick);
            // 
            // radLabelNoValid
            // 
            this.radLabelNoValid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radLabelNoValid.Location = new System.Drawing.Point(67, 24);
            this.radLabelNoValid.Name = "radLabelNoValid";
            this.radLabelNoValid.Size = new System.Drawing.Size(93, 18);
            this.radLabelNoValid.TabIndex = 1;
            this.radLabelNoValid.Text = "Aucune propriété";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.radPropertyGrid);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.SizeChanged += new System.EventHandler(this.splitContainer_Panel2_SizeChanged);
            this.splitContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer_Panel2_Paint);
            this.splitContainer.Size = new System.Drawing.Size(233, 516);
            this.splitContainer.SplitterDistance = 408;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            this.splitContainer.SizeChanged += new System.EventHandler(this.splitContainer_SizeChanged);
            // 
            // Proprietes
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(233, 516);
            this.ControlBox = false;
            this.Controls.Add(this.radLabelNoValid);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.helpProvider1.SetHelpKeyword(this, "Web_Proprietes.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Proprietes";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.Text = "Propriétés";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Proprietes_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.radPropertyGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabelNoValid)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer;
    }
}
