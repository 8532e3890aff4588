/*
 * The caller passes the current text, which may be empty for a new description, and reads
 * m_strNewNom only after OK. Cancel leaves it at the text passed in.
 */
using System;
using System.Windows.Forms;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Asks for the text of a description: a new one typed for a group of Descriptions, or the
	/// new wording of an existing one. m_strNewNom holds the text once OK is pressed; OK stays
	/// disabled while the box is empty.
	/// </summary>
	public class DescrModif : System.Windows.Forms.Form
	{
		public string m_strNewNom;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBoxDescr;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public DescrModif( string strTexte )
		{
			InitializeComponent();
			m_strNewNom = strTexte;
			this.textBoxDescr.Text = strTexte;
			// strTexte must not be null, since Trim is called on it, and whitespace alone counts
			// as empty.
			this.btnOk.Enabled = strTexte.Trim().Length > 0;
		}

		private void textBoxDescr_TextChanged( object sender, EventArgs e )
		{
			this.btnOk.Enabled = this.textBoxDescr.Text.Trim().Length > 0;
		}

		private void btnOk_Click( object sender, EventArgs e )
		{
			// The text is stored trimmed, so "  Mur  " becomes "Mur".
			m_strNewNom = this.textBoxDescr.Text.Trim();
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxDescr = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Description :";
			//
			// textBoxDescr
			//
			this.textBoxDescr.Location = new System.Drawing.Point(15, 35);
			this.textBoxDescr.Name = "textBoxDescr";
			this.textBoxDescr.Size = new System.Drawing.Size(330, 20);
			this.textBoxDescr.TabIndex = 0;
			this.textBoxDescr.TextChanged += new System.EventHandler(this.textBoxDescr_TextChanged);
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(90, 70);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 25);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(190, 70);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Annuler";
			//
			// DescrModif
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 108);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBoxDescr);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DescrModif";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Description";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
