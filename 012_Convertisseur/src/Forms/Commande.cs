using System.Windows.Forms;
using Convertisseur.Main;
using GenericEngine;
using Commun.MyMath;
using D2Engine;

namespace Convertisseur.Forms
{
    /// <summary>
    /// Borderless command panel with no taskbar entry and a 250 by 500 client area. The view given
    /// to the constructor is kept by Com_Generic and exposed through View.
    /// </summary>
    public class Commande : Com_Generic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Commande(Composants.PanelView laView) : base(laView)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            SuspendLayout();
            // 
            // Commande
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(250, 500);
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Commande";
            ShowInTaskbar = false;
            Text = "Commandes";
            ResumeLayout(false);
        }
        #endregion
    }
}
