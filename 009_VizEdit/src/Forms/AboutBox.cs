using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace VizEdit.Forms
{
	/// <summary>
	/// About box of Viz'Edit, laid out as TalteNex's: version and copyright read from the
	/// assembly, the web site and mail buttons, and a close button.
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnInternet1;
		private System.Windows.Forms.Button btnMail;
		private System.Windows.Forms.Button btnFermer;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Label labelConception;
		private System.ComponentModel.Container components = null;

		public AboutBox()
		{
			InitializeComponent();

			Version ver = Assembly.GetExecutingAssembly().GetName().Version;
			labelVersion.Text += String.Format(" {0}.{1} ({2} - {3})", ver.Major, ver.Minor, ver.Build, ver.Revision);

			object[] tabCopyR = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
			if (tabCopyR.Length > 0 && ((AssemblyCopyrightAttribute)tabCopyR[0]).Copyright != "")
			{
				labelCopyright.Text = ((AssemblyCopyrightAttribute)tabCopyR[0]).Copyright;
			}
		}

		private void AboutBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview lets the form receive these key presses before the focused control does,
			// so both keys close the dialog from any button.
			if (e.KeyChar == Convert.ToChar(Keys.Escape) || e.KeyChar == Convert.ToChar(Keys.Return))
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void btnFermer_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void btnInternet1_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.editeur-logiciel.example/");
		}

		private void btnMail_Click(object sender, EventArgs e)
		{
			Process.Start("mailto:support@editeur-logiciel.example");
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
			this.btnInternet1 = new System.Windows.Forms.Button();
			this.btnMail = new System.Windows.Forms.Button();
			this.btnFermer = new System.Windows.Forms.Button();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.labelConception = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnInternet1
			// 
			this.btnInternet1.Location = new System.Drawing.Point(16, 120);
			this.btnInternet1.Name = "btnInternet1";
			this.btnInternet1.Size = new System.Drawing.Size(168, 40);
			this.btnInternet1.TabIndex = 0;
			this.btnInternet1.Text = "Accueil Viz'Edit";
			this.btnInternet1.Click += new System.EventHandler(this.btnInternet1_Click);
			// 
			// btnMail
			// 
			this.btnMail.Location = new System.Drawing.Point(203, 120);
			this.btnMail.Name = "btnMail";
			this.btnMail.Size = new System.Drawing.Size(168, 40);
			this.btnMail.TabIndex = 1;
			this.btnMail.Text = "E-mail Viz'Edit";
			this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
			// 
			// btnFermer
			// 
			this.btnFermer.Location = new System.Drawing.Point(108, 176);
			this.btnFermer.Name = "btnFermer";
			this.btnFermer.Size = new System.Drawing.Size(168, 38);
			this.btnFermer.TabIndex = 2;
			this.btnFermer.Text = "Fermer";
			this.btnFermer.Click += new System.EventHandler(this.btnFermer_Click);
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 16);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(355, 16);
			this.labelVersion.TabIndex = 3;
			this.labelVersion.Text = "Viz'Edit - Version";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point(16, 48);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(355, 16);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "Copyright (C) 2002";
			this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelConception
			// 
			this.labelConception.Location = new System.Drawing.Point(16, 80);
			this.labelConception.Name = "labelConception";
			this.labelConception.Size = new System.Drawing.Size(355, 16);
			this.labelConception.TabIndex = 5;
			this.labelConception.Text = "Conception Orvalis Logiciels";
			this.labelConception.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// AboutBox
			// 
			this.ClientSize = new System.Drawing.Size(385, 230);
			this.Controls.Add(this.labelConception);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.btnFermer);
			this.Controls.Add(this.btnInternet1);
			this.Controls.Add(this.btnMail);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A propos de Viz'Edit";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AboutBox_KeyPress);
			this.ResumeLayout(false);
		}
	}
}
