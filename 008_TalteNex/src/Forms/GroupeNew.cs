/*
 * The three collections are parallel lists with one entry per group: its name, its image index and
 * its extensions wrapped in commas. On OK the XML file is loaded, and the group is found by name
 * ignoring case, or created. The extension is appended and the file saved, then the matching
 * collection entries are updated so the caller sees the change without reloading. Any exception
 * goes to FormPrincipale.GererException and leaves the dialog open.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Commun;

namespace TalteNex.Forms
{
	/// <summary>
	/// Asked by FichiersLies when a file's extension belongs to no group of linked files: the
	/// user puts the extension into an existing group or names a new one. OK records it in the
	/// GROUPE_INFOS of Config\Viza.xml (the file TreeProjet.InitialiserTypesFichiersLiesXml reads)
	/// and in the three collections; m_strGroupe is then the group, else "".
	/// </summary>
	public class GroupeNew : System.Windows.Forms.Form
	{
		public string m_strGroupe = "";

		private readonly string m_strExt;
		private readonly StringCollection m_collecGroupe;
		private readonly StringCollection m_collecImage;
		private readonly StringCollection m_collecExt;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonExistant;
		private System.Windows.Forms.ComboBox comboBoxGroupe;
		private System.Windows.Forms.RadioButton radioButtonNouveau;
		private System.Windows.Forms.TextBox textBoxGroupe;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The collections are stored, not copied, so btnOk_Click changes the caller's lists.
		/// "Existing group" is only offered when there is at least one group.
		/// </summary>
		public GroupeNew( string strNomFichier, ref StringCollection collecOrdreGroupe, ref StringCollection collecOrdreImage, ref StringCollection collecOrdreExt )
		{
			InitializeComponent();
			m_collecGroupe = collecOrdreGroupe;
			m_collecImage = collecOrdreImage;
			m_collecExt = collecOrdreExt;
			string strExt = Path.GetExtension( strNomFichier );
			// The extension is kept without its dot and in lower case, so "Plan.DWG" gives "dwg".
			// A name without an extension gives "", and OK then does nothing.
			m_strExt = strExt.Length > 0 ? strExt.Substring( 1 ).ToLower() : "";
			this.label1.Text = string.Format( "Groupe des fichiers \"{0}\" ({1}) :", strNomFichier, m_strExt );
			foreach( string strGroupe in m_collecGroupe )
				this.comboBoxGroupe.Items.Add( strGroupe );
			if( this.comboBoxGroupe.Items.Count > 0 )
			{
				this.comboBoxGroupe.SelectedIndex = 0;
				this.radioButtonExistant.Checked = true;
			}
			else
			{
				this.radioButtonExistant.Enabled = false;
				this.radioButtonNouveau.Checked = true;
			}
			// Called once by hand to set the combo and text box enabling from the radio chosen
			// above. The handler ignores its arguments, so nulls are fine.
			radioButton_CheckedChanged( null, null );
		}

		private void radioButton_CheckedChanged( object sender, EventArgs e )
		{
			this.comboBoxGroupe.Enabled = this.radioButtonExistant.Checked;
			this.textBoxGroupe.Enabled = this.radioButtonNouveau.Checked;
		}

		private void btnOk_Click( object sender, EventArgs e )
		{
			// An empty group name or a missing extension returns silently, leaving the dialog
			// open.
			string strGroupe = this.radioButtonExistant.Checked ? (string)this.comboBoxGroupe.SelectedItem : this.textBoxGroupe.Text.Trim();
			if( string.IsNullOrEmpty( strGroupe ) || m_strExt.Length == 0 )
				return;
			try
			{
				string strFichierXml = FormPrincipale.GetAllUsersPath( true ) + @"\Config\Viza.xml";
				XmlDocument dom = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while loading.
				dom.XmlResolver = null;
				dom.Load( strFichierXml );
				XmlNode racine = dom.SelectSingleNode( "PARAMETRES" );
				XmlNode groupes = dom.SelectSingleNode( "PARAMETRES/GROUPE_INFOS" );
				if( groupes == null )
					groupes = racine.AppendChild( dom.CreateElement( "GROUPE_INFOS" ) );
				XmlElement groupe = null;
				// The loop does not stop at a match, so if several groups match ignoring case, the
				// last one is used. The same holds for the collection search below.
				foreach( XmlNode xGrp in groupes.SelectNodes( "GROUPE" ) )
				{
					XmlAttribute nom = xGrp.Attributes["NOM"];
					if( nom != null && FormPrincipale.CompareNoCase( nom.Value, strGroupe ) )
						groupe = (XmlElement)xGrp;
				}
				// The XML file and the collections are searched separately, so a group present in
				// only one of them is added to the other.
				int iIndex = -1;
				for( int i = 0; i < m_collecGroupe.Count; i++ )
					if( FormPrincipale.CompareNoCase( m_collecGroupe[i], strGroupe ) )
						iIndex = i;
				if( groupe == null )
				{
					groupe = dom.CreateElement( "GROUPE" );
					groupe.SetAttribute( "NOM", strGroupe );
					groupe.SetAttribute( "EXT", m_strExt );
					// New groups get image "7", in the file and in the collection alike.
					groupe.SetAttribute( "IMG", "7" );
					groupes.AppendChild( groupe );
				}
				else
				{
					string strExts = groupe.GetAttribute( "EXT" );
					// For example, EXT "doc,docx" becomes "doc,docx,odt".
					groupe.SetAttribute( "EXT", strExts.Length > 0 ? strExts + "," + m_strExt : m_strExt );
				}
				// The file is saved before the collections change, so if Save throws they stay
				// untouched.
				dom.Save( strFichierXml );
				if( iIndex < 0 )
				{
					m_collecGroupe.Add( strGroupe );
					m_collecImage.Add( "7" );
					// Each extension stays enclosed in commas: a new group gets ",odt,", and
					// appending to ",doc," gives ",doc,odt,".
					m_collecExt.Add( "," + m_strExt + "," );
				}
				else
					m_collecExt[iIndex] += m_strExt + ",";
				m_strGroupe = strGroupe;
				this.DialogResult = DialogResult.OK;
			}
			catch( Exception exc )
			{
				FormPrincipale.GererException( exc );
			}
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonExistant = new System.Windows.Forms.RadioButton();
			this.comboBoxGroupe = new System.Windows.Forms.ComboBox();
			this.radioButtonNouveau = new System.Windows.Forms.RadioButton();
			this.textBoxGroupe = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 14);
			this.label1.Name = "label1";
			//
			// radioButtonExistant
			//
			this.radioButtonExistant.AutoSize = true;
			this.radioButtonExistant.Location = new System.Drawing.Point(20, 42);
			this.radioButtonExistant.Name = "radioButtonExistant";
			this.radioButtonExistant.TabIndex = 0;
			this.radioButtonExistant.Text = "Groupe existant :";
			this.radioButtonExistant.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			//
			// comboBoxGroupe
			//
			this.comboBoxGroupe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroupe.Location = new System.Drawing.Point(150, 40);
			this.comboBoxGroupe.Name = "comboBoxGroupe";
			this.comboBoxGroupe.Size = new System.Drawing.Size(190, 21);
			this.comboBoxGroupe.TabIndex = 1;
			//
			// radioButtonNouveau
			//
			this.radioButtonNouveau.AutoSize = true;
			this.radioButtonNouveau.Location = new System.Drawing.Point(20, 72);
			this.radioButtonNouveau.Name = "radioButtonNouveau";
			this.radioButtonNouveau.TabIndex = 2;
			this.radioButtonNouveau.Text = "Nouveau groupe :";
			this.radioButtonNouveau.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			//
			// textBoxGroupe
			//
			this.textBoxGroupe.Location = new System.Drawing.Point(150, 70);
			this.textBoxGroupe.Name = "textBoxGroupe";
			this.textBoxGroupe.Size = new System.Drawing.Size(190, 20);
			this.textBoxGroupe.TabIndex = 3;
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(90, 108);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 25);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(190, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Annuler";
			//
			// GroupeNew
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 146);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.radioButtonExistant);
			this.Controls.Add(this.comboBoxGroupe);
			this.Controls.Add(this.radioButtonNouveau);
			this.Controls.Add(this.textBoxGroupe);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GroupeNew";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Groupe de fichiers";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
