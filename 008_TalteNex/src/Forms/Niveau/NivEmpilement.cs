/*
 * A modal dialog that lets the user renumber the stacking numbers of a set of levels. The
 * constructor fills a two-column list with each handle's text and current number, keeps the handle
 * in the row's Tag, then Trier orders the rows by number in the direction the bridge reports. The
 * up and down buttons swap numbers with a neighbour, the reverse button swaps names and handles
 * end to end, and the in-place numeric editor changes one row or shifts every row by the same
 * delta. Edits stay in the list until OK writes them back through the bridge.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VizaLien;
using Commun;
using Commun.XD2Components.Controls;

namespace TalteNex.Forms.Niveau
{
	/// <summary>
	/// Formulaire permettant de gérer l'empilement des niveaux, c'est-à-dire leur numéro et leur ordre d'empilement
	/// </summary>
	public class NivEmpilement : Form {
		/// <summary>
		/// Set by every accepted edit; OK writes numbers back only when this is true, so an
		/// untouched OK changes nothing.
		/// </summary>
		private bool m_bAuMoinsUnChangement = false;
		/// <summary>
		/// Chosen by whatever opened the editor and read when it loses focus: true shifts all other
		/// rows by the same delta, false refuses a number already held by another row.
		/// </summary>
		private bool m_bFaireSuivreAutresNiveaux = false;
		private Button btnOk;
		private Button btnAnnuler;
		private Commun.XD2Components.Controls.NumericEdit tbEmpilement;
		private ListView listView;
		private ColumnHeader columnHeaderNiv;
		private ColumnHeader columnHeaderNum;
		private Button btnInverser;
		private Button btnHaut;
		private Button btnBas;
		private Button btnModifierEtDecaler;
		private Button btnModifierSeul;
		private HelpProvider helpProvider1;
		private System.ComponentModel.Container components = null;

		//-------------------------------------------------------------------
		public NivEmpilement( nint[] tabNiv ) {
			InitializeComponent();
			foreach ( nint hNiv in tabNiv ) {
				ListViewItem item = new ListViewItem();
				item.Text = FormPrincipale.PontTalteNex.GetTexte( hNiv );
				item.SubItems.Add( string.Format( "{0}", FormPrincipale.PontTalteNex.GetNoEmpilementNiveau( hNiv ) ) );
				// The handle travels in Tag so OK can write each number to the right level
				// whatever order the rows end in.
				item.Tag = hNiv;
				listView.Items.Add( item );
			}
			tbEmpilement.SetInputType( NumericEdit.NumericEditType.Integer );
			tbEmpilement.SetIntervalValue( NumericEdit.IntervalEditType.PositiveOrNull );
			Trier();
		}
		//-------------------------------------------------------------------
		private void Trier() {
			// Selection sort done inside the list. Each pass scans the first i rows for the
			// smallest number (or the largest when not ascending), appends a fresh copy at the end
			// and removes the original. Ascending trace of 3,1,2: pass one gives 3,2,1, pass two
			// gives 3,1,2, pass three gives 1,2,3. A copy is needed because an item already in the
			// list cannot be added to it again; only text, number and Tag carry over.
			bool bCroissant = FormPrincipale.PontTalteNex.GetAffichageNiveauCroissant();
			for ( int i = listView.Items.Count ; i > 0 ; i-- ) {
				int iMin = -1;
				int niv = 0;
				for ( int j = 0 ; j < i ; j++ ) {
					ListViewItem itemCour = listView.Items[j];
					int nivCour = 0;
					// A number that does not parse sorts as 0.
					int.TryParse( itemCour.SubItems[1].Text, out nivCour );
					// The first scanned row is always taken as the starting candidate; the strict
					// comparison keeps the earliest of equal numbers.
					if ( iMin < 0 || ( !bCroissant && nivCour > niv ) || ( bCroissant && nivCour < niv ) ) {
						iMin = j;
						niv = nivCour;
					}
				}
				ListViewItem itemMinCopie = listView.Items[iMin];
				ListViewItem itemMin = new ListViewItem();
				itemMin.Text = itemMinCopie.Text;
				itemMin.SubItems.Add( itemMinCopie.SubItems[1].Text );
				itemMin.Tag = itemMinCopie.Tag;
				listView.Items.Add( itemMin );
				listView.Items.RemoveAt( iMin );
			}
		}
		//-------------------------------------------------------------------
		// gestion des événements du formulaire
		//-------------------------------------------------------------------
		private void NivEmpilement_Load( object sender, EventArgs e ) {
			// The name column takes two thirds of the list width and -2 lets the last column size
			// itself to fill the rest.
			listView.Columns[0].Width = 2 * listView.Width / 3;
			listView.Columns[1].Width = -2;

			// Sélectionne l'item de la liste
			if ( listView.Items.Count > 0 ) {
				listView.Items[0].Selected = true;
			}
			btnInverser.Enabled = ( listView.Items.Count > 1 );
			listView.Focus();
			// Kept hidden until EditerEmpilement places it over a row.
			tbEmpilement.Hide();
		}
		//-------------------------------------------------------------------
		// Renvoie le premier item sélectionné dans la ListView
		private ListViewItem GetFirstSelect() {
			// Cherche si un item est sélectionné
			ListView.SelectedIndexCollection indices = listView.SelectedIndices;
			if ( indices != null && indices.Count > 0 ) {
				return listView.Items[indices[0]];
			}
			return null;
		}
		//-------------------------------------------------------------------
		private void listView_SelectedIndexChanged( object sender, EventArgs e ) {
			ListViewItem item = GetFirstSelect();
			if ( item != null ) {
				// With one row there is nothing to move or shift, so only the single-row edit
				// stays available.
				if ( listView.Items.Count == 1 ) {
					btnBas.Enabled = false;
					btnHaut.Enabled = false;
					btnModifierEtDecaler.Enabled = false;
					btnModifierSeul.Enabled = true;
				} else {
					if ( item.Index < ( listView.Items.Count - 1 ) ) {
						btnBas.Enabled = true;
					} else {
						btnBas.Enabled = false;
					}
					if ( item.Index > 0 ) {
						btnHaut.Enabled = true;
					} else {
						btnHaut.Enabled = false;
					}
					btnModifierEtDecaler.Enabled = true;
					btnModifierSeul.Enabled = true;
				}
			} else {
				btnHaut.Enabled = false;
				btnBas.Enabled = false;
				btnModifierEtDecaler.Enabled = false;
				btnModifierSeul.Enabled = false;
			}
		}
		//-------------------------------------------------------------------
		private void btnInverser_Click( object sender, EventArgs e ) {
			if ( listView.Items.Count > 1 ) {
				// Only names and Tags are swapped while the numbers stay in place, so no resort is
				// needed: A,B,C numbered 1,2,3 becomes C,B,A numbered 1,2,3.
				for ( int i = 0, j = listView.Items.Count - 1 ; i < j ; i++, j-- ) {
					string sCour = listView.Items[i].Text;
					object oCour = listView.Items[i].Tag;
					listView.Items[i].Text = listView.Items[j].Text;
					listView.Items[i].Tag = listView.Items[j].Tag;
					listView.Items[j].Text = sCour;
					listView.Items[j].Tag = oCour;
				}
				m_bAuMoinsUnChangement = true;
			}
			listView.Focus();
		}
		//-------------------------------------------------------------------
		private void btnBas_Click( object sender, EventArgs e ) {
			ListViewItem item = GetFirstSelect();
			if ( item != null && item.Index < ( listView.Items.Count - 1 ) ) {
				ListViewItem itemSuivant = listView.Items[item.Index + 1];
				if ( itemSuivant != null ) {
					int numero, numeroSuivant;
					// The two rows trade numbers, then Trier moves them into place. If either
					// number fails to parse nothing is swapped, yet the change flag is still set
					// and the list resorted.
					if ( int.TryParse( itemSuivant.SubItems[1].Text, out numeroSuivant ) && int.TryParse( item.SubItems[1].Text, out numero ) ) {
						itemSuivant.SubItems[1].Text = numero.ToString();
						item.SubItems[1].Text = numeroSuivant.ToString();
					}
					m_bAuMoinsUnChangement = true;
					Trier();
				}
			}
			listView.Focus();
		}
		//-------------------------------------------------------------------
		private void btnHaut_Click( object sender, EventArgs e ) {
			ListViewItem item = GetFirstSelect();
			if ( item != null && item.Index > 0 ) {
				// Same swap as btnBas_Click, but with the previous row.
				ListViewItem itemSuivant = listView.Items[item.Index - 1];
				if ( itemSuivant != null ) {
					int numero, numeroSuivant;
					if ( int.TryParse( itemSuivant.SubItems[1].Text, out numeroSuivant ) && int.TryParse( item.SubItems[1].Text, out numero ) ) {
						itemSuivant.SubItems[1].Text = numero.ToString();
						item.SubItems[1].Text = numeroSuivant.ToString();
					}
					m_bAuMoinsUnChangement = true;
					Trier();
				}
			}
			listView.Focus();
		}
		//-------------------------------------------------------------------
		private void btnModifierSeul_Click( object sender, EventArgs e ) {
			m_bFaireSuivreAutresNiveaux = false;
			EditerEmpilement();
		}
		//-------------------------------------------------------------------
		private void btnModifierEtDecaler_Click( object sender, EventArgs e ) {
			m_bFaireSuivreAutresNiveaux = true;
			EditerEmpilement();
		}
		//-------------------------------------------------------------------
		private void listView_ItemActivate( object sender, EventArgs e ) {
			// Activating a row behaves like the modify-and-shift button.
			m_bFaireSuivreAutresNiveaux = true;
			EditerEmpilement();
		}
		//-------------------------------------------------------------------
		private void EditerEmpilement() {
			try {
				ListViewItem item = GetFirstSelect();
				if ( item != null ) {
					Rectangle r = listView.GetItemRect( item.Index );
					// The editor's width follows the number column, bounded between 20 and the
					// list width.
					int width = columnHeaderNum.Width;
					if ( width > listView.Width ) {
						width = listView.Width;
					} else if ( width < 20 ) {
						width = 20;
					}
					// The left edge is where the number column starts, in form coordinates: with
					// the list at X=6 and a name column of 243, left is 249.
					int left = columnHeaderNiv.Width + listView.Location.X;
					if ( left < 0 ) {
						left = 0;
					} else if ( left > listView.Location.X + listView.Width ) {
						// A left edge beyond the list's right side right-aligns the editor
						// instead.
						left = listView.Location.X + listView.Width - width;
					} else if ( ( left + width ) > (listView.Location.X+ listView.Width) ) {
						// On overflow, a narrow editor is slid left to stay inside the list, a
						// wide one is cut to the remaining width.
						if ( width < ( listView.Width / 2 ) ) {
							left = listView.Location.X + listView.Width - width;
						} else {
							width = listView.Location.X + listView.Width - left;
						}
					}
					// The row rectangle is in list coordinates; going through screen coordinates
					// gives its Y inside the form.
					Rectangle rect = this.RectangleToClient(listView.RectangleToScreen(r));
					tbEmpilement.Size = new Size( width, r.Height );
					tbEmpilement.Location = new Point( left, rect.Y );
					tbEmpilement.Text = item.SubItems[1].Text;
					tbEmpilement.Show();
					tbEmpilement.Focus();
				}
			} catch(Exception e) {
				FormPrincipale.GererException(e);
			}
		}
		//-------------------------------------------------------------------
		private void tbEmpilement_Leave( object sender, EventArgs e ) {
			// The edit is committed on Leave, so any move of focus away from the editor applies
			// it.
			ListViewItem item = GetFirstSelect();
			if ( item != null ) {
				try {
					int newNumEmp, numEmp;
					if ( tbEmpilement.GetValue( out newNumEmp ) && int.TryParse( item.SubItems[1].Text, out numEmp ) ) {
						// Example: a row edited from 5 to 8 gives delta 3; with shifting, rows
						// numbered 2 and 7 become 5 and 10.
						int delta = newNumEmp - numEmp;
						if ( delta != 0 ) {
							if ( !m_bFaireSuivreAutresNiveaux ) {
								// In single-row mode a number already used by another row is
								// refused with a message and the edit is dropped.
								foreach ( ListViewItem autreItem in listView.Items ) {
									if ( autreItem != item ) {
										try {
											int currNumEmp;
											// An unparseable number counts as 0 here.
											int.TryParse( autreItem.SubItems[1].Text, out currNumEmp );
											if ( currNumEmp == newNumEmp ) {
												FormPrincipale.ShowMessage( ResourceLoader.LoadString( "IDS_NUMERO_EXISTE" ) );
												listView.Focus();
												tbEmpilement.Hide();
												return;
											}
										} catch ( Exception ) { }
									}
								}
							}
							// The editor's text is stored as typed, not the parsed value.
							item.SubItems[1].Text = tbEmpilement.Text;
							if ( m_bFaireSuivreAutresNiveaux ) {
								foreach ( ListViewItem autreItem in listView.Items ) {
									if ( autreItem != item ) {
										try {
											int currNiv;
											// Unparseable numbers start from 0, so they end up
											// equal to delta.
											int.TryParse( autreItem.SubItems[1].Text, out currNiv );
											currNiv += delta;
											autreItem.SubItems[1].Text = currNiv.ToString();
										} catch ( Exception ) { }
									}
								}
							}
							m_bAuMoinsUnChangement = true;
							Trier();
						}
					}
				} catch ( Exception ) { }
			}
			listView.Focus();
			tbEmpilement.Hide();
		}
		//-------------------------------------------------------------------
		private void btnOk_Click( object sender, EventArgs e ) {
			// Every row is written, not only edited ones; a number that does not parse is written
			// as 0.
			if ( m_bAuMoinsUnChangement ) {
				foreach ( ListViewItem item in listView.Items ) {
					int currNum;
					int.TryParse( item.SubItems[1].Text, out currNum );
					FormPrincipale.PontTalteNex.SetNoEmpilementNiveau( (nint)item.Tag, currNum );
				}
			}
			// OK has no DialogResult in the designer, so setting it here is what closes the modal
			// dialog.
			this.DialogResult = DialogResult.OK;
		}
		//-------------------------------------------------------------------
		#region Windows Form Designer generated code
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( NivEmpilement ) );
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuler = new System.Windows.Forms.Button();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderNiv = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNum = new System.Windows.Forms.ColumnHeader();
			this.tbEmpilement = new Commun.XD2Components.Controls.NumericEdit();
			this.btnInverser = new System.Windows.Forms.Button();
			this.btnHaut = new System.Windows.Forms.Button();
			this.btnBas = new System.Windows.Forms.Button();
			this.btnModifierEtDecaler = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.btnModifierSeul = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnOk.Location = new System.Drawing.Point( 184, 168 );
			this.btnOk.Name = "btnOk";
			this.helpProvider1.SetShowHelp( this.btnOk, false );
			this.btnOk.Size = new System.Drawing.Size( 72, 24 );
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler( this.btnOk_Click );
			// 
			// btnAnnuler
			// 
			this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnnuler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnAnnuler.Location = new System.Drawing.Point( 298, 168 );
			this.btnAnnuler.Name = "btnAnnuler";
			this.helpProvider1.SetShowHelp( this.btnAnnuler, false );
			this.btnAnnuler.Size = new System.Drawing.Size( 72, 24 );
			this.btnAnnuler.TabIndex = 8;
			this.btnAnnuler.Text = "Annuler";
			// 
			// listView
			// 
			this.listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeaderNiv,
																						this.columnHeaderNum} );
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView.HideSelection = false;
			this.listView.Location = new System.Drawing.Point( 6, 6 );
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.helpProvider1.SetShowHelp( this.listView, false );
			this.listView.Size = new System.Drawing.Size( 348, 144 );
			this.listView.TabIndex = 1;
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler( this.listView_ItemActivate );
			this.listView.SelectedIndexChanged += new System.EventHandler( this.listView_SelectedIndexChanged );
			// 
			// columnHeaderNiv
			// 
			this.columnHeaderNiv.Text = "Niveau";
			this.columnHeaderNiv.Width = 243;
			// 
			// columnHeaderNum
			// 
			this.columnHeaderNum.Text = "Numéro";
			this.columnHeaderNum.Width = 99;
			// 
			// tbEmpilement
			// 
			this.tbEmpilement.Location = new System.Drawing.Point( 132, 66 );
			this.tbEmpilement.Name = "tbEmpilement";
			this.helpProvider1.SetShowHelp( this.tbEmpilement, false );
			this.tbEmpilement.Size = new System.Drawing.Size( 100, 20 );
			this.tbEmpilement.TabIndex = 0;
			this.tbEmpilement.Leave += new System.EventHandler( this.tbEmpilement_Leave );
			// 
			// btnInverser
			// 
			this.btnInverser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnInverser.Location = new System.Drawing.Point( 366, 66 );
			this.btnInverser.Name = "btnInverser";
			this.helpProvider1.SetShowHelp( this.btnInverser, false );
			this.btnInverser.Size = new System.Drawing.Size( 176, 24 );
			this.btnInverser.TabIndex = 4;
			this.btnInverser.Text = "Inverser la liste";
			this.btnInverser.Click += new System.EventHandler( this.btnInverser_Click );
			// 
			// btnHaut
			// 
			this.btnHaut.Image = ((System.Drawing.Image) (resources.GetObject( "btnHaut.Image" )));
			this.btnHaut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnHaut.Location = new System.Drawing.Point( 366, 28 );
			this.btnHaut.Name = "btnHaut";
			this.helpProvider1.SetShowHelp( this.btnHaut, false );
			this.btnHaut.Size = new System.Drawing.Size( 32, 32 );
			this.btnHaut.TabIndex = 2;
			this.btnHaut.Click += new System.EventHandler( this.btnHaut_Click );
			// 
			// btnBas
			// 
			this.btnBas.Image = ((System.Drawing.Image) (resources.GetObject( "btnBas.Image" )));
			this.btnBas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnBas.Location = new System.Drawing.Point( 404, 28 );
			this.btnBas.Name = "btnBas";
			this.helpProvider1.SetShowHelp( this.btnBas, false );
			this.btnBas.Size = new System.Drawing.Size( 32, 32 );
			this.btnBas.TabIndex = 3;
			this.btnBas.Click += new System.EventHandler( this.btnBas_Click );
			// 
			// btnModifierEtDecaler
			// 
			this.btnModifierEtDecaler.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModifierEtDecaler.Location = new System.Drawing.Point( 366, 96 );
			this.btnModifierEtDecaler.Name = "btnModifierEtDecaler";
			this.helpProvider1.SetShowHelp( this.btnModifierEtDecaler, false );
			this.btnModifierEtDecaler.Size = new System.Drawing.Size( 176, 24 );
			this.btnModifierEtDecaler.TabIndex = 5;
			this.btnModifierEtDecaler.Text = "Modifier et décaler les niveaux";
			this.btnModifierEtDecaler.Click += new System.EventHandler( this.btnModifierEtDecaler_Click );
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "TalteNex_fr.chm";
			// 
			// btnModifierSeul
			// 
			this.btnModifierSeul.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnModifierSeul.Location = new System.Drawing.Point( 366, 126 );
			this.btnModifierSeul.Name = "btnModifierSeul";
			this.helpProvider1.SetShowHelp( this.btnModifierSeul, false );
			this.btnModifierSeul.Size = new System.Drawing.Size( 176, 24 );
			this.btnModifierSeul.TabIndex = 6;
			this.btnModifierSeul.Text = "Modifier seulement ce niveau";
			this.btnModifierSeul.Click += new System.EventHandler( this.btnModifierSeul_Click );
			// 
			// NivEmpilement
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.CancelButton = this.btnAnnuler;
			this.ClientSize = new System.Drawing.Size( 554, 213 );
			this.Controls.Add( this.btnModifierSeul );
			this.Controls.Add( this.btnModifierEtDecaler );
			this.Controls.Add( this.tbEmpilement );
			this.Controls.Add( this.btnBas );
			this.Controls.Add( this.btnHaut );
			this.Controls.Add( this.btnInverser );
			this.Controls.Add( this.listView );
			this.Controls.Add( this.btnAnnuler );
			this.Controls.Add( this.btnOk );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword( this, "Web_Empilement.htm" );
			this.helpProvider1.SetHelpNavigator( this, System.Windows.Forms.HelpNavigator.Topic );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NivEmpilement";
			this.helpProvider1.SetShowHelp( this, true );
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Numéro d\'empilement des niveaux";
			this.Load += new System.EventHandler( this.NivEmpilement_Load );
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
		//-------------------------------------------------------------------
		protected override void Dispose( bool disposing ) {
			// Designer components are released only on an explicit dispose, not from a finalizer.
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	} // Fin de la classe NivEmpilement
} // Fin du namespace TalteNex.Forms.Niveau
