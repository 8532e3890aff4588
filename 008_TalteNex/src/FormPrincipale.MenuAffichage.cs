/*
 * Runs the main form's display ribbon and toolbars. Click handlers change display flags, view
 * orientation and mouse mode through the PontTalteNex bridge. Drop-down opening handlers read that
 * state back to set each menu item's visible, enabled and checked state just before it is shown.
 * Display flags are single-bit uint masks read with EstVisible and written with RendreVisible, and
 * the mouse mode is an integer from 0 to 3 that the click and _Update handlers share. The
 * measuring-device handlers read and write the "AppareilMesure" entry of M_iniParam and, when the
 * device kind changes, rebuild the device objects through ChangementAppareil.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Commun;
using Commun.Various;
using Commun.Various.AppSettings.Profile;
using Commun.XD2Components.Graphic;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using TalteNex.Forms;
using VizaLien;
using static VizaLien.VizaPont;

namespace TalteNex
{
	public partial class FormPrincipale : RadRibbonForm
	{
		/// <summary>
		/// Each display toggle reads its flag and writes the opposite value, so one click shows a
		/// hidden layer and the next click hides it again.
		/// </summary>
		private void menuVoirEpaisseur_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(262144u, !PontTalteNex.EstVisible(262144u));
		}

		private void menuVoirNom_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(256u, !PontTalteNex.EstVisible(256u));
		}

		private void menuVoirPoint_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(2048u, !PontTalteNex.EstVisible(2048u));
		}

		private void menuVoirDistance_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(4u, !PontTalteNex.EstVisible(4u));
		}

		private void menuVoirAngle_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(16u, !PontTalteNex.EstVisible(16u));
		}

		private void menuVoirCote_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(524288u, !PontTalteNex.EstVisible(524288u));
		}

		private void menuVoirEtiquette_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(2097152u, !PontTalteNex.EstVisible(2097152u));
		}

		private void menuVoirEquipement_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(1048576u, !PontTalteNex.EstVisible(1048576u));
		}

		private void menuVoirRepere_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(16384u, !PontTalteNex.EstVisible(16384u));
		}

		private void toolStripBtnLimiteHab_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(128u, !PontTalteNex.EstVisible(128u));
		}

		/// <summary>
		/// Zones (flag 32) and revetements (flag 4194304) are never shown together. Showing one
		/// first clears the other, while hiding one clears only its own flag. Example: with
		/// revetements shown, a click here clears 4194304 and then sets 32.
		/// </summary>
		private void menuVoirZones_Click(object sender, EventArgs e)
		{
			if (PontTalteNex.EstVisible(32u))
			{
				PontTalteNex.RendreVisible(32u, false);
				return;
			}
			PontTalteNex.RendreVisible(4194304u, false);
			PontTalteNex.RendreVisible(32u, true);
		}

		/// <summary>
		/// Mirror of menuVoirZones_Click with the two flags swapped.
		/// </summary>
		private void menuVoirRevetements_Click(object sender, EventArgs e)
		{
			if (PontTalteNex.EstVisible(4194304u))
			{
				PontTalteNex.RendreVisible(4194304u, false);
				return;
			}
			PontTalteNex.RendreVisible(32u, false);
			PontTalteNex.RendreVisible(4194304u, true);
		}

		private void menuVoirDalle_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(131072u, !PontTalteNex.EstVisible(131072u));
		}

		private void menuVoirNivSup_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(65536u, !PontTalteNex.EstVisible(65536u));
		}

		private void menuVoirNivInf_Click(object sender, EventArgs e)
		{
			PontTalteNex.RendreVisible(32768u, !PontTalteNex.EstVisible(32768u));
		}

		/// <summary>
		/// Toggles the rotation lock the same way the display flags are toggled, from the state the
		/// bridge reports.
		/// </summary>
		private void menuBloquerRot_Click(object sender, EventArgs e)
		{
			PontTalteNex.BloquerRotation(!PontTalteNex.RotationEstBloquee());
		}

		/// <summary>
		/// Orientation commands need the native handle of the active view. IntPtr.Zero means no
		/// view is active, and then nothing is sent.
		/// </summary>
		private void menuVueFacade_Click(object sender, EventArgs e)
		{
			IntPtr refVueActive = clientView.GetRefVueActive();
			if (refVueActive != IntPtr.Zero)
			{
				PontTalteNex.VueFacade(refVueActive);
			}
		}

		private void menuVueIso_Click(object sender, EventArgs e)
		{
			IntPtr refVueActive = clientView.GetRefVueActive();
			if (refVueActive != IntPtr.Zero)
			{
				PontTalteNex.VueIso(refVueActive);
			}
		}

		private void menuVueDessus_Click(object sender, EventArgs e)
		{
			IntPtr refVueActive = clientView.GetRefVueActive();
			if (refVueActive != IntPtr.Zero)
			{
				PontTalteNex.VueDessus(refVueActive);
			}
		}

		/// <summary>
		/// The mouse-mode handlers set 0 for translation, 1 for zoom, 2 for zoom rectangle and 3
		/// for rotation. Each matching _Update method checks its item only when that mode is
		/// current.
		/// </summary>
		private void menuTranslation_Click(object sender, EventArgs e)
		{
			PontTalteNex.SetModeSouris(0);
		}

		private void menuTranslation_Update(object sender, bool bVue3D)
		{
			if (bVue3D)
			{
				UpdateItem.Check(sender, PontTalteNex.GetModeSouris() == 0);
			}
			else
			{
				// In a 2D view the rotation button is hidden (see
				// toolStripDropDownZoom_DropDownOpening). Mode 3 therefore checks the translation
				// item, so one visible item is still checked.
				UpdateItem.Check(sender, PontTalteNex.GetModeSouris() == 0 || PontTalteNex.GetModeSouris() == 3);
			}
		}

		private void menuZoom_Click(object sender, EventArgs e)
		{
			PontTalteNex.SetModeSouris(1);
		}

		private void menuZoom_Update(object sender)
		{
			UpdateItem.Check(sender, PontTalteNex.GetModeSouris() == 1);
		}

		private void menuZoomRectangle_Click(object sender, EventArgs e)
		{
			PontTalteNex.SetModeSouris(2);
		}

		private void menuZoomRectangle_Update(object sender)
		{
			UpdateItem.Check(sender, PontTalteNex.GetModeSouris() == 2);
		}

		private void toolStripBtnZoomRotation_Click(object sender, EventArgs e)
		{
			PontTalteNex.SetModeSouris(3);
		}

		private void menuRotation_Update(object sender)
		{
			UpdateItem.Check(sender, PontTalteNex.GetModeSouris() == 3);
		}

		private void menuZoomTout_Click(object sender, EventArgs e)
		{
			IntPtr refVueActive = clientView.GetRefVueActive();
			if (refVueActive != IntPtr.Zero)
			{
				PontTalteNex.ZoomTout(refVueActive);
				// Repaints the active panel after the zoom. The null-conditional skips the repaint
				// when no panel is active.
				clientView.GetPanelActive()?.Invalidate();
			}
		}

		/// <summary>
		/// Toggles multiple selection and swaps the button icon to match. The lock image shows
		/// while selection is active and the unlock image while it is off, and each click loads the
		/// image again from the embedded resources.
		/// </summary>
		public void menuSelMultiple_Click(object sender, EventArgs e)
		{
			bool activer = !PontTalteNex.SelectionMultipleActivee();
			PontTalteNex.ActiverSelectionMultiple(activer);
			if (activer)
			{
				toolStripBtnSelMult.Image = (Image)ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Images.lock-32x32.png", new Point(0, 0));
			}
			else
			{
				toolStripBtnSelMult.Image = (Image)ResourceHelper.LoadBitmap(GetType(), "TalteNex.Resource_Files.Images.unlock-32x32.png", new Point(0, 0));
			}
		}

		/// <summary>
		/// The dockable panes may be null. Each of these handlers brings its pane to the front only
		/// when the pane exists.
		/// </summary>
		private void menuAfficheHierarchie_Click(object sender, EventArgs e)
		{
			if (contentTree != null)
			{
				PasserEnPremierPlan(contentTree, true);
			}
		}

		public void boiteDeProprToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (contentProprietes != null)
			{
				PasserEnPremierPlan(contentProprietes, true);
				// cbModifProprietesObjet runs only after the properties pane has been brought
				// forward.
				cbModifProprietesObjet();
			}
		}

		private void menuAfficheCommande_Click(object sender, EventArgs e)
		{
			if (m_contentCommande != null)
			{
				PasserEnPremierPlan(m_contentCommande, true);
			}
		}

		/// <summary>
		/// Acts only when the active view has exactly one selection of type ETIQUETTE whose label
		/// object and data both resolve to non-zero handles. Otherwise it does nothing.
		/// </summary>
		public void radButtonElementParoiElevation_Click(object sender, EventArgs e)
		{
			IntPtr refVueActive = FormPrincipale.THIS.clientView.GetRefVueActive();
			if (!(refVueActive != IntPtr.Zero) || PontTalteNex.GetTypeSelection(refVueActive, true) != VizaPont.enumTypeObjet.ETIQUETTE)
			{
				return;
			}
			IntPtr[] lesSelections = PontTalteNex.GetLesSelections(refVueActive);
			if (lesSelections == null || lesSelections.Length != 1)
			{
				return;
			}
			VizaPont.enumTypeObjet enumTypeObjet = VizaPont.enumTypeObjet.NOTHING;
			IntPtr objetSelectionEtiquette = PontTalteNex.GetObjetSelectionEtiquette(lesSelections[0], ref enumTypeObjet);
			IntPtr dataSelection = PontTalteNex.GetDataSelection(lesSelections[0]);
			if (objetSelectionEtiquette != IntPtr.Zero && dataSelection != IntPtr.Zero)
			{
				FormPrincipale.THIS.clientView.CreerUneVueParParoiElevation(objetSelectionEtiquette, dataSelection, 19);
				// Focus goes back to the view area after the elevation view is created.
				FormPrincipale.THIS.clientView.Focus();
			}
		}

		/// <summary>
		/// Refreshes the four check marks before the menu appears, so only the side where
		/// toolStripAffichage is docked is checked.
		/// </summary>
		private void contextMenuSurToolbarAffichage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			menuBarreVisuEnHaut_Update(enhautToolStripMenuItem);
			menuBarreVisuEnBas_Update(enbasToolStripMenuItem);
			menuBarreVisuAGauche_Update(agaucheToolStripMenuItem);
			menuBarreVisuADroite_Update(adroiteToolStripMenuItem);
		}

		private void menuBarreVisuEnHaut_Click(object sender, EventArgs e)
		{
			toolStripAffichage.Dock = DockStyle.Top;
		}

		private void menuBarreVisuEnHaut_Update(object sender)
		{
			UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Top);
		}

		private void menuBarreVisuEnBas_Click(object sender, EventArgs e)
		{
			toolStripAffichage.Dock = DockStyle.Bottom;
		}

		private void menuBarreVisuEnBas_Update(object sender)
		{
			UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Bottom);
		}

		private void menuBarreVisuAGauche_Click(object sender, EventArgs e)
		{
			toolStripAffichage.Dock = DockStyle.Left;
		}

		private void menuBarreVisuAGauche_Update(object sender)
		{
			UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Left);
		}

		private void menuBarreVisuADroite_Click(object sender, EventArgs e)
		{
			toolStripAffichage.Dock = DockStyle.Right;
		}

		private void menuBarreVisuADroite_Update(object sender)
		{
			UpdateItem.Check(sender, toolStripAffichage.Dock == DockStyle.Right);
		}

		private void toolStripAffichage_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// Opens the dock-side menu at the cursor, moved 60 pixels to the left.
				contextMenuSurToolbarAffichage.Show(Cursor.Position.X - 60, Cursor.Position.Y);
			}
		}

		private void radDropDownButtonElementExportGraphique_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Image export and DXF/DWG export are both enabled only when a panel is active, no
			// command is running (m_enumCommande is 0) and the active view is 2D. The two items
			// always get the same state.
			if (clientView.GetPanelActive() != null && m_enumCommande == 0 && !clientView.VueActiveEst3D())
			{
				UpdateItem.Enable(radMenuItemExportImage, true);
				UpdateItem.Enable(radMenuItemExportDxfDwg, true);
			}
			else
			{
				UpdateItem.Enable(radMenuItemExportImage, false);
				UpdateItem.Enable(radMenuItemExportDxfDwg, false);
			}
		}

		private void toolStripBtnVue3D_DropDownOpening(object sender, EventArgs e)
		{
			// The rotation-lock item is visible only in 3D views, and its check mark follows the
			// current lock state.
			UpdateItem.Visible(toolStripBtnBloquerRot, clientView.VueActiveEst3D());
			UpdateItem.Check(toolStripBtnBloquerRot, PontTalteNex.RotationEstBloquee());
		}

		private void toolStripBtnVueObjet2_DropDownOpening(object sender, EventArgs e)
		{
			// The six view-kind flags are read once, and every button below is then set from them.
			bool bVue3D = clientView.VueActiveEst3D();
			bool bParoiElevation = clientView.VueActiveEstUneParoiElevation();
			bool bPasListePiece = clientView.VueActiveNEstPasUneListePiece();
			bool bNiveau = clientView.VueActiveEstUnNiveau();
			bool bCanevas = clientView.VueActiveEstUnCanevas();
			bool bFacade = clientView.VueActiveEstUneFacade();
			// The zones, revetements and habitable-limit buttons appear only when bPasListePiece
			// is false. Their check marks follow flags 32, 4194304 and 128.
			UpdateItem.Visible(toolStripBtnZones, !bPasListePiece);
			UpdateItem.Check(toolStripBtnZones, PontTalteNex.EstVisible(32u));
			UpdateItem.Visible(toolStripBtnRevetements, !bPasListePiece);
			UpdateItem.Check(toolStripBtnRevetements, PontTalteNex.EstVisible(4194304u));
			UpdateItem.Visible(toolStripBtnLimiteHab, !bPasListePiece);
			UpdateItem.Check(toolStripBtnLimiteHab, PontTalteNex.EstVisible(128u));
			// The repere button is hidden in 3D and paroi-elevation views. The non-short-circuit |
			// evaluates both bools, which gives the same result here.
			UpdateItem.Visible(toolStripBtnRepere, !(bVue3D | bParoiElevation));
			UpdateItem.Check(toolStripBtnRepere, PontTalteNex.EstVisible(16384u));
			// toolStripMenuItem1 is hidden in paroi-elevation, canevas and facade views.
			toolStripMenuItem1.Visible = !bParoiElevation && !bCanevas && !bFacade;
			// The menuiseries-dimension button, tied to flag 2, is shown and enabled only in views
			// that are neither canevas, facade nor 3D.
			if (!bCanevas && !bFacade && !bVue3D)
			{
				UpdateItem.Visible(toolStripBtnDimMenuiseries, true);
				UpdateItem.Enable(toolStripBtnDimMenuiseries, true);
				UpdateItem.Check(toolStripBtnDimMenuiseries, PontTalteNex.EstVisible(2u));
			}
			else
			{
				UpdateItem.Visible(toolStripBtnDimMenuiseries, false);
			}
			// The door-sill button, flag 8, exists only when bPasListePiece is false and the view
			// is 2D.
			if (!bPasListePiece && !bVue3D)
			{
				if (bNiveau)
				{
					UpdateItem.Visible(toolStripBtnSeuilPorte, true);
					UpdateItem.Enable(toolStripBtnSeuilPorte, true);
					UpdateItem.Check(toolStripBtnSeuilPorte, PontTalteNex.EstVisible(8u));
				}
				else
				{
					// Outside a niveau view the button stays visible but disabled and forced
					// checked. It shows as on but cannot be toggled there.
					UpdateItem.Visible(toolStripBtnSeuilPorte, true);
					UpdateItem.Enable(toolStripBtnSeuilPorte, false);
					UpdateItem.Check(toolStripBtnSeuilPorte, true);
				}
			}
			else
			{
				UpdateItem.Visible(toolStripBtnSeuilPorte, false);
			}
			// The level buttons follow the same three cases as the door sill, minus the 3D test.
			// They are hidden when bPasListePiece is true and live in niveau views, where they
			// read flags 32768 and 65536.
			if (bPasListePiece)
			{
				UpdateItem.Visible(toolStripBtnNivInf, false);
				UpdateItem.Visible(toolStripBtnNivSup, false);
			}
			else if (bNiveau)
			{
				UpdateItem.Visible(toolStripBtnNivInf, true);
				UpdateItem.Enable(toolStripBtnNivInf, true);
				UpdateItem.Check(toolStripBtnNivInf, PontTalteNex.EstVisible(32768u));
				UpdateItem.Visible(toolStripBtnNivSup, true);
				UpdateItem.Enable(toolStripBtnNivSup, true);
				UpdateItem.Check(toolStripBtnNivSup, PontTalteNex.EstVisible(65536u));
			}
			else
			{
				// In other views both level buttons stay visible but disabled and unchecked.
				UpdateItem.Visible(toolStripBtnNivInf, true);
				UpdateItem.Enable(toolStripBtnNivInf, false);
				UpdateItem.Check(toolStripBtnNivInf, false);
				UpdateItem.Visible(toolStripBtnNivSup, true);
				UpdateItem.Enable(toolStripBtnNivSup, false);
				UpdateItem.Check(toolStripBtnNivSup, false);
			}
		}

		private void toolStripDropDownZoom_DropDownOpening(object sender, EventArgs e)
		{
			// In 3D views the rotation button is shown and translation means mode 0 only. In 2D
			// views it is hidden, and translation also covers mode 3.
			if (clientView.VueActiveEst3D())
			{
				menuTranslation_Update(toolStripBtnTrans, bVue3D: true);
				toolStripBtnZoomRotation.Visible = true;
				menuRotation_Update(toolStripBtnZoomRotation);
			}
			else
			{
				menuTranslation_Update(toolStripBtnTrans, bVue3D: false);
				toolStripBtnZoomRotation.Visible = false;
			}
			menuZoom_Update(toolStripBtnZoom);
			menuZoomRectangle_Update(toolStripBtnZoomRect);
		}

		private void radDropDownButtonElementCreerContourExterieur_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Refreshes each contour-creation item before the menu opens. The copy and import
			// items use the same menuCopieContour_Update rule.
			menuCreerContourAuto_Update(radMenuItemCreerContExtAuto);
			menuCreerContourManu_Update(radMenuItemCreerContExtManuelle);
			menuCopieContour_Update(radMenuItemCreerContExtCopie);
			menuCopieContour_Update(radMenuItemCreerContExtImport);
		}

		private void radDropDownButtonElementEtqCreerToutes_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The pieces and 3D-object items are made visible again on every opening, because the
			// facade branch collapses them. Without this reset they would stay hidden after
			// switching back to another view kind.
			radMenuItemEtqSurPieces.Visibility = ElementVisibility.Visible;
			radMenuItemEtqSurObjets3D.Visibility = ElementVisibility.Visible;
			if (clientView.GetPanelActive() != null && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation())
			{
				UpdateItem.Enable(radMenuItemEtqSurPoints, true);
				UpdateItem.Enable(radMenuItemEtqSurParois, true);
				UpdateItem.Enable(radMenuItemEtqSurOuvertures, true);
				if (clientView.VueActiveEstUneFacade())
				{
					// In a facade view these two items are collapsed rather than disabled, while
					// the points, parois and ouvertures items stay enabled.
					radMenuItemEtqSurPieces.Visibility = ElementVisibility.Collapsed;
					radMenuItemEtqSurObjets3D.Visibility = ElementVisibility.Collapsed;
				}
				else
				{
					UpdateItem.Enable(radMenuItemEtqSurPieces, true);
					UpdateItem.Enable(radMenuItemEtqSurObjets3D, true);
				}
			}
			else
			{
				// With no active panel, or with a 3D, canevas or paroi-elevation view, all five
				// creation items are disabled.
				UpdateItem.Enable(radMenuItemEtqSurPoints, false);
				UpdateItem.Enable(radMenuItemEtqSurParois, false);
				UpdateItem.Enable(radMenuItemEtqSurOuvertures, false);
				UpdateItem.Enable(radMenuItemEtqSurPieces, false);
				UpdateItem.Enable(radMenuItemEtqSurObjets3D, false);
			}
		}

		private void radDropDownButtonElementEtqSupp_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Deleting labels in the view needs the same view conditions as creating them, plus no
			// running command. Deleting in the whole project needs only that no command is
			// running.
			if (clientView.GetPanelActive() != null && !clientView.VueActiveEst3D() && !clientView.VueActiveEstUnCanevas() && !clientView.VueActiveEstUneParoiElevation() && m_enumCommande == 0)
			{
				UpdateItem.Enable(radMenuItemEtqSuppInView, true);
			}
			else
			{
				UpdateItem.Enable(radMenuItemEtqSuppInView, false);
			}
			UpdateItem.Enable(radMenuItemEtqSuppInProject, m_enumCommande == 0);
			menuSupEtq_Update(radMenuItemEtqSuppSelect);
		}

		private void radMenuItemEtqSuppInView_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The text is reloaded on every opening, so the item names facades or pieces to match
			// the current view. The 3D-object item is hidden for facades.
			if (clientView.VueActiveEstUneFacade())
			{
				radMenuItemEtqSuppPieceInView.Text = ResourceLoader.LoadString("IDS_QUE_FACADES");
				UpdateItem.Visible(radMenuItemEtqSuppObjet3DInView, false);
			}
			else
			{
				radMenuItemEtqSuppPieceInView.Text = ResourceLoader.LoadString("IDS_QUE_PIECES");
				UpdateItem.Visible(radMenuItemEtqSuppObjet3DInView, true);
			}
		}

		private void radMenuItemEtqSuppInProjectDropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Same switch as the in-view submenu, applied to the project-wide delete items and
			// keyed on the active view.
			if (clientView.VueActiveEstUneFacade())
			{
				radMenuItemEtqSuppPieceInProject.Text = ResourceLoader.LoadString("IDS_QUE_FACADES");
				UpdateItem.Visible(radMenuItemEtqSuppObjet3DInProject, false);
			}
			else
			{
				radMenuItemEtqSuppPieceInProject.Text = ResourceLoader.LoadString("IDS_QUE_PIECES");
				UpdateItem.Visible(radMenuItemEtqSuppObjet3DInProject, true);
			}
		}

		private void radDropDownButtonElementEtqSuivantDescrip_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Each description and linked-file item is refreshed by its own _Update method before
			// the menu is shown.
			menuCreerEtqDescFichierLieSelect_Update(radMenuItemEtqDescFichierSelect);
			menuAuMoinsUnFichierLie_Update(radMenuItemEtqFichierLie);
			menuAuMoinsUneDescription_Update(radMenuItemEtqDescriptions);
		}

		public static string Langue_Ajouter2Points(string strTexte)
		{
			// Appends a colon whose spacing depends on M_siLangue. Values 1, 3 and 5 put no space
			// before it and any other value puts one. Example: "Nom" gives "Nom: " when M_siLangue
			// is 3 and "Nom : " when it is 2.
			if (M_siLangue == 5 || M_siLangue == 3 || M_siLangue == 1)
			{
				return strTexte + ": ";
			}
			return strTexte + " : ";
		}

		private void menuAppareilDeMesure_Click(object sender, EventArgs e)
		{
			// Outside the full version the device dialog never opens.
			if (!PontTalteNex.EstVersionComplete())
			{
				return;
			}
			// Takes the device kind and connection settings before the dialog, so changes can be
			// found by reading M_iniParam again afterwards. The defaults passed here must match
			// the ones used in the later reads, or a missing key would look like a change.
			int appareilAvant = M_iniParam.GetValue("General", "AppareilMesure", 1);
			int portCom = M_iniParam.GetValue("General", "Port COM", 6);
			int attenteCom = M_iniParam.GetValue("General", "Attente COM", 700);
			bool confirmeCom = M_iniParam.GetValue("General", "Confirme COM", 0) != 0;
			int portComDisto = M_iniParam.GetValue("Disto3D", "Port COM", 70);
			int attenteComDisto = M_iniParam.GetValue("Disto3D", "Attente COM", 1000);
			using (ConfigAppareil3D configAppareil3D = new ConfigAppareil3D())
			{
				configAppareil3D.ShowDialog();
			}
			int appareilApres = M_iniParam.GetValue("General", "AppareilMesure", 1);
			// If the device kind is the same, only its connection settings may have changed, and
			// it is updated where it is. A different kind goes through ChangementAppareil.
			if (appareilAvant == appareilApres)
			{
				bool deconnexion = false;
				switch (appareilApres)
				{
				case 0:
					if (AncienTelemetre != null)
					{
						// For kind 0, a connected device whose port, wait time or confirmation
						// setting changed has its connection toggled by InverserConnexion, and the
						// user is told. Otherwise it only reloads its settings with
						// MajChampIniDynamique.
						if (AncienTelemetre.EstConnecte && (portCom != M_iniParam.GetValue("General", "Port COM", 6) || attenteCom != M_iniParam.GetValue("General", "Attente COM", 700) || confirmeCom != (M_iniParam.GetValue("General", "Confirme COM", 0) != 0)))
						{
							AncienTelemetre.InverserConnexion();
							deconnexion = true;
						}
						else
						{
							AncienTelemetre.MajChampIniDynamique();
						}
					}
					break;
				case 2:
					// Kind 2 always just reloads its settings.
					LeTelemetre3D?.MajChampIniDynamique();
					break;
				case 3:
					if (LeDisto3D != null)
					{
						// Kind 3 compares the Disto3D section's port and wait time. If they
						// changed while connected, it closes the connection and cancels every
						// pending reception.
						if (LeDisto3D.EstConnecte && (portComDisto != M_iniParam.GetValue("Disto3D", "Port COM", 70) || attenteComDisto != M_iniParam.GetValue("Disto3D", "Attente COM", 1000)))
						{
							LeDisto3D.TerminerConnexion();
							LeDisto3D.AnnuleToutesReceptions();
							deconnexion = true;
						}
						else
						{
							LeDisto3D.MajChampIniDynamique();
						}
					}
					break;
				}
				if (deconnexion)
				{
					ShowMessage(ResourceLoader.LoadString("IDS_DECONNEXION_MATERIEL"));
				}
				// Kind 1 has no case of its own. For every unchanged kind, the command pane, when
				// it holds a Com_Generic, refreshes its telemeter state.
				if (m_contentCommande != null)
				{
					(m_contentCommande.Control as Com_Generic)?.MAJTelemetre();
				}
			}
			else
			{
				ChangementAppareil();
			}
		}

		/// <summary>
		/// Tears down both 3D device objects and clears their references before anything is
		/// rebuilt. Initialiserle3D runs only for setting 2 or 3, so after a switch to 0 or 1 both
		/// references stay null.
		/// </summary>
		private void ChangementAppareil()
		{
			bool deconnexion = false;
			if (LeDisto3D != null)
			{
				// A Disto3D that was connected counts as a disconnection. It is closed and its
				// pending receptions are cancelled whether or not it was connected.
				if (LeDisto3D.EstConnecte)
				{
					deconnexion = true;
				}
				LeDisto3D.TerminerConnexion();
				LeDisto3D.AnnuleToutesReceptions();
			}
			LeDisto3D = null;
			LeTelemetre3D?.AnnuleToutesReceptions();
			LeTelemetre3D = null;
			int appareil = M_iniParam.GetValue("General", "AppareilMesure", 1);
			if (appareil == 2 || appareil == 3)
			{
				Initialiserle3D();
			}
			// The older telemeter is disconnected too, if it is connected, so at most one device
			// stays connected after the switch.
			if (AncienTelemetre.EstConnecte)
			{
				AncienTelemetre.InverserConnexion();
				deconnexion = true;
			}
			// One message reports any disconnection, whichever device it came from.
			if (deconnexion)
			{
				ShowMessage(ResourceLoader.LoadString("IDS_DECONNEXION_MATERIEL"));
			}
			(m_contentCommande?.Control as Com_Generic)?.MAJTelemetre();
			// After the command pane's telemeter refresh, MajFormCommande updates the command form
			// for the new device.
			MajFormCommande();
		}

		private void radDropDownButtonElementDéfinirAppareil_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// All four quick-selection items are cleared, then the one matching the setting is
			// checked. The default case covers 1 and any unknown value, which matches the default
			// of 1 used when the key is missing.
			radMenuItemSelectionRapideOldBluetooth.ToggleState = ToggleState.Off;
			radMenuItemSelectionRapideTelemetre3D.ToggleState = ToggleState.Off;
			radMenuItemSelectionRapideDisto3D.ToggleState = ToggleState.Off;
			radMenuItemSelectionRapideTelemetreSmart.ToggleState = ToggleState.Off;
			switch (M_iniParam.GetValue("General", "AppareilMesure", 1))
			{
			case 0:
				radMenuItemSelectionRapideOldBluetooth.ToggleState = ToggleState.On;
				break;
			case 2:
				radMenuItemSelectionRapideTelemetre3D.ToggleState = ToggleState.On;
				break;
			case 3:
				radMenuItemSelectionRapideDisto3D.ToggleState = ToggleState.On;
				break;
			default:
				radMenuItemSelectionRapideTelemetreSmart.ToggleState = ToggleState.On;
				break;
			}
		}

		private void radMenuItemSelectionRapideOldBluetooth_Click(object sender, EventArgs e)
		{
			// Quick selection writes the setting only when it differs, then calls MAJOption3D and
			// ChangementAppareil. Clicking the device that is already selected does nothing.
			if (M_iniParam.GetValue("General", "AppareilMesure", 1) != 0)
			{
				M_iniParam.SetValue("General", "AppareilMesure", 0);
				PontTalteNex.MAJOption3D();
				ChangementAppareil();
			}
		}

		private void radMenuItemSelectionRapideTelemetreSmart_Click(object sender, EventArgs e)
		{
			if (M_iniParam.GetValue("General", "AppareilMesure", 1) != 1)
			{
				M_iniParam.SetValue("General", "AppareilMesure", 1);
				PontTalteNex.MAJOption3D();
				ChangementAppareil();
			}
		}

		private void radMenuItemSelectionRapideTelemetre3D_Click(object sender, EventArgs e)
		{
			if (M_iniParam.GetValue("General", "AppareilMesure", 1) != 2)
			{
				M_iniParam.SetValue("General", "AppareilMesure", 2);
				PontTalteNex.MAJOption3D();
				ChangementAppareil();
			}
		}

		private void radMenuItemSelectionRapideDisto3D_Click(object sender, EventArgs e)
		{
			if (M_iniParam.GetValue("General", "AppareilMesure", 1) != 3)
			{
				M_iniParam.SetValue("General", "AppareilMesure", 3);
				PontTalteNex.MAJOption3D();
				ChangementAppareil();
			}
		}

		private void radButtonElementDebugXML_Click(object sender, EventArgs e)
		{
		}

		private void radButtonElementDebugEtqPts_Click(object sender, EventArgs e)
		{
		}

		private void radButtonElementDebugEtqSeg_Click(object sender, EventArgs e)
		{
		}

		private void radToggleButtonElementDebugVoirNun_Click(object sender, EventArgs e)
		{
		}

		private void radToggleButtonElementDebugLiaison_Click(object sender, EventArgs e)
		{
		}

		private void radToggleButtonElementDebugSegMur_Click(object sender, EventArgs e)
		{
		}

		private void radButtonElementDebugSaisie3D_Click(object sender, EventArgs e)
		{
		}

		private void radToggleButtonElementDebugClick3D_Click(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer-created components only on an explicit dispose, then lets the
			// base form release its own resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
