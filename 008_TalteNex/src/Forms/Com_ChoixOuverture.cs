using VizaLien;
using static VizaLien.VizaPont;
using Commun;
using Commun.XD2Components.Controls;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Commun.Various;
using Telerik.WinControls;

namespace TalteNex.Forms
{
	public partial class Com_ChoixOuverture : Com_Generic
	{
		#region Variables
		/// <summary>
		/// nombre de pièces proposées dans la liste
		/// </summary>
		private const int CMD_NB_PIECES = 2;
		/// <summary>
		/// première pièce de la liste
		/// </summary>
		private const int CMD_PREMIERE_PIECE = 3;
		/// <summary>
		/// ouvertures dans la pièce
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TabPage	m_pagePieceCur = null;
		/// <summary>
		/// ouvertures dans les autres pièces
		/// </summary>
		private Crownwood.DotNetMagic.Controls.TabPage	m_pagePieceSelect = null;
		/// <summary>
		/// Guard set while the panel writes engine state into its controls. The CheckedChanged
		/// handlers test it, so those writes are not sent back as user actions.
		/// </summary>
		private bool		m_bInMAJModificationCommande = false;
		/// <summary>
		/// Makes PositionAppareil3DDoitEtreDansLaPiece return the room only once per panel.
		/// </summary>
		private bool		m_bPositionAppareil3DTestee = false;
		/// <summary>
		/// Drives bIndispensable in ObtenirVueSecondaire. While it is false, the secondary view is
		/// reported as required when the main window asks.
		/// </summary>
		private bool		m_bFermtureVueAutorisee = false;
		#endregion
		
		#region Méthodes
		#region Constructeurs
		public Com_ChoixOuverture(Crownwood.DotNetMagic.Controls.TabPage page)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_pagePieceCur = page;
			m_pagePieceSelect = null;

			m_bInMAJModificationCommande = false;

			// The room name and a comma are appended once to the designer text. Tag must hold the
			// room IntPtr.
			labelParRapport.Text += " " + FormPrincipale.PontTalteNex.GetTexte((IntPtr) m_pagePieceCur.Tag) + ",";
			Bitmap bmp = btnUndo.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnValider.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			bmp = btnAnnulerTout.Image as Bitmap;
			if (bmp != null)
				bmp.MakeTransparent(Color.Magenta);
			
			// Clavier numérique
			int nClavierNum = FormPrincipale.M_iniParam.GetValue("Interface", "AfficherClavierNumerique", 0);
			// Besoin de forcer le type sinon t le bazar dans l'application
			tbDiffNiv.SetChiffresApresVirgule(3);
			tbDiffNiv.SetInputType(NumericEdit.NumericEditType.Double);
			tbDiffNiv.SetIntervalValue(NumericEdit.IntervalEditType.PositiveOrNull);
			tbDiffNiv.SetNumericKeyboard(nClavierNum != 0);
			
			if (FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.RadioFrameNotInRoom) > 0)
			{
				RemplirComboPiece();
				// Setting SelectedIndex raises comboBoxPieces_SelectedIndexChanged, which sends
				// the room to the engine and may open the secondary view.
				comboBoxPieces.SelectedIndex = 0;
				// Si l'action d'intégration est désactivée, on force sur l'action de non intégration (même si elle a l'air désactivée également). On rend inutilisable la plupart des contrôles
				if (FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.RadioFrameInRoom) < 1)
				{
					// On laisse le choix uniquement si la pièce n'est pas liée par un niveau
					radioPieceDansNiveau.Enabled = false;
					// When the room is linked to a level, the radios stay visible, with the
					// in-level choice disabled.
					if (FormPrincipale.PontTalteNex.PieceEstLieeAuNiveau((IntPtr)m_pagePieceCur.Tag) == false)
					{
						radioPieceDansNiveau.Visible = false;
						radioPieceHorsNiveau.Visible = false;
					}
				}
			}
			else
			{
				radioPieceHorsNiveau.Enabled = false;
				comboBoxPieces.Enabled = false;
				// Si l'action d'intégration dans la pièce est active, on coche
				if (FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.RadioFrameInRoom) > 0)
				{
					radioPieceDansNiveau.Checked = true;
					FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioFrameInRoom);
				}
				else
				{
				radioPieceDansNiveau.Enabled = false;
				}
			}
			
			// Ouvertures avec les fenêtres
			m_bInMAJModificationCommande = true;
			// ActionAutorisee encodes two states in one value: above zero means enabled, and -1 or
			// 2 means checked. So 2 is enabled and checked, 1 is enabled and unchecked, -1 is
			// disabled but checked, and 0 is disabled and unchecked. The guard keeps the Checked
			// assignment from firing checkBoxFenetres_CheckedChanged, which would send
			// CheckWindowAlso back to the engine.
			short sWithWindows = FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.CheckWindowAlso);
			checkBoxFenetres.Enabled = sWithWindows > 0;
			checkBoxFenetres.Checked = (sWithWindows == -1) || (sWithWindows == 2);
			m_bInMAJModificationCommande = false;
			
			MAJModificationCommande(false);
			
			// nDecal is the width not taken by the two buttons. At a width of 214 with two
			// 96-pixel buttons it is 22, and each button gets half the growth and an offset of
			// -11.
			int nDecal = Width - (btnValider.Width + btnAnnulerTout.Width);
			this.AddCtrlDynamicWidth(btnValider,       0.5, -0.5 * nDecal);
			this.AddCtrlDynamicWidth(btnAnnulerTout,   0.5, -0.5 * nDecal);
			
			SetLabelForTooltips(labelAction);
		}
		#endregion
		
		public override void RetourCommandeSuperposee()
		{
			Com_Generic_SizeChanged(null, null);
		}

		#region RemplirComboPiece
		private void RemplirComboPiece()
		{
			comboBoxPieces.Items.Clear();
			// Slot CMD_NB_PIECES holds the room count and the names sit in string slots 1 to n.
			// With 4 rooms, names come from slots 1 to 4 and the matching ids from int slots 3 to
			// 6.
			int nBIP = FormPrincipale.PontTalteNex.GetIntCommande(CMD_NB_PIECES);
			for (int i = 1; i < nBIP + 1; i++)
				comboBoxPieces.Items.Add(FormPrincipale.PontTalteNex.GetStringCommande(i));
		}
		#endregion

		#region FermerAussiLaVue
		/// <summary>
		/// The view is closed along with the panel only while an overlaid command is running.
		/// </summary>
		public override bool FermerAussiLaVue() { return FormPrincipale.THIS.CommandeSuperposeeEncours(); }
		#endregion

		#region MAJModificationCommande
		protected override bool virtualModificationCommande(bool bClicDansVue)
		{
			// A reentrant call returns false and changes nothing.
			if (m_bInMAJModificationCommande) return false;

			m_bInMAJModificationCommande = true;
			// Mise à jour des boutons communs à la plupart des propriétés
			MAJBoutonsCommuns(btnValider, btnAnnulerTout, btnUndo);
			
			// The level difference applies only when the opening leads to another room.
			groupBoxDiffNiveau.Visible = radioPieceHorsNiveau.Checked;
			if (groupBoxDiffNiveau.Visible)
			{
				EnableAndCheck(radioIdem,   AvCommande.RadioLevelSmae);
				EnableAndCheck(radioHaute,  AvCommande.RadioLevelHigh);
				EnableAndCheck(radioBasse,  AvCommande.RadioLevelLow);
				EnableAndCheck(labelDe,     AvCommande.EditLevelDifference);
				EnableAndCheck(tbDiffNiv,   AvCommande.EditLevelDifference);
				SetNumeric(tbDiffNiv, enumTypeUnite.LONGUEUR, FormPrincipale.PontTalteNex.GetDoubleCommande(AvCommande.TextLevelDifference));
			}
			
			// Action en cours
			m_strAction = FormPrincipale.PontTalteNex.GetTexteCommande();
			labelAction.Text = m_strAction;
			
			m_bInMAJModificationCommande = false;
			
			return true;
		}
		#endregion
		
		#region FinDialog
		public override short FinDialog(bool bValider)
		{
			// Raised before CloseView and never lowered afterwards, so any later close of views
			// during the end of the command is allowed.
			m_bFermtureVueAutorisee = true;
			if (m_pagePieceSelect != null)
			{
				FormPrincipale.THIS.clientView.CloseView(m_pagePieceSelect.Handle);
				m_pagePieceSelect = null;
			}

			// When validating during measure entry, and EntreeAutoMesure is nonzero (it defaults
			// to 1), the property command is chained and 0 is returned instead of 1.
			if (bValider && FormPrincipale.PontTalteNex.EntreeMesureCommandeEnCours() && 
				(FormPrincipale.M_iniParam.GetValue("General", "EntreeAutoMesure", 1) != 0))
			{
				FormPrincipale.THIS.DebutCommande(enumCommande.COMPLETER_MESURES, IntPtr.Zero, 0);
				return 0;
			}
			return 1;
		}
		#endregion
		
		#region ReceptionMesure
		public override void ReceptionMesure(double dValeur)
		{
			// The value is pushed to the engine only if AffecterValeur accepted it.
			if (AffecterValeur(dValeur, enumTypeUnite.LONGUEUR, tbDiffNiv) > 0)
			{
				tbDiffNiv_Leave(null, null);
			}
		}
		#endregion
		
		#region ConvertirUnite
		public override void ConvertirUnite(enumTypeUnite eType, enumUnite eOldUnite, enumUnite eUnite)
		{
			switch (eType)
			{
				case enumTypeUnite.LONGUEUR:
					Convertir(tbDiffNiv, eType, eOldUnite, eUnite);
					break;
			}
		}
		#endregion
		
		#region ObtenirVueSecondaire / VueEnCoursDeFermeture
		/// <summary>
		/// Fonction appelée par la fenêtre principale lors du clique sur la case de fermeture d'une fenêtre, afin de connaître le handle des fenêtres annexes
		/// </summary>
		public override IntPtr ObtenirVueSecondaire(out bool bIndispensable)
		{
			// Pour les propriétés on n'appelle pas FinCommand à la fermeture des vues annexes donc le bValider vaut toujours true. Mais on la desctive dans 2 cas:
			// -Lorsque l'on vient d'appuyer sur le btn Valider,,ainsi lorqu'il arrive après le FinCommand le bValider vaudra aussi toujours true et ne caduquera pas la mesure.
			// -Lors du changement de pièce lorsque l'on éclate.
			bIndispensable = !m_bFermtureVueAutorisee;
			
			// S'il existe une fenêtre secondaire, on retourne son handle
			if (m_pagePieceSelect != null)
			{
				PanelView panView = m_pagePieceSelect.Control as PanelView;
				if (panView != null)
					return panView.RefVue;
			}
			return IntPtr.Zero;
		}
		public override void VueEnCoursDeFermeture(IntPtr refVue)
		{
			// Si la fenêtre en cours de fermeture est la fenêtre secondaire
			if (refVue != IntPtr.Zero && m_pagePieceSelect != null)
			{
				PanelView panView = m_pagePieceSelect.Control as PanelView;
				if (panView != null && refVue == panView.RefVue)
					m_pagePieceSelect = null;
			}
		}
		#endregion


		#region CreationTabPieceSelect / ChangerPieceSelect
		private void CreationPagePieceSelect()
		{
			if (m_pagePieceCur != null)
			{
				int nIdxCombo = comboBoxPieces.SelectedIndex;
				if (nIdxCombo > -1)
				{
					// Combo item i maps to engine int slot CMD_PREMIERE_PIECE + i, so item 0 reads
					// slot 3. A value of zero or less means no room, and then no view is created.
					int nBd = FormPrincipale.PontTalteNex.GetIntCommande(CMD_PREMIERE_PIECE + nIdxCombo);
					if (nBd > 0)
					{
						IntPtr bd = (IntPtr) nBd;
						// On crée la fenêtre avec la pièce sélectionnée
						Crownwood.DotNetMagic.Controls.TabGroupLeaf parent = FormPrincipale.THIS.clientView.GetLeaf(m_pagePieceCur);
						if (parent != null)
						{
							Crownwood.DotNetMagic.Controls.TabGroupSequence sequence = parent.Parent as Crownwood.DotNetMagic.Controls.TabGroupSequence;
							if (sequence != null)
							{
								PanelView panView = new PanelView2D(bd, 0);
								if (panView != null)
								{
									string strTitle = string.Format("{0} = {1}", TreeProjet.DonneTexteItem(bd, false), ResourceLoader.LoadString("IDS_CHOISIR_OUVERTURE"));
									m_pagePieceSelect = new Crownwood.DotNetMagic.Controls.TabPage(strTitle, panView, m_pagePieceCur.ImageList, (int)TreeProjet.DonneImageItem(bd));
									m_pagePieceSelect.Tag = bd;
									panView.PanelTemporaire = true;

									// The new leaf joins the sequence that holds the current
									// room's leaf, so both rooms are shown side by side.
									sequence.AddNewLeaf().TabPages.Add(m_pagePieceSelect);
									FormPrincipale.PontTalteNex.VueSpecialeCommande(panView.RefVue);
									// Reselects the current room's tab so the new page does not
									// take the focus.
									m_pagePieceCur.Selected = true;
								}
							}
						}
					}
				}
			}
		}
		private void ChangerPieceSelectDansPage(bool bMettreAJour)
		{
			PanelView panView = null;
			if (m_pagePieceSelect != null)
				panView = m_pagePieceSelect.Control as PanelView;
			
			// The page is rebuilt when there is none or when its view has lost its RefVue.
			if (panView == null || panView.RefVue == IntPtr.Zero)
			{
				CreationPagePieceSelect();
			}
			else
			{
				// Si c'est demandé, vérification de si c'est la bonne pièce, et changement dans ce cas là
				if (bMettreAJour)
				{
					int nIdxCombo = comboBoxPieces.SelectedIndex;
					if (nIdxCombo > -1)
					{
						int nBd = FormPrincipale.PontTalteNex.GetIntCommande(CMD_PREMIERE_PIECE + nIdxCombo);
						if (nBd > 0)
						{
							IntPtr bd = (IntPtr) nBd;
							// On crée la fenêtre avec la pièce sélectionnée
							panView.DataItem = bd;
							m_pagePieceSelect.Title = string.Format("{0} = {1}", TreeProjet.DonneTexteItem(bd, false), ResourceLoader.LoadString("IDS_CHOISIR_OUVERTURE"));
							m_pagePieceSelect.ImageIndex = (int) TreeProjet.DonneImageItem(bd);
							m_pagePieceSelect.Tag = bd;
						}
					}
				}
			}
		}
		#endregion
		
		#region Gestion des messages

		private void all_MouseLeave(object sender, System.EventArgs e)
		{
			labelAction.Text = m_strAction;
		}
		
		private void comboBoxPieces_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_COMBO_PIECES_OUV");
		}
		
		private void checkBoxFenetres_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_CHECK_AVEC_FEN_OUV");
		}
		
		private void radioBasse_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_NIVEAU_OUV");;
		}
		
		private void radioIdem_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_NIVEAU_OUV");
		}
		
		private void radioHaute_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_RADIO_NIVEAU_OUV");
		}
		
		private void tbDiffNiv_MouseEnter(object sender, System.EventArgs e)
		{
			labelAction.Text = ResourceLoader.LoadString("IDS_EDIT_DIFFNIV_OUV");
        }

		private void comboBoxPieces_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            ComboBox combo = sender as ComboBox;
            if (combo.SelectedItem != null)
            {
                labelPieceSelect.Text = string.Format(ResourceLoader.LoadString("IDS_LA_PIECE"), combo.SelectedItem.ToString());
                // The engine numbers the rooms from 1, so combo index 0 is sent as 1.
                FormPrincipale.PontTalteNex.SetIntCommande(AvCommande.EditOrComboPiece, combo.SelectedIndex + 1);
                ChangerPieceSelectDansPage(true);
                MAJModificationCommande(false);
            }
		}
		
		private void comboBoxPieces_Click(object sender, System.EventArgs e)
		{
			ChangerPieceSelectDansPage(false);
		}
		
		private void radioPieceDansNiveau_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton radio = sender as RadioButton;
			if ((radio != null) && radio.Checked)
			{
				// CheckedChanged also fires on the radio being unchecked. Only the newly checked
				// one acts.
				if (m_bInMAJModificationCommande) return;

				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioFrameInRoom);
				comboBoxPieces.Enabled = false;
				m_bInMAJModificationCommande = true;
				short sWithWindows = FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.CheckWindowAlso);
				checkBoxFenetres.Enabled = sWithWindows > 0;
				checkBoxFenetres.Checked = (sWithWindows == -1) || (sWithWindows == 2);
				m_bInMAJModificationCommande = false;

				// Fermeture de la vue secondaire
				if (m_pagePieceSelect != null)
				{
					// Ferme la vue et déclenche la fonction VueEnCoursDeFermeture et tout se passe bien
					m_bFermtureVueAutorisee = true;
					FormPrincipale.THIS.clientView.CloseView(m_pagePieceSelect.Handle);
					m_pagePieceSelect = null;
					m_bFermtureVueAutorisee = false;
				}

				FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
			}
		}
		
		private void radioPieceHorsNiveau_CheckedChanged(object sender, System.EventArgs e)
		{
			RadioButton radio = sender as RadioButton;
			if ((radio != null) && radio.Checked)
			{
				if (m_bInMAJModificationCommande) return;

				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioFrameNotInRoom);
				// Réafficher la fenêtre
				ChangerPieceSelectDansPage(false);
				if (m_pagePieceSelect != null)
					m_pagePieceSelect.Visible = true;

				RemplirComboPiece();
				comboBoxPieces.Enabled = true;
				// This raises SelectedIndexChanged only if the index actually changes.
				comboBoxPieces.SelectedIndex = FormPrincipale.PontTalteNex.GetIntCommande(AvCommande.EditOrComboPiece) - 1;
				m_bInMAJModificationCommande = true;
				short sWithWindows = FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.CheckWindowAlso);
				checkBoxFenetres.Enabled = sWithWindows > 0;
				checkBoxFenetres.Checked = (sWithWindows == -1) || (sWithWindows == 2);
				m_bInMAJModificationCommande = false;

				if (m_pagePieceSelect != null)
				{
					PanelView panView = m_pagePieceSelect.Control as PanelView;
					if (panView != null)
						panView.Invalidate();
				}

				FormPrincipale.PontTalteNex.ZoomTout(FormPrincipale.PontTalteNex.GetVueCommande());
			}
		}

		private void checkBoxFenetres_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_bInMAJModificationCommande) return;
			FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.CheckWindowAlso);
			// recharger la liste des pieces si mode avec fenetre en mode non intégré selectionne
			if(FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.RadioFrameNotInRoom) > 0)
			{
				RemplirComboPiece();

				comboBoxPieces.SelectedIndex = FormPrincipale.PontTalteNex.GetIntCommande(AvCommande.EditOrComboPiece) - 1;
				if (comboBoxPieces.SelectedIndex > -1)
				{
					labelPieceSelect.Text = string.Format(ResourceLoader.LoadString("IDS_LA_PIECE"), comboBoxPieces.SelectedItem.ToString());
					ChangerPieceSelectDansPage(true);
					MAJModificationCommande(false);
				}
				if (m_pagePieceSelect != null)
				{
					PanelView panView = m_pagePieceSelect.Control as PanelView;
					if (panView != null)
						panView.Invalidate();
				}
			}
		}

		private void radioIdem_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the radio that becomes checked sends its action.
			if ((sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioLevelSmae);
		}
		
		private void radioHaute_CheckedChanged(object sender, System.EventArgs e)
		{
			if ((sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioLevelHigh);
		}
		
		private void radioBasse_CheckedChanged(object sender, System.EventArgs e)
		{
			if ((sender as RadioButton).Checked)
				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.RadioLevelLow);
		}
		
		private void tbDiffNiv_Leave(object bidon1, System.EventArgs bidon2)
		{
			double dValue;
			// A negative or unreadable value clears the box and leaves the engine value unchanged.
			// A valid value is converted from the display unit to the default unit before it is
			// stored.
			if (tbDiffNiv.GetValue(out dValue) && dValue >= 0.0)
			{
				dValue = Unites.UniteCouranteVersDefaut(dValue, enumTypeUnite.LONGUEUR);
				FormPrincipale.PontTalteNex.SetDoubleCommande(AvCommande.TextLevelDifference, dValue);
				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.EditLevelDifference);
			}
			else
				tbDiffNiv.Text = "";
		}
		#endregion

		#region gestion de l'interface et l'interaction avec appareil 3D
		/// <summary>
		/// indique si la vue regulte est alimentée par l'appareil 3D ou pas
		/// </summary>
		/// <returns>true si alimente par appareil 3D pas de cursuer visible dans l'interface</returns>
		public override bool EstUneCommandePourAppareil3D()
		{
			return true;
		}
		/// <summary>
		/// indique si l'appareil 3D peut demander un mesure
		/// </summary>
		/// <returns>true si appareil 3D autorise a demander un mesure</returns>
		public override bool EnableMesureAppareil3D()
		{
			if (FormPrincipale.PontTalteNex.ActionAutorisee((enumAction)AvCommande.MouseWithFrameCoord) > 0)
				return true;
			return false;
		}
		/// <summary>
		/// indiquer si l'appareil 3D peut etre deplace
		/// </summary>
		/// <returns>true si appareil 3D autorise a se deplacer</returns>
		public override bool EnableDeplaceAppareil3D()
		{
			return true;
		}
		/// <summary>
		/// fonction pour specifier le type de mesure autorisee actuellement
		/// pour les commandes normales la mesure 3D peut ne pas etre autorise dans le cas d'un sens de mesure, on demande le bon sens de mesure
		/// </summary>
		public override void ActivationAppareil3D()
		{
			FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.MouseWithLengthCoord);
		}
		/// <summary>
		/// reception sur le client des informations que la mesure a reussi
		/// </summary>
		/// <param name="infosLeica3D">les données</param>
		public override void ReceptionLeica3D(InfosLeica3D infosLeica3D)
		{
			// A null result still re-arms the next measure request.
			if (infosLeica3D == null)
			{
				InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure;
				return;
			}

			// Both the XY and Z targets must be valid. Otherwise only the error message is shown
			// and nothing is sent.
			if (infosLeica3D.XyCibleValide && infosLeica3D.ZCibleValide)
			{
				// transformer les coordonnees 3D en coordonnees 2D dans la vue
				// convertir coord cible dans coord relatif a la vue
				double dXInter, dYInter, dZInter;
				InfosLeica3D.PasserCoordLeicaEnCoordonneesTalteNex(infosLeica3D.XCible, infosLeica3D.YCible, infosLeica3D.ZCible, out dXInter, out dYInter, out dZInter);
				
				// mettre dans le pont les informations de la mesure
				FormPrincipale.PontTalteNex.SetDoubleCommande(AvCommande.MouseXPositionCoord, dXInter);
				FormPrincipale.PontTalteNex.SetDoubleCommande(AvCommande.MouseYPositionCoord, dYInter);
				FormPrincipale.PontTalteNex.SetDoubleCommande(AvCommande.MouseZPositionCoord, dZInter);
				// The coordinates are stored before the action, so the engine can read them when
				// it handles the action.
				FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.MouseWithFrameCoord);
			}
			else
			{
				// demander d'afficher un message a l'utisilateur
				FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_ERREUR_MESURE_DISTO"));
			}
			InfosLeica3D.MesureDemandee = InfosLeica3D.EnumDemandeMesure.Mesure; 
		}

        /// <summary>
        /// fonction appelée pour savoir sur quelle scene faire un test pour la bonne position de l'appareil 3D
        /// </summary>
        /// <returns></returns>
        public override IntPtr PositionAppareil3DDoitEtreDansLaPiece()
		{
			// Only the first call returns the current room. Every later call returns zero, because
			// nothing shown resets the flag.
			if (m_bPositionAppareil3DTestee == false)
			{
				m_bPositionAppareil3DTestee = true;
				return (IntPtr) m_pagePieceCur.Tag; 
			}
			return IntPtr.Zero;
		}
		#endregion
		
		#region Gestion des boutons (valider, annuler, défaire, etc.)
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			FormPrincipale.PontTalteNex.SetActionCommande((enumAction)AvCommande.PushButtonCancelFrame);
		}
		
		private void btnAnnulerTout_Click(object sender, System.EventArgs e)
		{
			FinCommandeOuUndo(new System.EventHandler(this.btnUndo_Click), btnUndo.Text);
		}
		
		private void btnValider_Click(object sender, System.EventArgs e)
		{
			// A result of -1 means the command did not end, and then the room images are left
			// unchanged.
			if (FormPrincipale.THIS.FinCommande(true, false) > -1)
			{
				// Mise à jour pour dossier en cours
				if (m_pagePieceCur != null && m_pagePieceCur.Tag != null)
				{
					IntPtr[] pBipArray = FormPrincipale.PontTalteNex.GetListeItems(enumTypeObjet.PIECE, (IntPtr) m_pagePieceCur.Tag);
					if (pBipArray != null)
					{
						// Only the first item of the list is used.
						IntPtr pBip = pBipArray[0];
						if (pBip != IntPtr.Zero)
						{
							TreeProjet treeProj = FormPrincipale.THIS.GetTreeProjet();
							if (treeProj != null)
								treeProj.MajImagesPieces(pBip);
						}
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
