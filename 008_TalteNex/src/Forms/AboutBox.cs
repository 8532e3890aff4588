using System;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;

using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Summary description for AboutBox.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnInternet1;
		private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnMail;
		private System.Windows.Forms.PictureBox imageTalteNex;
        private Crownwood.DotNetMagic.Controls.ButtonWithStyle btnFermer;
		private System.Windows.Forms.Label labelVersion;
        private HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelConception;
		private System.Windows.Forms.Label labelClient;

		/// <summary>
		/// Customer identifier joined from the three parts returned by GetClient. It stays empty
		/// when no customer is registered, which makes btnInternet1_Click open the plain site.
		/// </summary>
		private readonly string m_strClient;

		public AboutBox()
		{
            m_strClient = "";

			// Must run first: the controls, their images and the designer title and label texts
			// that the following lines append to exist only after this call.
			InitializeComponent();

            // The colour of the top-left pixel becomes transparent across the whole bitmap, so the
            // image background blends into the button. It is skipped when the image is not a
            // Bitmap.
            if (btnInternet1.Image is Bitmap bmp1)
            {
                bmp1.MakeTransparent(bmp1.GetPixel(0, 0));
            }

            if (btnMail.Image is Bitmap bmp2)
            {
                bmp2.MakeTransparent(bmp2.GetPixel(0, 0));
            }

            // le titre de la fenêtre
            if (FormPrincipale.PontTalteNex.EstVersionComplete())
            {
                Text += " - " + ResourceLoader.LoadString("IDS_EDITION_COMPLETE");
            }
            else
            {
                Text += " - " + ResourceLoader.LoadString("IDS_EDITION_BUREAU");
            }

            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            labelVersion.Text += String.Format(" {0}.{1} ({2} - {3})", ver.Major, ver.Minor, ver.Build, ver.Revision);

            string strCopyR = ((AssemblyCopyrightAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
            if (strCopyR != "")
            {
                labelCopyright.Text = strCopyR;
            }

            string strMod = null;
            string strCod = null;
            string strSer = null;
            // GetClient fills the three parts by reference; the parts "AB", "12" and "X" give
            // "AB-12-X".
            if (FormPrincipale.PontTalteNex.GetClient(ref strMod, ref strCod, ref strSer))
            {
                m_strClient = strMod + "-" + strCod + "-" + strSer;
                labelClient.Text = FormPrincipale.Langue_Ajouter2Points(ResourceLoader.LoadString("IDS_NUMERO_CLIENT")) + m_strClient;
            }
            else if (FormPrincipale.PontTalteNex.EstEvaluation())
            {
                labelClient.Text = ResourceLoader.LoadString("IDS_VERSION_EVAL") ?? "";
            }
            else
            {
                // With neither a customer nor an evaluation, the label is hidden instead of
                // showing its designer placeholder.
                labelClient.Visible = false;
            }
		}

		private void AboutBox_KeyPress(object sender, KeyPressEventArgs e)
		{
            // Either key ends the dialog the same way as btnFermer, since setting DialogResult on
            // a modal form closes it.
            if (Convert.ToBoolean(e.KeyChar == Convert.ToChar(Keys.Escape)) ||
                Convert.ToBoolean(e.KeyChar == Convert.ToChar(Keys.Return)))
            {
                DialogResult = DialogResult.OK;
            }
		}

		/// <summary>
		/// Fermeture de la fenêtre
		/// </summary>
		private void btnFermer_Click(object sender, EventArgs e)
		{
            DialogResult = DialogResult.OK;
		}

        private void btnInternet1_Click(object sender, EventArgs e)
        {
            // Only an identifier of exactly 15 characters is sent to the site with a language
            // code. Any other length, including the empty default, opens the home page.
            if (m_strClient.Length==15)
            {
                string strLan = "1";
                if (FormPrincipale.M_siLangue == 1)
                {
                    strLan = "4"; // anglais
                }
                else if (FormPrincipale.M_siLangue == 3)
                {
                    strLan = "3"; // allemand		
                }
                else if (FormPrincipale.M_siLangue == 5)
                {
                    strLan = "2"; // Portugais		
                }

                Process.Start("http://www.vendor-site.example/index.php?client_login=" + m_strClient + "&change_langue=" + strLan);
            }
            else
            {
                Process.Start("http://www.vendor-site.example");
            }
        }

		private void btnMail_Click(object sender, EventArgs e)
		{
            Process.Start("mailto:support@vendor-site.example");
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.btnInternet1 = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.btnMail = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.imageTalteNex = new System.Windows.Forms.PictureBox();
            this.btnFermer = new Crownwood.DotNetMagic.Controls.ButtonWithStyle();
            this.labelVersion = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelConception = new System.Windows.Forms.Label();
            this.labelClient = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.imageTalteNex)).BeginInit();
            this.SuspendLayout();
            // 
            // btnInternet1
            // 
            this.btnInternet1.AlwaysDrawBorder = true;
            this.btnInternet1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnInternet1.Image = ((System.Drawing.Image)(resources.GetObject("btnInternet1.Image")));
            this.btnInternet1.Location = new System.Drawing.Point(16, 147);
            this.btnInternet1.Name = "btnInternet1";
            this.btnInternet1.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnInternet1, false);
            this.btnInternet1.Size = new System.Drawing.Size(168, 40);
            this.btnInternet1.TabIndex = 0;
            this.btnInternet1.Text = "Accueil Viz'All";
            this.btnInternet1.Click += new System.EventHandler(this.btnInternet1_Click);
            // 
            // btnMail
            // 
            this.btnMail.AlwaysDrawBorder = true;
            this.btnMail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnMail.Image = ((System.Drawing.Image)(resources.GetObject("btnMail.Image")));
            this.btnMail.Location = new System.Drawing.Point(203, 147);
            this.btnMail.Name = "btnMail";
            this.btnMail.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnMail, false);
            this.btnMail.Size = new System.Drawing.Size(168, 40);
            this.btnMail.TabIndex = 1;
            this.btnMail.Text = "E-mail Viz'All";
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // imageTalteNex
            // 
            this.imageTalteNex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.imageTalteNex.Image = ((System.Drawing.Image)(resources.GetObject("imageTalteNex.Image")));
            this.imageTalteNex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.imageTalteNex.Location = new System.Drawing.Point(16, 16);
            this.imageTalteNex.Name = "imageTalteNex";
            this.helpProvider1.SetShowHelp(this.imageTalteNex, false);
            this.imageTalteNex.Size = new System.Drawing.Size(124, 114);
            this.imageTalteNex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imageTalteNex.TabIndex = 4;
            this.imageTalteNex.TabStop = false;
            // 
            // btnFermer
            // 
            this.btnFermer.AlwaysDrawBorder = true;
            this.btnFermer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnFermer.Location = new System.Drawing.Point(108, 200);
            this.btnFermer.Name = "btnFermer";
            this.btnFermer.Selectable = false;
            this.helpProvider1.SetShowHelp(this.btnFermer, false);
            this.btnFermer.Size = new System.Drawing.Size(168, 38);
            this.btnFermer.TabIndex = 2;
            this.btnFermer.Text = "Fermer";
            this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
            // 
            // labelVersion
            // 
            this.labelVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVersion.Location = new System.Drawing.Point(155, 16);
            this.labelVersion.Name = "labelVersion";
            this.helpProvider1.SetShowHelp(this.labelVersion, false);
            this.labelVersion.Size = new System.Drawing.Size(216, 16);
            this.labelVersion.TabIndex = 3;
            this.labelVersion.Text = "Viz'All - Version";
            this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // labelCopyright
            // 
            this.labelCopyright.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCopyright.Location = new System.Drawing.Point(155, 48);
            this.labelCopyright.Name = "labelCopyright";
            this.helpProvider1.SetShowHelp(this.labelCopyright, false);
            this.labelCopyright.Size = new System.Drawing.Size(216, 16);
            this.labelCopyright.TabIndex = 5;
            this.labelCopyright.Text = "Copyright (C) 2002";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelConception
            // 
            this.labelConception.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelConception.Location = new System.Drawing.Point(155, 80);
            this.labelConception.Name = "labelConception";
            this.helpProvider1.SetShowHelp(this.labelConception, false);
            this.labelConception.Size = new System.Drawing.Size(216, 16);
            this.labelConception.TabIndex = 6;
            this.labelConception.Text = "Conception Orvalis Logiciels";
            this.labelConception.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelClient
            // 
            this.labelClient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelClient.Location = new System.Drawing.Point(155, 112);
            this.labelClient.Name = "labelClient";
            this.helpProvider1.SetShowHelp(this.labelClient, false);
            this.labelClient.Size = new System.Drawing.Size(216, 16);
            this.labelClient.TabIndex = 7;
            this.labelClient.Text = "Client";
            this.labelClient.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AboutBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(385, 254);
            this.Controls.Add(this.labelClient);
            this.Controls.Add(this.labelConception);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.imageTalteNex);
            this.Controls.Add(this.btnInternet1);
            this.Controls.Add(this.btnMail);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "Web_About.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "A propos de Viz'All";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutBox_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.imageTalteNex)).EndInit();
            this.ResumeLayout(false);
        }
	}
}
