/*
 * Refreshes the visibility, enabled state and checked state of the ribbon and the display toolbar,
 * from the current application state. The inputs are whether a project is open, whether the
 * complete version runs, the measuring device chosen in the ini settings, the running command in
 * m_enumCommande and the type of the active view. The quick-access toolbar is processed on every
 * pass. For the ribbon tabs, only the controls of the selected tab are refreshed, and many
 * controls are handed to per-command *_Update helpers. The display toolbar block runs after that
 * and on its own null check, so it still runs when the ribbon block is skipped.
 */
using System;
using System.Windows.Forms;
using Commun;
using Commun.Various;
using ResourceLoader = Commun.ResourceLoader;
using XD2Components = Commun.XD2Components.Graphic.UpdateItem;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using static VizaLien.VizaPont;

namespace TalteNex
{
	public partial class FormPrincipale
	{
		#region UpdateOnIdle

		/// <summary>
		/// Recomputes the whole command UI state on each call, overwriting whatever state the
		/// controls had. It is meant to be called repeatedly, so any toggle or check the user
		/// changes is reset to the value derived here on the next pass.
		/// </summary>
		public void UpdateOnIdle()
		{
			//=> tutti la roba grafica relativa al Ribbon è NULL, l'applicazione sta uscendo...
			if (radRibbonBar != null)
			{
				// Read once here for the quick-access toolbar. The tab sections below call
				// ProjetEstOuvert again instead of reusing this value.
				Boolean ProgettoOuvert = PontTalteNex.ProjetEstOuvert();

				//Elementi del ToolBar veloce
				
				if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementEnregistrer.Text, 1) != 0 && ProgettoOuvert == true)
				{
					// Each quick-toolbar item is shown only when the ini key "Tb_Ruban_" plus the
					// element's current Text reads non-zero; every lookup passes 1 as its third
					// argument. The key comes from the displayed Text, so changing that text
					// changes which key is read. Save is enabled only while no command runs
					// (AUCUNE).
					radQuickTBElementEnregistrer.Visibility = ElementVisibility.Visible;
					radQuickTBElementEnregistrer.Enabled    = m_enumCommande == enumCommande.AUCUNE;
				}
				else
				{
					// Only Visibility is changed when collapsing, so Enabled keeps the value from
					// the last pass where the item was shown.
					radQuickTBElementEnregistrer.Visibility = ElementVisibility.Collapsed;
				}

				// Gates every measuring-device control, both in the quick toolbar and in the
				// Accueil, Mesure, Objets and DEBUG tabs.
				Boolean IsVersionElite = PontTalteNex.EstVersionComplete();

				// The device setting is compared with TypeAppareilMesureTelemetre values
				// throughout. Example: if it equals TAMT_DISTO, the Bluetooth toggle collapses and
				// the Disto3D toggle can show; with TAMT_OLD it is the reverse.
				int idtelemetre = M_iniParam.GetValue("General", "AppareilMesure", 1);
				if (IsVersionElite == true)
				{
					if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementBluetooth.Text, 1) != 0 && idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_OLD)
					{
						radToggleQuickTBElementBluetooth.Visibility = ElementVisibility.Visible;
						// The toggle mirrors TelemetreEstActive() on every pass, so a state set by
						// a click lasts only if the connection state matches it.
						radToggleQuickTBElementBluetooth.ToggleState = TelemetreEstActive() == true ? ToggleState.On : ToggleState.Off;
					}
					else
					{
						radToggleQuickTBElementBluetooth.Visibility = ElementVisibility.Collapsed;
					}

					if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementDisto3D.Text, 1) != 0 && idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO)
					{
						radToggleQuickTBElementDisto3D.Visibility = ElementVisibility.Visible;
						// Mirrors the result of UnAppareil3DEstActifEtConnecte(1), in the same way
						// the Bluetooth toggle mirrors the rangefinder state.
						radToggleQuickTBElementDisto3D.ToggleState = UnAppareil3DEstActifEtConnecte(1) == true ? ToggleState.On : ToggleState.Off;
					}
					else
					{
						radToggleQuickTBElementDisto3D.Visibility = ElementVisibility.Collapsed;
					}

					// The three device-action items need an open project and a device setting of
					// TAMT_DISTO or TAMT_3D. Otherwise all three are collapsed in the else branch
					// below.
					if (ProgettoOuvert == true && (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_3D))
					{
						Boolean DeplEstActive = false;
						Boolean ActionsDistoPermises = false;
						Boolean LaserPourLeDisto3DActif = false;
						Boolean MesurePourLeDisto3DActif = false;

						// The four flags are passed by ref, so C# requires them to be assigned
						// before the call. False is what remains for any flag the method does not
						// set.
						EnableActionOnAppareilMesure(ref ActionsDistoPermises, ref DeplEstActive, ref LaserPourLeDisto3DActif, ref MesurePourLeDisto3DActif);

						if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radToggleQuickTBElementDeplacerAppareil3D.Text, 1) != 0)
						{
							radToggleQuickTBElementDeplacerAppareil3D.Visibility  = ElementVisibility.Visible;
							radToggleQuickTBElementDeplacerAppareil3D.Enabled     = ActionsDistoPermises;
							radToggleQuickTBElementDeplacerAppareil3D.ToggleState = DeplEstActive == true ? ToggleState.On : ToggleState.Off;
						}
						else
						{
							radToggleQuickTBElementDeplacerAppareil3D.Visibility = ElementVisibility.Collapsed;
						}

						// Laser and measure items also need LeDisto3D to be non-null. Example:
						// with TAMT_3D and no LeDisto3D, only the move item can appear.
						if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementLaserDisto3D.Text, 1) != 0 && LeDisto3D != null)
						{
							radQuickTBElementLaserDisto3D.Visibility = ElementVisibility.Visible;
							radQuickTBElementLaserDisto3D.Enabled    = LaserPourLeDisto3DActif;
						}
						else
							radQuickTBElementLaserDisto3D.Visibility = ElementVisibility.Collapsed;

						if (M_iniParam.GetValue("Interface", "Tb_Ruban_" + radQuickTBElementMesurerDisto3D.Text, 1) != 0 && LeDisto3D != null)
						{
							radQuickTBElementMesurerDisto3D.Visibility = ElementVisibility.Visible;
							radQuickTBElementMesurerDisto3D.Enabled    = MesurePourLeDisto3DActif;
						}
						else
							radQuickTBElementMesurerDisto3D.Visibility = ElementVisibility.Collapsed;
					}
					else
					{
						// Collapsing here leaves the Enabled and ToggleState values from the last
						// visible pass.
						radToggleQuickTBElementDeplacerAppareil3D.Visibility = ElementVisibility.Collapsed;
						radQuickTBElementLaserDisto3D.Visibility             = ElementVisibility.Collapsed;
						radQuickTBElementMesurerDisto3D.Visibility           = ElementVisibility.Collapsed;
					}
				}
				else
				{
					// Without the complete version, all five device items are collapsed regardless
					// of their ini keys or the device setting.
					radToggleQuickTBElementBluetooth.Visibility          = ElementVisibility.Collapsed;
					radToggleQuickTBElementDisto3D.Visibility            = ElementVisibility.Collapsed;
					radToggleQuickTBElementDeplacerAppareil3D.Visibility = ElementVisibility.Collapsed;
					radQuickTBElementLaserDisto3D.Visibility             = ElementVisibility.Collapsed;
					radQuickTBElementMesurerDisto3D.Visibility           = ElementVisibility.Collapsed;
				}

				// Seulement si l'onglet actif du menu est le menu "Accueil"
				if (radRibbonBar.SelectedCommandTab == ribbonTabAccueil)
				{
					//*** Groupe Télémètre ***
					if (IsVersionElite == true)
					{
						// Unlike the quick toolbar, the Accueil group ignores the Tb_Ruban_ ini
						// keys and depends only on the version and the device setting.
						radRibbonBarGroupAppareilMesure.Visibility = ElementVisibility.Visible;

						if (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_OLD)
						{
							radToggleButtonElementBluetooth.Visibility = ElementVisibility.Visible;
							// Ribbon buttons use CheckState, while the quick-toolbar items above
							// use ToggleState for the same device state.
							radToggleButtonElementBluetooth.CheckState = TelemetreEstActive() == true ? CheckState.Checked : CheckState.Unchecked;
						}
						else
							radToggleButtonElementBluetooth.Visibility = ElementVisibility.Collapsed;

						if (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO)
						{
							radToggleButtonElementDisto3D.Visibility = ElementVisibility.Visible;
							radToggleButtonElementDisto3D.CheckState = UnAppareil3DEstActifEtConnecte(1) == true ? CheckState.Checked : CheckState.Unchecked;
						}
						else
							radToggleButtonElementDisto3D.Visibility = ElementVisibility.Collapsed;
					}
					else
					{
						radRibbonBarGroupAppareilMesure.Visibility = ElementVisibility.Collapsed;
					}

					//*** Groupe Projet ***
					if (PontTalteNex.ProjetEstOuvert() == true)
					{
						// The project data and project preferences buttons are shown only while a
						// project is open.
						radButtonElementDonneesProjet.Visibility = ElementVisibility.Visible;
						radButtonElementPreferencesProjet.Visibility = ElementVisibility.Visible;
					}
					else
					{
						radButtonElementDonneesProjet.Visibility = ElementVisibility.Collapsed;
						radButtonElementPreferencesProjet.Visibility = ElementVisibility.Collapsed;
					}
				}
				// Seulement si l'onglet actif du menu est le menu " Affichage "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabAffichage)
				{
					// Each Affichage group is shown only with an open project; without one, all
					// three groups and the elevation button collapse.
					if (PontTalteNex.ProjetEstOuvert() == true)
					{
						//*** Outils ***
						radRibbonBarGroupOutils.Visibility = ElementVisibility.Visible;
						// The helper receives the control and sets its state itself; the same
						// pattern applies to every *_Update call in this method.
						menuOutilsDistance_Update(radToggleButtonElementOutilsDistance);

						//*** Couleur ***
						radRibbonBarGroupCouleur.Visibility = ElementVisibility.Visible;

						//*** Recherche ***
						radRibbonBarGroupRecherche.Visibility = ElementVisibility.Visible;
						rechercheDobjetParNuméroToolStripMenuItem_Update(radButtonElementRechercheParNumero);
						menuFindDescrip_Update(radButtonElementRechercheParDescriptions);

						// MàJ du bouton "Changer couleur" et du bouton "Supprimer toutes les couleurs"
						couleurObjetSelect_Update(radButtonElementChangerCouleur);
						// The same helper drives both the change-colour button and the
						// remove-colours drop-down.
						couleurObjetSelect_Update(radDropDownButtonElementSupprimeCouleur);

						// Afficher le bouton pour gérer les contours des cercles dans l'élévation
						Boolean AActiverLoptionDunCercleDansLeContourDeLaDalle = false;
						// The elevation button shows only when there is an active view that is not
						// a facade, the selection type is SOL_VUE3D, exactly one object is
						// selected and SelectionAUnCercle returns false. Example: two slabs
						// selected gives Length 2, so the button stays collapsed.
						IntPtr vue = THIS.clientView.GetRefVueActive();
						if (vue != IntPtr.Zero && THIS.clientView.VueActiveEstUneFacade() == false)
						{
							if (PontTalteNex.GetTypeSelection(vue, true) == enumTypeObjet.SOL_VUE3D)
							{
								IntPtr[] uneSelection = PontTalteNex.GetLesSelections(vue);
								if (uneSelection != null && uneSelection.Length == 1)
								{
									AActiverLoptionDunCercleDansLeContourDeLaDalle = !PontTalteNex.SelectionAUnCercle(vue);
								}
							}
						}
						// When any of the conditions above fails, the flag stays false and the
						// button collapses.
						radButtonElementParoiElevation.Visibility = AActiverLoptionDunCercleDansLeContourDeLaDalle == true ? ElementVisibility.Visible : ElementVisibility.Collapsed;
					}
					else
					{
						radRibbonBarGroupOutils.Visibility   = ElementVisibility.Collapsed;
						radRibbonBarGroupRecherche.Visibility = ElementVisibility.Collapsed;
						radRibbonBarGroupCouleur.Visibility  = ElementVisibility.Collapsed;
						radButtonElementParoiElevation.Visibility = ElementVisibility.Collapsed;
					}

					// Désactiver les toggles buttons
					radToggleButtonElementAideTutoriel.CheckState            = CheckState.Unchecked;
					// The six help and view toggles are forced to Unchecked on every pass, but
					// only while the Affichage tab is selected.
					radToggleButtonElementAideSiteWeb.CheckState             = CheckState.Unchecked;
					radToggleButtonElementAideDocuments.CheckState           = CheckState.Unchecked;
					radToggleButtonElementVoirBoiteHierarchie.CheckState     = CheckState.Unchecked;
					radToggleButtonElementVoirBoiteProprietes.CheckState     = CheckState.Unchecked;
					radToggleButtonElementVoirBoiteCommandes.CheckState      = CheckState.Unchecked;
				}
				// Seulement si l'onglet actif du menu est le menu " Mesures "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabMesure)
				{
					// The Mesure tab delegates each command button to its helper before handling
					// the calculation lock and the 3D device group.
					menuMesureDistance_Update(radToggleButtonElementMesureDist);
					menuHauteurPoint_Update(radToggleButtonElementHauteurPoint);
					menuDiffNiveau_Update(radButtonElementDiffNiveau);
					menuCalculer_Update(radToggleButtonElementExecuterCalcul);
					menuCompleterMesures_Update(radToggleButtonElementCompleterMesures);

					// The box is checked when automatic calculation is off. It is locked while the
					// LANCER_CALCUL command runs.
					XD2Components.Check(radCheckBoxElementBloquerCalcul, !PontTalteNex.GetCalculAuto());
					if (m_enumCommande == enumCommande.LANCER_CALCUL)
					{
						XD2Components.Enable(radCheckBoxElementBloquerCalcul, false);
					}
					else
					{
						XD2Components.Enable(radCheckBoxElementBloquerCalcul, true);
					}

					menuOrienterPiece_Update(radToggleButtonElementOrienterPiece);
					// This helper takes both the control and the command it represents,
					// DECOUPER_SURFACES, unlike the single-argument helpers.
					Update_CommandePieceEstMiseAEchelle(radToggleButtonElementDecouperPiece, enumCommande.DECOUPER_SURFACES);

					// Grupe Appareil 3D
					if (IsVersionElite == true)
					{
						// The 3D device group appears only for the complete version with a
						// TAMT_DISTO or TAMT_3D device setting.
						if (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_3D)
						{
							radRibbonBarGroupAppareil3D.Visibility = ElementVisibility.Visible;

							// The group label switches between two fixed strings depending on
							// whether LeDisto3D exists.
							radRibbonBarGroupAppareil3D.Text = LeDisto3D != null ? "3D Disto" : "App.3D";

							Boolean ActionsDistoPermises = false;
							Boolean DeplEstActive = false;
							Boolean LaserPourLeDisto3DActif = false;
							Boolean MesurePourLeDisto3DActif = false;
							// The flags are filled again here, independently of the quick-toolbar
							// pass above, so both places reflect the same call.
							EnableActionOnAppareilMesure(ref ActionsDistoPermises, ref DeplEstActive, ref LaserPourLeDisto3DActif, ref MesurePourLeDisto3DActif);

							if (LeDisto3D != null)
							{
								// Laser and measure buttons exist only with LeDisto3D. Their
								// enabled state comes from the flags set by the call above.
								XD2Components.Visible(radButtonElementMesurerDisto3D, true);
								XD2Components.Visible(radButtonElementLaserDisto3D, true);
								XD2Components.Enable(radButtonElementLaserDisto3D, LaserPourLeDisto3DActif);
								XD2Components.Enable(radButtonElementMesurerDisto3D, MesurePourLeDisto3DActif);
							}
							else
							{
								XD2Components.Visible(radButtonElementMesurerDisto3D, false);
								XD2Components.Visible(radButtonElementLaserDisto3D, false);
							}

							// The move button is shown for both device types, with or without
							// LeDisto3D.
							XD2Components.Visible(radToggleButtonElementDeplacerAppareil3D, true);
							XD2Components.Enable(radToggleButtonElementDeplacerAppareil3D, ActionsDistoPermises);
							XD2Components.Check(radToggleButtonElementDeplacerAppareil3D, DeplEstActive);
						}
						else
						{
							radRibbonBarGroupAppareil3D.Visibility = ElementVisibility.Collapsed;
						}
					}
					else
					{
						radRibbonBarGroupAppareil3D.Visibility = ElementVisibility.Collapsed;
					}
				}
				// Seulement si l'onglet actif du menu est le menu " Objets "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabObjets)
				{
					// The Objets tab refreshes wall and ceiling drawing first, then picks a
					// post-button layout from the version and the device setting.
					menuDessinMurs_Update(radToggleButtonElementDessinMur);
					menuHauteurPlafond_Update(radToggleButtonElementDessinPlafond);

					if (IsVersionElite == true)
					{
						// With TAMT_DISTO or TAMT_3D in the complete version, the large post
						// button collapses and the group holding the small post, beam and
						// 3D-object buttons is shown. In every other case the post helper updates
						// the large button instead.
						if (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_3D)
						{
							// Rédimer le menu pour avoir 2 colonnes d'objets supplémentaires
							radToggleButtonElementDessinPoteauGrand.Visibility = ElementVisibility.Collapsed;
							radRibbonBarButtonGroupDessinObjBat.Visibility = ElementVisibility.Visible;

							menuDessinPoteaux_Update(radToggleButtonElementDessinPoteau);
							poutresToolStripMenuItem_Update(radToggleButtonElementDessinPoutres);
							objets3DToolStripMenuItem_Update(radToggleButtonElementDessinObjets3D);
						}
						else
						{
							radRibbonBarButtonGroupDessinObjBat.Visibility = ElementVisibility.Collapsed;
							menuDessinPoteaux_Update(radToggleButtonElementDessinPoteauGrand);
						}
					}
					else
					{
						radRibbonBarButtonGroupDessinObjBat.Visibility = ElementVisibility.Collapsed;
						menuDessinPoteaux_Update(radToggleButtonElementDessinPoteauGrand);
					}


					// N'afficher le groupe d'objets Ouvertures que dans la Version Professionnelle
					if (IsVersionElite == true)
					{
						// The openings group and its three buttons are shown and updated only in
						// the complete version.
						radRibbonBarGroupOuvertures.Visibility = ElementVisibility.Visible;
						menuDessinOuverturesSimples_Update(radToggleButtonElementDessinOuverture);
						menuDessinOuverturesComplexes_Update(radToggleButtonElementDessinOuvEmbrasure);
						menuChoixOuvertures_Update(radToggleButtonElementDessinOuvAutresPieces);
					}
					else
					{
						radRibbonBarGroupOuvertures.Visibility = ElementVisibility.Collapsed;
					}

					// These five drawing buttons are updated on every pass of this tab, whatever
					// the version.
					menuDessinPoints_Update(radToggleButtonElementDessinPoints);
					menuDessinEquipements_Update(radToggleButtonElementDessinEquipements);
					menuDessinAngles_Update(radToggleButtonElementDessinAnglesDroits);
					menuDessinParalleles_Update(radToggleButtonElementDessinParallélismes);
					liaisonsEntrePiècesToolStripMenuItem_Update(radToggleButtonElementDessinLiaisons);
				}
				// Seulement si l'onglet actif du menu est le menu " Bâtiment "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabBatiment)
				{
					// In the Bâtiment tab, most buttons need the active view to be a level and not
					// shown in 3D.
					Boolean EstUnNiveauOuUnCanevas = clientView.VueActiveEstUnNiveau();
					// Example: a level shown in 3D gives EstUnNiveauOuUnCanevas true but
					// NiveauActifSansVue3D false, which disables the contour, framing, move, align
					// and rotate buttons below.
					Boolean NiveauActifSansVue3D = EstUnNiveauOuUnCanevas == true && (!clientView.VueActiveEst3D());
					
					PanelView uePanel = clientView.GetPanelActive();
					// Grouping needs no running command, an active panel with both a data item and
					// a view, and more than one visible room. Otherwise it is disabled and only
					// shows checked while MIXER_SURFACES runs.
					if (m_enumCommande == enumCommande.AUCUNE && uePanel != null && uePanel.DataItem != IntPtr.Zero && uePanel.RefVue != IntPtr.Zero && PontTalteNex.GetNombrePiecesVisibles(uePanel.RefVue) > 1)
					{
						// Even when every condition above holds, the button is enabled only for a
						// level without a 3D view. Example: a panel with one visible room makes
						// GetNombrePiecesVisibles return 1, which sends the button to the else
						// branch.
						radToggleButtonElementRegrouperSurface.Enabled      = NiveauActifSansVue3D;
						radToggleButtonElementRegrouperSurface.CheckState   = CheckState.Unchecked;
					}
					else
					{
						radToggleButtonElementRegrouperSurface.Enabled    = false;
						radToggleButtonElementRegrouperSurface.CheckState = m_enumCommande == enumCommande.MIXER_SURFACES ? CheckState.Checked : CheckState.Unchecked;
					}

					if (EstUnNiveauOuUnCanevas == true)
					{
						// When idle, both buttons are unchecked and enabled on their own
						// conditions. While CHANGER_REPERE or POSITIONNER_PIECES runs, both are disabled and the matching
						// button shows checked.
						if(m_enumCommande == enumCommande.AUCUNE)
						{
							XD2Components.Enable(radToggleButtonElementPositionNiveau, NiveauActifSansVue3D);
							XD2Components.Check(radToggleButtonElementPositionNiveau, false);

							Boolean Active = false;

							// Repositioning needs more than one PIECE item under the panel's
							// DataItem. This is a count of items, not of visible rooms, unlike the
							// grouping test above.
							if ((uePanel != null && uePanel.DataItem != IntPtr.Zero && uePanel.RefVue != IntPtr.Zero) && NiveauActifSansVue3D == true)
							{
								IntPtr[] Pieces = PontTalteNex.GetListeItems(enumTypeObjet.PIECE, uePanel.DataItem);
								if (Pieces != null && Pieces.Length > 1)
								{
									Active = true;
								}
							}

							// Active starts false, so a missing panel, a 3D view or a null or
							// one-item list all leave this button disabled.
							XD2Components.Enable(radToggleButtonElementRecalculPosPieces, Active);
							XD2Components.Check(radToggleButtonElementRecalculPosPieces, false);
						}
						else
						{
							XD2Components.Enable(radToggleButtonElementPositionNiveau, false);
							XD2Components.Check(radToggleButtonElementPositionNiveau, m_enumCommande == enumCommande.CHANGER_REPERE);

							XD2Components.Enable(radToggleButtonElementRecalculPosPieces, false);
							XD2Components.Check(radToggleButtonElementRecalculPosPieces, m_enumCommande == enumCommande.POSITIONNER_PIECES);
						}
					}
					else
					{
						// Outside a level, both buttons are disabled and unchecked, whatever
						// command is running.
						XD2Components.Enable(radToggleButtonElementPositionNiveau, false);
						XD2Components.Check(radToggleButtonElementPositionNiveau, false);
						XD2Components.Enable(radToggleButtonElementRecalculPosPieces, false);
						XD2Components.Check(radToggleButtonElementRecalculPosPieces, false);
					}

					// Gérer le bouton "Créer contour extérieur"
					XD2Components.Enable(radDropDownButtonElementCreerContourExterieur, NiveauActifSansVue3D);

					// Toutes les infos
					if (NiveauActifSansVue3D == true)
					{
						// Gérer le bouton "Créer ou supprimer le contour extérieur"
						menuModifContour_Update(radToggleButtonElementModifierContExt);
						// The contour, framing, opening, move, align and rotate buttons are each
						// set by their own helper only when NiveauActifSansVue3D holds.
						menuSuppContour_Update(radButtonElementSuppContExt);

						// Gérer le bouton "Créer_ou_supprimer_Ossature"
						créerMursToolStripMenuItem_Update(radButtonElementCreerOssature);
						modifierMursOssature_Update(radToggleButtonElementModifierOssature);
						supprimerMursOssature_Update(radButtonElementSuppOssature);

						// Déplacer les ouvertures dans les niveaux
						menuDeplacerOuv_Update(radToggleButtonElementDeplaceOuvDansNiveau);

						// gérer le bouton Déplacer une pièce de ...
						menuDecalerPiece_Update(radToggleButtonElementDecalerPiece);

						// Aligner les pièces
						menuAlignerPiece_Update(radToggleButtonElementAlignerPiece);

						// Gérer le bouton Tourner la pièce de un degré, 90 degrés etc
						menuRotationPiece_Update(radToggleButtonElementRotationPiece);
					}
					else
					{
						// In the else branch only Enabled is set; visibility and checked state
						// keep the values they already had.
						XD2Components.Enable(radToggleButtonElementModifierContExt, false);
						XD2Components.Enable(radButtonElementSuppContExt, false);
						XD2Components.Enable(radButtonElementCreerOssature, false);
						XD2Components.Enable(radToggleButtonElementModifierOssature, false);
						XD2Components.Enable(radButtonElementSuppOssature, false);
						XD2Components.Enable(radToggleButtonElementDeplaceOuvDansNiveau, false);
						XD2Components.Enable(radToggleButtonElementDecalerPiece, false);
						XD2Components.Enable(radToggleButtonElementAlignerPiece, false);
						XD2Components.Enable(radToggleButtonElementRotationPiece, false);
					}

					// Intégrer les pièces dans les niveaux
					menuIntegrerPiece_Update(radToggleButtonElementIntegrerPieceDansNiveau);

					if (EstUnNiveauOuUnCanevas == true)
					{
						// The framing-height drop-down is enabled for any level view; its two menu
						// items are then gated separately.
						radDropDownButtonElementMonterOssature.Enabled = true;

						Boolean IlYAUnMur = false;
						IntPtr vue = clientView.GetRefVueActive();
						// The wall state is read only when there is an active view and no command
						// runs. Otherwise both items show Off, and since IlYAUnMur stays false,
						// both are disabled.
						if (vue != IntPtr.Zero && Commande == enumCommande.AUCUNE)
						{
							IlYAUnMur = PontTalteNex.MursExistent(vue);

							// The same query is asked twice, with true for the slab item and false
							// for the ceiling item.
							radMenuItemMonterOssatureDalle.ToggleState = PontTalteNex.LesMursMontentIlsJusqua(vue, true) == true ? ToggleState.On : ToggleState.Off;
							radMenuItemMonterOssaturePlafond.ToggleState = PontTalteNex.LesMursMontentIlsJusqua(vue, false) == true ? ToggleState.On : ToggleState.Off;
						}
						else
						{
							radMenuItemMonterOssatureDalle.ToggleState = ToggleState.Off;
							radMenuItemMonterOssaturePlafond.ToggleState = ToggleState.Off;
						}

						radMenuItemMonterOssatureDalle.Enabled = IlYAUnMur;
						radMenuItemMonterOssaturePlafond.Enabled = IlYAUnMur;
					}
					else
					{
						radDropDownButtonElementMonterOssature.Enabled = false;
					}
				}
				// Seulement si l'onglet actif du menu est le menu " Information "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabInformation)
				{
					// The Information tab updates the file, description, legend and label buttons
					// through their helpers, then sets the create-or-configure label button here.
					menuLesFichiersLies_Update(radButtonElementFichiersLies);
					menuLesDescriptions_Update(radButtonElementDescriptions);
					menuLegendeZones_Update(radToggleButtonElementLegendeZones);

					menuObjSelectEtq_Update(radButtonElementEtqSelectionneObjet);
					menuEtqNumeroterAuto_Update(radButtonElementNumeroterAuto);

					// Gérer le bouton 
					Boolean EtiquetteSelectionOuAutrePossible = false;
					// The selection and its type are read before vue is tested against
					// IntPtr.Zero.
					IntPtr vue = clientView.GetRefVueActive();

					IntPtr[] uneSelection = PontTalteNex.GetLesSelections(vue);
					enumTypeObjet typeDeLaSelection = PontTalteNex.GetTypeSelection(vue, true);

					// When a label is selected and no command runs, the button becomes
					// "configure", and it is enabled only when exactly one object is selected.
					if (m_enumCommande == enumCommande.AUCUNE && vue != IntPtr.Zero && PontTalteNex.GetTypeSelection(vue, true) == enumTypeObjet.ETIQUETTE)
					{
						radButtonElementCreerOuConfigEtiquette.Text        = ResourceLoader.LoadString("IDS_CONFIGURER");
						radButtonElementCreerOuConfigEtiquette.ToolTipText = ResourceLoader.LoadString("IDS_CONFIG_ETQ");
						EtiquetteSelectionOuAutrePossible                  = uneSelection != null && uneSelection.Length == 1;
					}
					else
					{
						// Otherwise the button reads "new". It stays disabled unless the nested
						// conditions below set the flag.
						radButtonElementCreerOuConfigEtiquette.Text        = ResourceLoader.LoadString("IDS_NOUVELLE");
						radButtonElementCreerOuConfigEtiquette.ToolTipText = ResourceLoader.LoadString("IDS_NEW_ETQ");

						// Creating a label requires no running command, an active view, and a view
						// that is not 3D, a canvas or an elevation wall.
						if (m_enumCommande == enumCommande.AUCUNE && vue != IntPtr.Zero && clientView.VueActiveEst3D() == false && clientView.VueActiveEstUnCanevas() == false && clientView.VueActiveEstUneParoiElevation() == false)
						{
							// With nothing selected, creation is allowed only in a room view or a
							// facade view. Example: nothing selected in a level view leaves the
							// button disabled.
							if (typeDeLaSelection == enumTypeObjet.NOTHING &&
							    (clientView.VueActiveEstUnePiece() == true || clientView.VueActiveEstUneFacade() == true))
							{
								EtiquetteSelectionOuAutrePossible = true;
							}
							else if (
								typeDeLaSelection == enumTypeObjet.OUVERTURE || typeDeLaSelection == enumTypeObjet.OUVERTURE_FACADE || typeDeLaSelection == enumTypeObjet.POTEAU_OSS ||
								typeDeLaSelection == enumTypeObjet.PIECE     || typeDeLaSelection == enumTypeObjet.BATIMENT || typeDeLaSelection == enumTypeObjet.FACADE)
							{
								// Example: a POTEAU_OSS selected in a plan view reaches this
								// branch and enables the button.
								EtiquetteSelectionOuAutrePossible = true;
							}
						}
					}
					XD2Components.Enable(radButtonElementCreerOuConfigEtiquette, EtiquetteSelectionOuAutrePossible);
				}
				// Seulement si l'onglet actif du menu est le menu " Plans "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabExport)
				{
					// The Plans tab refreshes the dimension, print and print-preview buttons
					// through their helpers.
					menuModifCote_Update(radToggleButtonElementCreerCotation);
					menuDeplaceCote_Update(radButtonElementCotationDeplacer);
					menuSupCote_Update(radButtonElementCotationSupp);

					// Gérer les boutons Imprimer et Aperçu avant impression
					menuImprimer_Update(radButtonElementImprimer);
					// The same print helper drives both the print and the preview buttons.
					menuImprimer_Update(radButtonElementApercuImpression);
				}
				// Seulement si l'onglet actif du menu est le menu " Outils de DEBUG "
				else if (radRibbonBar.SelectedCommandTab == ribbonTabDEBUG)
				{
					// The DEBUG toggles mirror the flags read from PontTalteNex on every pass.
					XD2Components.Check(radToggleButtonElementDebugVoirNun, PontTalteNex.GetVoirNumeroDansVues());
					XD2Components.Check(radToggleButtonElementDebugLiaison, PontTalteNex.GetVoirLiaisonsOssature());
					XD2Components.Check(radToggleButtonElementDebugSegMur, PontTalteNex.GetVoirOssatureSurSegSelect());

					// The two 3D debug buttons use the same version and device test as the 3D
					// device group in the Mesure tab.
					XD2Components.Enable(radButtonElementDebugSaisie3D, IsVersionElite == true && (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_3D));

					XD2Components.Enable(radToggleButtonElementDebugClick3D, IsVersionElite == true && (idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetre == (int)TypeAppareilMesureTelemetre.TAMT_3D));
					XD2Components.Check(radToggleButtonElementDebugClick3D, PontTalteNex.GetModeClick3D());
				}
			}

			#region gestion visibilité et état des commandes de la toolbar Affichage

			// This block depends only on toolStripAffichage, so it runs even when radRibbonBar is
			// null.
			if (toolStripAffichage != null)
			{
				//
				// Visibilité des menus dans les différents environnements
				//
				Boolean bVue3D      = clientView.VueActiveEst3D();
				Boolean bElevation  = clientView.VueActiveEstUneParoiElevation();
				Boolean bSiteProjet = clientView.VueActiveNEstPasUneListePiece();
				Boolean bCanevas    = clientView.VueActiveEstUnCanevas();
				Boolean bFacade     = clientView.VueActiveEstUneFacade();

				// The walls-visibility button is hidden in 3D and elevation views. Its checked
				// state is refreshed even when it is hidden.
				XD2Components.Visible(toolStripBtnParois, !bVue3D && !bElevation);
				XD2Components.Check(toolStripBtnParois, PontTalteNex.EstVisible((uint)enumShowObjet.PAROIS));

				// The walls button has three states: hidden for a non-room-list view, active for a
				// level or a 3D site view, and otherwise visible but disabled and unchecked.
				if (bSiteProjet == true)
				{
					XD2Components.Visible(toolStripBtnMurs, false);
				}
				else
				{
					if (clientView.VueActiveEstUnNiveau() == true)
					{
						XD2Components.Visible(toolStripBtnMurs, true);
						XD2Components.Enable(toolStripBtnMurs, true);
						XD2Components.Check(toolStripBtnMurs, PontTalteNex.EstVisible((uint)enumShowObjet.MURS));
					}
					else if ((bVue3D == true) && (clientView.VueActiveEstUnBatSiteProjet() == true))
					{
						XD2Components.Visible(toolStripBtnMurs, true);
						XD2Components.Enable(toolStripBtnMurs, true);
						XD2Components.Check(toolStripBtnMurs, PontTalteNex.EstVisible((uint)enumShowObjet.MURS));
					}
					else
					{
						// Here the button stays visible but greyed, and the check is cleared
						// rather than read from EstVisible.
						XD2Components.Visible(toolStripBtnMurs, true);
						XD2Components.Enable(toolStripBtnMurs, false);
						XD2Components.Check(toolStripBtnMurs, false);
					}
				}

				// Slabs are offered only in 3D views that are not facades.
				XD2Components.Visible(toolStripBtnDalles, bVue3D == true && bFacade == false);
				XD2Components.Check(toolStripBtnDalles, PontTalteNex.EstVisible((uint)enumShowObjet.DALLE));

				XD2Components.Visible(toolStripBtnPlaf, bSiteProjet == false);
				XD2Components.Check(toolStripBtnPlaf, PontTalteNex.EstVisible((uint)enumShowObjet.PLAFOND));

				if (bVue3D == false && bCanevas == false)
				{
					XD2Components.Visible(toolStripBtnNoms, true);
					XD2Components.Check(toolStripBtnNoms, PontTalteNex.EstVisible((uint)enumShowObjet.NOMS_PIECES));
					// The tooltip is chosen by view type. Example: an elevation view loads
					// IDS_TOOLTIPS_ELEVATION_NOMS, a facade loads IDS_TOOLTIPS_FACADE_NOMS, and
					// any other view loads IDS_TOOLTIPS_PIECE_NOMS.
					toolStripBtnNoms.ToolTipText = ResourceLoader.LoadString(bElevation == true ? "IDS_TOOLTIPS_ELEVATION_NOMS" : (bFacade == true ? "IDS_TOOLTIPS_FACADE_NOMS" : "IDS_TOOLTIPS_PIECE_NOMS"));

					if (bElevation == true)
					{
						// Dimensions are hidden in elevation views but follow EstVisible in other
						// 2D, non-canvas views.
						XD2Components.Visible(toolStripBtnCotes, false);
					}
					else
					{
						XD2Components.Visible(toolStripBtnCotes, true);
						XD2Components.Check(toolStripBtnCotes, PontTalteNex.EstVisible((uint)enumShowObjet.COTES));
					}
				}
				else
				{
					XD2Components.Visible(toolStripBtnNoms, false);
					XD2Components.Visible(toolStripBtnCotes, false);
				}

				if (bVue3D == true)
				{
					// In 3D only the visibility of the points button is set; its checked state
					// keeps the value from the last 2D pass.
					XD2Components.Visible(toolStripBtnPoints, bElevation == false && bFacade == false);
				}
				else
				{
					XD2Components.Visible(toolStripBtnPoints, bElevation == false);
					XD2Components.Check(toolStripBtnPoints, PontTalteNex.EstVisible((uint)enumShowObjet.POINTS));
				}

				XD2Components.Visible(toolStripBtnDistance, bVue3D == false && bSiteProjet == false);
				XD2Components.Check(toolStripBtnDistance, PontTalteNex.EstVisible((uint)enumShowObjet.CONTRAINTES_DISTANCE));

				XD2Components.Visible(toolStripBtnAngle, bVue3D == false && bSiteProjet == false);
				XD2Components.Check(toolStripBtnAngle, PontTalteNex.EstVisible((uint)enumShowObjet.CONTRAINTES_ANGLE_ET_PARAL));

				XD2Components.Visible(toolStripBtnEtq, bVue3D == false && bCanevas == false);
				XD2Components.Check(toolStripBtnEtq, PontTalteNex.EstVisible((uint)enumShowObjet.ETIQUETTES));

				XD2Components.Visible(toolStripBtnEquip, bVue3D == false && bSiteProjet == false);
				XD2Components.Check(toolStripBtnEquip, PontTalteNex.EstVisible((uint)enumShowObjet.EQUIPEMENTS));

				// These three items are set through their Visible and Checked properties directly,
				// not through XD2Components.
				if (bVue3D == true)
				{
					toolStripBtnVue3D.Visible   = true;
					toolStripSeparator2.Visible = false;
					toolStripBtnSelMult.Visible = false;
				}
				else
				{
					if (bElevation == true)
					{
						toolStripBtnVue3D.Visible   = false;
						toolStripSeparator2.Visible = false;
						toolStripBtnSelMult.Visible = false;
					}
					else
					{
						// Multiple selection and its separator appear only in 2D views that are
						// not elevations, and the check mirrors SelectionMultipleActivee().
						toolStripBtnVue3D.Visible   = false;
						toolStripSeparator2.Visible = true;
						toolStripBtnSelMult.Visible = true;
						toolStripBtnSelMult.Checked = PontTalteNex.SelectionMultipleActivee();
					}
				}

				// Zoom-all is enabled only when an active view exists.
				XD2Components.Enable(toolStripBtnZoomAll, clientView.GetActiveView() != null);
				if (bSiteProjet == true)
				{
					toolStripSeparator1.Visible = false;
				}
				else
				{
					toolStripSeparator1.Visible = true;
				}

				XD2Components.Visible(toolStripBtnOuv, bCanevas == false);
				XD2Components.Check(toolStripBtnOuv, PontTalteNex.EstVisible((uint)enumShowObjet.OUVERTURES));

				// The device setting is read again here, because this block does not depend on the
				// ribbon block that read idtelemetre.
				int idtelemetreToolBar = M_iniParam.GetValue("General", "AppareilMesure", 1);
				
				if (PontTalteNex.EstVersionComplete() == true && (idtelemetreToolBar == (int)TypeAppareilMesureTelemetre.TAMT_DISTO || idtelemetreToolBar == (int)TypeAppareilMesureTelemetre.TAMT_3D))
				{
					// Beams and 3D objects follow the same version and device test as the ribbon.
					// They are also hidden when the active view is not a room list.
					XD2Components.Visible(toolStripBtnPoutres, !bSiteProjet);
					XD2Components.Check(toolStripBtnPoutres, PontTalteNex.EstVisible((uint)enumShowObjet.POUTRES));

					XD2Components.Visible(toolStripBtnObjets3D, !bSiteProjet);
					XD2Components.Check(toolStripBtnObjets3D, PontTalteNex.EstVisible((uint)enumShowObjet.OBJETS3D));
				}
				else
				{
					XD2Components.Visible(toolStripBtnPoutres, false);
					XD2Components.Visible(toolStripBtnObjets3D, false);
				}

				XD2Components.Visible(toolStripBtnEpais, bVue3D == false && bSiteProjet == false);
				XD2Components.Check(toolStripBtnEpais, PontTalteNex.EstVisible((uint)enumShowObjet.EPAISSEURS));

				// The object view button is hidden only for facade views.
				XD2Components.Visible(toolStripBtnVueObjet2, bFacade == false);
			}

			#endregion
		}

		#endregion
	}
}
