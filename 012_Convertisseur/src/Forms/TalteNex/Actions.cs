/*
 * A side panel that lets the user pick the next editing action on the current level. The actions
 * are: create a room, add a post or interior wall, create or delete the exterior contour, add an
 * opening between two rooms, add characteristic points, or create a canvas. The constructor builds
 * one ContourFerme per room (its fill plus its walls, points and openings), adds the exterior
 * contour if there is one, and fills both room combos. Radio and combo handlers choose which
 * contours are active, ElementsAjoutes draws them, and SelectionPoint lets a click in the plan
 * pick a room. FinDialog turns the checked action and the selected room IDs into the next step
 * through ChangerEtape.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using D2Engine;

using GenericEngine;
using Commun.MyMath;
using Commun;
using Convertisseur.Composants;
using Convertisseur.Main;

namespace Convertisseur.Forms.TalteNex
{
	public class Actions : CommandeTalteNex
	{
		#region Variables d'instance

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonSuivant;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxActions;
		private System.Windows.Forms.RadioButton radioPiece;
		private System.Windows.Forms.RadioButton radioPoteau;
		private System.Windows.Forms.ComboBox comboPiece1;
		private System.Windows.Forms.Button buttonFin;
		private System.Windows.Forms.RadioButton radioContourExt;
		private System.Windows.Forms.Label labelDans;
		private System.Windows.Forms.RadioButton radioOuverture;
		private System.Windows.Forms.GroupBox groupBoxPiece;
		private System.Windows.Forms.RadioButton radioPoints;
		private System.Windows.Forms.Label labelEt;
		private System.Windows.Forms.ComboBox comboPiece2;
		private System.Windows.Forms.GroupBox groupBoxAff;
		private System.Windows.Forms.CheckBox checkBoxContour;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton radioCanevas;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Fill pattern used for the next contour area. It cycles from 5 to 12 and then back to 5,
		/// so with nine rooms the ninth reuses pattern 5. The exterior contour built in
		/// radioContourExt_CheckedChanged continues from wherever the rooms left off.
		/// </summary>
		private int m_lastFillPatternIndex = 5;
		/// <summary>
		/// Combo that last received focus, set by combo_Enter. SelectionPoint uses it to decide
		/// which combo a clicked room goes into.
		/// </summary>
		private System.Windows.Forms.Control m_lastControlFocus;
		/// <summary>
		/// One entry per room, plus a final entry for the exterior contour when it exists. The
		/// exterior contour is the only entry holding a CompCurve rather than an Aire.
		/// </summary>
		private CommandeTalteNex.ListeContoursFermes m_lstContoursFermes;
		/// <summary>
		/// Filled area of the exterior contour. It is built only while radioContourExt is checked
		/// and is cleared on every other radio change and in FinDialog.
		/// </summary>
		private D2AreaStruct m_areaContourExt;
		/// <summary>
		/// Set by buttonFin_Click just before FinCommande, so that FinDialog goes to the altitudes
		/// step instead of a creation step.
		/// </summary>
		private bool m_bTerminer;
		/// <summary>
		/// Drives the text of radioContourExt and whether Suivant deletes the exterior contour
		/// instead of creating one.
		/// </summary>
		private bool m_bContourExtExiste;
		/// <summary>
		/// Designer text of radioContourExt, captured so MajTexteContourExt can restore it once the
		/// contour is deleted.
		/// </summary>
		private readonly string m_strTexteContourExt;
		#endregion

		/// <summary>
		/// Constructeur
		/// </summary>
		public Actions(PanelView laView, Donnees donnees, int idPiece1, int iIdPiece2) : base(laView, donnees)
		{
			// Must run first, because every following line reads controls it creates.
			InitializeComponent();
			// Captured before MajTexteContourExt can replace the text.
			m_strTexteContourExt = radioContourExt.Text;
			IdPiece1 = idPiece1;
			IdPiece2 = iIdPiece2;
			// The same ID for both rooms is treated as having no second room.
			if (IdPiece2 == IdPiece1)
				IdPiece2 = -1;
			// Rendre les images transparentes
			Bitmap bmpFin = buttonFin.Image as Bitmap;
			// The colour of the top-left pixel is taken as the background and made transparent.
			if (bmpFin != null)
				bmpFin.MakeTransparent(bmpFin.GetPixel(0, 0));
			Bitmap bmpSuivant = buttonSuivant.Image as Bitmap;
			if (bmpSuivant != null)
				bmpSuivant.MakeTransparent(bmpSuivant.GetPixel(0, 0));
			m_bTerminer = false;
			// A non-null list counts as existing, even if it is empty.
			m_bContourExtExiste = LesDonnees.InfosDuNiveau.ListeEltsContourExterieur != null;
			MajTexteContourExt();
			// Charger les listes des contours
			double dTolerance = TheData.ToleranceLongueurSelonUnite();
			m_areaContourExt = null;
			m_lstContoursFermes = new ListeContoursFermes();
			// Only with at least one room; when IdPiece1 is below 1 the first room becomes the
			// default. Otherwise the room-dependent radios are disabled below.
			if (LesDonnees.InfosDuNiveau.ListeDesPieces != null && LesDonnees.InfosDuNiveau.ListeDesPieces.Count > 0)
			{
				// Cas où les pièces sont définies
				if (IdPiece1 < 1)
					IdPiece1 = LesDonnees.InfosDuNiveau.ListeDesPieces[0].ID;
				// Stay at -1 when no room matches, which leaves the combo unselected or selects
				// the trailing entry.
				int iPieceSelect1 = -1;
				int iPieceSelect2 = -1;
				foreach (Donnees.InfosPiece infosPiece in LesDonnees.InfosDuNiveau.ListeDesPieces)
				{					
					// Each room is added to both combos in the same order, so room i sits at index
					// i in both. FinDialog relies on this when it compares SelectedIndex values to
					// tell two rooms apart.
					int index = comboPiece1.Items.Add(infosPiece);
					// The room area takes the current pattern, and the pattern then advances.
					ContourFerme liste = new ContourFerme(ConstruireAreaContour(infosPiece.ListeEltsContourPiece, m_lastFillPatternIndex), infosPiece, false);
					m_lastFillPatternIndex++;
					if (m_lastFillPatternIndex > 12)
						m_lastFillPatternIndex = 5;
					m_lstContoursFermes.List.Add(liste);
					// Because of the else, a room matching IdPiece1 is never preselected in the
					// second combo.
					if (infosPiece.ID == IdPiece1)
						iPieceSelect1 = index;
					else if (infosPiece.ID == IdPiece2)
					{
						iPieceSelect2 = index;
					}
					comboPiece2.Items.Add(infosPiece);

					// Ajouter les murs intérieurs correspondant à cette pièce
					if (infosPiece.ListeMursInt != null)
						foreach (Donnees.MursInt murs in infosPiece.ListeMursInt)
							foreach (Donnees.EltSelect infosElt in murs.ListeEltsMurs)
								if (infosElt.m_eltStruct != null)
								{
									// ListD2Struct is created lazily and stays null for a room
									// with no walls, points or openings.
									if (liste.ListD2Struct == null)
										liste.ListD2Struct = new List<D2ElementStruct>();
									// Each wall element gets its minimum width before being added
									// to the room's list.
									infosElt.m_eltStruct.SetMinimumWidth();
									liste.ListD2Struct.Add(infosElt.m_eltStruct);
								}
					// Ajouter les poteaux correspondant à cette pièce
					if (infosPiece.ListePoints != null)
					{
						foreach (Donnees.PtsSeuls pts in infosPiece.ListePoints)
						{
							if (pts.m_ptStruct != null)
							{
								if (liste.ListD2Struct == null)
									liste.ListD2Struct = new List<D2ElementStruct>();
								liste.ListD2Struct.Add(pts.m_ptStruct);
							}
						}
					}
					// Ajouter les ouvertures correspondant à cette pièce
					if (TheData.InfosDuNiveau.ListeOuvertures != null)
					{
						// Openings are stored at level scope. An opening is attached to each room
						// on either side, so one shared by two rooms appears in both lists.
						foreach (Donnees.InfosOuverture infosOuv in TheData.InfosDuNiveau.ListeOuvertures)
						{
							if (infosOuv.IDPiece1 == infosPiece.ID || infosOuv.IDPiece2 == infosPiece.ID)
							{
								if (liste.ListD2Struct == null)
									liste.ListD2Struct = new List<D2ElementStruct>();
								List<D2ElementStruct> list = new List<D2ElementStruct>();
								// A fresh list is filled for each opening. Only curve elements get
								// the minimum width.
								infosOuv.ConstruireEltStruct(View, ref list, dTolerance);
								foreach (D2ElementStruct elt in list)
								{
									if (elt as D2CurveStruct is D2CurveStruct curve)
										curve.SetMinimumWidth();
									liste.ListD2Struct.Add(elt);
								}
								list = null;
							}
						}
					}
				}
				if (iPieceSelect1 > -1)
					comboPiece1.SelectedIndex = iPieceSelect1;
				// The exterior contour is offered only in the second combo, after the rooms, and
				// is built as a composite curve rather than a filled area.
				if (m_bContourExtExiste)
				{
					Donnees.InfosPiece info = new Donnees.InfosPiece(ResourceLoader.LoadString("IDS_CONTOUR_EXT"), null, 0, TheData.InfosDuNiveau.m_iNumeroNiveau);
					comboPiece2.Items.Add(info);
					ContourFerme liste = new ContourFerme(ConstruireCompCurveContour(LesDonnees.InfosDuNiveau.ListeEltsContourExterieur), info, false);
					m_lstContoursFermes.List.Add(liste);
				}
				// The "none" entry is always last in the second combo and is selected when no room
				// matched IdPiece2. For example, three rooms plus an exterior contour give five
				// items, so index 4 is selected.
				Donnees.InfosPiece infoNone = new Donnees.InfosPiece(ResourceLoader.LoadString("IDS_AUCUNE"), null, 0, 0);
				comboPiece2.Items.Add(infoNone);
				if (iPieceSelect2 > -1)
					comboPiece2.SelectedIndex = iPieceSelect2;
				else
					comboPiece2.SelectedIndex = comboPiece2.Items.Count - 1;
			}
			else
			{
				// Without rooms, only the room, exterior contour and canvas actions stay
				// available.
				radioPoteau.Enabled = false;
				radioOuverture.Enabled = false;
				radioPoints.Enabled = false;
			}
			// The combos start disabled because radioPiece is checked by default, and its mode
			// uses no room.
			labelDans.Enabled = false;
			comboPiece1.Enabled = false;
			labelEt.Enabled = false;
			comboPiece2.Enabled = false;
			// Contour display is read from the ini file, defaulting to shown. Both buttons write
			// it back.
			checkBoxContour.Checked = Program.IniParam.GetValue("Couleur", "AffPieceEnCreerObjet", true);
			Program.FormPrincipale.MajTexteAideTooTips(null, null, GetTexteAideSelection(CommandeTalteNex.EnumTypeSelection.QuePiece));
			// Width left beside the two buttons at construction; half of it is passed to
			// AddCtrlDynamicWidth for each button.
			int iDecalage = this.Width - (buttonSuivant.Width + buttonFin.Width);
			AddCtrlDynamicWidth(buttonSuivant, 0.5, -(0.5 * iDecalage));
			AddCtrlDynamicWidth(buttonFin, 0.5, -(0.5 * iDecalage));
		}

		/// <summary>
		/// Fin de commande
		/// </summary>
		/// <param name="bValider">vrai si on termine</param>
		/// <returns>vrai si le dialog est fini</returns>
		public override bool FinDialog(bool bValider)
		{
			// The contour lists are dropped on every path. After this, SelectionPoint and
			// ElementsAjoutes do nothing because they test for null.
			m_lstContoursFermes = null;
			m_areaContourExt = null;
			// When not validating, the method only returns true.
			if (bValider)
			{
				// In each branch, room IDs are stored and then ChangerEtape is called. If it
				// succeeds the method returns false, because the panel leads into another step; if
				// it fails or a precondition is unmet, execution falls through to return true.
				if (!m_bTerminer)
				{
					if (radioPiece.Checked)
					{
						IdPiece1 = -1;
						IdPiece2 = -1;
						if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationpiece))
							return false;
					}
					else if (radioPoteau.Checked)
					{
						// Post and points modes need a selected room in the first combo. The
						// second ID is cleared.
						if (comboPiece1.Items.Count > 0 && comboPiece1.SelectedIndex > -1)
						{
							Donnees.InfosPiece info = comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece;
							if (info != null)
							{
								IdPiece1 = info.ID;
								IdPiece2 = -1;
								if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationpoteaux))
									return false;
							}
						}
					}				
					else if (radioContourExt.Checked)
					{
						IdPiece1 = -1;
						IdPiece2 = -1;
						if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationcontourext))
							return false;
					}
					else if (radioCanevas.Checked)
					{
						IdPiece1 = -1;
						IdPiece2 = -1;
						if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationcanevas))
							return false;
					}
					else if (radioOuverture.Checked)
					{
						// Two selected entries at different indexes are required. Because rooms
						// share indexes in both combos, this means two distinct entries; the
						// second may also be the exterior contour or "none", and its ID is passed
						// as it is.
						if (comboPiece1.Items.Count > 0 && comboPiece1.SelectedIndex > -1 &&
							comboPiece2.Items.Count > 0 && comboPiece2.SelectedIndex > -1 && 
							comboPiece1.SelectedIndex != comboPiece2.SelectedIndex)
						{
							Donnees.InfosPiece info = comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece;
							if (info != null)
							{
								Donnees.InfosPiece info2 = comboPiece2.Items[comboPiece2.SelectedIndex] as Donnees.InfosPiece;
								if (info2 != null)
								{
									IdPiece1 = info.ID;
									IdPiece2 = info2.ID;
									if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationouverture))
										return false;
								}
							}
						}
					}
					else if (radioPoints.Checked)
					{
						if (comboPiece1.Items.Count > 0 && comboPiece1.SelectedIndex > -1)
						{
							Donnees.InfosPiece info = comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece;
							if (info != null)
							{
								IdPiece1 = info.ID;
								IdPiece2 = -1;
								if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexCreationpoints))
									return false;
							}
						}
					}
				}
				else
				{
					// Plan déjà terminé
					if (LesDonnees.InfosDuNiveau.ListeDesPieces != null && LesDonnees.InfosDuNiveau.ListeDesPieces.Count > 0)
					{
						// Cas où les pièces sont définies
						IdPiece1 = -1;
						IdPiece2 = -1;
						if (Program.FormPrincipale.ChangerEtape(Principale.TypeCommande.TaltenexAltitudes))
							return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Si la selection est possible
		/// </summary>
		/// <param name="elt">Element à sélectionner</param>
		/// <param name="click">Point du click</param>
		/// <returns>vrai si Highlight on</returns>
		public override bool AutoriserSelection(PanelView currentView, GenericEngine.ElementRef elt, Commun.MyMath.Vect2D click, bool bDejaSelectionne)
		{
			// No plan element may be highlighted or selected here. Clicks are handled by
			// SelectionPoint instead.
			return false;
		}

		/// <summary>
		/// Doit-on obtenir le click quand la souris est hors selection
		/// </summary>
		public override bool ToujoursObtenirLeClick(PanelView currentView) 
		{ 
			// Clicks are received even away from any element, so SelectionPoint can test whether
			// the click is inside a room.
			return true; 
		}

		/// <summary>
		/// Calage sur un point lors du DoubleClick
		/// </summary>
		/// <param name="click">Click souris</param>
		/// <returns>vrai si calage effectue</returns>
		public override bool SelectionPoint(PanelView currentView, Vect2D click)
		{
			// Acts only for this panel's view, with contours shown, in the three modes that use a
			// room combo.
			if (currentView != null && currentView == View && checkBoxContour.Checked)
			{
				if (radioPoteau.Checked || radioOuverture.Checked || radioPoints.Checked)
				{
					if (m_lstContoursFermes != null)
					{
						// Contours are tested in list order. The first one hit decides the result
						// and returns true, even when no combo changes.
						foreach (ContourFerme laListe in m_lstContoursFermes.List)
						{
							if (laListe.Aire != null)
							{
								// Both the room outline and the click are converted to metres
								// before the inside test.
								List<Donnees.VectTalteNex> liste = MathTalteNex.CreerListeVectTalteNex(laListe.Infos.ListeEltsContourPiece, true, LesDonnees.Unités);
								if (MathTalteNex.PointEstInterieurContour(TheData.ConvertirEnMetre(click), liste, LesDonnees.ToleranceLongueurSelonUnite()))
								{
									// Changement de piece (en non de type)
									if (comboPiece1.Enabled && m_lastControlFocus == comboPiece1)
									{
										if (EstDifferent(comboPiece2, laListe.Infos))
										{
											ChangerIndex(comboPiece1, laListe.Infos);
											if (comboPiece2.Enabled)
												comboPiece2.Focus();
										}
									}
									else if (comboPiece2.Enabled && m_lastControlFocus == comboPiece2)
									{
										if (EstDifferent(comboPiece1, laListe.Infos))
										{
											ChangerIndex(comboPiece2, laListe.Infos);
											if (comboPiece1.Enabled)
												comboPiece1.Focus();
										}
									}
									else if (comboPiece1.Enabled && comboPiece1.SelectedIndex < 0)
									{
										if (EstDifferent(comboPiece2, laListe.Infos))
										{
											ChangerIndex(comboPiece1, laListe.Infos);
											if (comboPiece2.Enabled)
												comboPiece2.Focus();
										}
									}
									else if (comboPiece2.Enabled && comboPiece2.SelectedIndex < 0)
									{
										if (EstDifferent(comboPiece1, laListe.Infos))
										{
											ChangerIndex(comboPiece2, laListe.Infos);
											if (comboPiece1.Enabled)
												comboPiece1.Focus();
										}
									}
									else if (EstDifferent(comboPiece2, laListe.Infos))
									{
										ChangerIndex(comboPiece1, laListe.Infos);
										if (comboPiece2.Enabled)
											comboPiece2.Focus();
									}
									return true;
								}
							}
							else if (laListe.CompCurve != null)
							{
								// Click tolerance in client pixels, read from the ini file with a
								// default of 8, converted to user units for the on-curve test.
								double dRayonClick = Program.IniParam.GetValue("General", "ToleranceClic", 8);
								// Clic sur le contour extérieur
								if (laListe.CompCurve.IsOn(click, View.ConvertClientToUser(dRayonClick)))
								{
									// The exterior contour can only go into comboPiece2, the one
									// combo that lists it.
									if (EstDifferent(comboPiece1, laListe.Infos))
									{
										ChangerIndex(comboPiece2, laListe.Infos);
										if (comboPiece1.Enabled)
											comboPiece1.Focus();
									}
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Ajout des contours à afficher
		/// </summary>
		/// <param name="currentView">vue en cours</param>
		/// <param name="collecEltStruct">liste des objets selectionnés</param>
		public override void ElementsAjoutes(PanelView currentView, ref List<D2ElementStruct> collecEltStruct)
		{
			// Drawing order: the exterior contour area (in its own mode only), then every fill,
			// then inactive sub-elements in gray, then active sub-elements last in the selection
			// colour so they are drawn over the others.
			if (currentView != null && currentView == View && collecEltStruct != null && checkBoxContour.Checked && m_lstContoursFermes != null)
			{
				// Ajout du contour extérieur si besoin
				if (radioContourExt.Checked && m_areaContourExt != null)
				{
					collecEltStruct.Add(m_areaContourExt);
					currentView.MAJAttributStructEltSelect(m_areaContourExt, false);
				}
				// Gestion du fill
				foreach (ContourFerme itemListe in m_lstContoursFermes.List)
				{
					D2ElementStruct elt = null;
					if (itemListe.Aire != null)
						elt = itemListe.Aire;
					else if (itemListe.CompCurve != null)
						elt = itemListe.CompCurve;
					if (elt != null)
					{
						collecEltStruct.Add(elt);
						// Inactive fills are drawn gray.
						if (itemListe.Actif)
							currentView.MAJAttributStructEltSelect(elt, false);
						else
							currentView.MAJAttributStructElt(elt, Color.Gray, false);
					}
				}
				// Gestion des couleurs des "sous-contours"
				foreach (ContourFerme itemListe in m_lstContoursFermes.List)
				{
					if (itemListe.ListD2Struct != null)
					{
						foreach (D2ElementStruct elt in itemListe.ListD2Struct)
						{
							if (!itemListe.Actif)
							{
								collecEltStruct.Add(elt);
								currentView.MAJAttributStructElt(elt, Color.Gray, false);
							}
						}
					}
				}
				// Les piéces actives en dernier
				foreach (ContourFerme itemListe in m_lstContoursFermes.List)
				{
					if (itemListe.ListD2Struct != null)
					{
						foreach (D2ElementStruct elt in itemListe.ListD2Struct)
						{
							if (itemListe.Actif)
							{
								collecEltStruct.Add(elt);
								// The selection colour comes from the ini file, defaulting to red.
								currentView.MAJAttributStructElt(elt, Color.FromArgb(Program.IniParam.GetValue("Couleur", "Selection", Color.Red.ToArgb())), false);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Changer la selection de l'index
		/// </summary>
		/// <param name="comboPiece">Combo envisagé</param>
		/// <param name="infos">Info de la piene</param>
		private void ChangerIndex(ComboBox comboPiece, Donnees.InfosPiece infos)
		{
			if (comboPiece != null && infos != null)
			{
				// Selects the first item equal to infos and refreshes the active contours. If no
				// item matches, nothing changes.
				for (int i = 0; i < comboPiece.Items.Count; i++)
				{
					if (comboPiece.Items[i] as Donnees.InfosPiece == infos)
					{
						comboPiece.SelectedIndex = i;
						ModifComboSelected();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Rafreshir les objets selectionnables
		/// </summary>
		private void ModifComboSelected()
		{
			// All contours are reset to inactive. The first combo's room is activated, and the
			// second combo's only in opening mode, before the view selection is reinitialised as
			// in every handler here.
			m_areaContourExt = null;
			m_lstContoursFermes.InitContourFerme();
			if (comboPiece1.SelectedIndex > -1)
				m_lstContoursFermes.ActiverContourFerme(comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece);
			if (comboPiece2.SelectedIndex > -1 && radioOuverture.Checked)
				m_lstContoursFermes.ActiverContourFerme(comboPiece2.Items[comboPiece2.SelectedIndex] as Donnees.InfosPiece);
			View.InitialiserLesSelectionnes();
		}

		/// <summary>
		/// Savoir si on a deux combos de pieces differents
		/// </summary>
		/// <param name="comboPiece">Le deuxieme combo</param>
		/// <param name="infos">Info de la nouvelle pièce</param>
		/// <returns></returns>
		private bool EstDifferent(ComboBox comboPiece, Donnees.InfosPiece infos)
		{
			// Returns false only when the combo is enabled and currently holds infos. A disabled
			// combo or one with no selection counts as different, so in post mode any room may go
			// into comboPiece1.
			if (!(comboPiece.Enabled && comboPiece.SelectedIndex > -1 && comboPiece.Items[comboPiece.SelectedIndex] as Donnees.InfosPiece == infos))
				return true;
			return false;
		}

		private void checkBoxContour_CheckedChanged(object sender, System.EventArgs e)
		{
			// Reinitialised so the contours are redrawn or hidden according to the new checkbox
			// state.
			View.InitialiserLesSelectionnes();
		}

		/// <summary>
		/// Si le contour extérieur existe, on passe en mode création ou suppression de contour
		/// </summary>
		private void MajTexteContourExt()
		{
			// When the contour exists, the radio reads as a deletion action. buttonSuivant_Click
			// relies on the same flag.
			if (m_bContourExtExiste)
				radioContourExt.Text = ResourceLoader.LoadString("IDS_SUPP_CONTOUR_EXT");
			else
				radioContourExt.Text = m_strTexteContourExt;
		}

		private void radioPiece_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			// CheckedChanged fires for both the radio being unchecked and the one being checked;
			// only the checked one acts.
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				labelDans.Enabled = false;
				comboPiece1.Enabled = false;
				labelEt.Enabled = false;
				comboPiece2.Enabled = false;
				View.InitialiserLesSelectionnes();
			}
		}

		private void radioContourExt_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				// The exterior area is rebuilt each time this radio is checked, taking and
				// advancing the next fill pattern.
				m_areaContourExt = ConstruireAreaContour(LesDonnees.InfosDuNiveau.ListeEltsContourExterieur, m_lastFillPatternIndex);
				m_lastFillPatternIndex++;
				if (m_lastFillPatternIndex > 12)
					m_lastFillPatternIndex = 5;
				labelDans.Enabled = false;
				comboPiece1.Enabled = false;
				labelEt.Enabled = false;
				comboPiece2.Enabled = false;
				View.InitialiserLesSelectionnes();
			}
		}

		private void radioPoteau_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				// Post mode uses one room, keeping whatever comboPiece1 already holds.
				if (comboPiece1.SelectedIndex > -1)
					m_lstContoursFermes.ActiverContourFerme(comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece);
				this.labelDans.Text = ResourceLoader.LoadString("IDS_DANS");
				this.labelDans.Enabled = true;
				comboPiece1.Enabled = true;
				this.labelEt.Enabled = false;
				comboPiece2.Enabled = false;
				View.InitialiserLesSelectionnes();
			}
		}

		private void radioOuverture_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				if (comboPiece1.SelectedIndex > -1)
					m_lstContoursFermes.ActiverContourFerme(comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece);
				// If the second combo holds the same entry as the first, it is cleared rather than
				// activated twice.
				if (comboPiece2.SelectedIndex > -1)
				{
					// Vérifier qu'il n'y a pas d'erreurs dans les combobox
					if (comboPiece1.SelectedIndex > -1
						&& !EstDifferent(comboPiece2, comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece))
						comboPiece2.SelectedIndex = -1;
					else
						m_lstContoursFermes.ActiverContourFerme(comboPiece2.Items[comboPiece2.SelectedIndex] as Donnees.InfosPiece);
				}
				// Opening mode is the only mode with both combos enabled.
				labelDans.Text = ResourceLoader.LoadString("IDS_ENTRE");
				this.labelDans.Enabled = true;
				comboPiece1.Enabled = true;
				labelEt.Enabled = true;
				comboPiece2.Enabled = true;
				View.InitialiserLesSelectionnes();
			}
		}

		private void radioPoints_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				if (comboPiece1.SelectedIndex > -1)
					m_lstContoursFermes.ActiverContourFerme(comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece);
				this.labelDans.Text = ResourceLoader.LoadString("IDS_DANS");
				this.labelDans.Enabled = true;
				comboPiece1.Enabled = true;
				this.labelEt.Enabled = false;
				comboPiece2.Enabled = false;
				View.InitialiserLesSelectionnes();
			}
		}

		private void radioCanevas_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton rButton = sender as RadioButton;
			if (rButton != null && rButton.Checked)
			{
				m_areaContourExt = null;
				m_lstContoursFermes.InitContourFerme();
				labelDans.Enabled = false;
				comboPiece1.Enabled = false;
				this.labelEt.Enabled = false;
				comboPiece2.Enabled = false;
				View.InitialiserLesSelectionnes();
			}
		}

		private void combo_Enter(object sender, EventArgs e)
		{
			// Records which combo has focus. The Focus calls in SelectionPoint also pass through
			// here.
			Control control = sender as Control;
			if (control != null)
				m_lastControlFocus = control;
		}

		private void comboPiece1_DropDownClosed(object sender, EventArgs e)
		{
			// A selection equal to the other combo's is rejected by clearing it to -1. The active
			// contours are then refreshed.
			if (comboPiece1.SelectedIndex > -1 && !EstDifferent(comboPiece2, comboPiece1.Items[comboPiece1.SelectedIndex] as Donnees.InfosPiece))
				comboPiece1.SelectedIndex = -1;
			ModifComboSelected();
		}

		private void comboPiece2_DropDownClosed(object sender, EventArgs e)
		{
			if (comboPiece2.SelectedIndex > -1 && !EstDifferent(comboPiece1, comboPiece2.Items[comboPiece2.SelectedIndex] as Donnees.InfosPiece))
				comboPiece2.SelectedIndex = -1;
			ModifComboSelected();
		}

		private void buttonFin_Click(object sender, EventArgs e)
		{
			// Saves the display choice. With neither an exterior contour nor any room, the files
			// are written first, and the panel stays open if writing fails.
			Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);
			try
			{
				if (LesDonnees.InfosDuNiveau.ListeEltsContourExterieur == null || LesDonnees.InfosDuNiveau.ListeEltsContourExterieur.Count == 0)
				{
					if (LesDonnees.InfosDuNiveau.ListeDesPieces == null || LesDonnees.InfosDuNiveau.ListeDesPieces.Count == 0)
					{
						if (!LesDonnees.TerminerEtEcrireLesFichiers(View.FileName))
							return;
						// Set before FinCommande so that FinDialog sees it.
						m_bTerminer = true;
						Program.FormPrincipale.FinCommande(true, null);
					}
					else
					{
						m_bTerminer = true;
						Program.FormPrincipale.FinCommande(true, null);
					}
				}
				else
				{
					m_bTerminer = true;
					Program.FormPrincipale.FinCommande(true, null);
				}
			}
			catch (Exception ex)
			{
				// Any exception from writing or ending the command is handed to the program's
				// handler.
				Program.GererException(ex);
			}
		}

		private void buttonSuivant_Click(object sender, EventArgs e)
		{
			Program.IniParam.SetValue("Couleur", "AffPieceEnCreerObjet", checkBoxContour.Checked);
			// Deletion path: only when this radio is checked and the contour exists. Answering No,
			// which is the default button, leaves everything unchanged.
			if (radioContourExt.Checked && m_bContourExtExiste)
			{
				// Demander si on supprime le contour extérieur
				if (MessageBox.Show(ResourceLoader.LoadString("IDS_REALLY_SUPP"), Program.FormPrincipale.Text,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2).ToString().Equals(DialogResult.No.ToString()))
					return;
				LesDonnees.SupprimerContourExt();
				m_bContourExtExiste = false;
				m_areaContourExt = null;
				MajTexteContourExt();
				// Supprimer le contour dans la liste des contours affichés
				for (int i = m_lstContoursFermes.List.Count - 1; i >= 0; i--)
				{
					ContourFerme contour = m_lstContoursFermes.List[i] as ContourFerme;
					if (contour != null && contour.CompCurve != null)
						m_lstContoursFermes.List.RemoveAt(i);
				}
				// Supprimer le contour dans combobox
				if (comboPiece2.Items.Count > 0)
				{
					// When the last item has ID 0, as the trailing entry added in the constructor
					// is expected to, the exterior contour sits just before it. For example, with
					// five items, index 3 is removed.
					Donnees.InfosPiece info = comboPiece2.Items[comboPiece2.Items.Count - 1] as Donnees.InfosPiece;
					if (info != null && info.ID == 0)
						comboPiece2.Items.RemoveAt(comboPiece2.Items.Count - 2);
				}
				View.InitialiserLesSelectionnes();
			}
			else
			{
				// An opening needs two different selected entries. Otherwise a message is shown
				// and the panel stays open.
				if (radioOuverture.Checked)
				{
					// Vérifier qu'il n'y a pas d'erreurs dans les combobox
					if (comboPiece1.Items.Count < 0 || comboPiece1.SelectedIndex < 0 ||
						comboPiece2.Items.Count < 0 || comboPiece2.SelectedIndex < 0 ||
						comboPiece1.SelectedIndex == comboPiece2.SelectedIndex)
					{
						MessageBox.Show(ResourceLoader.LoadString("IDS_PIECES_INCORRECTES"));
						return;
					}
					else
						Program.FormPrincipale.FinCommande(true, null);
				}
				else
					Program.FormPrincipale.FinCommande(true, null);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only on explicit disposal, then defers to the base
			// class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: radioPiece is checked by default, both combos are drop-down lists wired
		/// to combo_Enter and their DropDownClosed handlers, and each radio is wired to its
		/// CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Actions));
			this.buttonSuivant = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxActions = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.radioCanevas = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.radioPoints = new System.Windows.Forms.RadioButton();
			this.radioOuverture = new System.Windows.Forms.RadioButton();
			this.radioContourExt = new System.Windows.Forms.RadioButton();
			this.radioPoteau = new System.Windows.Forms.RadioButton();
			this.radioPiece = new System.Windows.Forms.RadioButton();
			this.labelDans = new System.Windows.Forms.Label();
			this.comboPiece1 = new System.Windows.Forms.ComboBox();
			this.buttonFin = new System.Windows.Forms.Button();
			this.groupBoxPiece = new System.Windows.Forms.GroupBox();
			this.labelEt = new System.Windows.Forms.Label();
			this.comboPiece2 = new System.Windows.Forms.ComboBox();
			this.groupBoxAff = new System.Windows.Forms.GroupBox();
			this.checkBoxContour = new System.Windows.Forms.CheckBox();
			this.groupBoxActions.SuspendLayout();
			this.groupBoxPiece.SuspendLayout();
			this.groupBoxAff.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonSuivant
			// 
			this.buttonSuivant.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonSuivant.Image = ((System.Drawing.Image)(resources.GetObject("buttonSuivant.Image")));
			this.buttonSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonSuivant.Location = new System.Drawing.Point(132, 352);
			this.buttonSuivant.Name = "buttonSuivant";
			this.buttonSuivant.Size = new System.Drawing.Size(100, 37);
			this.buttonSuivant.TabIndex = 3;
			this.buttonSuivant.Text = "Suivant";
			this.buttonSuivant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonSuivant.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonSuivant.UseVisualStyleBackColor = true;
			this.buttonSuivant.Click += new System.EventHandler(this.buttonSuivant_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(237, 18);
			this.label1.TabIndex = 4;
			this.label1.Text = "Saisie du plan";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBoxActions
			// 
			this.groupBoxActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxActions.Controls.Add(this.label3);
			this.groupBoxActions.Controls.Add(this.radioCanevas);
			this.groupBoxActions.Controls.Add(this.label2);
			this.groupBoxActions.Controls.Add(this.radioPoints);
			this.groupBoxActions.Controls.Add(this.radioOuverture);
			this.groupBoxActions.Controls.Add(this.radioContourExt);
			this.groupBoxActions.Controls.Add(this.radioPoteau);
			this.groupBoxActions.Controls.Add(this.radioPiece);
			this.groupBoxActions.Location = new System.Drawing.Point(9, 27);
			this.groupBoxActions.Name = "groupBoxActions";
			this.groupBoxActions.Size = new System.Drawing.Size(229, 184);
			this.groupBoxActions.TabIndex = 0;
			this.groupBoxActions.TabStop = false;
			this.groupBoxActions.Text = "Action ";
			// 
			// label3
			// 
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(24, 140);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(181, 16);
			this.label3.TabIndex = 7;
			this.label3.Text = "Sur le projet :";
			// 
			// radioCanevas
			// 
			this.radioCanevas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioCanevas.AutoSize = true;
			this.radioCanevas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioCanevas.Location = new System.Drawing.Point(6, 158);
			this.radioCanevas.Name = "radioCanevas";
			this.radioCanevas.Size = new System.Drawing.Size(109, 17);
			this.radioCanevas.TabIndex = 5;
			this.radioCanevas.Text = "Créer un canevas";
			this.radioCanevas.UseVisualStyleBackColor = true;
			this.radioCanevas.CheckedChanged += new System.EventHandler(this.radioCanevas_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label2.Location = new System.Drawing.Point(24, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(181, 16);
			this.label2.TabIndex = 6;
			this.label2.Text = "Sur le niveau :";
			// 
			// radioPoints
			// 
			this.radioPoints.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioPoints.AutoSize = true;
			this.radioPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPoints.Location = new System.Drawing.Point(6, 114);
			this.radioPoints.Name = "radioPoints";
			this.radioPoints.Size = new System.Drawing.Size(186, 17);
			this.radioPoints.TabIndex = 4;
			this.radioPoints.Text = "Ajouter des points caractéristiques";
			this.radioPoints.UseVisualStyleBackColor = true;
			this.radioPoints.CheckedChanged += new System.EventHandler(this.radioPoints_CheckedChanged);
			// 
			// radioOuverture
			// 
			this.radioOuverture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioOuverture.AutoSize = true;
			this.radioOuverture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioOuverture.Location = new System.Drawing.Point(6, 94);
			this.radioOuverture.Name = "radioOuverture";
			this.radioOuverture.Size = new System.Drawing.Size(127, 17);
			this.radioOuverture.TabIndex = 3;
			this.radioOuverture.Text = "Ajouter une ouverture";
			this.radioOuverture.UseVisualStyleBackColor = true;
			this.radioOuverture.CheckedChanged += new System.EventHandler(this.radioOuverture_CheckedChanged);
			// 
			// radioContourExt
			// 
			this.radioContourExt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioContourExt.AutoSize = true;
			this.radioContourExt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioContourExt.Location = new System.Drawing.Point(6, 54);
			this.radioContourExt.Name = "radioContourExt";
			this.radioContourExt.Size = new System.Drawing.Size(143, 17);
			this.radioContourExt.TabIndex = 1;
			this.radioContourExt.Text = "Créer le contour extérieur";
			this.radioContourExt.UseVisualStyleBackColor = true;
			this.radioContourExt.CheckedChanged += new System.EventHandler(this.radioContourExt_CheckedChanged);
			// 
			// radioPoteau
			// 
			this.radioPoteau.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioPoteau.AutoSize = true;
			this.radioPoteau.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radioPoteau.Location = new System.Drawing.Point(6, 74);
			this.radioPoteau.Name = "radioPoteau";
			this.radioPoteau.Size = new System.Drawing.Size(199, 17);
			this.radioPoteau.TabIndex = 2;
			this.radioPoteau.Text = "Ajouter un poteau ou un mur intérieur";
			this.radioPoteau.UseVisualStyleBackColor = true;
			this.radioPoteau.CheckedChanged += new System.EventHandler(this.radioPoteau_CheckedChanged);
			// 
			// radioPiece
			// 
			this.radioPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.radioPiece.AutoSize = true;
			this.radioPiece.Checked = true;
			this.radioPiece.Location = new System.Drawing.Point(6, 34);
			this.radioPiece.Name = "radioPiece";
			this.radioPiece.Size = new System.Drawing.Size(143, 17);
			this.radioPiece.TabIndex = 0;
			this.radioPiece.TabStop = true;
			this.radioPiece.Text = "Créer une nouvelle pièce";
			this.radioPiece.UseVisualStyleBackColor = true;
			this.radioPiece.CheckedChanged += new System.EventHandler(this.radioPiece_CheckedChanged);
			// 
			// labelDans
			// 
			this.labelDans.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDans.Location = new System.Drawing.Point(8, 16);
			this.labelDans.Name = "labelDans";
			this.labelDans.Size = new System.Drawing.Size(63, 21);
			this.labelDans.TabIndex = 2;
			this.labelDans.Text = "Dans";
			this.labelDans.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboPiece1
			// 
			this.comboPiece1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboPiece1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPiece1.FormattingEnabled = true;
			this.comboPiece1.Location = new System.Drawing.Point(77, 16);
			this.comboPiece1.Name = "comboPiece1";
			this.comboPiece1.Size = new System.Drawing.Size(146, 21);
			this.comboPiece1.TabIndex = 0;
			this.comboPiece1.DropDownClosed += new System.EventHandler(this.comboPiece1_DropDownClosed);
			this.comboPiece1.Enter += new System.EventHandler(this.combo_Enter);
			// 
			// buttonFin
			// 
			this.buttonFin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonFin.Image = ((System.Drawing.Image)(resources.GetObject("buttonFin.Image")));
			this.buttonFin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonFin.Location = new System.Drawing.Point(16, 352);
			this.buttonFin.Name = "buttonFin";
			this.buttonFin.Size = new System.Drawing.Size(100, 37);
			this.buttonFin.TabIndex = 4;
			this.buttonFin.Text = " Terminer";
			this.buttonFin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFin.UseVisualStyleBackColor = true;
			this.buttonFin.Click += new System.EventHandler(this.buttonFin_Click);
			// 
			// groupBoxPiece
			// 
			this.groupBoxPiece.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxPiece.Controls.Add(this.labelEt);
			this.groupBoxPiece.Controls.Add(this.comboPiece2);
			this.groupBoxPiece.Controls.Add(this.labelDans);
			this.groupBoxPiece.Controls.Add(this.comboPiece1);
			this.groupBoxPiece.Location = new System.Drawing.Point(9, 216);
			this.groupBoxPiece.Name = "groupBoxPiece";
			this.groupBoxPiece.Size = new System.Drawing.Size(229, 73);
			this.groupBoxPiece.TabIndex = 1;
			this.groupBoxPiece.TabStop = false;
			this.groupBoxPiece.Text = "Pièce ";
			// 
			// labelEt
			// 
			this.labelEt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelEt.Location = new System.Drawing.Point(8, 43);
			this.labelEt.Name = "labelEt";
			this.labelEt.Size = new System.Drawing.Size(63, 21);
			this.labelEt.TabIndex = 3;
			this.labelEt.Text = "et";
			this.labelEt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboPiece2
			// 
			this.comboPiece2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboPiece2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboPiece2.FormattingEnabled = true;
			this.comboPiece2.Location = new System.Drawing.Point(77, 43);
			this.comboPiece2.Name = "comboPiece2";
			this.comboPiece2.Size = new System.Drawing.Size(146, 21);
			this.comboPiece2.TabIndex = 1;
			this.comboPiece2.DropDownClosed += new System.EventHandler(this.comboPiece2_DropDownClosed);
			this.comboPiece2.Enter += new System.EventHandler(this.combo_Enter);
			// 
			// groupBoxAff
			// 
			this.groupBoxAff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAff.Controls.Add(this.checkBoxContour);
			this.groupBoxAff.Location = new System.Drawing.Point(11, 293);
			this.groupBoxAff.Name = "groupBoxAff";
			this.groupBoxAff.Size = new System.Drawing.Size(229, 42);
			this.groupBoxAff.TabIndex = 2;
			this.groupBoxAff.TabStop = false;
			this.groupBoxAff.Text = "Affichage";
			// 
			// checkBoxContour
			// 
			this.checkBoxContour.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxContour.AutoSize = true;
			this.checkBoxContour.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxContour.Location = new System.Drawing.Point(16, 20);
			this.checkBoxContour.Name = "checkBoxContour";
			this.checkBoxContour.Size = new System.Drawing.Size(122, 17);
			this.checkBoxContour.TabIndex = 0;
			this.checkBoxContour.Text = "Afficher les contours";
			this.checkBoxContour.UseVisualStyleBackColor = true;
			this.checkBoxContour.CheckedChanged += new System.EventHandler(this.checkBoxContour_CheckedChanged);
			// 
			// Actions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(250, 500);
			this.ControlBox = false;
			this.Controls.Add(this.groupBoxAff);
			this.Controls.Add(this.groupBoxPiece);
			this.Controls.Add(this.buttonFin);
			this.Controls.Add(this.groupBoxActions);
			this.Controls.Add(this.buttonSuivant);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Actions";
			this.ShowInTaskbar = false;
			this.Text = "Actions";
			this.groupBoxActions.ResumeLayout(false);
			this.groupBoxActions.PerformLayout();
			this.groupBoxPiece.ResumeLayout(false);
			this.groupBoxAff.ResumeLayout(false);
			this.groupBoxAff.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
