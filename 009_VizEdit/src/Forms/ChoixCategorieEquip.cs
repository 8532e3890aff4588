/*
 * A modal dialog for picking one category. The constructor fills a list view with the given
 * strings, and the caller reads NewCategorie once the dialog closes. Double-clicking an item
 * stores that item's text, sets the result to OK and closes the dialog. The "Choisir" button
 * stores the selected item's text, and its own DialogResult of OK closes the form. Cancelling with
 * the button or Escape leaves NewCategorie empty unless a handler has already set it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace VizEdit.Forms
{
    internal class ChoixCategorieEquip : RadForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.UI.RadButton okRadButton;
        private Telerik.WinControls.UI.RadButton CancelRadButton;
        private Telerik.WinControls.UI.RadListView radListViewCategorie;

        /// <summary>
        /// Empty until a handler runs, so a cancelled dialog leaves it as "".
        /// </summary>
        public string NewCategorie = "";

        public sealed override string Text
        {
            get => base.Text;

            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Items are added in list order. Duplicates become separate entries.
        /// </summary>
        public ChoixCategorieEquip(System.Collections.Generic.List<string> listCategories)
        {
            InitializeComponent();

            foreach (string c in listCategories)
            {
                this.radListViewCategorie.Items.Add(c);
            }
        }

        private void radListViewCategorie_ItemMouseDoubleClick(object sender, ListViewItemEventArgs e)
        {
            // A double-click that reports no item stores "" but still returns OK.
            this.NewCategorie = e.Item?.Text ?? "";

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void okRadButton_Click(object sender, System.EventArgs e)
        {
            // If no item is selected this stores "". The button's DialogResult still closes the
            // form with OK, so OK can come back with an empty category.
            this.NewCategorie = this.radListViewCategorie.SelectedItem?.Text ?? "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.okRadButton = new Telerik.WinControls.UI.RadButton();
            this.CancelRadButton = new Telerik.WinControls.UI.RadButton();
            this.radListViewCategorie = new Telerik.WinControls.UI.RadListView();
            ((System.ComponentModel.ISupportInitialize)(this.okRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewCategorie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // okRadButton
            // 
            this.okRadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okRadButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okRadButton.Location = new System.Drawing.Point(51, 183);
            this.okRadButton.Name = "okRadButton";
            this.okRadButton.Size = new System.Drawing.Size(96, 23);
            this.okRadButton.TabIndex = 1;
            this.okRadButton.Text = "Choisir";
            this.okRadButton.Click += new System.EventHandler(this.okRadButton_Click);
            // 
            // CancelRadButton
            // 
            this.CancelRadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelRadButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelRadButton.Location = new System.Drawing.Point(183, 183);
            this.CancelRadButton.Name = "CancelRadButton";
            this.CancelRadButton.Size = new System.Drawing.Size(96, 23);
            this.CancelRadButton.TabIndex = 2;
            this.CancelRadButton.Text = "Annuler";
            // 
            // radListViewCategorie
            // 
            this.radListViewCategorie.Dock = System.Windows.Forms.DockStyle.Top;
            this.radListViewCategorie.Location = new System.Drawing.Point(9, 9);
            this.radListViewCategorie.Name = "radListViewCategorie";
            this.radListViewCategorie.Size = new System.Drawing.Size(310, 156);
            this.radListViewCategorie.TabIndex = 3;
            this.radListViewCategorie.ItemMouseDoubleClick += new Telerik.WinControls.UI.ListViewItemEventHandler(this.radListViewCategorie_ItemMouseDoubleClick);
            // 
            // ChoixCategorieEquip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelRadButton;
            this.ClientSize = new System.Drawing.Size(328, 221);
            this.Controls.Add(this.radListViewCategorie);
            this.Controls.Add(this.CancelRadButton);
            this.Controls.Add(this.okRadButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChoixCategorieEquip";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choix d\'une catégorie";
            ((System.ComponentModel.ISupportInitialize)(this.okRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CancelRadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radListViewCategorie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
