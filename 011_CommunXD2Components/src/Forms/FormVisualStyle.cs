using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Skybound.VisualStyles;

namespace Commun.XD2Components.Forms
{
    /// <summary>
    /// Base window that turns on visual style support for every control it contains once it loads.
    /// </summary>
    public class FormVisualStyle : Form
    {
        /// <summary>
        /// Variable permettant d'affecter VisualStyles aux controls
        /// </summary>
        protected VisualStyleProvider m_styleProvider;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FormVisualStyle()
            : base()
        {
            InitializeComponent();
            // Layout scales with the screen DPI rather than the font size.
            this.AutoScaleMode = AutoScaleMode.Dpi;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_styleProvider != null)
                    m_styleProvider.Dispose();
                if (components != null)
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
            this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
            this.ClientSize = new System.Drawing.Size( 292, 266 );
            this.Name = "FormVisualStyle";
            this.Text = "FormVisualStyle";

        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // Load handlers run first, so controls they add are styled too.
            base.OnLoad(e);
            m_styleProvider = new VisualStyleProvider();
            AppliqueVisualStyle(this, m_styleProvider);
        }
        /// <summary>
        /// Fonction récursive permettant d'affecter VisualStyles aux controls
        /// </summary>
        protected void AppliqueVisualStyle(Control control, VisualStyleProvider s)
        {
            // Children are styled before their parent.
            foreach (Control c in control.Controls)
            {
                AppliqueVisualStyle(c, s);
            }

            // A control that rejects the style is left as it is. Its children were already handled
            // above.
            try
            {
                // Controls reporting the excluded product name are left without visual style
                // support.
                if(control.ProductName != "DotNetMagic")
                    s.SetVisualStyleSupport(control, true);
            }
            catch (Exception)
            { ;}
        }
    }
}
