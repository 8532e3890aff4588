/*
 * Shows a print preview of a given PrintDocument with zoom, scale, title-block and text-height
 * options, each stored in the "Print" section of FormPrincipale.M_iniParam. The constructor reads
 * the stored values, clamps or matches them to the controls, and lists the .car files of the
 * shared Config folder. While it runs, m_bInit is true, so the change handlers fired by that setup
 * still store values but skip refreshing the preview. Afterwards the option handlers write their
 * setting and call InvalidatePreview so the preview is redrawn. Printing goes through a
 * PrintDialog and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms
{
	/// <summary>
	/// Summary description for PrintPreview.
	/// </summary>
	public class PrintPreview : System.Windows.Forms.Form
	{
		/// <summary>
		/// True only while the constructor sets controls, so handlers triggered by that setup skip
		/// InvalidatePreview and the title-block dialog.
		/// </summary>
		readonly bool m_bInit;
		/// <summary>
		/// Net count of zoom-in clicks since the last auto zoom; zoom-out is allowed only while it
		/// is above zero.
		/// </summary>
		int m_iNbClicZoom;

		private System.Windows.Forms.Button btnImprimer;
		private System.Windows.Forms.Button btnZoomPlus;
		private System.Windows.Forms.Button btnZoomMoins;
		private System.Windows.Forms.Button btnFermer;
		private System.Windows.Forms.PrintPreviewControl printPreviewControl;
		private System.Windows.Forms.Button btnConfig;
		private System.Windows.Forms.CheckBox checkEchelle;
		private System.Windows.Forms.CheckBox checkCartouche;
        private IntComboBox comboEchelle;
		private ComboBox comboCartouche;
		private System.Windows.Forms.Button btnParametres;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private HelpProvider helpProvider1;
		private Label label1;
		private ValidatedNumericEdit textBoxPourcentageTexte;
		private Label label2;

		public PrintPreview(string strName, PrintDocument leDoc)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_bInit = true;

			this.printPreviewControl.Document = leDoc;
			this.printPreviewControl.AutoZoom = true;
			
			this.Text += " " + strName;
			this.textBoxPourcentageTexte.SetInputType(NumericEdit.NumericEditType.Integer);
			int iPourcentHauteurtexte = FormPrincipale.M_iniParam.GetValue("Print", "PourcentHauteurtexte", 100);
			// Keeps the stored percentage within 1..1000, e.g. 0 becomes 1 and 1500 becomes 1000.
			if(iPourcentHauteurtexte < 1)
				iPourcentHauteurtexte = 1;
			else if(iPourcentHauteurtexte > 1000)
				iPourcentHauteurtexte = 1000;
			this.textBoxPourcentageTexte.Text = iPourcentHauteurtexte.ToString();

			int iValEchelle = FormPrincipale.M_iniParam.GetValue("Print", "Echelle", 0);
			// Zero or below means no scale, which is what checkEchelle_CheckedChanged stores when
			// unchecked.
			if(iValEchelle <= 0)
			{
				this.checkEchelle.Checked = false;
				this.comboEchelle.Enabled = false;
			}
			else
			{
				this.checkEchelle.Checked = true;
				this.comboEchelle.Enabled = true;

				// The four preset values map to the combo's item order; any other positive value
				// is shown as typed text.
				if(iValEchelle == 100)
					this.comboEchelle.SelectedIndex = 0;
				else if(iValEchelle == 50)
					this.comboEchelle.SelectedIndex = 1;
				else if(iValEchelle == 20)
					this.comboEchelle.SelectedIndex = 2;
				else if(iValEchelle == 10)
					this.comboEchelle.SelectedIndex = 3;
				else
					this.comboEchelle.Text = iValEchelle.ToString();

				// Setting Checked above ran checkEchelle_CheckedChanged, which stored the scale
				// read from the combo before the selection was made; this call stores the selected
				// or typed value again and refreshes the preview.
				comboEchelle_Leave(null, null);
			}

			string szValCartouche = FormPrincipale.M_iniParam.GetValue("Print", "Cartouche", "");
			// The stored value is a full path built by GetValeurCartouche, so only the file name
			// after the last backslash is matched against the list, e.g. "dir\x.car" gives
			// "x.car".
			int iPos = szValCartouche.LastIndexOf('\\');
			if(iPos >= 0)
				szValCartouche = szValCartouche.Substring(iPos+1);

			bool bActiveCartouche = false;
			try
			{
				DirectoryInfo di = new DirectoryInfo(FormPrincipale.GetAllUsersPath(true) + "\\Config");
				FileInfo[] afi = di.GetFiles("*.car");
				if(afi.Length > 0)
				{
					foreach(FileInfo fi in afi)
						comboCartouche.Items.Add(fi.Name);
					int iIndex = comboCartouche.FindStringExact(szValCartouche);
					if(iIndex > -1)
					{
						// Fires comboCartouche_SelectedIndexChanged, which stores the path but,
						// with m_bInit set, opens no dialog.
						comboCartouche.SelectedIndex = iIndex;
						bActiveCartouche = true;
					}
				}
				else
					checkCartouche.Enabled = false;
			}
			catch(Exception ex)
			{
				FormPrincipale.GererException(ex);
			}
			comboCartouche.Enabled = bActiveCartouche;
			checkCartouche.Checked = bActiveCartouche;
			btnParametres.Enabled = bActiveCartouche && comboCartouche.SelectedIndex > -1;

			this.btnZoomMoins.Enabled = false;

			m_bInit = false;
			m_iNbClicZoom = 0;

			btnFermer.Focus();
		}

		int GetValeurEchelle ()
		{
			// Empty or non-numeric text yields 0, which reads back as "no scale".
			int iVal = 0;
			if(comboEchelle.Text.Length > 0)
				int.TryParse(comboEchelle.Text, out iVal);
			return iVal;
		}

		private void checkEchelle_CheckedChanged(object sender, System.EventArgs e)
		{
			long iVal = 0;
			if(checkEchelle.Checked)
			{
				this.comboEchelle.Enabled = true;
				iVal = GetValeurEchelle();

				this.comboEchelle.Focus();
			}
			else
				this.comboEchelle.Enabled = false;

			FormPrincipale.M_iniParam.SetValue("Print", "Echelle", iVal);
			if(!m_bInit)
				this.printPreviewControl.InvalidatePreview();
		}
		private void comboEchelle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			FormPrincipale.M_iniParam.SetValue("Print", "Echelle", GetValeurEchelle());
			if(!m_bInit)
				this.printPreviewControl.InvalidatePreview();
		}
		private void comboEchelle_Leave(object bidon1, System.EventArgs bidon2)
		{
			FormPrincipale.M_iniParam.SetValue("Print", "Echelle", GetValeurEchelle());
			this.printPreviewControl.InvalidatePreview();
		}

		string GetValeurCartouche()
		{
			if(comboCartouche.Text.Length > 0)
				return FormPrincipale.GetAllUsersPath(true) + "\\Config\\" + comboCartouche.Text;
			return "";
		}

		bool MajParametresCartouche ()
		{
			string szNomCarto = GetValeurCartouche();
			if(szNomCarto != "")
			{
				int x = PointToScreen(btnZoomMoins.Location).X + btnZoomMoins.Width / 2;
				int y = PointToScreen(btnZoomMoins.Location).Y + btnZoomMoins.Height;
				// Positions the parameters dialog at the horizontal centre of the Zoom - button,
				// just below it, in screen coordinates; returns true only when the dialog reports
				// a change.
				if(FormPrincipale.PontTalteNex.DialogueParametresCartouche(szNomCarto, x, y))
					return true;
			}
			return false;
		}
		private void btnParametres_Click(object sender, System.EventArgs e)
		{
			if(MajParametresCartouche())
				printPreviewControl.InvalidatePreview();
		}
		private void checkCartouche_CheckedChanged(object sender, System.EventArgs e)
		{
			this.comboCartouche.Enabled = checkCartouche.Checked;

			// With no file chosen the list is dropped open and the refresh is deferred until a
			// selection raises comboCartouche_SelectedIndexChanged.
			bool bDroppedDown = false;
			string szVal = "";
			if(checkCartouche.Checked)
			{
				szVal = GetValeurCartouche();
				if(szVal == "")
				{
					comboCartouche.DroppedDown = true;
					btnParametres.Enabled = false;
					bDroppedDown = true;
				}
				else
					btnParametres.Enabled = true;

				comboCartouche.Focus();
			}
			else
			{
				btnParametres.Enabled = false;
			}
			// An unchecked box or empty selection stores an empty string, which the constructor
			// then matches to no item.
			FormPrincipale.M_iniParam.SetValue("Print", "Cartouche", szVal);
			if(!m_bInit && !bDroppedDown)
				printPreviewControl.InvalidatePreview();
		}
		private void comboCartouche_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each user selection opens the parameters dialog for the new file before it is
			// stored.
			if(!m_bInit)
				MajParametresCartouche();

			string szVal = GetValeurCartouche();
			btnParametres.Enabled = szVal != "";

			FormPrincipale.M_iniParam.SetValue("Print", "Cartouche", szVal);
			if(!m_bInit)
				printPreviewControl.InvalidatePreview();
		}
		private void btnZoomPlus_Click(object sender, System.EventArgs e)
		{
			// Each click doubles the zoom, e.g. 0.5 becomes 1.0 then 2.0; two Zoom - clicks return
			// to 0.5 and disable the button.
			printPreviewControl.Zoom *= 2;
			m_iNbClicZoom++;
			btnZoomMoins.Enabled = true;
		}
		private void btnZoomMoins_Click(object sender, System.EventArgs e)
		{
			printPreviewControl.Zoom /= 2;
			m_iNbClicZoom--;
			if(m_iNbClicZoom < 1)
			{
				m_iNbClicZoom = 0;
				this.btnZoomMoins.Enabled = false;
			}
		}
		private void textBoxPourcentageTexte_Validated(object sender, System.EventArgs e)
		{
			// Values that GetValue rejects are neither stored nor previewed; accepted ones get the
			// same 1..1000 clamp as the constructor.
			if(textBoxPourcentageTexte.GetValue(out int iPourcentHauteurtexte))
			{
				if(iPourcentHauteurtexte < 1)
					iPourcentHauteurtexte = 1;
				else if(iPourcentHauteurtexte > 1000)
					iPourcentHauteurtexte = 1000;
				FormPrincipale.M_iniParam.SetValue("Print", "PourcentHauteurtexte", iPourcentHauteurtexte);
				this.printPreviewControl.InvalidatePreview();
			}
		}
		private void PrintPreview_Resize(object sender, System.EventArgs e)
		{
			// Resizing returns to automatic fit, so the zoom-in count is reset and zoom-out
			// disabled.
			this.printPreviewControl.AutoZoom = true;
			m_iNbClicZoom = 0;
			this.btnZoomMoins.Enabled = false;
		}
		private void btnConfig_Click(object sender, System.EventArgs e)
		{
			// The configuration dialog is available only when the owner is a FormPrincipale.
			FormPrincipale form = Owner as FormPrincipale;
			if(form != null && form.DialogueConfiguration(printPreviewControl.Document))
				this.printPreviewControl.InvalidatePreview();
		}
		private void btnImprimer_Click(object sender, System.EventArgs e)
		{
			if(printPreviewControl.Document != null)
			{
				using(PrintDialog pd = new PrintDialog())
				{
					pd.Document = printPreviewControl.Document;
					pd.UseEXDialog = true;
					// Cancelling the dialog keeps the preview open; printing or having no document
					// closes it.
					if(pd.ShowDialog() == DialogResult.Cancel)
						return;
					printPreviewControl.Document.Print();
				}
			}
			Close();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnImprimer = new System.Windows.Forms.Button();
            this.btnZoomPlus = new System.Windows.Forms.Button();
            this.btnZoomMoins = new System.Windows.Forms.Button();
            this.btnFermer = new System.Windows.Forms.Button();
            this.printPreviewControl = new System.Windows.Forms.PrintPreviewControl();
            this.btnConfig = new System.Windows.Forms.Button();
            this.checkEchelle = new System.Windows.Forms.CheckBox();
            this.checkCartouche = new System.Windows.Forms.CheckBox();
            this.comboCartouche = new System.Windows.Forms.ComboBox();
            this.btnParametres = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPourcentageTexte = new Commun.XD2Components.Controls.ValidatedNumericEdit();
            this.comboEchelle = new TalteNex.Forms.IntComboBox();
            this.SuspendLayout();
            // 
            // btnImprimer
            // 
            this.btnImprimer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnImprimer.Location = new System.Drawing.Point(6, 6);
            this.btnImprimer.Name = "btnImprimer";
            this.helpProvider1.SetShowHelp(this.btnImprimer, false);
            this.btnImprimer.Size = new System.Drawing.Size(78, 24);
            this.btnImprimer.TabIndex = 0;
            this.btnImprimer.Text = "Imprimer...";
            this.btnImprimer.Click += new System.EventHandler(this.btnImprimer_Click);
            // 
            // btnZoomPlus
            // 
            this.btnZoomPlus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnZoomPlus.Location = new System.Drawing.Point(174, 6);
            this.btnZoomPlus.Name = "btnZoomPlus";
            this.helpProvider1.SetShowHelp(this.btnZoomPlus, false);
            this.btnZoomPlus.Size = new System.Drawing.Size(78, 24);
            this.btnZoomPlus.TabIndex = 2;
            this.btnZoomPlus.Text = "Zoom +";
            this.btnZoomPlus.Click += new System.EventHandler(this.btnZoomPlus_Click);
            // 
            // btnZoomMoins
            // 
            this.btnZoomMoins.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnZoomMoins.Location = new System.Drawing.Point(258, 6);
            this.btnZoomMoins.Name = "btnZoomMoins";
            this.helpProvider1.SetShowHelp(this.btnZoomMoins, false);
            this.btnZoomMoins.Size = new System.Drawing.Size(78, 24);
            this.btnZoomMoins.TabIndex = 3;
            this.btnZoomMoins.Text = "Zoom -";
            this.btnZoomMoins.Click += new System.EventHandler(this.btnZoomMoins_Click);
            // 
            // btnFermer
            // 
            this.btnFermer.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnFermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnFermer.Location = new System.Drawing.Point(932, 6);
            this.btnFermer.Name = "btnFermer";
            this.helpProvider1.SetShowHelp(this.btnFermer, false);
            this.btnFermer.Size = new System.Drawing.Size(78, 24);
            this.btnFermer.TabIndex = 8;
            this.btnFermer.Text = "Fermer";
            // 
            // printPreviewControl
            // 
            this.printPreviewControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.printPreviewControl.AutoZoom = false;
            this.printPreviewControl.Location = new System.Drawing.Point(0, 36);
            this.printPreviewControl.Name = "printPreviewControl";
            this.helpProvider1.SetShowHelp(this.printPreviewControl, false);
            this.printPreviewControl.Size = new System.Drawing.Size(1165, 416);
            this.printPreviewControl.TabIndex = 9;
            this.printPreviewControl.Zoom = 0.5;
            // 
            // btnConfig
            // 
            this.btnConfig.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConfig.Location = new System.Drawing.Point(90, 6);
            this.btnConfig.Name = "btnConfig";
            this.helpProvider1.SetShowHelp(this.btnConfig, false);
            this.btnConfig.Size = new System.Drawing.Size(78, 24);
            this.btnConfig.TabIndex = 1;
            this.btnConfig.Text = "Configurer...";
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // checkEchelle
            // 
            this.checkEchelle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkEchelle.Location = new System.Drawing.Point(348, 9);
            this.checkEchelle.Name = "checkEchelle";
            this.helpProvider1.SetShowHelp(this.checkEchelle, false);
            this.checkEchelle.Size = new System.Drawing.Size(84, 18);
            this.checkEchelle.TabIndex = 4;
            this.checkEchelle.Text = "Echelle : 1/";
            this.checkEchelle.CheckedChanged += new System.EventHandler(this.checkEchelle_CheckedChanged);
            // 
            // checkCartouche
            // 
            this.checkCartouche.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkCartouche.Location = new System.Drawing.Point(510, 9);
            this.checkCartouche.Name = "checkCartouche";
            this.helpProvider1.SetShowHelp(this.checkCartouche, false);
            this.checkCartouche.Size = new System.Drawing.Size(84, 18);
            this.checkCartouche.TabIndex = 6;
            this.checkCartouche.Text = "Cartouche :";
            this.checkCartouche.CheckedChanged += new System.EventHandler(this.checkCartouche_CheckedChanged);
            // 
            // comboCartouche
            // 
            this.comboCartouche.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCartouche.ItemHeight = 13;
            this.comboCartouche.Location = new System.Drawing.Point(594, 8);
            this.comboCartouche.Name = "comboCartouche";
            this.helpProvider1.SetShowHelp(this.comboCartouche, false);
            this.comboCartouche.Size = new System.Drawing.Size(102, 21);
            this.comboCartouche.TabIndex = 7;
            this.comboCartouche.SelectedIndexChanged += new System.EventHandler(this.comboCartouche_SelectedIndexChanged);
            // 
            // btnParametres
            // 
            this.btnParametres.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnParametres.Location = new System.Drawing.Point(696, 6);
            this.btnParametres.Name = "btnParametres";
            this.helpProvider1.SetShowHelp(this.btnParametres, false);
            this.btnParametres.Size = new System.Drawing.Size(80, 24);
            this.btnParametres.TabIndex = 10;
            this.btnParametres.Text = "Paramètres...";
            this.btnParametres.Click += new System.EventHandler(this.btnParametres_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(782, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Hauteur texte :";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(899, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "%";
            // 
            // textBoxPourcentageTexte
            // 
            this.textBoxPourcentageTexte.Location = new System.Drawing.Point(862, 8);
            this.textBoxPourcentageTexte.Name = "textBoxPourcentageTexte";
            this.textBoxPourcentageTexte.Size = new System.Drawing.Size(34, 20);
            this.textBoxPourcentageTexte.TabIndex = 12;
            this.textBoxPourcentageTexte.Validated += new System.EventHandler(this.textBoxPourcentageTexte_Validated);
            // 
            // comboEchelle
            // 
            this.comboEchelle.ItemHeight = 13;
            this.comboEchelle.Items.AddRange(new object[] {
            "100",
            "50",
            "20",
            "10"});
            this.comboEchelle.Location = new System.Drawing.Point(432, 6);
            this.comboEchelle.Name = "comboEchelle";
            this.helpProvider1.SetShowHelp(this.comboEchelle, false);
            this.comboEchelle.Size = new System.Drawing.Size(60, 21);
            this.comboEchelle.TabIndex = 5;
            this.comboEchelle.SelectedIndexChanged += new System.EventHandler(this.comboEchelle_SelectedIndexChanged);
            this.comboEchelle.Leave += new System.EventHandler(this.comboEchelle_Leave);
            // 
            // PrintPreview
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnFermer;
            this.ClientSize = new System.Drawing.Size(1165, 452);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxPourcentageTexte);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnParametres);
            this.Controls.Add(this.comboCartouche);
            this.Controls.Add(this.comboEchelle);
            this.Controls.Add(this.checkCartouche);
            this.Controls.Add(this.checkEchelle);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.printPreviewControl);
            this.Controls.Add(this.btnFermer);
            this.Controls.Add(this.btnZoomMoins);
            this.Controls.Add(this.btnZoomPlus);
            this.Controls.Add(this.btnImprimer);
            this.helpProvider1.SetHelpKeyword(this, "Web_Imprimer.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintPreview";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Aperçu avant impression de ";
            this.Resize += new System.EventHandler(this.PrintPreview_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
