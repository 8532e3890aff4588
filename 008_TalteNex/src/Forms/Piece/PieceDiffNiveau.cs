/*
 * Lists other pieces with their base level relative to a reference piece, shown as a
 * blank/higher/lower label plus a non-negative magnitude. The user edits one row at a time and OK
 * writes absolute levels back through FormPrincipale.PontTalteNex. btnModifier_Click works as a
 * two-state switch: while m_bModifier is true it opens the editors for the selected row; otherwise
 * it commits them into the row text and records that row. Changing the selection, entering the
 * list and clicking OK all run the commit branch first when an edit is open. OK then rebuilds each
 * recorded row's signed difference from its text and adds the reference level back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.XD2Components.Controls;
using VizaLien;

namespace TalteNex.Forms.Piece
{
	public class PieceDiffNiveau : Form
	{
		#region Attributs privés
		/// <summary>
		/// Set by any commit; OK writes nothing when it is still false.
		/// </summary>
		private bool m_bChangement;
		/// <summary>
		/// The rows committed by an edit; OK writes back only these.
		/// </summary>
		private HashSet<ListViewItem> m_lstItemsModifies = new HashSet<ListViewItem>();
		private IntPtr m_dataPiece;
		/// <summary>
		/// Reference level, subtracted when rows are built and added back on OK.
		/// </summary>
		private double m_dNiveauBase;
		/// <summary>
		/// True when no edit is open (the button opens one); false while the editors are shown.
		/// </summary>
		private bool m_bModifier;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuler;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.Button btnModifier;
		private System.Windows.Forms.ColumnHeader columnHeaderPiece;
		private System.Windows.Forms.ColumnHeader columnHeaderPos;
		private System.Windows.Forms.ColumnHeader columnHeaderVal;
		private NumericEdit tbValeur;
		private System.Windows.Forms.RadioButton radioHaute;
		private System.Windows.Forms.Label labelPiece;
		private System.Windows.Forms.GroupBox groupBoxPos;
		private System.Windows.Forms.Label labelVal;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton radioIdem;
		private System.Windows.Forms.RadioButton radioBasse;
		private System.Windows.Forms.HelpProvider helpProvider1;
		#endregion

		#region Constructeur / destructeur
		public PieceDiffNiveau(IntPtr dataPiece, IntPtr[] tabAutresPieces)
		{
			InitializeComponent();

			m_dataPiece = dataPiece;
			m_dNiveauBase = FormPrincipale.PontTalteNex.GetNiveauBase(m_dataPiece);
			m_bModifier = true;

			labelPiece.Text = $"{labelPiece.Text} {FormPrincipale.PontTalteNex.GetTexte(m_dataPiece)}";

			foreach (IntPtr otherPtr in tabAutresPieces)
			{
				ListViewItem lsvItem = new ListViewItem();
				lsvItem.Text = FormPrincipale.PontTalteNex.GetTexte(otherPtr);
				double dBase = FormPrincipale.PontTalteNex.GetNiveauBase(otherPtr);
				// Differences within ±0.001 count as the same level. For example, 0.0004 shows a
				// blank position and a value of 0.
				dBase -= m_dNiveauBase;
				if (dBase >= 0.001)
					lsvItem.SubItems.Add(ResourceLoader.LoadString("IDS_HAUTE"));
				else if (dBase <= -0.001)
					lsvItem.SubItems.Add(ResourceLoader.LoadString("IDS_BASSE"));
				else
				{
					dBase = 0.0;
					lsvItem.SubItems.Add("");
				}
				// Only the magnitude is shown; the sign lives in the position text.
				lsvItem.SubItems.Add(Unites.GetNombreFormate(System.Math.Abs(dBase), VizaPont.enumTypeUnite.LONGUEUR, false));
				// The handle is kept on the row so OK can write back to that piece.
				lsvItem.Tag = (object)otherPtr;
				listView.Items.Add(lsvItem);
			}
			// The editor accepts positive doubles only; precision is reset from unit settings each
			// time an edit opens.
			tbValeur.SetChiffresApresVirgule(3);
			tbValeur.SetInputType(NumericEdit.NumericEditType.Double);
			tbValeur.SetIntervalValue(NumericEdit.IntervalEditType.Positive);
		}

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
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderPiece = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderPos = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderVal = new System.Windows.Forms.ColumnHeader();
			this.btnModifier = new System.Windows.Forms.Button();
			this.labelPiece = new System.Windows.Forms.Label();
			this.tbValeur = new NumericEdit();
			this.groupBoxPos = new System.Windows.Forms.GroupBox();
			this.radioBasse = new System.Windows.Forms.RadioButton();
			this.radioIdem = new System.Windows.Forms.RadioButton();
			this.radioHaute = new System.Windows.Forms.RadioButton();
			this.labelVal = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBoxPos.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point(180, 198);
			this.btnOk.Name = "btnOk";
			this.helpProvider1.SetShowHelp(this.btnOk, false);
			this.btnOk.Size = new System.Drawing.Size(72, 24);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnuler.Location = new System.Drawing.Point(300, 198);
			this.btnAnnuler.Name = "btnAnnuler";
			this.helpProvider1.SetShowHelp(this.btnAnnuler, false);
			this.btnAnnuler.Size = new System.Drawing.Size(72, 24);
			this.btnAnnuler.TabIndex = 5;
			this.btnAnnuler.Text = "Annuler";
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderPiece,
				this.columnHeaderPos,
				this.columnHeaderVal});
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point(6, 36);
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.helpProvider1.SetShowHelp(this.listView, false);
			this.listView.Size = new System.Drawing.Size(402, 144);
			this.listView.TabIndex = 0;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			this.listView.Enter += new System.EventHandler(this.listView_Enter);
			// 
			// columnHeaderPiece
			// 
			this.columnHeaderPiece.Text = "Pièce";
			this.columnHeaderPiece.Width = 203;
			// 
			// columnHeaderPos
			// 
			this.columnHeaderPos.Text = "Position";
			this.columnHeaderPos.Width = 93;
			// 
			// columnHeaderVal
			// 
			this.columnHeaderVal.Text = "Valeur";
			this.columnHeaderVal.Width = 89;
			// 
			// btnModifier
			// 
			this.btnModifier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModifier.Location = new System.Drawing.Point(420, 36);
			this.btnModifier.Name = "btnModifier";
			this.helpProvider1.SetShowHelp(this.btnModifier, false);
			this.btnModifier.Size = new System.Drawing.Size(126, 24);
			this.btnModifier.TabIndex = 1;
			this.btnModifier.Text = "Modifier";
			this.btnModifier.Click += new System.EventHandler(this.btnModifier_Click);
			// 
			// labelPiece
			// 
			this.labelPiece.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPiece.Location = new System.Drawing.Point(12, 12);
			this.labelPiece.Name = "labelPiece";
			this.helpProvider1.SetShowHelp(this.labelPiece, false);
			this.labelPiece.Size = new System.Drawing.Size(528, 12);
			this.labelPiece.TabIndex = 7;
			this.labelPiece.Text = "Différence de niveau par rapport à la pièce : ";
			// 
			// tbValeur
			// 
			this.tbValeur.Location = new System.Drawing.Point(480, 162);
			this.tbValeur.Name = "tbValeur";
			this.helpProvider1.SetShowHelp(this.tbValeur, false);
			this.tbValeur.Size = new System.Drawing.Size(66, 20);
			this.tbValeur.TabIndex = 3;
			this.tbValeur.Validated += new System.EventHandler(this.tbValeur_Validated);
			// 
			// groupBoxPos
			// 
			this.groupBoxPos.Controls.Add(this.radioBasse);
			this.groupBoxPos.Controls.Add(this.radioIdem);
			this.groupBoxPos.Controls.Add(this.radioHaute);
			this.groupBoxPos.Location = new System.Drawing.Point(420, 66);
			this.groupBoxPos.Name = "groupBoxPos";
			this.helpProvider1.SetShowHelp(this.groupBoxPos, false);
			this.groupBoxPos.Size = new System.Drawing.Size(126, 90);
			this.groupBoxPos.TabIndex = 2;
			this.groupBoxPos.TabStop = false;
			this.groupBoxPos.Text = "Position ";
			// 
			// radioBasse
			// 
			this.radioBasse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioBasse.Location = new System.Drawing.Point(18, 66);
			this.radioBasse.Name = "radioBasse";
			this.helpProvider1.SetShowHelp(this.radioBasse, false);
			this.radioBasse.Size = new System.Drawing.Size(98, 18);
			this.radioBasse.TabIndex = 2;
			this.radioBasse.Text = "Plus basse";
			// 
			// radioIdem
			// 
			this.radioIdem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioIdem.Location = new System.Drawing.Point(18, 42);
			this.radioIdem.Name = "radioIdem";
			this.helpProvider1.SetShowHelp(this.radioIdem, false);
			this.radioIdem.Size = new System.Drawing.Size(98, 18);
			this.radioIdem.TabIndex = 1;
			this.radioIdem.Text = "Même niveau";
			this.radioIdem.CheckedChanged += new System.EventHandler(this.radioIdem_CheckedChanged);
			// 
			// radioHaute
			// 
			this.radioHaute.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioHaute.Location = new System.Drawing.Point(18, 18);
			this.radioHaute.Name = "radioHaute";
			this.helpProvider1.SetShowHelp(this.radioHaute, false);
			this.radioHaute.Size = new System.Drawing.Size(98, 18);
			this.radioHaute.TabIndex = 0;
			this.radioHaute.Text = "Plus haute";
			// 
			// labelVal
			// 
			this.labelVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVal.Location = new System.Drawing.Point(414, 168);
			this.labelVal.Name = "labelVal";
			this.helpProvider1.SetShowHelp(this.labelVal, false);
			this.labelVal.Size = new System.Drawing.Size(60, 12);
			this.labelVal.TabIndex = 6;
			this.labelVal.Text = "Valeur :";
			this.labelVal.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// PieceDiffNiveau
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 238);
			this.Controls.Add(this.labelVal);
			this.Controls.Add(this.groupBoxPos);
			this.Controls.Add(this.labelPiece);
			this.Controls.Add(this.btnModifier);
			this.Controls.Add(this.tbValeur);
			this.Controls.Add(this.listView);
			this.Controls.Add(this.btnAnnuler);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "Web_DiffNiveau.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PieceDiffNiveau";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Différence de niveau";
			this.Load += new System.EventHandler(this.PieceDiffNiveau_Load);
			this.groupBoxPos.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Accesseurs
		#endregion

		#region Evènements
		private void PieceDiffNiveau_Load(object sender, System.EventArgs e)
		{
			listView.Columns[0].Width = listView.Width / 2;
			listView.Columns[1].Width = listView.Width / 4;
			// A width of -2 makes the last column fill the remaining width.
			listView.Columns[2].Width = -2;
			if (listView.Items.Count > 0)
				listView.Items[0].Selected = true;
			// The editors stay hidden until an edit is opened.
			tbValeur.Hide();
			groupBoxPos.Hide();
			labelVal.Hide();
			listView.Focus();
		}

		private ListViewItem GetFirstSelect()
		{
			// MultiSelect is off, so the first selected index is the only one; returns null when
			// nothing is selected.
			ListView.SelectedIndexCollection col = listView.SelectedIndices;
			if (col != null && col.Count > 0)
				return listView.Items[col[0]];
			return (null);
		}

		private void listView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs the commit branch while an edit is open, before updating the button state.
			if (!m_bModifier)
				btnModifier_Click(null, null);

			if (GetFirstSelect() != null)
				btnModifier.Enabled = true;
			else
				btnModifier.Enabled = false;
		}
		private void tbValeur_Validated(object sender, System.EventArgs e)
		{
			if (!m_bModifier)
				btnModifier.Focus();
		}

		private void listView_Enter(object sender, System.EventArgs e)
		{
			if (!m_bModifier)
				btnModifier_Click(null, null);
		}

		/// <summary>
		/// Double-click or Enter on a row behaves like the button: it opens an edit, or commits an
		/// open one.
		/// </summary>
		private void listView_ItemActivate(object sender, System.EventArgs e)
		{
			btnModifier_Click(sender, e);
		}

		private void btnModifier_Click(object bidon1, System.EventArgs bidon2)
		{
			ListViewItem ItemSelected = GetFirstSelect();
			if (ItemSelected != null)
			{
				if (m_bModifier)
				{
					double fValeur = 0.0;
					// The row's position text picks the radio button, and the value is parsed back
					// from the row text; a failed parse leaves 0.
					if (FormPrincipale.CompareNoCase(ResourceLoader.LoadString("IDS_HAUTE"),
						ItemSelected.SubItems[1].Text))
					{
						radioHaute.Checked = true;
						radioIdem.Checked = false;
						radioBasse.Checked = false;
						double.TryParse(ItemSelected.SubItems[2].Text, out fValeur);
					}
					else if (FormPrincipale.CompareNoCase(ResourceLoader.LoadString("IDS_BASSE"),
						ItemSelected.SubItems[1].Text))
					{
						radioHaute.Checked = false;
						radioIdem.Checked = false;
						radioBasse.Checked = true;
						double.TryParse(ItemSelected.SubItems[2].Text, out fValeur);
					}
					else
					{
						radioHaute.Checked = false;
						radioIdem.Checked = true;
						radioBasse.Checked = false;
						fValeur = 0.0;
					}
					tbValeur.SetChiffresApresVirgule(Unites.GetNombreChiffreApresVirgule(VizaPont.enumTypeUnite.LONGUEUR, true));
					tbValeur.Text = Unites.GetNombreFormateSansConversion(fValeur, VizaPont.enumTypeUnite.LONGUEUR, false);
					tbValeur.Show();
					groupBoxPos.Show();
					labelVal.Show();
					btnModifier.Text = ResourceLoader.LoadString("IDS_VALIDER");
					m_bModifier = false;
					// OK stays disabled until the edit is committed.
					btnOk.Enabled = false;
					// The same-level choice disables the value box through
					// radioIdem_CheckedChanged, so focus goes to the button instead.
					if (tbValeur.Enabled)
						tbValeur.Focus();
					else
						btnModifier.Focus();
				}
				else
				{
					if (radioIdem.Checked)
					{
						ItemSelected.SubItems[1].Text = "";
						ItemSelected.SubItems[2].Text = Unites.GetNombreFormateSansConversion(
							0.0, VizaPont.enumTypeUnite.LONGUEUR, false);
						m_bChangement = true;
						m_lstItemsModifies.Add(ItemSelected);
					}
					else if (tbValeur.GetValue(out double fValeur) && fValeur >= 0.0)
					{
						// Values under 0.001 become the same level. For example, 0.0005 "higher"
						// is stored as a blank position with 0.
						if (fValeur < 0.001)
						{
							fValeur = 0.0;
							ItemSelected.SubItems[1].Text = "";
						}
						else if (radioHaute.Checked)
							ItemSelected.SubItems[1].Text = ResourceLoader.LoadString("IDS_HAUTE");
						else
							ItemSelected.SubItems[1].Text = ResourceLoader.LoadString("IDS_BASSE");
						ItemSelected.SubItems[2].Text = Unites.GetNombreFormateSansConversion(
							fValeur, VizaPont.enumTypeUnite.LONGUEUR, false);
						m_bChangement = true;
						m_lstItemsModifies.Add(ItemSelected);
					}
					tbValeur.Hide();
					groupBoxPos.Hide();
					labelVal.Hide();
					btnModifier.Text = ResourceLoader.LoadString("IDS_MODIFIER");
					m_bModifier = true;
					btnOk.Enabled = true;
					listView.Focus();
				}
			}
		}
		/// <summary>
		/// The same level needs no magnitude, so the value box is disabled.
		/// </summary>
		private void radioIdem_CheckedChanged(object sender, System.EventArgs e)
		{
			tbValeur.Enabled = !radioIdem.Checked;
		}
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Commits a pending edit first so that it is included in the write-back.
			if (!m_bModifier)
				btnModifier_Click(null, null);

			if (m_bChangement)
			{
				foreach (ListViewItem lsvItem in listView.Items)
				{
					// Unedited rows keep their room's level: their text is rounded.
					if (!m_lstItemsModifies.Contains(lsvItem))
						continue;
					// An exception on one row is caught so the remaining rows are still written.
					try
					{
						double fValue = 0.0;
						if (FormPrincipale.CompareNoCase(ResourceLoader.LoadString("IDS_HAUTE"),
							lsvItem.SubItems[1].Text))
							double.TryParse(lsvItem.SubItems[2].Text, out fValue);
						else if (FormPrincipale.CompareNoCase(ResourceLoader.LoadString("IDS_BASSE"),
							lsvItem.SubItems[1].Text))
						{
							double.TryParse(lsvItem.SubItems[2].Text, out fValue);
							fValue = -fValue;
						}
						else
							fValue = 0.0;
						// Converts from the display unit to the default unit, then adds the
						// reference level. For example, a reference of 2.5 and "lower" 0.3 give
						// 2.2 when both units are the same.
						fValue = Unites.UniteCouranteVersDefaut(fValue, VizaPont.enumTypeUnite.LONGUEUR);
						FormPrincipale.PontTalteNex.SetNiveauBase((IntPtr)lsvItem.Tag, fValue + m_dNiveauBase);
					}
					catch (System.Exception)
					{
					}
				}
			}
			// The OK button has no DialogResult of its own, so it is set here to close the dialog.
			DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
