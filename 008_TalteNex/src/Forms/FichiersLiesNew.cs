/*
 * The name typed and the kind picked combine into the file name. On OK the name is checked, the
 * Fichier folder under the data directory is created if needed, an existing file is refused, and
 * the kind's initial content is written before closing with OK. File system errors go to
 * FormPrincipale.GererException, and the dialog stays open with m_strFichier unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Creates a new, empty document in the project's Fichier folder (where FichiersLies copies
	/// the files it links) for FichiersLies to link and open. m_strFichier is the full path of the
	/// file created on OK, or "" when nothing was created.
	/// </summary>
	public class FichiersLiesNew : System.Windows.Forms.Form
	{
		public string m_strFichier = "";

		/// <summary>
		/// Kinds offered, whose empty content is a valid document: extension and first content.
		/// </summary>
		private static readonly string[,] s_types = { { "txt", "" }, { "rtf", "{\\rtf1}" }, { "csv", "" } };

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxNom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public FichiersLiesNew()
		{
			InitializeComponent();
			for (int i = 0; i < s_types.GetLength(0); i++)
				this.comboBoxType.Items.Add(s_types[i, 0]);
			// Items are added in s_types order, so SelectedIndex indexes s_types directly when
			// building the name and the content.
			this.comboBoxType.SelectedIndex = 0;
			this.btnOk.Enabled = false;
		}

		private void textBoxNom_TextChanged(object sender, EventArgs e)
		{
			this.btnOk.Enabled = this.textBoxNom.Text.Trim().Length > 0;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			string strNom = this.textBoxNom.Text.Trim();
			// Names with path separators or other invalid characters are refused, so the file can
			// only land in the Fichier folder. The dialog stays open.
			if (strNom.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || strNom.IndexOf('\\') >= 0)
			{
				FormPrincipale.ShowMessage("Le nom du fichier contient des caractères interdits.");
				return;
			}
			try
			{
				string strRep = Path.Combine(FormPrincipale.PontTalteNex.RepertoireDonnees(), "Fichier");
				if (!Directory.Exists(strRep))
					Directory.CreateDirectory(strRep);
				// For example, "Notes" with "rtf" gives <data directory>\Fichier\Notes.rtf.
				string strFichier = Path.Combine(strRep, strNom + "." + s_types[this.comboBoxType.SelectedIndex, 0]);
				// An existing file is never overwritten. The message is shown and the dialog stays
				// open.
				if (File.Exists(strFichier))
				{
					FormPrincipale.ShowMessage("Ce fichier existe déjà.");
					return;
				}
				File.WriteAllText(strFichier, s_types[this.comboBoxType.SelectedIndex, 1]);
				m_strFichier = strFichier;
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception exc)
			{
				FormPrincipale.GererException(exc);
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxNom = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Text = "Nom du fichier :";
			//
			// textBoxNom
			//
			this.textBoxNom.Location = new System.Drawing.Point(110, 15);
			this.textBoxNom.Name = "textBoxNom";
			this.textBoxNom.Size = new System.Drawing.Size(230, 20);
			this.textBoxNom.TabIndex = 0;
			this.textBoxNom.TextChanged += new System.EventHandler(this.textBoxNom_TextChanged);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Name = "label2";
			this.label2.Text = "Type :";
			//
			// comboBoxType
			//
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(110, 47);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(80, 21);
			this.comboBoxType.TabIndex = 1;
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(90, 86);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 25);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(190, 86);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Annuler";
			//
			// FichiersLiesNew
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 124);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxNom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FichiersLiesNew";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nouveau fichier";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
