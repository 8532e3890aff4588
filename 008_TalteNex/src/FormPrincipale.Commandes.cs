/*
 * Handles closing and opening a project and the life of the interactive commands whose form sits
 * in the docked content m_contentCommande. Closing asks whether to save, ends any running command,
 * closes every view and then closes the project through PontTalteNex; opening closes first, then
 * reloads the tree and updates the MRU list. DebutCommande checks the active view, and
 * ChargerLaForme then asks the bridge to start the command, builds the matching Com_ form, colours
 * a ribbon tab and highlights the views the command uses. A stacked command keeps the first
 * command's form, enum, view and title in four m_...Sauvegarde fields, which
 * RevenirPremiereCommande restores and AnnulerPremiereCommande discards. ChangerEtapePlafond swaps
 * the step forms of the complex ceiling command, and PeutOnFermerVue refuses to close views that
 * running commands still use.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Commun;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using DWORD = System.UInt32;
using WORD = System.UInt16;
using System.Drawing;
using TalteNex.Forms;
using TabPage = Crownwood.DotNetMagic.Controls.TabPage;

namespace TalteNex
{
	public partial class FormPrincipale : RadRibbonForm
	{
        #region fonctions diverses


        /// <summary>
        /// Ferme le projet courant apres proposition de sauvegarde
        /// </summary>
        bool FermerProjetCourant(bool bFermetureAppli)
		{
			// faut il sauvegarder le projet:
			RibbonTab nomTab = radRibbonBar.SelectedCommandTab;
			// Only a modified project prompts. Yes saves through the menu handler and No goes on
			// without saving. Cancel returns false before anything is closed.
			if( PontTalteNex.ProjetEstModifie() )
			{
				DialogResult nBtn= ShowMessage( ResourceLoader.LoadString("IDS_SAVE_MODIF"), MessageBoxButtons.YesNoCancel );
				if (nBtn == DialogResult.Yes)
				{
					// Test si la commande en cours ne peut pas faire annuler la fermeture:
					menuSave_Click(null, null);
				}
				else
				{
					// A false return makes OuvrirFichier return 1 and leaves the current project
					// open.
					if (nBtn == DialogResult.Cancel)
						return false;
				}
			}

			// Ferme projet en cours
			try
			{
				// termine la commande en cours
				FinCommande(false,bFermetureAppli);
				// The second FinCommande runs only when the first call left a command enum set
				// while the command content still exists.
				if (m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE && m_contentCommande != null)
				{
					FinCommande(false,bFermetureAppli);
				}

				// on enleve les vues existantes:
				clientView.FermerToutesLesVues();
				
				// verou pour le delegate
				m_bAutoriseLesDelegate = false;
                // m_bAutoriseLesDelegate is false only while the bridge closes the project.
                PontTalteNex.FermerProjet(true);
				m_bAutoriseLesDelegate = true;

				// The extra linked-file list belongs to the closed project; a null list is
				// tolerated.
				if( m_colstrFichiersLiesSupp != null )
				{
					m_colstrFichiersLiesSupp.Clear();
				}
			}
			catch( System.Exception ex )
			{
				// A failure is reported, and the method still resets the UI below and returns
				// true.
				GererException( ex );
			}
			// These steps run whether or not closing threw, using the ribbon tab that was selected
			// before closing started.
			PanelView2D.AfficherImageMenuContext = false;			
			VientOuvrirOuFermerProjet( false, nomTab );
			return( true );	
		}


		/// <summary>
		/// ouvrir un fichier
		/// </summary>
		/// <param name="strFile"></param>
		/// <returns></returns>
		short OuvrirFichier( string strFile )
		{
			// faut il sauvegarder le projet:
			RibbonTab nomTab = radRibbonBar.SelectedCommandTab;
			// Return codes are 1 when the user cancelled at the save prompt, -1 when opening or
			// the tree refresh failed, and 0 on success.
			if( !FermerProjetCourant(false) )
				return( 1 );

			// touche VizaAll et le dossier
			TreeProjet treeProjet = GetTreeProjet();
			try
			{
				// The wait cursor is set here, and the finally block puts the default cursor back
				// on every path out of this try.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// reinitialise l arbre
				treeProjet.Init();
   				// The tree is reset before OuvrirProjet, so the error path below refreshes an
   				// empty tree when opening fails.
   				PontTalteNex.OuvrirProjet(strFile);

   				// ouvre le nouveau:
				if (CompareNoCase(Path.GetExtension(strFile), ".vza"))
					m_bProjetSave = false;
				else
				{
					// Any extension other than .vza, as tested by CompareNoCase, enters the MRU
					// list and sets m_bProjetSave to true. A .vza file leaves m_bProjetSave false.
					AjouterUnMru(strFile);
					m_bProjetSave = true;
				}
						
			}
			catch( VizaLien.VizaException ex )
			{
				// The cursor is reset before the error messages are shown; finally resets it
				// again.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				// Three known bridge errors map to localized messages. Any other error code is
				// passed to GererException with the exception itself.
				VizaLien.Erreurs enumErreur = ex.GetErreur();
				switch( enumErreur )
				{
					case VizaLien.Erreurs.ERREUR_LECTURE_ARCHIVE :
						GererException(ResourceLoader.LoadString("IDS_LECTURE_ARCHIVE"));
						break;
					case VizaLien.Erreurs.ERREUR_LECTURE_CONFIG :
						GererException(ResourceLoader.LoadString("IDS_VIZA_CONFIG_XML"));
						break;
					case VizaLien.Erreurs.ERREUR_ECRITURE__FICHIER:
						GererException(ResourceLoader.LoadString("IDS_ACCES_DISQUE") );
						break;
					default :
						GererException( ex );									
						break;
				}						
				// The file that failed to open is removed from the MRU list, the tree is
				// refreshed, and the UI is put back in its closed-project state before returning
				// -1.
				RetirerUnMru( strFile );
				
				if( treeProjet != null )
					treeProjet.MajTreeCtrl(0);

				// remet treectrl en fonction du nomTab
                VientOuvrirOuFermerProjet(false, nomTab);

				return( -1 );
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;							
			}

			// iRet stays -1 unless the tree refresh finishes without throwing.
			// VientOuvrirOuFermerProjet(true, ...) runs in the finally block either way.
			short iRet = -1;

			// inits tree ctrl
			try
			{
				if( treeProjet != null )
				{
					treeProjet.MajTreeCtrl(0);
					// met l arbre au premier plan si on est amene
					// a effectuer une editition sur une des branches
                    PasserEnPremierPlan(contentTree, true);
				}
				iRet = 0;
			}
			catch( System.Exception ex )
			{
				GererException( ex );				
			}
			finally
			{
                VientOuvrirOuFermerProjet(true, nomTab);
			}

            return iRet;
			
		}


		#endregion

		#region commandes
		/// <summary>
		/// Returns false only when m_contentCommande is null. Otherwise it returns true, even when
		/// no command was loaded. Asking for the command that is already running reloads nothing
		/// and only brings the command panel forward.
		/// </summary>
		public bool DebutCommande( VizaLien.VizaPont.enumCommande eCommande, nint valeur, int iVal = 0 )
		{
			if( m_contentCommande == null )
				return( false );

			if( eCommande != m_enumCommande )
			{
				// The first command started from AUCUNE is recorded in m_enumPremiereCommande. A
				// different running command is ended on the bridge with TerminerCommande(true)
				// before the new one is set up.
				if( m_enumCommande == VizaLien.VizaPont.enumCommande.AUCUNE )
					m_enumPremiereCommande = eCommande;
				// verif si on ecrase la commande precedente:
				if( m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE )
					PontTalteNex.TerminerCommande( true );
				// A command loads only when the active view is a piece, level, canevas, facade or
				// wall-elevation view. With another view or no view, m_enumCommande is left as it
				// is.
				nint refVueActive = clientView.GetRefVueActive();
				if( refVueActive != IntPtr.Zero )
				{
					if( clientView.VueActiveEstUnePiece() || clientView.VueActiveEstUnNiveau() || clientView.VueActiveEstUnCanevas() || clientView.VueActiveEstUneFacade() || clientView.VueActiveEstUneParoiElevation() )
					{
						// m_enumCommande is set before ChargerLaForme. A result below 1 (0 or -1)
						// ends the command and resets it to AUCUNE, and MajTitreAppli runs in both
						// cases.
						m_enumCommande = eCommande;
						refVueActive = VueAvantAppelElement3D( eCommande, refVueActive );
						if (ChargerLaForme( refVueActive, eCommande, valeur, iVal) < 1 )
						{
							FinCommande( false, false );
							m_enumCommande = VizaLien.VizaPont.enumCommande.AUCUNE;

						}
						MajTitreAppli();

						// In the complete version, when TesterPositionInitAppareil3D returns true,
						// the user is warned and PLACER_LEICA3D_DS_PIECE is stacked on top of the
						// command that just loaded.
						if (PontTalteNex.EstVersionComplete() && TesterPositionInitAppareil3D())
						{
							ShowMessage( ResourceLoader.LoadString( "IDS_TREPIED_HORS_PIECE") );
							PasserDuneCommandeAUneAutre( refVueActive, VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE, IntPtr.Zero );
						}
					}
					
				}
			}

			// The panel is brought forward only while a command is set, including one that was
			// running before this call.
			if( m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE )
                PasserEnPremierPlan(m_contentCommande, true);

            return true;
		}

		/// <summary>
		/// Recupere le Tab sur lequel on travaille pour la coloration
		/// </summary>
		/// <param name="refTab"></param>
		private void InitierParametresAvantCommande( RibbonTab refTab )
		{
			// reset precedent:
			if( _ribbonTabCommande != null )			
			{
				// Resetting the UserLocal values removes the Coral set on the previous tab so its
				// theme colours come back. A null refTab therefore only clears the previous
				// colouring.
				_ribbonTabCommande.ResetValue( VisualElement.BackColorProperty, ValueResetFlags.UserLocal	);
				_ribbonTabCommande.ResetValue( LightVisualElement.BorderColorProperty, ValueResetFlags.UserLocal );				
				_ribbonTabCommande = null;
			}
			// on met le nouveau
			if( refTab != null )
			{
				refTab.BackColor = Color.Coral;
				refTab.BorderColor = Color.Coral;
				_ribbonTabCommande = refTab;
			}		
		}
		/// <summary>
		/// Same tab reset as InitierParametresAvantCommande(null), followed by ResetProprietes.
		/// </summary>
		private void TerminerParametresApresCommande()
		{
			// reset precedent:
			if( _ribbonTabCommande != null )
			{
				_ribbonTabCommande.ResetValue( VisualElement.BackColorProperty, ValueResetFlags.UserLocal	);
				_ribbonTabCommande.ResetValue( LightVisualElement.BorderColorProperty, ValueResetFlags.UserLocal );				
				_ribbonTabCommande = null;
			}
			ResetProprietes();
		}
		/// <summary>
		/// Retourne 1 si tout est ok
		///			 0 si il n y a pas pas de changement d environnement
		///			-1 si il y a une erreur
		/// </summary>
		/// <param name="refVue"></param>
		/// <param name="eCommande"></param>
		/// <returns></returns>
		private int ChargerLaForme( nint refVue, VizaLien.VizaPont.enumCommande eCommande, nint valeur, int iVal = 0)
		{
			// Returns 1 when the form loaded. Returns 0 when the command has no case here or a
			// precondition message was shown. Returns -1 when the bridge refuses or an exception
			// is caught.
			try
			{
				// Short-circuit order: a zero view gives -1 without calling the bridge, the
				// modification callback is registered next, and InitialisationCommande runs only
				// if registration succeeded.
				if( refVue != IntPtr.Zero && PontTalteNex.InitialisationModifCallBack( refVue, m_delegateModifCommande ) && PontTalteNex.InitialisationCommande( refVue, eCommande, valeur) )
				{  
					//                (controle deja actif)
					//                      |   Tag= | HWND
					//                		v vueActive v
					TabPage pageCourant = clientView.GetActiveView();
					// strNomVue stays empty when there is no active page. Otherwise the text
					// source depends on the view type, and the page Tag is read as a native
					// handle.
					string strNomVue = "";
					if( pageCourant != null )
					{
						// Si c est un canevas, on prend le texte du canevas comme strNomVue
						if (clientView.VueActiveEstUnCanevas())
						{
							strNomVue = TreeProjet.DonneTexteCanevas((IntPtr) pageCourant.Tag, false);
						}
						else if (clientView.VueActiveEstUneFacade())
						{
							strNomVue = TreeProjet.DonneTexteFacade((IntPtr)pageCourant.Tag, false);
						}
						else if (clientView.VueActiveEstUneParoiElevation())
						{
							strNomVue = clientView.DonneTexteVueParoiElevation(pageCourant.Control as PanelView);
						}
						else
						{
							strNomVue = TreeProjet.DonneTexteItem((IntPtr) pageCourant.Tag, false);
						}
					}

					// Both distance and angle reception are re-armed on the same delegate before
					// the new form is created.
					if (AncienTelemetre != null)
					{
						AncienTelemetre.AttenteDeReceptionDistance(m_delegateReceptionTelemetre);
						AncienTelemetre.AttenteDeReceptionAngle(m_delegateReceptionTelemetre);
					}

					// A command that leaves refTab null colours no tab, but the previous tab is
					// still reset by InitierParametresAvantCommande.
					RibbonTab refTab = null;
					switch( eCommande )
					{
						case VizaLien.VizaPont.enumCommande.COTATION :
							m_contentCommande.Control = new Forms.Com_Cotation();
							refTab = ribbonTabExport;
							break;

						case VizaLien.VizaPont.enumCommande.CONTOUR_EXT_AUTO :
							m_contentCommande.Control = new Forms.Com_ContourAuto();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.CONTOUR_EXT_MANU :
							m_contentCommande.Control = new Forms.Com_ContourManu();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.MODIFIER_CONTOUR :
							m_contentCommande.Control = new Forms.Com_ContourModif();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.INTEGRER_PIECE :
							m_contentCommande.Control = new Forms.Com_PieceIntegrer( valeur );
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.POSITIONNER_PIECES :
							m_contentCommande.Control = new Forms.Com_PiecesPosition();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.ALIGNER_PIECE :
							m_contentCommande.Control = new Forms.Com_PieceAligner();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.ROTATION_PIECE :
							m_contentCommande.Control = new Forms.Com_PieceRotation();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.DECALER_PIECE :
							m_contentCommande.Control = new Forms.Com_PieceDecaler();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.CHANGER_REPERE :
							m_contentCommande.Control = new Forms.Com_NiveauPosition();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.MODIFIER_OUVERTURE :
							m_contentCommande.Control = new Forms.Com_OuvertureDeplacer();
							refTab = ribbonTabBatiment;
							break;

						case VizaLien.VizaPont.enumCommande.ORIENTER_PIECE :
							m_contentCommande.Control = new Forms.Com_OrienterPiece();
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.CALCUL_DISTANCE :
							m_contentCommande.Control = new Forms.Com_OutilsDistance();
							refTab = ribbonTabAffichage;
							break;
						case VizaLien.VizaPont.enumCommande.MESURE_DISTANCE :
							// Cases that cast pageCourant.Tag need an active page. A null page
							// throws inside the try, and the catch returns -1.
							m_contentCommande.Control = new Forms.Com_Mesure( (IntPtr) pageCourant.Tag );
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.MESURE_HAUTEUR :
							m_contentCommande.Control = new Forms.Com_HauteurPt();
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.LANCER_CALCUL :
							m_contentCommande.Control = new Forms.Com_Calculer( (IntPtr) pageCourant.Tag );
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.COMPLETER_MESURES :
							m_contentCommande.Control = new Forms.Com_CompleterMesures( (IntPtr)pageCourant.Tag );
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.DESSIN_MURS :
							m_contentCommande.Control = new Forms.Com_DessinMurs( (IntPtr) pageCourant.Tag );
							refTab = ribbonTabObjets;
							break;
						case VizaLien.VizaPont.enumCommande.CREER_PIECE_NIVEAU:
							{
								m_contentCommande.Control = new Forms.Com_ConstructPiece(valeur);
								refTab = null;
								break;
							}
						case VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_BLOC :
							m_contentCommande.Control = new Forms.Com_Leica3D_DsNiv(valeur,pageCourant);
							refTab = null;
							break;
						case VizaLien.VizaPont.enumCommande.CREER_PIECE_LEICA3D :
							m_contentCommande.Control = new Forms.Com_Leica3D_CreerPiece(valeur,pageCourant);
							refTab = null;
							break;
						case VizaLien.VizaPont.enumCommande.DESSIN_POINTS:
							{
								m_contentCommande.Control = new Forms.Com_DessinPoints((IntPtr)pageCourant.Tag,false);
								refTab = ribbonTabObjets;
								break;
							}
						case VizaLien.VizaPont.enumCommande.DESSIN_POINTS_FACADE:
							{
								m_contentCommande.Control = new Forms.Com_DessinPoints((IntPtr)pageCourant.Tag,true);
								refTab = ribbonTabObjets;
								break;
							}
						case VizaLien.VizaPont.enumCommande.DESSIN_POTEAUX:
							{
								m_contentCommande.Control = new Forms.Com_DessinPoteaux( ( IntPtr) pageCourant.Tag);
								refTab = ribbonTabObjets;
								break;
							}				
						case VizaLien.VizaPont.enumCommande.DESSIN_ANGLES:
							{
								m_contentCommande.Control = new Forms.Com_DessinAngles((IntPtr)pageCourant.Tag);
								refTab = ribbonTabObjets;
								break;
							}
						case VizaLien.VizaPont.enumCommande.DESSIN_PARALLELES:
							{
								m_contentCommande.Control = new Forms.Com_DessinParalleles((IntPtr)pageCourant.Tag);
								refTab = ribbonTabObjets;
								break;
							}

						case VizaLien.VizaPont.enumCommande.OBJETS_3D:
							{
								m_contentCommande.Control = new Forms.Com_Objet3D( ( IntPtr )pageCourant.Tag );
								refTab = ribbonTabObjets;
								break;
							}						
						case VizaLien.VizaPont.enumCommande.POUTRE :
							{
								m_contentCommande.Control = new Forms.Com_Poutre( ( IntPtr) pageCourant.Tag);
								refTab = ribbonTabObjets;
								break;
							}
						case VizaLien.VizaPont.enumCommande.CREER_FACADE :
							{
                                // Integer slot 1 gets iVal, with anything below 2 replaced by 1.
                                // For example, iVal 0 or 1 gives 1 and iVal 3 gives 3.
                                PontTalteNex.SetIntCommande(1, iVal < 2 ? 1 : iVal);
                                m_contentCommande.Control = new Forms.Com_CreerFacade( ( IntPtr) pageCourant.Tag);
								refTab = null;
								break;
							}
						case VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_FACADE :
							m_contentCommande.Control = new Forms.Com_DessinOuvertureFacade( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabObjets;
							break;

						case VizaLien.VizaPont.enumCommande.ADD_LIAISONS_PAROIS :
						{
							// Wall links are refused only when integer slots 1 and 4 are both
							// negative. The return of 0 comes before any form is assigned, so
							// DebutCommande ends the command.
							if (PontTalteNex.GetIntCommande(1) < 0 && PontTalteNex.GetIntCommande(4) < 0)
							{
								FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_LIAISON_PAROI_IMPOSSIBLE"));
								return 0;
							}
							m_contentCommande.Control = new Forms.Com_LiaisonParoi( pageCourant );
							refTab = ribbonTabObjets;
							break;
						}
						case VizaLien.VizaPont.enumCommande.DESSIN_EQUIPEMENTS :
						{
							// Equipment drawing needs integer slot 3 to be at least 1. Otherwise
							// the configuration-file message naming Equipements.xml is shown and 0
							// is returned.
							if (PontTalteNex.GetIntCommande(3) < 1)
							{
								ShowMessage(string.Format(ResourceLoader.LoadString( "IDS_ERROR_CONFIG_FILE" ), "Equipements.xml"));
								return 0;
							}
							m_contentCommande.Control = new Forms.Com_DessinEquipements( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabObjets;
							break;
						}
						case VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_SIMPLES :
							m_contentCommande.Control = new Forms.Com_DessinOuverture( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabObjets;
							break;
						case VizaLien.VizaPont.enumCommande.DESSIN_OUVERTURES_COMPLEXES :
							m_contentCommande.Control = new Forms.Com_DessinOuvertureEmbrasure( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabObjets;
							break;
						case VizaLien.VizaPont.enumCommande.CHOIX_OUVERTURES :
							{
								// Choosing openings needs integer slot 2 to be at least 1; below
								// that, 0 is returned after the message.
								if (PontTalteNex.GetIntCommande(2) < 1)
								{
									FormPrincipale.ShowMessage(ResourceLoader.LoadString("IDS_PAS_OUV_LIBRE"));
									return 0;
								}
								m_contentCommande.Control = new Forms.Com_ChoixOuverture(pageCourant);
								refTab = ribbonTabObjets;
								break;
							}
						case VizaLien.VizaPont.enumCommande.PLAFOND_COMPLEXE :
							m_contentCommande.Control = new Forms.Com_Plafond1( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabObjets;
							break;
						case VizaLien.VizaPont.enumCommande.MODIFIER_MURS :
							m_contentCommande.Control = new Forms.Com_MursModif();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.MIXER_SURFACES :
							m_contentCommande.Control = new Forms.Com_SurfaceMixer();
							refTab = ribbonTabBatiment;
							break;
						case VizaLien.VizaPont.enumCommande.DECOUPER_SURFACES :
							m_contentCommande.Control = new Forms.Com_SurfaceDecouper( ( IntPtr) pageCourant.Tag);
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_PIECE :
							m_contentCommande.Control = new Forms.Com_Leica3D_DeplacerPiece();
							refTab = ribbonTabMesure;
							break;
						case VizaLien.VizaPont.enumCommande.PLACER_LEICA3D_DS_FACADE :
							m_contentCommande.Control = new Forms.Com_Leica3D_DeplacerFacade();
							refTab = ribbonTabMesure;
							break;
						// Any command without a case here, AUCUNE included, returns 0 after the
						// bridge has already initialised it.
						default :
							return 0;
					}

					// The title starts as the form's Text, and a non-empty view name is appended
					// in parentheses. For example, text T with view N gives "T (N)".
					if( eCommande != VizaLien.VizaPont.enumCommande.AUCUNE )
					{
						// initialise parametres d'aspect d'ihm
						InitierParametresAvantCommande( refTab );

						m_contentCommande.FullTitle = m_contentCommande.Control.Text;
						if( strNomVue != "" )
							m_contentCommande.FullTitle = string.Format("{0} ({1})", m_contentCommande.FullTitle, strNomVue );

						MiseEnEvidenceDesVuesDeCommandeEnCours();

					}

				}
				else
					return -1;

			}
			catch( System.Exception ex )
			{
				GererException( ex );
				return -1;
			}
			return 1;
		}

		public void MiseEnEvidenceDesVuesDeCommandeEnCours()
		{
	 		// All page colours are cleared first, so only the current command's views stay
	 		// highlighted after each call.
	 		clientView.SetAllPagesTextBackColor( Color.Empty, Color.Empty, Color.Empty );
			nint refVueCommande = PontTalteNex.GetVueCommande();
			if( refVueCommande != IntPtr.Zero )
				clientView.SetPageTextBackColor( SystemColors.ActiveCaption, SystemColors.ActiveCaptionText, refVueCommande );

			Forms.Com_Generic refCom = m_contentCommande.Control as Forms.Com_Generic;
			bool bCouleurTemoin;
			// The secondary view is highlighted only when the form reports a non-zero handle and
			// sets the witness flag to true.
			nint refVueSecondaire = refCom.ObtenirVueSecondaire( out bCouleurTemoin );
			if( refVueSecondaire != IntPtr.Zero && bCouleurTemoin )
				clientView.SetPageTextBackColor( SystemColors.ActiveCaption, SystemColors.ActiveCaptionText, refVueSecondaire );
		}
		/// <summary>
		/// A stacked command is in progress exactly while m_commandeSauvegarde is non-null.
		/// </summary>
		public bool CommandeSuperposeeEncours() { return( m_commandeSauvegarde != null ); }

		/// <summary>
		/// Cette fonction modifie la commande en cours en en utilisant une autre
		/// </summary>
		/// <param name="enumNouvelleCommande">la nouvelle commande en cours</param>
		/// <param name="valeur">parametre de la commande</param>
		/// <returns></returns>
		public bool PasserDuneCommandeAUneAutre( System.IntPtr refVue, VizaLien.VizaPont.enumCommande enumNouvelleCommande, nint valeur )
		{
			// A stacked start needs a view and a running command. Otherwise the call falls back to
			// DebutCommande and returns false even if that starts the command.
			if( refVue != IntPtr.Zero && m_enumCommande != VizaLien.VizaPont.enumCommande.AUCUNE )
			{
				// met sur la vue:
				if( refVue != clientView.GetRefVueActive() )
   					clientView.ActiverVue( refVue );
				// save l existant:								
				m_commandeSauvegarde = m_contentCommande.Control;
				// The first command's form, enum, bridge command view and title are saved before
				// the new form replaces m_contentCommande.Control.
				m_enumCommandeSauvegarde = m_enumCommande;
				m_refVueCommandeSauvegarde = PontTalteNex.GetVueCommande();
				m_strFullTitleCommandeSauvegarde = m_contentCommande.FullTitle;

									    				
				// The view passed to ChargerLaForme is whatever VueAvantAppelElement3D returns for
				// the new command.
				refVue = VueAvantAppelElement3D( enumNouvelleCommande, refVue );
				int iResErr = ChargerLaForme( refVue, enumNouvelleCommande, valeur);
				if( iResErr  > 0 )
				{
					// charge la nouvelle commande
					m_enumCommande = enumNouvelleCommande;
					MajTitreAppli();
					return( true );
				}
				else
				{
					// A result of 0 ends everything through FinCommande, while -1 ends nothing. In
					// both cases the saved fields are cleared, so CommandeSuperposeeEncours
					// becomes false.
					if( iResErr == 0 )
						FinCommande( false, false );		// annule tout
	
					// au finalr il passe pas dans la commande superposee
					m_commandeSauvegarde = null;
					m_enumCommandeSauvegarde = VizaLien.VizaPont.enumCommande.AUCUNE;
					m_refVueCommandeSauvegarde = IntPtr.Zero;
					m_strFullTitleCommandeSauvegarde = "";					
				}
			}
			else
				DebutCommande( enumNouvelleCommande, valeur );
			return( false );
		}

		public void AnnulerPremiereCommande()
		{
			// The bridge ends the first command, and the saved state is dropped without restoring
			// the first form.
			PontTalteNex.TerminerCommandePrecedente();
			m_commandeSauvegarde = null;
			m_enumCommandeSauvegarde = VizaLien.VizaPont.enumCommande.AUCUNE;
			m_refVueCommandeSauvegarde = IntPtr.Zero;
			m_strFullTitleCommandeSauvegarde = "";

		}

		/// <summary>
		/// Revenir sur la premiere commande d'une commande superposee
		/// </summary>
		/// <param name="bValider"> pour la sauvegarder</param>
		protected Int16 RevenirPremiereCommande( bool bValider )
		{
			// Returns 1 when nothing is stacked or the current form is not a Com_Generic. Returns
			// -1 when the form's FinDialog refuses, leaving everything as it was. Returns 0 after
			// the first command has been restored.
			if( !CommandeSuperposeeEncours() || m_refVueCommandeSauvegarde == IntPtr.Zero )
				return( 1 );
			
			Forms.Com_Generic refCom = m_contentCommande.Control as Forms.Com_Generic;
			if( refCom == null )
				return( 1 );
		
			// verer si le expert userform se ferme bien:
			if( refCom.FinDialog( bValider ) == -1 )
				return( -1 );

			// Termine les parametres d'environnement de la commande courte
			TerminerParametresApresCommande();


			// debut de suppr des references si il y en a
   			System.IntPtr refVueCourtetCommande = PontTalteNex.GetVueCommande();
			// The short command's view handle is read before TerminerCommande, so it is still
			// available for the optional view close below.
			PontTalteNex.TerminerCommande( bValider );
			if(  refCom.FermerAussiLaVue() && refVueCourtetCommande != System.IntPtr.Zero )
			{
				TabPage refPage = clientView.RetrouverPage( refVueCourtetCommande );
				if( refPage != null )
   					clientView.CloseView( refPage.Handle );
			}
			// au cas ou la suppression a bloque la vue a activer:
			clientView.ActiverVue( m_refVueCommandeSauvegarde );
			// The saved view is reactivated after the possible close, and the result of
			// GetActiveView is not used.
			clientView.GetActiveView();
						
			// remet sur l ancienne form:
			m_contentCommande.Control = m_commandeSauvegarde;
			m_commandeSauvegarde = null;
			// The first command's form, enum and title come back from the saved fields, which are
			// reset to their empty values.
			m_enumCommande = m_enumCommandeSauvegarde;
			m_enumCommandeSauvegarde = VizaLien.VizaPont.enumCommande.AUCUNE;			
			m_contentCommande.FullTitle = m_strFullTitleCommandeSauvegarde;
			m_strFullTitleCommandeSauvegarde = "";

			MiseEnEvidenceDesVuesDeCommandeEnCours();

			// The callback is registered again on the saved view before that handle is zeroed on
			// the next line; swapping the two lines would register on a zero handle.
			PontTalteNex.InitialisationModifCallBack( m_refVueCommandeSauvegarde, m_delegateModifCommande );
			m_refVueCommandeSauvegarde = IntPtr.Zero;
			MajTitreAppli();

			if (AncienTelemetre != null)
			{
				AncienTelemetre.AttenteDeReceptionDistance(m_delegateReceptionTelemetre);
				AncienTelemetre.AttenteDeReceptionAngle(m_delegateReceptionTelemetre);
			}
			refCom = m_contentCommande.Control as Forms.Com_Generic;
			// The restored form is told the stacked command has returned, if it is a Com_Generic,
			// and then cbModifCommande(false) runs.
			refCom?.RetourCommandeSuperposee();
            cbModifCommande(false);
			return(0);			
		}

		
		public bool ChangerEtapePlafond( int iNewEtape, bool bAppareil3D )
		{
			// Only steps 1 to 5 are accepted, only while PLAFOND_COMPLEXE runs, and only with a
			// piece as the active view. Otherwise false is returned and nothing changes.
			if( iNewEtape < 1 || iNewEtape > 5 || m_contentCommande == null || m_enumCommande != VizaLien.VizaPont.enumCommande.PLAFOND_COMPLEXE )
				return( false );
			
			TabPage pageCourant = clientView.GetActiveView();
			if( pageCourant == null || !clientView.VueActiveEstUnePiece() )
				return( false );
			
			Forms.Com_Generic refCom = m_contentCommande.Control as Forms.Com_Generic;	
			if( refCom != null )
			{
				// Delegates are disabled while the old step form validates through FinDialog(true)
				// and the tab colouring is reset.
				m_bAutoriseLesDelegate = false;
				refCom.FinDialog( true );
				TerminerParametresApresCommande(); // reset precedent pour save le nv
				m_bAutoriseLesDelegate = true;			
			}

			if (AncienTelemetre != null)
			{
				AncienTelemetre.AttenteDeReceptionDistance(m_delegateReceptionTelemetre);
				AncienTelemetre.AttenteDeReceptionAngle(m_delegateReceptionTelemetre);
			}

			// Step 2 has a Leica3D variant chosen by bAppareil3D. Step 1 reaches the default
			// branch and is the only step that needs the page handle.
			switch( iNewEtape )
			{
				case 5:
					m_contentCommande.Control = new Forms.Com_Plafond5();
					break;
				case 4:
					m_contentCommande.Control = new Forms.Com_Plafond4();
					break;
				case 3:
					m_contentCommande.Control = new Forms.Com_Plafond3();
					break;
				case 2:
					if( bAppareil3D )
						m_contentCommande.Control = new Forms.Com_Plafond2_Leica3D();
					else
						m_contentCommande.Control = new Forms.Com_Plafond2();
					break;
				default:
					m_contentCommande.Control = new Forms.Com_Plafond1( (IntPtr) pageCourant.Tag);
					break;
			}		

			// initialise parametres d'aspect d'ihm
			InitierParametresAvantCommande( ribbonTabObjets );
			// remerttre les fulltitle
			m_contentCommande.FullTitle = string.Format( "{0} ({1})", m_contentCommande.FullTitle, 
															TreeProjet.DonneTexteItem((System.IntPtr) pageCourant.Tag, false) );			
			// The tree item text of the page is appended to the title in parentheses, and the new
			// step's panel is brought forward with false as the flag.
			MiseEnEvidenceDesVuesDeCommandeEnCours();
			PasserEnPremierPlan( m_contentCommande, false );
			return( true );
		}

		/// <summary>
		/// mmme fonction que CAllBack2 mais dans le cadre des commandes supperposees
		/// </summary>
		public bool PeutOnFermerVue( System.IntPtr refVue )
		{
			// A zero handle returns true without any check. The saved first command's view, the
			// bridge command view and a witness-flagged secondary view all return false.
			if( refVue != IntPtr.Zero )
			{
				if( m_refVueCommandeSauvegarde == refVue )
					return( false );				
				if( m_contentCommande != null )
				{
					if( refVue == PontTalteNex.GetVueCommande() )
						return( false );
					Forms.Com_Generic refCom = m_contentCommande.Control as Forms.Com_Generic;
					bool bCouleurTemoin;
					if( refCom != null && refVue == refCom.ObtenirVueSecondaire( out bCouleurTemoin ) && bCouleurTemoin )
						return( false );

					// Peut on quand meme fermer la vue ?
					if( refCom != null )
						refCom.VueEnCoursDeFermeture( refVue );
				}
			}
			// Any other view may close, and the current form has already been told through
			// VueEnCoursDeFermeture.
			return( true );
		}
		
		#endregion
	}
}
