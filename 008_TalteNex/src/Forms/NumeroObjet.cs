/*
 * Every search runs in btnOk_Click. The kind comes from the combo index, read through s_types, and
 * the number from the edit box. The result fields are cleared, then one branch per kind fills
 * Objet and, for contained kinds, ContenantObjet. Liste turns null lists from the bridge into
 * empty ones, and Rang turns a number into a 1-based position. The caller reads the public fields
 * once the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Commun;
using Commun.XD2Components.Controls;
using VizaLien;

namespace TalteNex.Forms
{
	/// <summary>
	/// Finds an object of the project from its kind and its number, the number the views and the
	/// labels show: GetNumeroData for buildings, levels and rooms, DonneNumeroUniqueMur/Poteau for
	/// walls and posts within their room or level, the rank (from 1) for the other kinds. On OK the
	/// object found is in Objet and EnumTypeObjet, with the room, level, facade or canvas that holds
	/// it in ContenantObjet and EnumTypeContenantObjet; when nothing has that number a message is
	/// shown and the dialog stays open.
	/// </summary>
	public class NumeroObjet : System.Windows.Forms.Form
	{
		public VizaPont.enumTypeObjet EnumTypeObjet = VizaPont.enumTypeObjet.NOTHING;
		public IntPtr Objet = IntPtr.Zero;
		public VizaPont.enumTypeObjet EnumTypeContenantObjet = VizaPont.enumTypeObjet.NOTHING;
		public IntPtr ContenantObjet = IntPtr.Zero;
		/// <summary>
		/// Show a level, or what a level holds, in the plan of the level rather than in the level.
		/// </summary>
		public bool VoirDansNiveau;

		/// <summary>
		/// Kinds offered in the list, in its order.
		/// </summary>
		private static readonly VizaPont.enumTypeObjet[] s_types = {
			VizaPont.enumTypeObjet.PIECE, VizaPont.enumTypeObjet.NIVEAU, VizaPont.enumTypeObjet.BATIMENT,
			VizaPont.enumTypeObjet.FACADE, VizaPont.enumTypeObjet.CANEVAS, VizaPont.enumTypeObjet.ZONE,
			VizaPont.enumTypeObjet.MUR, VizaPont.enumTypeObjet.POTEAU_OSS, VizaPont.enumTypeObjet.SEGMENT,
			VizaPont.enumTypeObjet.POINT, VizaPont.enumTypeObjet.OUVERTURE, VizaPont.enumTypeObjet.DECOUPE };
		/// <summary>
		/// The combo is filled from this array, and its SelectedIndex indexes s_types, so both
		/// arrays must keep the same order and length.
		/// </summary>
		private static readonly string[] s_noms = {
			"Pièce", "Niveau", "Bâtiment", "Façade", "Canevas", "Zone",
			"Mur", "Poteau", "Paroi", "Point", "Ouverture", "Découpe" };

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxType;
		private System.Windows.Forms.Label label2;
		private NumericEdit numericEditNumero;
		private System.Windows.Forms.CheckBox checkBoxVoirDansNiveau;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public NumeroObjet()
		{
			InitializeComponent();
			this.comboBoxType.Items.AddRange( s_noms );
			// Starting at index 0 means btnOk_Click never reads s_types at -1.
			this.comboBoxType.SelectedIndex = 0;
			this.numericEditNumero.SetChiffresApresVirgule( 0 );
			this.numericEditNumero.SetInputType( NumericEdit.NumericEditType.Integer );
			this.numericEditNumero.SetIntervalValue( NumericEdit.IntervalEditType.Positive );
		}

		private void btnOk_Click( object sender, EventArgs e )
		{
			// An unreadable number or one below 1 returns with the dialog still open. Rang relies
			// on this guard for iNumero >= 1.
			if( !this.numericEditNumero.GetValue( out int iNumero ) || iNumero < 1 )
				return;
			VizaPont pont = FormPrincipale.PontTalteNex;
			VizaPont.enumTypeObjet eType = s_types[this.comboBoxType.SelectedIndex];
			VoirDansNiveau = this.checkBoxVoirDansNiveau.Checked;
			// Clearing these drops the result of an earlier search. EnumTypeObjet is set only on
			// success.
			Objet = IntPtr.Zero;
			ContenantObjet = IntPtr.Zero;
			EnumTypeContenantObjet = VizaPont.enumTypeObjet.NOTHING;
			IntPtr racine = pont.GetNoeudRoot();
			if( eType == VizaPont.enumTypeObjet.PIECE || eType == VizaPont.enumTypeObjet.NIVEAU || eType == VizaPont.enumTypeObjet.BATIMENT )
			{
				// If several objects share the number, the first one in the list wins.
				foreach( IntPtr data in Liste( pont.GetListeItems( eType, racine ) ) )
					if( pont.GetNumeroData( data ) == iNumero )
					{
						Objet = data;
						break;
					}
			}
			else if( eType == VizaPont.enumTypeObjet.FACADE )
			{
				List<IntPtr> facades = new List<IntPtr>();
				foreach( IntPtr batiment in Liste( pont.GetListeItems( VizaPont.enumTypeObjet.BATIMENT, racine ) ) )
					facades.AddRange( Liste( pont.GetLesFacades( batiment ) ) );
				// Facades of all buildings are ranked as one list in building order. With 3
				// facades in the first building, number 4 is the first facade of the second.
				Objet = Rang( facades.ToArray(), iNumero );
			}
			else if( eType == VizaPont.enumTypeObjet.CANEVAS )
				Objet = Rang( pont.GetLesCanevas(), iNumero );
			else if( eType == VizaPont.enumTypeObjet.ZONE )
				Objet = Rang( pont.GetLesZones(), iNumero );
			else
			{
				// Objects held by a room, then by a level: the first container that has one with
				// this number.
				List<IntPtr> contenants = new List<IntPtr>( Liste( pont.GetListeItems( VizaPont.enumTypeObjet.PIECE, racine ) ) );
				// Rooms come before levels, so a match in a room wins over one in a level.
				contenants.AddRange( Liste( pont.GetListeItems( VizaPont.enumTypeObjet.NIVEAU, racine ) ) );
				foreach( IntPtr contenant in contenants )
				{
					IntPtr[] objets = pont.GetListeItems( eType, contenant );
					if( eType == VizaPont.enumTypeObjet.MUR || eType == VizaPont.enumTypeObjet.POTEAU_OSS )
					{
						foreach( IntPtr obj in Liste( objets ) )
						{
							// These numbers are relative to the container, so the same number can
							// exist in several containers. The first container with a match is
							// used.
							int iNum = eType == VizaPont.enumTypeObjet.MUR ? pont.DonneNumeroUniqueMur( obj, contenant ) : pont.DonneNumeroUniquePoteau( obj, contenant );
							if( iNum == iNumero )
							{
								Objet = obj;
								break;
							}
						}
					}
					else
						Objet = Rang( objets, iNumero );
					// Objet is overwritten on each pass, so only a nonzero result stops the loop.
					if( Objet != IntPtr.Zero )
					{
						ContenantObjet = contenant;
						EnumTypeContenantObjet = pont.GetTypeDataItem( contenant );
						break;
					}
				}
			}
			if( Objet == IntPtr.Zero )
			{
				FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_OBJET_INCONNU" ) );
				return;
			}
			EnumTypeObjet = eType;
			this.DialogResult = DialogResult.OK;
		}

		private static IntPtr[] Liste( IntPtr[] tab )
		{
			// An empty array lets foreach and AddRange work when the bridge returns null.
			return tab ?? new IntPtr[0];
		}

		private static IntPtr Rang( IntPtr[] tab, int iNumero )
		{
			// With 3 entries, number 3 gives tab[2] and number 4 gives IntPtr.Zero.
			return ( tab != null && iNumero <= tab.Length ) ? tab[iNumero - 1] : IntPtr.Zero;
		}

		/// <summary>
		/// Cancel closes through btnCancel's DialogResult. OK closes only when btnOk_Click sets
		/// DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericEditNumero = new Commun.XD2Components.Controls.NumericEdit();
			this.checkBoxVoirDansNiveau = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Text = "Type d'objet :";
			//
			// comboBoxType
			//
			this.comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxType.Location = new System.Drawing.Point(110, 15);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.Size = new System.Drawing.Size(150, 21);
			this.comboBoxType.TabIndex = 0;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 50);
			this.label2.Name = "label2";
			this.label2.Text = "Numéro :";
			//
			// numericEditNumero
			//
			this.numericEditNumero.Location = new System.Drawing.Point(110, 47);
			this.numericEditNumero.Name = "numericEditNumero";
			this.numericEditNumero.Size = new System.Drawing.Size(80, 20);
			this.numericEditNumero.TabIndex = 1;
			//
			// checkBoxVoirDansNiveau
			//
			this.checkBoxVoirDansNiveau.AutoSize = true;
			this.checkBoxVoirDansNiveau.Location = new System.Drawing.Point(15, 80);
			this.checkBoxVoirDansNiveau.Name = "checkBoxVoirDansNiveau";
			this.checkBoxVoirDansNiveau.TabIndex = 2;
			this.checkBoxVoirDansNiveau.Text = "Voir dans le plan du niveau";
			this.checkBoxVoirDansNiveau.UseVisualStyleBackColor = true;
			//
			// btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(50, 114);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(85, 25);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			// btnCancel
			//
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(150, 114);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Annuler";
			//
			// NumeroObjet
			//
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 152);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxType);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericEditNumero);
			this.Controls.Add(this.checkBoxVoirDansNiveau);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NumeroObjet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Recherche d'objet par numéro";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
