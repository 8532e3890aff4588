/*
 * Handlers of the main form that clear colours and display settings, keep the recent-files list in
 * the ribbon start menu, show help text in the status bar, and build the command tree for the
 * active view. The colour commands read the active view and its selection type through
 * PontTalteNex, change the objects, then call ProjetModifie(true) followed by MAJToutesVues. The
 * recent-files list lives in the start menu's right column, where each item's ToolTipText holds
 * the full path and serves as its key. VueActiveChange activates the view, works out whether it is
 * a level, room or facade, and passes that type to the Com_All panel. InsererItems turns ribbon
 * controls into tree nodes whose Tag is an UpdateAndClick holding the source control and its click
 * and update delegates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Menus;
using VizaLien;
using VizaExt;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.RichTextEditor.UI;
using Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Themes;
using TalteNex.Graphic;

namespace TalteNex
{
	public partial class FormPrincipale : Telerik.WinControls.UI.RadRibbonForm
	{
		/// <summary>
		/// Resets the colour of the current selection. For points, segments, openings, walls,
		/// facade openings, beams and 3D objects, each selection entry is resolved to its object
		/// and all of them get white in one SetLaCouleur call. Labels have their values cancelled
		/// one at a time. A legend has its settings cancelled on the active view. Any other type
		/// does nothing, and the project is then not marked as modified.
		/// </summary>
		private void radMenuItemSupprimerCouleurSelection_Click(object sender, EventArgs e)
		{
			// IntPtr.Zero means no view is active, and all three colour commands then do nothing.
			IntPtr intPtrVueActive = clientView.GetRefVueActive();
			if (intPtrVueActive != IntPtr.Zero)
			{
				VizaPont.enumTypeObjet enumTypeSelection = PontTalteNex.GetTypeSelection(intPtrVueActive, true);
				if ((enumTypeSelection == VizaPont.enumTypeObjet.POINT) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.SEGMENT) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.OUVERTURE) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.MUR) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.OUVERTURE_FACADE) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.POUTRE) ||
					(enumTypeSelection == VizaPont.enumTypeObjet.OBJET_3D))
				{
					IntPtr[] intPtrSelection = PontTalteNex.GetLesSelections(intPtrVueActive);
					if (intPtrSelection != null)
					{
						// Parallel array: slot i holds the object behind selection entry i, which
						// is what SetLaCouleur expects.
						IntPtr[] intPtrObjets = new IntPtr[intPtrSelection.Length];
						for (int i = 0; i < intPtrSelection.Length; ++i)
						{
							intPtrObjets[i] = PontTalteNex.GetObjetSelection(intPtrSelection[i]);
						}
						// Only a null array is filtered here, so an empty selection still reaches
						// SetLaCouleur, with zero objects.
						PontTalteNex.SetLaCouleur(intPtrObjets, enumTypeSelection, TalteNex.Graphic.Couleur.Transforme(Color.White));
						PontTalteNex.ProjetModifie(true);
						PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
					}
				}
				else
				{
					if (enumTypeSelection == VizaPont.enumTypeObjet.ETIQUETTE)
					{
						IntPtr[] intPtrSelection = PontTalteNex.GetLesSelections(intPtrVueActive);
						// Unlike the branch above, this one also requires at least one entry
						// before it marks the project as modified.
						if ((intPtrSelection != null) && (intPtrSelection.Length > 0))
						{
							for (int i = 0; i < intPtrSelection.Length; i++)
								PontTalteNex.CancelEtiquetteValues(PontTalteNex.GetObjetSelection(intPtrSelection[i]));

							PontTalteNex.ProjetModifie(true);
							PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
						}
					}
					else if (enumTypeSelection == VizaPont.enumTypeObjet.LEGENDE)
					{
						// The legend is reset through the active view itself and not through a
						// selection list.
						PontTalteNex.CancelLegendeValues(intPtrVueActive);
						// The zone title stored under Legendes/TitreZones is rewritten with the
						// localized string loaded from IDS_LEGENDE, so the ini file matches the
						// cancelled legend.
						M_iniParam.SetValue("Legendes", "TitreZones", Commun.ResourceLoader.LoadString("IDS_LEGENDE"));
						PontTalteNex.ProjetModifie(true);
						PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
					}
				}
			}
		}
		/// <summary>
		/// Cancels the display parameters for the selection's object type in the active view,
		/// whatever that type is, without checking it against a list.
		/// </summary>
		private void radMenuItemSupprimerCouleurInView_Click(object sender, EventArgs e)
		{
			IntPtr intPtrVueActive = clientView.GetRefVueActive();
			if (intPtrVueActive != IntPtr.Zero)
			{
				VizaPont.enumTypeObjet enumTypeSelection = PontTalteNex.GetTypeSelection(intPtrVueActive, true);
				PontTalteNex.AnnulerParametreAffichage(intPtrVueActive, enumTypeSelection);
				PontTalteNex.ProjetModifie(true);
				PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
			}
		}
		/// <summary>
		/// Same as the view-level command, but passes IntPtr.Zero instead of the view handle. An
		/// active view is still needed, because the object type is read from its selection.
		/// </summary>
		private void radMenuItemSupprimerCouleurInProject_Click(object sender, EventArgs e)
		{
			IntPtr intPtrVueActive = clientView.GetRefVueActive();
			if (intPtrVueActive != IntPtr.Zero)
			{
				VizaPont.enumTypeObjet enumTypeSelection = PontTalteNex.GetTypeSelection(intPtrVueActive, true);
				PontTalteNex.AnnulerParametreAffichage(IntPtr.Zero, enumTypeSelection);
				PontTalteNex.ProjetModifie(true);
				PontTalteNex.MAJToutesVues(VizaPont.enumModeMajVues.UPDATE_WITH_MODIF);
			}
		}
		/// <summary>
		/// Shortens a path for display in the recent-files menu. Any path of 50 characters or more
		/// becomes "... " plus its last 46 characters, which is 50 characters in all. For example,
		/// a 60-character path gives Substring(14), which keeps the last 46 characters. A path of
		/// exactly 50 characters is also rewritten, keeping its last 46 characters behind the
		/// prefix.
		/// </summary>
		private string GetMruText(string strFile)
		{
			if (strFile.Length >= 50)
			{
				return "... " + strFile.Substring(strFile.Length - 50 + 4);
			}
			return strFile;
		}
		/// <summary>
		/// Puts a file at the top of the recent-files list, keeping at most 8 entries. The match is
		/// on the full path in ToolTipText and ignores case.
		/// </summary>
		private void AjouterUnMru(string strFile)
		{
			if (radRibbonBar != null)
			{
				if (radRibbonBar.StartMenuRightColumnItems != null)
				{
					foreach(RadItem item in radRibbonBar.StartMenuRightColumnItems)
					{
						// When the file is already listed, its entry is removed and the method
						// calls itself. The return after that call stops the foreach, which must
						// not go on over a collection that has just changed. The second call finds
						// no duplicate and inserts the file at the top.
						if (String.Compare(item.ToolTipText, strFile, StringComparison.OrdinalIgnoreCase) == 0)
						{
							radRibbonBar.StartMenuRightColumnItems.Remove(item);
							AjouterUnMru(strFile);
							return;
						}
					}

					// Drops the bottom entries until only 7 remain, so the insert at index 0
					// brings the list back to at most 8. For example, with 8 items, index 7 is
					// removed once, and the new file makes 8 again.
					while (radRibbonBar.StartMenuRightColumnItems.Count >= 8)
					{
						radRibbonBar.StartMenuRightColumnItems.RemoveAt(7);
					}

					RadMenuItem nouveauMenu = new RadMenuItem()
					{
						Text = GetMruText(strFile),
						ToolTipText = strFile
					};
					// The click handler reads the full path back from ToolTipText. The shortened
					// Text is only for display.
					nouveauMenu.Click += new EventHandler(Mru_Click);
					radRibbonBar.StartMenuRightColumnItems.Insert(0, nouveauMenu);
				}
			}
		}
		/// <summary>
		/// Opens the file whose full path is stored in the clicked item's tooltip. Items with an
		/// empty tooltip, or senders that are not menu items, are ignored.
		/// </summary>
		private void Mru_Click(object sender, EventArgs e)
		{
			RadMenuItem menuItem = sender as RadMenuItem;
			if (menuItem != null)
			{
				if (!String.IsNullOrEmpty(menuItem.ToolTipText))
				{
					OuvrirFichier(menuItem.ToolTipText);
				}
			}
		}
		/// <summary>
		/// Removes the first entry whose path matches, ignoring case. The break ends the
		/// enumeration right after the removal. When the path is not listed, nothing changes.
		/// </summary>
		private void RetirerUnMru(string strFile)
		{
			if (radRibbonBar != null)
			{
				if (radRibbonBar.StartMenuRightColumnItems != null)
				{
					foreach (RadItem item in radRibbonBar.StartMenuRightColumnItems)
					{
						if (String.Compare(item.ToolTipText, strFile, StringComparison.OrdinalIgnoreCase) == 0)
						{
							radRibbonBar.StartMenuRightColumnItems.Remove(item);
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Paired with menuMain_Deselected: hovering a wired item shows its tooltip in the status
		/// bar, and leaving it clears the text.
		/// </summary>
		private void menuMain_Selected(object sender, EventArgs e)
		{
			RadItem radItem = sender as RadItem;
			if (radItem != null)
			{
				SetTextStatusBar(radItem.ToolTipText);
			}
		}
		private void menuMain_Deselected(object sender, EventArgs e)
		{
			SetTextStatusBar("");
		}
		/// <summary>
		/// Loads the recent-files list from the ini file. It then wires the status-bar hover
		/// handlers on the start menu and its direct sub-items, the Options and Exit buttons, and
		/// the items inside ribbon groups. Finally it puts the interface in the closed-project
		/// state.
		/// </summary>
		private void InitMenusEtToolbars()
		{
			// Init MRU submenu
			if (radRibbonBar != null)
			{
				if (radRibbonBar.StartMenuRightColumnItems != null)
				{
					// Reads MRU8 down to MRU1. AjouterUnMru inserts at the top, so MRU1 ends up
					// first. Empty or missing keys are skipped.
					for (int i = 8; i > 0; i--)
					{
						string strMRU = M_iniParam.GetValue("MenuMRU", String.Format("MRU{0}", i), "");
						if (!String.IsNullOrEmpty(strMRU))
						{
							AjouterUnMru(strMRU);
						}
					}
				}
			}

			if (radRibbonBar != null)
			{
				foreach (RadItem radMenu in radRibbonBar.StartMenuItems)
				{
					radMenu.MouseEnter += new EventHandler(menuMain_Selected);
					radMenu.MouseLeave += new EventHandler(menuMain_Deselected);

					RadMenuItem menuItem = radMenu as RadMenuItem;
					if (menuItem != null)
					{
						foreach (RadItem subMenu in menuItem.Items)
						{
							subMenu.MouseEnter += new EventHandler(menuMain_Selected);
							subMenu.MouseLeave += new EventHandler(menuMain_Deselected);
						}
					}
				}

				radRibbonBar.OptionsButton.ButtonElement.MouseEnter += new EventHandler(menuMain_Selected);
				radRibbonBar.OptionsButton.ButtonElement.MouseLeave += new EventHandler(menuMain_Deselected);

				radRibbonBar.ExitButton.ButtonElement.MouseEnter += new EventHandler(menuMain_Selected);
				radRibbonBar.ExitButton.ButtonElement.MouseLeave += new EventHandler(menuMain_Deselected);

				// Only RadRibbonBarGroup items of each tab are walked. Button groups are opened
				// one level, and drop-down buttons one more level.
				foreach (RibbonTab tab in radRibbonBar.CommandTabs)
				{
					foreach (RadItem group in tab.Items)
					{
						RadRibbonBarGroup ribbonBarGroup = group as RadRibbonBarGroup;
						if (ribbonBarGroup != null)
						{
							// Tools in ribbon bar groups
							foreach (RadItem innerItem in ribbonBarGroup.Items)
							{
								// For a button group, each child button is wired, but the group
								// element itself is not.
								RadRibbonBarButtonGroup ribbonButtonElementsGroup = innerItem as RadRibbonBarButtonGroup;
								if (ribbonButtonElementsGroup != null)
								{
									foreach (RadItem innerToolButton in ribbonButtonElementsGroup.Items)
									{
										innerToolButton.MouseEnter += new EventHandler(menuMain_Selected);
										innerToolButton.MouseLeave += new EventHandler(menuMain_Deselected);

										RadDropDownButtonElement radDDButtonElement = innerToolButton as RadDropDownButtonElement;
										if (radDDButtonElement != null)
										{
											foreach (RadItem toolStripSubMenu in radDDButtonElement.Items)
											{
												toolStripSubMenu.MouseEnter += new EventHandler(menuMain_Selected);
												toolStripSubMenu.MouseLeave += new EventHandler(menuMain_Deselected);
											}
										}
									}
								}
								else
								{
									// Any other item in the group is wired directly, and its
									// drop-down entries too if it has any.
									innerItem.MouseEnter += new EventHandler(menuMain_Selected);
									innerItem.MouseLeave += new EventHandler(menuMain_Deselected);

									RadDropDownButtonElement radDDButtonElement = innerItem as RadDropDownButtonElement;
									if (radDDButtonElement != null)
									{
										foreach (RadItem toolStripSubMenu in radDDButtonElement.Items)
										{
											toolStripSubMenu.MouseEnter += new EventHandler(menuMain_Selected);
											toolStripSubMenu.MouseLeave += new EventHandler(menuMain_Deselected);
										}
									}
								}
							}
						}
					}
				}
			}

			// Le projet est ferme
			VientOuvrirOuFermerProjet(false, null);
		}
		public void VueActiveChange(Crownwood.DotNetMagic.Controls.TabPage page)
		{
			// The type stays NOTHING for closed tabs, 3D tabs and 2D views that are neither a
			// level, a room nor a facade. For these, AddNodes receives the neutral type.
			VizaPont.enumTypeObjet enumTypeVueActive = VizaPont.enumTypeObjet.NOTHING;

			// Telling the bridge that no view is active keeps it from holding a handle to the tab
			// that was closed.
			if (page == null)
			{
				// Cas d'une fermeture d'onglet
				PontTalteNex.ActiverVue(IntPtr.Zero);
			}
			else
			{
				PanelView panelView = page.Control as PanelView;
				if (panelView == null)
				{
					// Cas d'ouverture d'un onglet 3D
					PontTalteNex.ActiverVue(IntPtr.Zero);
				}
				else
				{
					PontTalteNex.ActiverVue(panelView.RefVue);

					// The checks run in order: level, then room, then facade. The first match sets
					// the type.
					if (panelView.EstUneVue2D())
					{
						// Cas d'une vue 2D
						if (clientView.VueActiveEstUnNiveau())
							enumTypeVueActive = VizaPont.enumTypeObjet.NIVEAU;
						else if (clientView.VueActiveEstUnePiece())
							enumTypeVueActive = VizaPont.enumTypeObjet.PIECE;
						else if (clientView.VueActiveEstUneFacade())
							enumTypeVueActive = VizaPont.enumTypeObjet.FACADE;
					}
				}
			}

			// This flag is cleared on every view change, whatever kind of page becomes active.
			PanelView2D.AfficherImageMenuContext = false;
			// The command tree is rebuilt only when no command is running (AUCUNE) and the command
			// panel exists. Otherwise the panel is left as it is.
			if ((m_enumCommande == VizaPont.enumCommande.AUCUNE) && (m_contentCommande != null))
			{
				TalteNex.Forms.Com_All comALL = m_contentCommande.Control as TalteNex.Forms.Com_All;
				if (comALL != null)
				{
					comALL.AddNodes(enumTypeVueActive);
				}
			}
		}
		/// <summary>
		/// Fills the command tree for the given active view type: room, level or exterior 2D view.
		/// Any other type, including NOTHING, adds nothing. The result is always false.
		/// </summary>
		public bool InsererItems(VizaPont.enumTypeObjet enumType, NodeCollection nodes)
		{
			// Outils pour dessin d'objets
			if (enumType == VizaPont.enumTypeObjet.PIECE)
			{
				// Dessin
				Node nodeDessin = AjouterNoeud(ribbonTabObjets.Text, ribbonTabObjets.ToolTipText, nodes);
				// AppareilMesure is read from the ini file and defaults to 1. Beam and 3D-object
				// nodes are added only for values 2 or 3, so with the default both are left out.
				if (nodeDessin != null)
				{
					int nAppareilMesure = M_iniParam.GetValue("General", "AppareilMesure", 1);

					// A null Tag marks a group heading. Command nodes carry an UpdateAndClick in
					// their Tag instead.
					nodeDessin.Tag = null;
					if (radToggleButtonElementDessinMur != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinMur, menuDessinMurs_Click, menuDessinMurs_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinPlafond != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinPlafond, menuHauteurPlafond_Click, menuHauteurPlafond_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinPoteau != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinPoteau, menuDessinPoteaux_Click, menuDessinPoteaux_Update, nodeDessin.Nodes);
					if ((nAppareilMesure == 2) || (nAppareilMesure == 3))
					{
						if (radToggleButtonElementDessinPoutres != null)
							AjouterNoeudDeCommande(radToggleButtonElementDessinPoutres, poutresToolStripMenuItem_Click, poutresToolStripMenuItem_Update, nodeDessin.Nodes);
					}
					if ((nAppareilMesure == 2) || (nAppareilMesure == 3))
					{
						if (radToggleButtonElementDessinObjets3D != null)
							AjouterNoeudDeCommande(radToggleButtonElementDessinObjets3D, objets3DToolStripMenuItem_Click, objets3DToolStripMenuItem_Update, nodeDessin.Nodes);
					}
					if (radToggleButtonElementDessinOuverture != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinOuverture, menuDessinOuverturesSimples_Click, menuDessinOuverturesSimples_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinOuvEmbrasure != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinOuvEmbrasure, menuDessinOuverturesComplexes_Click, menuDessinOuverturesComplexes_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinOuvAutresPieces != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinOuvAutresPieces, menuChoixOuvertures_Click, menuChoixOuvertures_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinPoints != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinPoints, menuDessinPoints_Click, menuDessinPoints_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinEquipements != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinEquipements, menuDessinEquipements_Click, menuDessinEquipements_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinAnglesDroits != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinAnglesDroits, menuDessinAngles_Click, menuDessinAngles_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinParallélismes != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinParallélismes, menuDessinParalleles_Click, menuDessinParalleles_Update, nodeDessin.Nodes);
					if (radToggleButtonElementDessinLiaisons != null)
						AjouterNoeudDeCommande(radToggleButtonElementDessinLiaisons, liaisonsEntrePiècesToolStripMenuItem_Click, liaisonsEntrePiècesToolStripMenuItem_Update, nodeDessin.Nodes);
					if (radToggleButtonElementOrienterPiece != null)
						AjouterNoeudDeCommande(radToggleButtonElementOrienterPiece, menuOrienterPiece_Click, menuOrienterPiece_Update, nodeDessin.Nodes);
				}
				// Mesure
				Node nodeMesure = AjouterNoeud(ribbonTabMesure.Text, ribbonTabMesure.ToolTipText, nodes);
				if (nodeMesure != null)
				{
					nodeMesure.Tag = null;
					if (radToggleButtonElementMesureDist != null)
						AjouterNoeudDeCommande(radToggleButtonElementMesureDist, menuMesureDistance_Click, menuMesureDistance_Update, nodeMesure.Nodes);
					if (radToggleButtonElementHauteurPoint != null)
						AjouterNoeudDeCommande(radToggleButtonElementHauteurPoint, menuHauteurPoint_Click, menuHauteurPoint_Update, nodeMesure.Nodes);
					if (radButtonElementDiffNiveau != null)
						AjouterNoeudDeCommande(radButtonElementDiffNiveau, menuDiffNiveau_Click, menuDiffNiveau_Update, nodeMesure.Nodes);
					if (radToggleButtonElementExecuterCalcul != null)
						AjouterNoeudDeCommande(radToggleButtonElementExecuterCalcul, menuCalculer_Click, menuCalculer_Update, nodeMesure.Nodes);
					if (radToggleButtonElementCompleterMesures != null)
						AjouterNoeudDeCommande(radToggleButtonElementCompleterMesures, completerLesMesuresToolStripMenuItem_Click, menuCompleterMesures_Update, nodeMesure.Nodes);
				}
			}

			//---------- Mode : Niveau
			else if (enumType == VizaPont.enumTypeObjet.NIVEAU)
			{
				// Level mode builds five groups, each headed by the caption and tooltip of its
				// ribbon group: level, rooms in the level, openings, outer contour and framework.
				Node nodeNiveau = AjouterNoeud(radRibbonBarGroupBatNiveau.Text, radRibbonBarGroupBatNiveau.ToolTipText, nodes);
				if (nodeNiveau != null)
				{
					nodeNiveau.Tag = null;
					if (radToggleButtonElementPositionNiveau != null)
						AjouterNoeudDeCommande(radToggleButtonElementPositionNiveau, menuPositionnerNiveau_Click, menuPositionnerNiveau_Update, nodeNiveau.Nodes);
					if (radToggleButtonElementRecalculPosPieces != null)
						AjouterNoeudDeCommande(radToggleButtonElementRecalculPosPieces, positionDesPiècesToolStripMenuItem_Click, positionDesPiècesToolStripMenuItem_Update, nodeNiveau.Nodes);

				}
				Node nodePieceDansNiveau = AjouterNoeud(radRibbonBarGroupPieceDansNiveau.Text, radRibbonBarGroupPieceDansNiveau.ToolTipText, nodes);
				if (nodePieceDansNiveau != null)
				{
					nodePieceDansNiveau.Tag = null;
					if (radToggleButtonElementDecalerPiece != null)
						AjouterNoeudDeCommande(radToggleButtonElementDecalerPiece, menuDecalerPiece_Click, menuDecalerPiece_Update, nodePieceDansNiveau.Nodes);
					if (radToggleButtonElementAlignerPiece != null)
						AjouterNoeudDeCommande(radToggleButtonElementAlignerPiece, menuAlignerPiece_Click, menuAlignerPiece_Update, nodePieceDansNiveau.Nodes);
					if (radToggleButtonElementRotationPiece != null)
						AjouterNoeudDeCommande(radToggleButtonElementRotationPiece, menuRotationPiece_Click, menuRotationPiece_Update, nodePieceDansNiveau.Nodes);
				}
				Node nodeOuvertureDansNiveau = AjouterNoeud(radRibbonBarGroupOuvertureNiveau.Text, radRibbonBarGroupOuvertureNiveau.ToolTipText, nodes);
				if (nodeOuvertureDansNiveau != null)
				{
					nodeOuvertureDansNiveau.Tag = null;
					if (radToggleButtonElementDeplaceOuvDansNiveau != null)
						AjouterNoeudDeCommande(radToggleButtonElementDeplaceOuvDansNiveau, menuDeplacerOuv_Click, menuDeplacerOuv_Update, nodeOuvertureDansNiveau.Nodes);
				}
				// The contour group mixes menu items and button elements, and
				// AjouterNoeudDeCommande has an overload for each.
				Node nodeContourEXT = AjouterNoeud(radRibbonBarGroupContourExt.Text, radRibbonBarGroupContourExt.ToolTipText, nodes);
				if (nodeContourEXT != null)
				{
					nodeContourEXT.Tag = null;
					if (radMenuItemCreerContExtAuto != null)
						AjouterNoeudDeCommande(radMenuItemCreerContExtAuto, menuCreerContourAuto_Click, menuCreerContourAuto_Update, nodeContourEXT.Nodes);
					if (radMenuItemCreerContExtManuelle != null)
						AjouterNoeudDeCommande(radMenuItemCreerContExtManuelle, menuCreerContourManu_Click, menuCreerContourManu_Update, nodeContourEXT.Nodes);
					if (radMenuItemCreerContExtCopie != null)
						AjouterNoeudDeCommande(radMenuItemCreerContExtCopie, menuCopieContour_Click, menuCopieContour_Update, nodeContourEXT.Nodes);
					if (radMenuItemCreerContExtImport != null)
						AjouterNoeudDeCommande(radMenuItemCreerContExtImport, importdxfdwgContourExttoolStripMenu_Click, menuCopieContour_Update, nodeContourEXT.Nodes);
					if (radToggleButtonElementModifierContExt != null)
						AjouterNoeudDeCommande(radToggleButtonElementModifierContExt, menuModifContour_Click, menuModifContour_Update, nodeContourEXT.Nodes);
					if (radButtonElementSuppContExt != null)
						AjouterNoeudDeCommande(radButtonElementSuppContExt, menuSuppContour_Click, menuSuppContour_Update, nodeContourEXT.Nodes);
				}
				Node nodeOssature = AjouterNoeud(radRibbonBarGroupOssature.Text, radRibbonBarGroupOssature.ToolTipText, nodes);
				if (nodeOssature != null)
				{
					nodeOssature.Tag = null;
					if (radButtonElementCreerOssature != null)
						AjouterNoeudDeCommande(radButtonElementCreerOssature, créerMursToolStripMenuItem_Click, créerMursToolStripMenuItem_Update, nodeOssature.Nodes);
					if (radToggleButtonElementModifierOssature != null)
						AjouterNoeudDeCommande(radToggleButtonElementModifierOssature, modifierMursToolStripMenuItem_Click, modifierMursOssature_Update, nodeOssature.Nodes);
					if (radButtonElementSuppOssature != null)
						AjouterNoeudDeCommande(radButtonElementSuppOssature, supprimerMursToolStripMenuItem_Click, supprimerMursOssature_Update, nodeOssature.Nodes);
				}
			}

			//---------- Mode : Vue 2D extérieure
			else if (enumType == VizaPont.enumTypeObjet.FACADE)
			{
				int nAppareilMesure = M_iniParam.GetValue("General", "AppareilMesure", 1);
				// For facades, nodes are added only in the full version and only when
				// AppareilMesure is 2 or 3. Otherwise the tree gets no nodes at all.
				if (PontTalteNex.EstVersionComplete())
				{
					if ((nAppareilMesure == 2) || (nAppareilMesure == 3))
					{
						Node nodeDessin = AjouterNoeud(ribbonTabObjets.Text, ribbonTabObjets.ToolTipText, nodes);
						if (nodeDessin != null)
						{
							nodeDessin.Tag = null;
							if (radToggleButtonElementDessinOuverture != null)
								AjouterNoeudDeCommande(radToggleButtonElementDessinOuverture, menuDessinOuverturesSimples_Click, menuDessinOuverturesSimples_Update, nodeDessin.Nodes);
							if (radToggleButtonElementDessinPoints != null)
								AjouterNoeudDeCommande(radToggleButtonElementDessinPoints, menuDessinPoints_Click, menuDessinPoints_Update, nodeDessin.Nodes);
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Creates a node from a caption and adds it to the collection. Every '&amp;' is removed,
		/// then trailing dots are removed while more than one character is left. For example,
		/// "&amp;Ouvrir..." gives "Ouvrir", while "..." stops at ".". Returns null when nodes is
		/// null.
		/// </summary>
		private Node AjouterNoeud(string strText, string strTooltip, NodeCollection nodes)
		{
			if (nodes != null)
			{
				string strcommande = strText.Replace(@"&", @"");
				while ((strcommande.Length > 1) && (strcommande.Substring(strcommande.Length - 1) == @"."))
				{
					strcommande = strcommande.Substring(0, strcommande.Length - 1);
				}
				Node node = new Node(strcommande);
				if (node != null)
				{
					node.Tooltip = strTooltip;
					nodes.Add(node);
					return node;
				}
			}
			return null;
		}
		/// <summary>
		/// Makes a command node for a menu item. The UpdateAndClick object keeps the source item
		/// and its click and update delegates. The node is created only when ActionAutorisee
		/// returns true, so commands that are not allowed are left out of the tree. The node's Tag
		/// then holds the UpdateAndClick. Returns null when nothing was added.
		/// </summary>
		private Node AjouterNoeudDeCommande(ToolStripMenuItem menuiItem, onclick_delegate leclick, onupdate_delegate lupdate, NodeCollection nodes)
		{
			if ((menuiItem != null) && (nodes != null))
			{
				UpdateAndClick vsSelectAndUpdate = new UpdateAndClick();

				vsSelectAndUpdate.menuItemOrigine = menuiItem;
				vsSelectAndUpdate.onclick = leclick;
				vsSelectAndUpdate.onupdate = lupdate;

				if (vsSelectAndUpdate.ActionAutorisee())
				{
					// Spaces are trimmed from the caption before AjouterNoeud removes '&' and
					// trailing dots. For example, " Mesurer... " gives "Mesurer".
					Node node = AjouterNoeud(menuiItem.Text.Trim(new Char[] { ' ' }), menuiItem.ToolTipText, nodes);
					if (node != null)
					{
						node.Tag = vsSelectAndUpdate;
						return node;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Same as the menu-item overload, but for ribbon button elements. The source control is
		/// stored in radButtonOrigine.
		/// </summary>
		private Node AjouterNoeudDeCommande(RadButtonElement radButton, onclick_delegate leclick, onupdate_delegate lupdate, NodeCollection nodes)
		{
			if ((radButton != null) && (nodes != null))
			{
				UpdateAndClick vsSelectAndUpdate = new UpdateAndClick();

				vsSelectAndUpdate.radButtonOrigine = radButton;
				vsSelectAndUpdate.onclick = leclick;
				vsSelectAndUpdate.onupdate = lupdate;

				if (vsSelectAndUpdate.ActionAutorisee())
				{
					Node node = AjouterNoeud(radButton.Text.Trim(new Char[] { ' ' }), radButton.ToolTipText, nodes);
					if (node != null)
					{
						node.Tag = vsSelectAndUpdate;
						return node;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Same again for Telerik menu items, as used in the contour group. The source control is
		/// stored in radMenuOrigine.
		/// </summary>
		private Node AjouterNoeudDeCommande(RadMenuItem radMenu, onclick_delegate leclick, onupdate_delegate lupdate, NodeCollection nodes)
		{
			if ((radMenu != null) && (nodes != null))
			{
				UpdateAndClick vsSelectAndUpdate = new UpdateAndClick();

				vsSelectAndUpdate.radMenuOrigine = radMenu;
				vsSelectAndUpdate.onclick = leclick;
				vsSelectAndUpdate.onupdate = lupdate;

				if (vsSelectAndUpdate.ActionAutorisee())
				{
					Node node = AjouterNoeud(radMenu.Text.Trim(new Char[] { ' ' }), radMenu.ToolTipText, nodes);
					if (node != null)
					{
						node.Tag = vsSelectAndUpdate;
						return node;
					}
				}
			}
			return null;
		}
	}
}
