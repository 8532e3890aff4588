/*
 * Keeps the ribbon, the display toolbar and the document tabs of the editor in step with the
 * graphic views open in radDock, and opens, finds, activates and closes those views. Each view is
 * a PanelView held as the first control of a DocumentWindow, found again by the window Name, which
 * carries a ".car" suffix for title-block views. UpdateOnIdle asks PontVizEdit for the current
 * creation mode, the selected element and the modified flag through the view handle RefVue. It
 * then shows or enables the ribbon groups and adds or removes the FinSave marker on tab titles.
 * m_LastActivePanel is shared by activation, lookup and closing, and closing the form prompts for
 * saving before it stores settings and the dock layout.
 */
#region Imports

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Localization;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI.Docking;

using Commun;
using Commun.XD2Components;
using Commun.XD2Components.Graphic;

#endregion

namespace VizEdit.Forms
{
	/// <summary>
	/// Description résumée de VizEditForm.
	/// </summary>
	public partial class VizEditForm : Telerik.WinControls.UI.RadRibbonForm
	{
		#region Public Control Items	
		/// <summary>
		/// Rebuilds the state of every command from scratch on each call, so it holds no state
		/// between calls apart from the highlighted tab kept by InitierParametresAvantCommande.
		/// </summary>
		public void UpdateOnIdle()
		{
			Controls.PanelView panelview = null;
			
			// True as soon as any document window exists, even when GetActivePanelView returns
			// null, so the zoom and magnetism buttons can stay enabled with no view found.
			bool bOuvert = UneVueOuverte();
			if (bOuvert)
				panelview = GetActivePanelView(false);
			
			// The value 0 means no creation mode and no selection; both stay 0 when no view is
			// found, which leads to the disabled branches below.
			VizaLien.VizEditPont.enumElementGraphique eCreationCourante = 0;
			VizaLien.VizEditPont.enumElementGraphique eSelectionCourante = 0;
			
			if (panelview != null)
			{
				eCreationCourante = PontVizEdit.ModeModifGraphiqueCourant(panelview.RefVue);
				eSelectionCourante = PontVizEdit.ElementSelectionne(panelview.RefVue);				
			}

            // The highlight is cleared only when a view with a handle is active, no creation mode
            // is running, and the view is either a title-block view or reports AUCUN from
            // ModeTransformationCourant. In every other case the home tab is marked.
            if (panelview != null && panelview.RefVue != IntPtr.Zero && eCreationCourante == 0 && (panelview.EstVueCartouche() || PontVizEdit.ModeTransformationCourant(panelview.RefVue) == VizaLien.VizEditPont.enumTransformationEquipement.AUCUN))
            {
                TerminerParametresApresCommande();
            }
            else
            {
                // The home tab is coloured Coral here and then reset by
                // TerminerParametresApresCommande on a later idle pass once the view is back to
                // plain selection.
                InitierParametresAvantCommande(this.ribbonTabAccueil);
            }

            // The home tab controls are only updated while that tab is selected, so controls on
            // other tabs keep whatever state they had.
            if (radRibbonBar != null && radRibbonBar.SelectedCommandTab == this.ribbonTabAccueil)
				{
					if (panelview != null)
					{
						
						// Save follows the modified flag of the view, while Close is enabled for
						// any view.
						radButtonElementSave.Enabled = (PontVizEdit.VueEstModifiee(panelview.RefVue));
						radButtonElementFermer.Enabled = true;
						
						UpdateItem.Enable(radDropDownButtonElementGraph, true);
						// If the graph button still shows an image but the view reports no
						// creation mode, AnnulerCreationGraphique is called to drop that leftover
						// button state.
						if (radDropDownButtonElementGraph.Image != null && eCreationCourante == 0)
							AnnulerCreationGraphique();

						// The dimension group covers segments, multi-segments, rectangles,
						// circles, ellipses, images and view frames, whether they are being
						// created or are selected; arcs and text never show it.
						if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT
							|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.IMAGE
							|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CADRE_VUE
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.IMAGE
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.CADRE_VUE)
						{
							UpdateItem.Visible(radRibbonBarButtonGroupDim, true);
						
							// The first matching kind wins and creation and selection are tested
							// together; for example, with no creation and an ellipse selected, the
							// labels read IDS_RAYON_X and IDS_RAYON_Y and both boxes are shown.
							if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE)
							{
								radLabelElementLong.Text = ResourceLoader.LoadString("IDS_RAYON");
								UpdateItem.Visible(radLabelElementHauteur, false);
								UpdateItem.Visible(radTextBoxElementHauteur, false);
							}
							else if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE)
							{
								radLabelElementLong.Text = ResourceLoader.LoadString("IDS_RAYON_X");
								radLabelElementHauteur.Text = ResourceLoader.LoadString("IDS_RAYON_Y");                        
	                            UpdateItem.Visible(radLabelElementHauteur, true);
								UpdateItem.Visible(radTextBoxElementHauteur, true);
							}
							else if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT
	                                 || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT)
							{
								radLabelElementLong.Text = ResourceLoader.LoadString("IDS_LONGUEUR");
								UpdateItem.Visible(radLabelElementHauteur, false);
								UpdateItem.Visible(radTextBoxElementHauteur, false);
							}
							else
							{
								// Reached for rectangles, images and view frames, which take a
								// length and a height.
								radLabelElementLong.Text = ResourceLoader.LoadString("IDS_LONGUEUR");
								radLabelElementHauteur.Text = ResourceLoader.LoadString("IDS_HAUTEUR");
	                            UpdateItem.Visible(radLabelElementHauteur, true);
								UpdateItem.Visible(radTextBoxElementHauteur, true);
							}

							// While a shape is being created the size boxes are read-only; they
							// can only be edited for a shape that is already selected.
							if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT
								|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT
								|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.IMAGE
								|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CADRE_VUE)
							{
								UpdateItem.Enable(radTextBoxElementLongueur, false);
								UpdateItem.Enable(radTextBoxElementHauteur, false);
							}
							else
							{
								UpdateItem.Enable(radTextBoxElementLongueur, true);
								UpdateItem.Enable(radTextBoxElementHauteur, true);
							}
						}
						else
							UpdateItem.Visible(radRibbonBarButtonGroupDim, false);

						// The line style group applies to segments, arcs, their multi forms,
						// rectangles, circles and ellipses.
						if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ARC || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC
							|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.SEGMENT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ARC || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE)
						{
							UpdateItem.Visible(radRibbonBarButtonGroupStyle, true);
							// Thickness can only be chosen while the first line style (index 0) is
							// selected.
							UpdateItem.Enable(radDropDownListEpaisseur, radDropDownListStyleTrait.SelectedIndex == 0);
						}
						else
							UpdateItem.Visible(radRibbonBarButtonGroupStyle, false);

						// The fill group applies to arcs, multi-arcs, rectangles, circles and
						// ellipses.
						if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ARC || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC
							|| eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ARC || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC
							|| eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.RECT || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.CERCLE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.ELLIPSE)
							UpdateItem.Visible(radRibbonBarButtonGroupRemplir, true);
						else
							UpdateItem.Visible(radRibbonBarButtonGroupRemplir, false);

						if (eCreationCourante == VizaLien.VizEditPont.enumElementGraphique.TEXTE || eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.TEXTE)
						{
							UpdateItem.Visible(radRibbonBarButtonGroupPolice, true);
							// Title-block views pick a text size from a fixed list, while other
							// views take a free value in the text box.
							if (panelview.EstVueCartouche())
							{
								UpdateItem.Visible(radTextBoxElementTaille, false);
								UpdateItem.Visible(radDropDownListTaille, true);
							}
							else
							{
								UpdateItem.Visible(radTextBoxElementTaille, true);
								UpdateItem.Visible(radDropDownListTaille, false);
							}
						}
						else
							UpdateItem.Visible(radRibbonBarButtonGroupPolice, false);
						
						// The image button only appears for a selected image, and never during
						// creation.
						UpdateItem.Visible(radButtonElementGraphImage, eCreationCourante == 0 && eSelectionCourante == VizaLien.VizEditPont.enumElementGraphique.IMAGE);
						// Delete appears for any selection outside creation mode, except for the
						// enum value 8.
						UpdateItem.Visible(radButtonElementGraphSupp, eCreationCourante == 0 && eSelectionCourante != 0 && eSelectionCourante != (VizaLien.VizEditPont.enumElementGraphique)8);
					}
					else
					{					
						// With no view every graphic command is disabled or hidden, and a pending
						// graph button state is cancelled.
						radButtonElementSave.Enabled = false;
						radButtonElementFermer.Enabled = false;
						
						UpdateItem.Enable(radDropDownButtonElementGraph, false);
						if (radDropDownButtonElementGraph.Image != null)
							AnnulerCreationGraphique();

						UpdateItem.Visible(radRibbonBarButtonGroupDim, false);
						UpdateItem.Visible(radRibbonBarButtonGroupStyle, false);
						UpdateItem.Visible(radRibbonBarButtonGroupRemplir, false);
						UpdateItem.Visible(radButtonElementGraphImage, false);
						UpdateItem.Visible(radRibbonBarButtonGroupPolice, false);
						UpdateItem.Visible(radButtonElementGraphSupp, false);
					}

					// Flip and transformation commands need a non-title-block view with neither
					// creation nor selection in progress.
					if (panelview == null || panelview.EstVueCartouche() || eCreationCourante != 0 || eSelectionCourante != 0)
					{
						UpdateItem.Enable(radButtonElementFlipHorizontal, false);
						UpdateItem.Enable(radButtonElementFlipVertical, false);
						UpdateItem.Enable(radDropDownButtonElementTransfo, false);
						if (radDropDownButtonElementTransfo.Image != null)
							AnnulerTransformation();
					}
					else
					{
						UpdateItem.Enable(radButtonElementFlipHorizontal, true);
						UpdateItem.Enable(radButtonElementFlipVertical, true);
						UpdateItem.Enable(radDropDownButtonElementTransfo, true);
						// The view reports AUCUN when no transformation is running, so a leftover
						// button state is cancelled.
						if (radDropDownButtonElementTransfo.Image != null && PontVizEdit.ModeTransformationCourant(panelview.RefVue) == VizaLien.VizEditPont.enumTransformationEquipement.AUCUN)
							AnnulerTransformation();
					}
				}
			
			// The display toolbar is handled whatever ribbon tab is selected.
			if (toolStripAffichage != null)
			{
				UpdateItem.Enable(toolStripBtnZoomAll, bOuvert);
				UpdateItem.Enable(toolStripDropDownZoom, bOuvert);
				UpdateItem.Enable(toolStripBtnMagnetisme, bOuvert);
				if (panelview != null)
				{
					UpdateItem.Visible(toolStripBtnPaysage, true);
					UpdateItem.Visible(toolStripBtnA3, true);
					
					// Landscape and A3 are only meaningful for title-block views, where their
					// checked state is read back from the view; for other views they stay visible
					// but disabled and unchecked.
					if (panelview.EstVueCartouche())
					{
						UpdateItem.Enable(toolStripBtnPaysage, true);
						UpdateItem.Enable(toolStripBtnA3, true);
						UpdateItem.Check(toolStripBtnPaysage, PontVizEdit.ModePaysageEstActif(panelview.RefVue));
						UpdateItem.Check(toolStripBtnA3, PontVizEdit.ModeA3EstActif(panelview.RefVue));
					}
					else
					{
						UpdateItem.Enable(toolStripBtnPaysage, false);
						UpdateItem.Enable(toolStripBtnA3, false);
						UpdateItem.Check(toolStripBtnPaysage, false);
						UpdateItem.Check(toolStripBtnA3, false);
					}
				}
				else
				{
					UpdateItem.Visible(toolStripBtnPaysage, false);
					UpdateItem.Visible(toolStripBtnA3, false);
				}
			}
			// Every tab title is brought in line with the modified flag of its view, not just the
			// active one.
			foreach(object w in radDock.DockWindows)
			{
				DocumentWindow document = w as DocumentWindow;
				if (document != null)
				{
					if (document.Controls.Count > 0)
					{
						Controls.PanelView panV=document.Controls[0] as Controls.PanelView;
						if (panV != null)
						{
							// ip equals Text.Length - FinSave.Length only when the title ends with
							// FinSave, so the marker is appended once and never stacked.
							int ip = document.Text.LastIndexOf(FinSave, StringComparison.Ordinal);
							if (PontVizEdit.VueEstModifiee(panV.RefVue))
							{
								if (ip != document.Text.Length - FinSave.Length)
									document.Text += FinSave;
							}
							else
							{
								// The ip >= 0 test keeps a title without the marker from being
								// cut.
								if (ip >= 0 && ip == document.Text.Length - FinSave.Length)
									document.Text = document.Text.Substring(0, document.Text.Length - FinSave.Length);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Closing the form prompts for every modified view, destroys all views, then writes the
		/// A3, landscape and toolbar dock settings and saves the dock layout.
		/// </summary>
		private void VizEditForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		        try
		        {            
		                // Prompts for each modified view in turn. On Cancel the form stays open;
		                // views earlier in the loop may have been saved, but none is destroyed
		                // until every prompt has been answered.
		                System.Collections.Generic.List<Controls.PanelView> vues = new System.Collections.Generic.List<Controls.PanelView>();
		                foreach(object w in radDock.DockWindows)
		                {
		                    DocumentWindow document = w as DocumentWindow;
		                    if (document != null)
		                    {
		                        if (document.Controls.Count > 0)
		                        {
		                            Controls.PanelView panV = document.Controls[0] as Controls.PanelView;
		                            if (panV != null)
		                            {
		                                // Every view is collected, modified or not, so all of them
		                                // are destroyed after the prompts.
		                                vues.Add(panV);
		                                if (PontVizEdit.VueEstModifiee(panV.RefVue))
		                                {
		                                    // Button3 of YesNoCancel makes Cancel the default
		                                    // answer, and GetTexteFenetre removes the FinSave
		                                    // marker from the name shown; No leaves the view
		                                    // unsaved.
		                                    System.Windows.Forms.DialogResult eRes = ShowMessage(string.Format(ResourceLoader.LoadString("IDS_SAVE_ON_CLOSE"),GetTexteFenetre(document)),
                                                                                                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
		                                    if (eRes == System.Windows.Forms.DialogResult.Cancel)
		                                    {
		                                        e.Cancel = true;
		                                        return;
		                                    }
		                                    if (eRes == System.Windows.Forms.DialogResult.Yes)
		                                        PontVizEdit.EnregistrerVue(panV.RefVue);
		                                }
		                            }
		                        }
		                    }
		                }
		                // Views are only destroyed after the loop, once no prompt can cancel the
		                // close any more.
		                foreach(Controls.PanelView panV in vues)
		                    panV.DetruireVue();
		                // Sauvegarde config
		                M_iniParam.SetValue("VizEdit", "ModeA3", PontVizEdit.ModeA3EstActif(IntPtr.Zero));
		                M_iniParam.SetValue("VizEdit", "ModePaysage", PontVizEdit.ModePaysageEstActif(IntPtr.Zero));
		                // The toolbar dock side is stored as its enum name, for example "Top".
		                if (toolStripAffichage != null)
		                    M_iniParam.SetValue("VizEdit", "Tb_Affichage_Dock", toolStripAffichage.Dock.ToString());

		                if (DockTree != null)
		                {                    
		                    // The layout goes to Dock.xml in the folder from
		                    // GetAllUsersPath(true); radDock_DockWindowSerializing keeps the view
		                    // windows out of it.
		                    string xmlPath = GetAllUsersPath(true)+"\\Dock.xml";
		                    radDock.SaveToXml(xmlPath);
		                }
		        }
		        catch (Exception exc)
		        {
		                // Reported, not cancelled: an unwritable folder would fail every close.
		                GererException(exc);
		        }
		}
		
		/// <summary>
		/// Windows hosting a PanelView are excluded from the saved layout, so only tool windows are
		/// written by SaveToXml.
		/// </summary>
		private void radDock_DockWindowSerializing(object sender, Telerik.WinControls.UI.Docking.DockWindowCancelEventArgs e)
		{
			DocumentWindow dw=e.NewWindow as DocumentWindow;
			if (dw!=null && dw.Controls.Count>0 && (dw.Controls[0] as VizEdit.Controls.PanelView)!=null)
				e.Cancel=true;
		}
		
		/// <summary>
		/// Applies the icon size from the "Interface" section, default 32, as a square such as
		/// 32×32 pixels.
		/// </summary>
		private void TenirCompteTailleIcones()
		{
			int siTailleIcone = M_iniParam.GetValue("Interface", "TailleBarreIcone", 32);
			System.Drawing.Size szIconTb = new Size(siTailleIcone, siTailleIcone);
			toolStripAffichage.ImageScalingSize = szIconTb;
			// The width is raised by one and lowered again, so the net width is unchanged.
			toolStripAffichage.Width = toolStripAffichage.Width + 1;
			toolStripAffichage.Width = toolStripAffichage.Width - 1;
		}
		
		/// <summary>
		/// Callback whose reason code selects the request; it returns 1 when the named title block
		/// or equipment view is open and 0 in all other cases.
		/// </summary>
		int cbGeneric(short siRaison, string strText, string strOption)
		{
			switch ((VizaLien.VizEditPont.enumAlerteGeneric)siRaison)
			{
				case VizaLien.VizEditPont.enumAlerteGeneric.CARTOUCHE_OUVERT:
					return (VueOuverte(true, strText) != null) ? 1 : 0;
				case VizaLien.VizEditPont.enumAlerteGeneric.EQUIP_OUVERT:
					return (VueOuverte(false, strText) != null) ? 1 : 0;
				case VizaLien.VizEditPont.enumAlerteGeneric.MAJ_ELEM_GRAPH_TEXTE:
					// An empty text changes nothing, including the stored options.
					if (!string.IsNullOrEmpty(strText))
					{
						radTextBoxElementTexte.TextBoxItem.SelectedText = strText;

						// The option string must hold exactly two parts; for "1/0", "Avec
						// Ouvertures" is stored as true and "Avec Poteaux" as false, while any
						// other count leaves both values alone.
						string[] opts = strOption.Split('/');
						if (opts.Length == 2)
						{
							M_iniParam.SetValue("VizEdit", "Avec Ouvertures", (opts[0] == "1"));
							M_iniParam.SetValue("VizEdit", "Avec Poteaux", (opts[1] == "1"));
						}
					}
					break;
			}
			return 0;
		}
		        
		#endregion
		
		#region Control

		/// <summary>
		/// Only one ribbon tab is highlighted at a time: the previous one loses its local colours
		/// before the new tab is coloured and remembered in _ribbonTabCommande.
		/// </summary>
		private void InitierParametresAvantCommande(RibbonTab r)
		{
			if (_ribbonTabCommande != null)
			{
				_ribbonTabCommande.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
				_ribbonTabCommande.ResetValue(LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
				_ribbonTabCommande = null;
			}
			
			// Passing null only clears the current highlight.
			if (r != null)
			{
				r.BackColor = Color.Coral;
				r.BorderColor = Color.Coral;
				_ribbonTabCommande = r;
			}
		}

		/// <summary>
		/// Clears the highlight set by InitierParametresAvantCommande; calling it with nothing
		/// highlighted does nothing.
		/// </summary>
		private void TerminerParametresApresCommande()
		{
			if (_ribbonTabCommande != null)
			{
				_ribbonTabCommande.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
				_ribbonTabCommande.ResetValue(LightVisualElement.BorderColorProperty, ValueResetFlags.Local);
				_ribbonTabCommande = null;
			}
		}

		/// <summary>
		/// Returns the tab title without the FinSave marker that UpdateOnIdle appends to modified
		/// views, or an empty string for a null window.
		/// </summary>
		protected string GetTexteFenetre(Telerik.WinControls.UI.Docking.DocumentWindow document)
		{
			if (document!=null)
			{
                if (document.Text.EndsWith(FinSave, StringComparison.Ordinal))
					return document.Text.Substring(0, document.Text.Length - FinSave.Length);
				return document.Text;
			}
			return "";
		}
		
		/// <summary>
		/// Returns null without creating anything when a view with that name and kind is already
		/// open, so callers can tell a new view from an existing one.
		/// </summary>
		public VizEdit.Controls.PanelView AddView(bool bCartouche, string nameView, string strFile)
        {
			VizEdit.Controls.PanelView panelView = null;
			
			if (VueOuverte(bCartouche, nameView) != null)
				return null;
			panelView = new VizEdit.Controls.PanelView(bCartouche);
			panelView.InitializeView(strFile);

			// Title-block views get the ".car" suffix that VueOuverte adds when looking them up,
			// so both sides build the same name.
			string strNom = nameView + (bCartouche ? ".car" : "");
			Telerik.WinControls.UI.Docking.DocumentWindow document= new Telerik.WinControls.UI.Docking.DocumentWindow();
			document.Controls.Add(panelView);
			document.Text = strNom;
			// Name keeps the plain name while Text later gains the FinSave marker, which is why
			// VueOuverte matches on Name.
			document.Name = strNom;
			document.AllowedDockState = Telerik.WinControls.UI.Docking.AllowedDockState.Docked | Telerik.WinControls.UI.Docking.AllowedDockState.TabbedDocument | Telerik.WinControls.UI.Docking.AllowedDockState.Hidden | Telerik.WinControls.UI.Docking.AllowedDockState.Floating;
			radDock.AddDocument(document);
			// The new view counts as the last active one before the dock reports activation, so
			// GetActivePanelView can find it right away.
			m_LastActivePanel = panelView;
			PontVizEdit.Dessiner(panelView.RefVue);
			return panelView;
        }
		
		/// <summary>
		/// On each document activation the view is activated in PontVizEdit, and the graph
		/// drop-down button is set to the image, text and tooltip of the menu item for that view's
		/// creation mode.
		/// </summary>
		private void radDock_ActiveWindowChanged(object sender, Telerik.WinControls.UI.Docking.DockWindowEventArgs e)
		{
			DocumentWindow document = e.DockWindow as DocumentWindow;
            if (document != null)
            {
            	// A document window not holding a PanelView sets m_LastActivePanel to null and
            	// clears the status bar.
            	m_LastActivePanel = document.Controls[0] as Controls.PanelView;
            	if (m_LastActivePanel!=null)
				{
            		PontVizEdit.ActiverVue(m_LastActivePanel.RefVue);
				
					// Mise à jour des boutons de la barre d'outils
					Telerik.WinControls.UI.RadMenuItem it = null;
					// Any mode without its own menu item falls back to the selection item.
					switch (PontVizEdit.ModeModifGraphiqueCourant(m_LastActivePanel.RefVue))
					{
						case VizaLien.VizEditPont.enumElementGraphique.SEGMENT:
							it = radMenuItemGraphLigne;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.ARC:
							it = radMenuItemGraphArc;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.MULTI_SEGMENT:
							it = radMenuItemGraphLigneMulti;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.MULTI_ARC:
							it = radMenuItemGraphArcMulti;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.RECT:
							it = radMenuItemGraphRectangle;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.CERCLE:
							it = radMenuItemGraphCercle;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.ELLIPSE:
							it = radMenuItemGraphEllipse;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.TEXTE:
							it = radMenuItemGraphText;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.IMAGE:
							it = radMenuItemGraphImage;
							break;
						case VizaLien.VizEditPont.enumElementGraphique.CADRE_VUE:
							it = radMenuItemGraphCadreVue;
							break;
						default:
							it = radMenuItemGraphSelection;
							break;
					}
					if (it != null)
					{
						radDropDownButtonElementGraph.Image = it.Image;
						radDropDownButtonElementGraph.Text = it.Text;
						radDropDownButtonElementGraph.ToolTipText = it.ToolTipText;
					}

					
					// The status bar shows the text PontVizEdit gives for the current creation
					// mode of the view.
					UpdateStatusBarTexte(PontVizEdit.TexteModifGraphiqueCourant(m_LastActivePanel.RefVue));	
				}
				else
                    UpdateStatusBarTexte("");
            }
		}
				
		/// <summary>
		/// Returns false when no document window holds this panel.
		/// </summary>
		public bool ActivateView(VizEdit.Controls.PanelView panel)
		{
			DockWindow dw = GetDockWindow(panel);
			if (dw != null)
			{
				radDock.ActiveWindow = dw;
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// When the active dock window is not a document and bOnlyTheCurentActive is false, it
		/// falls back to m_LastActivePanel, but only if that panel still sits in a document window.
		/// </summary>
		public VizEdit.Controls.PanelView GetActivePanelView(bool bOnlyTheCurentActive)
		{
			DocumentWindow document = radDock.ActiveWindow as DocumentWindow;
			if (document != null)
				return (document.Controls[0] as VizEdit.Controls.PanelView);
			else if (!bOnlyTheCurentActive && m_LastActivePanel != null)
			{
				foreach(object w in radDock.DockWindows)
				{
					DocumentWindow d = w as DocumentWindow;
					if (d != null && d.Controls.Count > 0)
					{
						VizEdit.Controls.PanelView pv = d.Controls[0] as VizEdit.Controls.PanelView;
						if (pv != null && pv == m_LastActivePanel)
							return m_LastActivePanel;
					}
                }
			}
			return null;
		}
		
		/// <summary>
		/// Matches panels by reference, skipping windows that are not documents or that are empty.
		/// </summary>
		public DockWindow GetDockWindow(VizEdit.Controls.PanelView panel)
		{
			foreach(DockWindow DW in radDock.DockWindows)
			{
				DocumentWindow document = DW as DocumentWindow;
				if (document != null)
				{
					if (document.Controls.Count > 0)
					{
						VizEdit.Controls.PanelView pv=document.Controls[0] as VizEdit.Controls.PanelView;
						if (pv != null)
							if (pv == panel)
								return DW;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// True when at least one document window exists, whatever it holds.
		/// </summary>
		public bool UneVueOuverte()
       	{
			foreach(object w in radDock.DockWindows)
			{
				if (w as DocumentWindow != null)
					return true;
			}
			return false;
      	}
       	
		/// <summary>
		/// Title-block names get ".car" added unless they already end with it, so "Plan" and
		/// "Plan.car" find the same view.
		/// </summary>
		public VizEdit.Controls.PanelView VueOuverte(bool bCartouche, string nameView)
        {
			string strNom = nameView;
            if (bCartouche && !strNom.EndsWith(".car"))
                strNom += ".car";
			foreach(object w in radDock.DockWindows)
			{
				DocumentWindow document = w as DocumentWindow;
				if (document != null)
				{
					// Matching uses the window Name, through CompareNoCase, not the displayed
					// title with its marker.
					if (CompareNoCase(document.Name, strNom))
					{
						if (document.Controls.Count > 0)
						{
							VizEdit.Controls.PanelView panV = document.Controls[0] as Controls.PanelView;
							if (panV != null)
								return panV;
						}
					}
				}
			}
			return null;
        }
		
		/// <summary>
		/// Prompts to save a modified view; Cancel keeps the window open, while Yes or No lets it
		/// close and destroys the view.
		/// </summary>
		private void radDock_DockWindowClosing(object sender, Telerik.WinControls.UI.Docking.DockWindowCancelEventArgs e)
		{
			DocumentWindow document = e.NewWindow as DocumentWindow;
			if (document != null)
			{
				if (document.Controls.Count > 0)
				{
					VizEdit.Controls.PanelView panV = document.Controls[0] as VizEdit.Controls.PanelView;
					if (panV != null)
					{
						if (PontVizEdit.VueEstModifiee(panV.RefVue))
						{
							System.Windows.Forms.DialogResult eRes = ShowMessage(string.Format(ResourceLoader.LoadString("IDS_SAVE_ON_CLOSE"),GetTexteFenetre(document)),
                                                                                                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
							if (eRes == System.Windows.Forms.DialogResult.Cancel)
							{
								e.Cancel = true;
								return;
							}
							if (eRes == System.Windows.Forms.DialogResult.Yes)
								PontVizEdit.EnregistrerVue(panV.RefVue);
						}
						// The reference is cleared before destruction so GetActivePanelView cannot
						// return a destroyed view.
						if (m_LastActivePanel == panV)
                            m_LastActivePanel = null;
						panV.DetruireVue();
					}
				}
			}
		}
		
		/// <summary>
		/// Returns false when the panel is not hosted in any document window.
		/// </summary>
		public bool CloseView(VizEdit.Controls.PanelView panel)
		{
			DockWindow dw = GetDockWindow(panel);
			if (dw != null)
			{
				dw.Close();
				return true;
			}
			return false;
		}

		/// <summary>
		/// The default configuration entry can only be used while no document window is open.
		/// </summary>
		void radRibbonStartMenu_DropDownOpening(object sender, System.EventArgs e)
		{
			if (radDock.DockWindows.DocumentWindows.Length < 1)
				radMenuItemConfigDefaut.Enabled = true;
			else
				radMenuItemConfigDefaut.Enabled = false;
		}

		/// <summary>
		/// Closes the form the same way as the window's close box.
		/// </summary>
		void radRibbonBar_ExitButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}		
		#endregion
	}
}
