/*
 * Modal dialog offering seven check boxes and two buttons. InitializeComponent builds each box
 * through NouvelleCase and wires the buttons as AcceptButton and CancelButton, so Enter and Escape
 * close the form with the matching DialogResult.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace VizEdit.Forms
{
    /// <summary>
    /// Choice of the parts of the configuration to put back to their initial values. Each Copy*
    /// field tells PontVizEdit.ConfigParDefaut whether that part is copied back; they are read
    /// only after OK.
    /// </summary>
    internal class ConfigDefault : RadForm
    {
        private System.ComponentModel.IContainer components = null;

        private CheckBox checkBoxEquipements;
        private CheckBox checkBoxDonneesGenerales;
        private CheckBox checkBoxDonneesProjet;
        private CheckBox checkBoxDescriptions;
        private CheckBox checkBoxCartouches;
        private CheckBox checkBoxModelesExcel;
        private CheckBox checkBoxExportMIAO;
        private Label labelExplication;
        private RadButton okRadButton;
        private RadButton cancelRadButton;

        /// <summary>
        /// Each property reads its box live when called, so it gives the state at that moment;
        /// every box starts unchecked.
        /// </summary>
        public bool CopyEquipements { get { return checkBoxEquipements.Checked; } }
        public bool CopyDonneesGenerales { get { return checkBoxDonneesGenerales.Checked; } }
        public bool CopyDonneesProjet { get { return checkBoxDonneesProjet.Checked; } }
        public bool CopyDescriptions { get { return checkBoxDescriptions.Checked; } }
        public bool CopyCartouches { get { return checkBoxCartouches.Checked; } }
        public bool CopyModelesExcel { get { return checkBoxModelesExcel.Checked; } }
        public bool CopyExportMIAO { get { return checkBoxExportMIAO.Checked; } }

        public ConfigDefault()
        {
            InitializeComponent();
        }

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
        /// Every box sits at x 24. The caller steps y by 24 from 44, so the seventh box lands at
        /// 188, and gives tab indexes 0 to 6, leaving 7 and 8 for the buttons.
        /// </summary>
        private CheckBox NouvelleCase(string strTexte, int iY, int iTab)
        {
            CheckBox check = new CheckBox();
            check.AutoSize = true;
            check.Location = new System.Drawing.Point(24, iY);
            check.TabIndex = iTab;
            check.Text = strTexte;
            return check;
        }

        /// <summary>
        /// The buttons sit at y 224, below the last box; adding a box lower means moving them and
        /// ClientSize down.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExplication = new Label();
            this.checkBoxEquipements = NouvelleCase("Equipements (symboles et modes d'implantation)", 44, 0);
            this.checkBoxDonneesGenerales = NouvelleCase("Informations générales", 68, 1);
            this.checkBoxDonneesProjet = NouvelleCase("Informations du projet", 92, 2);
            this.checkBoxDescriptions = NouvelleCase("Descriptions personnalisées", 116, 3);
            this.checkBoxCartouches = NouvelleCase("Cartouches", 140, 4);
            this.checkBoxModelesExcel = NouvelleCase("Modèles Excel", 164, 5);
            this.checkBoxExportMIAO = NouvelleCase("Export MIAO", 188, 6);
            this.okRadButton = new RadButton();
            this.cancelRadButton = new RadButton();
            this.SuspendLayout();
            // 
            // labelExplication
            // 
            this.labelExplication.Location = new System.Drawing.Point(12, 12);
            this.labelExplication.Size = new System.Drawing.Size(340, 26);
            this.labelExplication.Text = "Rétablir les valeurs initiales de :";
            // 
            // okRadButton
            // 
            this.okRadButton.DialogResult = DialogResult.OK;
            this.okRadButton.Location = new System.Drawing.Point(84, 224);
            this.okRadButton.Name = "okRadButton";
            this.okRadButton.Size = new System.Drawing.Size(96, 23);
            this.okRadButton.TabIndex = 7;
            this.okRadButton.Text = "Rétablir";
            // 
            // cancelRadButton
            // 
            this.cancelRadButton.DialogResult = DialogResult.Cancel;
            this.cancelRadButton.Location = new System.Drawing.Point(196, 224);
            this.cancelRadButton.Name = "cancelRadButton";
            this.cancelRadButton.Size = new System.Drawing.Size(96, 23);
            this.cancelRadButton.TabIndex = 8;
            this.cancelRadButton.Text = "Annuler";
            // 
            // ConfigDefault
            // 
            this.AcceptButton = this.okRadButton;
            this.CancelButton = this.cancelRadButton;
            this.ClientSize = new System.Drawing.Size(376, 262);
            this.Controls.Add(this.labelExplication);
            this.Controls.Add(this.checkBoxEquipements);
            this.Controls.Add(this.checkBoxDonneesGenerales);
            this.Controls.Add(this.checkBoxDonneesProjet);
            this.Controls.Add(this.checkBoxDescriptions);
            this.Controls.Add(this.checkBoxCartouches);
            this.Controls.Add(this.checkBoxModelesExcel);
            this.Controls.Add(this.checkBoxExportMIAO);
            this.Controls.Add(this.okRadButton);
            this.Controls.Add(this.cancelRadButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigDefault";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration par défaut";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
