using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Telerik.WinControls.UI;
using TalteNex.Forms;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>The measuring and building command panels, each started from its ribbon button on the project of OuvrirProjet.</summary>
	[Collection("TalteNex")]
	public class MesureTests
	{
		private static VizaPont Pont => FormPrincipale.PontTalteNex;

		[Fact]
		public void Mesures_DistanceHauteurCalculEtCompletion_ArriventALaPieceEtASesProprietes()
		{
			FormPrincipale form = OuvrirPiece();
			Com_Mesure mesure = Lancer<Com_Mesure>(form, "menuMesureDistance_Click");
			Saisir(mesure, "2.5", "tbDistance", "cbDistance");
			Clic(mesure, "btnValider_Click");
			IntPtr[] mesures = Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece());
			Assert.Single(mesures);
			Assert.Equal("Non entièrement mesurée", Propriete(form, Piece(), "Etat de mesure"));
			Assert.Equal(6, ImageDansLArbre(form, Piece()));
			Pont.SelectionnerUnObjet(form.clientView.GetRefVueActive(), VizaPont.enumTypeObjet.MESURE, mesures[0]);
			Application.DoEvents();
			Assert.Matches(@"^2[.,]50*\b", (string)Propriete(form, IntPtr.Zero, "Valeur mesurée"));

			Clic(Lancer<Com_Calculer>(form, "menuCalculer_Click"), "btnCalculer_Click");
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Assert.Equal("Entièrement mesurée", Propriete(form, Piece(), "Etat de mesure"));
			Assert.Equal(4, ImageDansLArbre(form, Piece()));

			// the reference height typed is the one the panel shows when it opens again
			Com_HauteurPt hauteur = Lancer<Com_HauteurPt>(form, "menuHauteurPoint_Click");
			Saisir(hauteur, "1.2", "tbDistance");
			Clic(hauteur, "btnValider_Click");
			hauteur = Lancer<Com_HauteurPt>(form, "menuHauteurPoint_Click");
			Assert.Equal(1.2, Pont.GetDoubleCommande(1), 3);
			Assert.Matches(@"^1[.,]20* m$", Champ<Label>(hauteur, "labelValCur").Text);
			form.FinCommande(false);

			// the four walls are proposed one after the other; a length typed measures the wall
			Com_CompleterMesures completer = Lancer<Com_CompleterMesures>(form, "completerLesMesuresToolStripMenuItem_Click");
			Assert.Equal("1/4", Champ<Label>(completer, "labelPropos").Text);
			Saisir(completer, "4", "tbDistance");
			Assert.Equal("1/3", Champ<Label>(completer, "labelPropos").Text);
			// a length undone leaves its wall unmeasured: a new completion proposes it again
			Saisir(completer, "3", "tbDistance");
			Clic(completer, "btnUndo_Click");
			Clic(completer, "btnValider_Click");
			Assert.Equal(2, Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece()).Length);
			completer = Lancer<Com_CompleterMesures>(form, "completerLesMesuresToolStripMenuItem_Click");
			Assert.Equal("1/3", Champ<Label>(completer, "labelPropos").Text);
			form.FinCommande(false);
			Fermer(form);
		}

		[Fact]
		public void Contraintes_ChaqueSuppressionNEnleveQueSonGenre_EtLeCalculAutoSeBloque()
		{
			FormPrincipale form = OuvrirPiece();
			Com_Mesure mesure = Lancer<Com_Mesure>(form, "menuMesureDistance_Click");
			Saisir(mesure, "2.5", "tbDistance", "cbDistance");
			Clic(mesure, "btnValider_Click");

			Appeler(form, "radDropDownButtonElementSupprimerContraintes_DropDownOpening", null, new CancelEventArgs());
			Assert.True(Champ<RadMenuItem>(form, "radMenuItemSuppToutesMesures").Enabled);
			Assert.False(Champ<RadMenuItem>(form, "radMenuItemSuppTousAnglesDroits").Enabled);
			Assert.False(Champ<RadMenuItem>(form, "radMenuItemSuppTousParalleles").Enabled);

			Repondre(DialogResult.Yes, () => Clic(form, "tousLesAnglesToolStripMenuItem_Click"));
			Repondre(DialogResult.Yes, () => Clic(form, "tousLesParallelismesToolStripMenuItem_Click"));
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece()));
			Repondre(DialogResult.No, () => Clic(form, "toutesLesmesuresToolStripMenuItem_Click"));
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece()));
			Repondre(DialogResult.Yes, () => Clic(form, "toutesLesmesuresToolStripMenuItem_Click"));
			Assert.Empty(Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece()));

			bool bAuto = Pont.GetCalculAuto();
			Clic(form, "menuBloquerCalcul_Click");
			Assert.Equal(!bAuto, Pont.GetCalculAuto());
			Clic(form, "menuBloquerCalcul_Click");
			Assert.Equal(bAuto, Pont.GetCalculAuto());
			Fermer(form);
		}

		[Fact]
		public void Piece_OrienteeElleQuitteSonNiveau_PuisIntegreeDecaleeTourneeAlignee()
		{
			FormPrincipale form = OuvrirPiece();
			// a point and an equipment placed in the room go with it
			Appeler(form, "menuDessinPoints_Click", null, EventArgs.Empty);
			Pointer(1.5, 1);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Appeler(form, "menuDessinEquipements_Click", null, EventArgs.Empty);
			Pointer(3, 2);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Com_OrienterPiece orienter = Lancer<Com_OrienterPiece>(form, "menuOrienterPiece_Click");
			Clic(orienter, "btnAxeY_Click");
			Assert.Equal(2, Pont.ActionAutorisee(VizaPont.enumAction.CHANGE_AXE_Y));
			Clic(orienter, "btnValider_Click");
			Assert.Equal("Non", Propriete(form, Piece(), "Pièce liée au niveau"));
			Assert.Equal(5, ImageDansLArbre(form, Piece()));

			// integrated from the tree into a view of its level, with the thickness of the link
			TreeProjet arbre = (TreeProjet)Volet(form, "contentTree");
			Champ<TreeControl>(arbre, "treeCtrlProjet").SelectedNode = arbre.RechercheFirstNodeItemDansProjet(Piece());
			Application.DoEvents();
			Com_PieceIntegrer integrer = Lancer<Com_PieceIntegrer>(form, "menuIntegrerPiece_Click");
			Assert.True(form.clientView.VueActiveEstUnNiveau());
			Saisir(integrer, "0.2", "tbEpaisseur");
			Clic(integrer, "btnValider_Click");
			Assert.Equal("Oui", Propriete(form, Piece(), "Pièce liée au niveau"));
			Assert.Equal(4, ImageDansLArbre(form, Piece()));

			// shifted, turned and aligned in the level's view, where a click picked the room
			Cliquer(form, Milieu(Emplacement(form, Piece())));
			RadToggleButtonElement bouton = Champ<RadToggleButtonElement>(form, "radToggleButtonElementDecalerPiece");
			Appeler(form, "menuDecalerPiece_Update", bouton);
			Assert.True(bouton.Enabled);
			Com_PieceDecaler decaler = Lancer<Com_PieceDecaler>(form, "menuDecalerPiece_Click");
			Saisir(decaler, "1", "tbDecalageX");
			Clic(decaler, "btnValider_Click");
			Assert.Equal(new[] { 1.0, 0.0, 5.0, 3.0 }, Emprise(Piece()));
			Assert.Equal(new[] { 2.5, 1.0, 4.0, 2.0 }, Places(Piece()));
			// opened again on the shift: leaving its field keeps the room where it is
			Appeler(Lancer<Com_PieceDecaler>(form, "menuDecalerPiece_Click"), "tbDecalageX_Leave", null, EventArgs.Empty);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Assert.Equal(new[] { 1.0, 0.0, 5.0, 3.0 }, Emprise(Piece()));

			Com_PieceRotation rotation = Lancer<Com_PieceRotation>(form, "menuRotationPiece_Click");
			Saisir(rotation, "90", "tbAngle");
			Clic(rotation, "btnValider_Click");
			Assert.Equal(new[] { -2.0, 0.0, 1.0, 4.0 }, Emprise(Piece()));
			Assert.Equal(new[] { 0.0, 1.5, -1.0, 3.0 }, Places(Piece()));

			// with no outline on the level, the first wall turns back along X
			Com_PieceAligner aligner = Lancer<Com_PieceAligner>(form, "menuAlignerPiece_Click");
			Clic(aligner, "btnAligner_Click");
			Clic(aligner, "btnValider_Click");
			Assert.Equal(new[] { 1.0, 0.0, 5.0, 3.0 }, Emprise(Piece()));
			Assert.Equal(new[] { 2.5, 1.0, 4.0, 2.0 }, Places(Piece()));
			Fermer(form);
		}

		[Fact]
		public void Annulation_UndoPuisAnnulerToutRemettentLaPiece_EtUneMesureNulleNEstPasPrise()
		{
			FormPrincipale form = OuvrirPiece();
			Com_PieceRotation rotation = Lancer<Com_PieceRotation>(form, "menuRotationPiece_Click");
			Saisir(rotation, "90", "tbAngle");
			Clic(rotation, "btnUndo_Click");
			Assert.Equal(new[] { 0.0, 0.0, 4.0, 3.0 }, Emprise(Piece()));
			Saisir(rotation, "90", "tbAngle");
			Clic(rotation, "btnAnnulerTout_Click");
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			Assert.Equal(new[] { 0.0, 0.0, 4.0, 3.0 }, Emprise(Piece()));

			Com_Mesure mesure = Lancer<Com_Mesure>(form, "menuMesureDistance_Click");
			Saisir(mesure, "0", "tbDistance", "cbDistance");
			Clic(mesure, "btnValider_Click");
			Assert.Empty(Pont.GetListeItems(VizaPont.enumTypeObjet.MESURE, Piece()));
			Fermer(form);
		}

		[Fact]
		public void Niveau_PositionDesPiecesEtDuNiveau_RegroupementPuisDecoupeDeLaCible()
		{
			FormPrincipale form = OuvrirPiece();
			IntPtr cuisine = Piece();
			IntPtr salon = Pont.AjouterElement(Niveau(), "Salon", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			form.clientView.CreerUneVueParData(salon, true, 0);
			form.DebutCommande(VizaPont.enumCommande.DESSIN_MURS, IntPtr.Zero);
			foreach (double[] p in new[] { new[] { 5.0, 0.0 }, new[] { 9.0, 0.0 }, new[] { 9.0, 3.0 }, new[] { 5.0, 3.0 }, new[] { 5.0, 0.0 } })
				Pointer(p[0], p[1]);
			form.FinCommande(true);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);

			Clic(Lancer<Com_PiecesPosition>(form, "positionDesPiècesToolStripMenuItem_Click"), "btnCalculEtPositionne_Click");
			Assert.Equal(1, Pont.ActionAutorisee(VizaPont.enumAction.UNDO_ACTION));
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");

			Com_NiveauPosition niveau = Lancer<Com_NiveauPosition>(form, "menuPositionnerNiveau_Click");
			Clic(niveau, "btnAxeY_Click");
			Assert.Equal(2, Pont.ActionAutorisee(VizaPont.enumAction.CHANGE_AXE_Y));
			Clic(niveau, "btnValider_Click");
			Lancer<Com_NiveauPosition>(form, "menuPositionnerNiveau_Click");
			Assert.Equal(2, Pont.ActionAutorisee(VizaPont.enumAction.CHANGE_AXE_Y));
			form.FinCommande(false);

			// the kitchen's surfaces go to the living room: clicked in the view, the source, then
			// (next step) the target
			Com_SurfaceMixer mixer = Lancer<Com_SurfaceMixer>(form, "regrouperDesSurfacesToolStripMenuItem_Click");
			Cliquer(form, Milieu(Emplacement(form, cuisine)));
			Clic(mixer, "btnEtape_Click");
			Cliquer(form, Milieu(Emplacement(form, salon)));
			Champ<RadioButton>(mixer, "radioButtonSupp").Checked = true;
			Assert.Equal(new object[] { "Cuisine > Salon" }, Champ<ListBox>(mixer, "listBoxSupp").Items.Cast<object>());
			Clic(mixer, "btnValider_Click");
			Assert.Equal("Salon", Propriete(form, cuisine, "Dimensions vers"));

			// only the target of a grouping is cut; the cut is the level's, shown with its room
			form.clientView.CreerUneVueParData(cuisine, true, 0);
			Assert.NotEmpty(Repondre(DialogResult.OK, () => Clic(form, "decouperUnePieceToolStripMenuItem_Click")));
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			form.clientView.CreerUneVueParData(salon, true, 0);
			Clic(Lancer<Com_SurfaceDecouper>(form, "decouperUnePieceToolStripMenuItem_Click"), "btnLigne_Click");
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			IntPtr decoupe = Assert.Single(Pont.GetDecoupesPiece(salon, 2));
			Assert.Equal("Découpe 1", Propriete(form, decoupe, "Nom"));
			Assert.Equal("Salon", Propriete(form, IntPtr.Zero, "Pièce"));
			Fermer(form);
		}

		[Fact]
		public void Plafond_LaHauteurPuisLesCinqEtapes_DonnentUnPlafondComplexe()
		{
			FormPrincipale form = OuvrirPiece();
			Repondre(DialogResult.OK, () => Clic(form, "menuHauteurPlafond_Click"), f => { Champ<Control>(f, "tbHauteur").Text = "2.4"; Clic(f, "btnOk_Click"); });
			Assert.Equal(2.4, Pont.GetHauteurPlafond(Piece()), 3);
			Assert.StartsWith("2", (string)Propriete(form, Piece(), "Hauteur plafond"));

			Repondre(DialogResult.OK, () => Clic(form, "menuHauteurPlafond_Click"), f => { Champ<RadioButton>(f, "radioComplexe").Checked = true; Clic(f, "btnDefinir_Click"); });
			Com_Plafond1 etape1 = Assert.IsType<Com_Plafond1>(Volet(form, "m_contentCommande"));
			// cut-outs where points are measured; in deletion mode the one under the point goes
			Pointer(1, 1);
			Pointer(3, 2);
			Champ<RadioButton>(etape1, "radioSupp").Checked = true;
			Pointer(3, 2);
			Assert.Single(Pont.GetDecoupesPiece(Piece(), 1));
			Clic(etape1, "btnSuivant_Click");

			// two panes (the room and its cut-out): the first sloping, its slope not given, goes to its cut
			Com_Plafond2 etape2 = Assert.IsType<Com_Plafond2>(Volet(form, "m_contentCommande"));
			Champ<RadioButton>(etape2, "radioRampant").Checked = true;
			Clic(etape2, "btnSuivant_Click");
			Assert.Equal(2, Pont.GetIntCommande(2));
			Clic(Volet(form, "m_contentCommande"), "btnSuivant_Click");
			// back to the heights, then the cut and the measure of its points A and B
			Clic(Assert.IsType<Com_Plafond4>(Volet(form, "m_contentCommande")), "btnPrecedent_Click");
			Com_Plafond3 etape3 = Assert.IsType<Com_Plafond3>(Volet(form, "m_contentCommande"));
			Saisir(etape3, "2.7", "tbHauteur");
			Clic(etape3, "btnSuivant_Click");
			Clic(Assert.IsType<Com_Plafond4>(Volet(form, "m_contentCommande")), "btnSuivant_Click");
			Com_Plafond5 etape5 = Assert.IsType<Com_Plafond5>(Volet(form, "m_contentCommande"));
			foreach (string[] point in new[] { new[] { "0", "2.4" }, new[] { "1", "2.9" } })
			{
				Saisir(etape5, point[0], "tbDistance");
				Saisir(etape5, point[1], "tbHauteur");
				Clic(etape5, "btnSuivant_Click");
			}
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			Assert.True(Pont.PlafondComplexeEstDefini(Piece()));
			Assert.Matches(@"^2[.,]70*\b", (string)Propriete(form, Piece(), "Hauteur plafond"));
			Assert.False(form.ChangerEtapePlafond(2, false));

			// defined again, Yes to the question: the old cut-out and sloping pane are gone
			Repondre(DialogResult.OK, () => Clic(form, "menuHauteurPlafond_Click"), f => { Champ<RadioButton>(f, "radioComplexe").Checked = true; Repondre(DialogResult.Yes, () => Clic(f, "btnDefinir_Click")); });
			Assert.Empty(Pont.GetDecoupesPiece(Piece(), 1) ?? new IntPtr[0]);
			Pointer(1, 1);
			Clic(Volet(form, "m_contentCommande"), "btnSuivant_Click");
			etape2 = Assert.IsType<Com_Plafond2>(Volet(form, "m_contentCommande"));
			Assert.True(Champ<RadioButton>(etape2, "radioPlat").Checked);
			Assert.Equal("", Champ<Control>(etape2, "tbValeur").Text);
			Clic(etape2, "btnSuivant_Click");
			Clic(etape2, "btnSuivant_Click");
			Assert.True(Pont.PlafondComplexeEstDefini(Piece()));
			// a flat height, Yes to the question: no complex ceiling nor its cut-out is left
			Repondre(DialogResult.OK, () => Clic(form, "menuHauteurPlafond_Click"), f => { Champ<Control>(f, "tbHauteur").Text = "2.5"; Repondre(DialogResult.Yes, () => Clic(f, "btnOk_Click")); });
			Assert.False(Pont.PlafondComplexeEstDefini(Piece()));
			Assert.Empty(Pont.GetDecoupesPiece(Piece(), 1) ?? new IntPtr[0]);
			Fermer(form);
		}

		[Fact]
		public void Cotations_CreeesPuisSupprimees_EtOutilDistanceEntreDeuxParois()
		{
			FormPrincipale form = OuvrirPiece();
			Com_Cotation cotation = Lancer<Com_Cotation>(form, "menuNewModifCote_Click");
			Clic(cotation, "btncomGeneral_Click");
			Clic(cotation, "btncomPrincipale_Click");
			form.FinCommande(true);
			IntPtr[] cotes = Pont.GetListeItems(VizaPont.enumTypeObjet.COTE, Piece());
			Assert.Equal(2, cotes.Length);
			// the first one, clicked in the view 0.10 m under the room, goes with the panel's Supprimer; the
			// other one, moved from 0.20 m to 0.50 m under it with the ribbon's Déplacer, with the ribbon's
			System.Drawing.Rectangle piece = Emplacement(form, Piece());
			Func<double, System.Drawing.Point> sous = d => new System.Drawing.Point(Milieu(piece).X, piece.Bottom + (int)(d * piece.Width / 4));
			Cliquer(form, sous(0.1));
			Lancer<Com_Cotation>(form, "menuNewModifCote_Click");
			Cliquer(form, sous(0.1), MouseButtons.Right);
			ChoisirDansLeMenu("IDS_SUPPRIMER");
			form.FinCommande(true);
			Assert.Equal(new[] { cotes[1] }, Pont.GetListeItems(VizaPont.enumTypeObjet.COTE, Piece()));
			Cliquer(form, sous(0.2));
			Clic(form, "menuDeplaceCote_Click");
			Cliquer(form, sous(0.5));
			form.FinCommande(true);
			Cliquer(form, sous(0.5));
			Repondre(DialogResult.Yes, () => Clic(form, "menuSupCote_Click"));
			Assert.Empty(Pont.GetListeItems(VizaPont.enumTypeObjet.COTE, Piece()) ?? new IntPtr[0]);

			// two opposite walls of the 4 x 3 room, clicked in the view
			Com_OutilsDistance distance = Lancer<Com_OutilsDistance>(form, "menuOutilsDistance_Click");
			Clic(distance, "btnEntre2Parois_Click");
			Cliquer(form, new System.Drawing.Point(Milieu(piece).X, piece.Top));
			Cliquer(form, new System.Drawing.Point(Milieu(piece).X, piece.Bottom));
			Assert.Matches(@"^3[.,]0+ m$", Champ<Label>(distance, "labelDistance").Text);
			Clic(distance, "btnValider_Click");
			Fermer(form);
		}

		[Fact]
		public void Disto3D_DeplacementDuTrepiedEtPlafond_EtAjoutDePieceReserveALEditionComplete()
		{
			FormPrincipale form = OuvrirPiece();
			Assert.False(Pont.EstVersionComplete());
			// the tree's add (a room measured with the 3D Disto) stays closed in this edition
			TreeProjet arbre = (TreeProjet)Volet(form, "contentTree");
			Champ<TreeControl>(arbre, "treeCtrlProjet").SelectedNode = arbre.RechercheFirstNodeItemDansProjet(Niveau());
			Repondre(DialogResult.OK, () => arbre.AjoutItemDansTree());
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero));

			// the tripod moves: the floor point, then both walls, then the new station
			Clic(form, "toolStripButtonDeplaceEtControle_Click");
			Com_Leica3D_DeplacerPiece deplacer = Assert.IsType<Com_Leica3D_DeplacerPiece>(Volet(form, "m_contentCommande"));
			Clic(deplacer, "btnDeplacerTrepied_Click");
			foreach (double[] p in new[] { new[] { 1.5, 2.0, 0.0 }, new[] { 0.0, 1.0, 1.0 }, new[] { 2.0, 0.0, 1.0 } })
				deplacer.ReceptionLeica3D(new InfosLeica3D(InfosLeica3D.EnumMethodeReleve.Disto3D) { XyCibleValide = true, ZCibleValide = true, XCible = p[0], YCible = p[1], ZCible = p[2] });
			Clic(deplacer, "btnCalculer_Click");
			double x = 0, y = 0, z = 0;
			Pont.GetPositionStation3D_Reelle(ref x, ref y, ref z);
			Assert.Equal(1.5, x, 3);
			Assert.Equal(2.0, y, 3);
			Clic(deplacer, "btnValider_Click");

			// before a facade: two reference points, then its plane
			form.clientView.CreerUneVueParFacade(Pont.CreerFacade("Nord", Pont.GetListeItems(VizaPont.enumTypeObjet.BATIMENT, IntPtr.Zero)[0]), true, 0);
			Clic(form, "toolStripButtonDeplaceEtControle_Click");
			Com_Leica3D_DeplacerFacade facade = Assert.IsType<Com_Leica3D_DeplacerFacade>(Volet(form, "m_contentCommande"));
			Clic(facade, "btnDeplacerTrepied_Click");
			foreach (double[] p in new[] { new[] { -1.0, 5.0, 0.0 }, new[] { 3.0, 5.0, 0.0 }, new[] { 1.0, 6.0, 2.0 } })
				facade.ReceptionLeica3D(new InfosLeica3D(InfosLeica3D.EnumMethodeReleve.Disto3D) { XyCibleValide = true, ZCibleValide = true, XCible = p[0], YCible = p[1], ZCible = p[2] });
			Assert.True(Champ<Control>(facade, "btnCalculer").Enabled);
			Clic(facade, "btnCalculer_Click");
			Pont.GetPositionStation3D_Reelle(ref x, ref y, ref z);
			Assert.Equal(-1.0, x, 3);
			Assert.Equal(5.0, y, 3);
			Clic(facade, "btnValider_Click");
			form.clientView.CreerUneVueParData(Piece(), true, 0);

			// the ceiling step with the 3D Disto: a point measured gives the pane's height
			Repondre(DialogResult.OK, () => Clic(form, "menuHauteurPlafond_Click"), f => { Champ<RadioButton>(f, "radioComplexe").Checked = true; Clic(f, "btnDefinir_Click"); });
			Clic(Volet(form, "m_contentCommande"), "btnSuivant_Click");
			Assert.True(form.ChangerEtapePlafond(2, true));
			Com_Plafond2_Leica3D plafond = Assert.IsType<Com_Plafond2_Leica3D>(Volet(form, "m_contentCommande"));
			plafond.ReceptionLeica3D(new InfosLeica3D(InfosLeica3D.EnumMethodeReleve.Disto3D) { XyCibleValide = true, ZCibleValide = true, XCible = 1, YCible = 1, ZCible = 2.6 });
			Clic(plafond, "btnSuivant_Click");
			Assert.Equal(VizaPont.enumCommande.AUCUNE, form.Commande);
			Assert.True(Pont.PlafondComplexeEstDefini(Piece()));
			Fermer(form);
		}

		// ---- Helpers

		/// <summary>The project of OuvrirProjet, its room drawn 4 x 3 from the origin (as the 3D device hands points to the wall command), the room's view active.</summary>
		private static FormPrincipale OuvrirPiece()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			form.DebutCommande(VizaPont.enumCommande.DESSIN_MURS, IntPtr.Zero);
			foreach (double[] p in new[] { new[] { 0.0, 0.0 }, new[] { 4.0, 0.0 }, new[] { 4.0, 3.0 }, new[] { 0.0, 3.0 }, new[] { 0.0, 0.0 } })
				Pointer(p[0], p[1]);
			form.FinCommande(true);
			Application.DoEvents();
			return form;
		}

		/// <summary>Presses the ribbon handler and returns the panel it put in the command pane.</summary>
		private static T Lancer<T>(FormPrincipale form, string strHandler)
		{
			Appeler(form, strHandler, null, EventArgs.Empty);
			Application.DoEvents();
			return Assert.IsType<T>(Volet(form, "m_contentCommande"));
		}

		/// <summary>Types the text in the panel's fields and leaves the first one, as the user does.</summary>
		private static void Saisir(Control panneau, string strTexte, params string[] champs)
		{
			foreach (string champ in champs)
				Champ<Control>(panneau, champ).Text = strTexte;
			Appeler(panneau, champs[0] + "_Leave", null, EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>The value the property pane shows under that name, for the item selected in the active view (none: what is selected already).</summary>
		private static object Propriete(FormPrincipale form, IntPtr item, string strNom)
		{
			if (item != IntPtr.Zero)
				Pont.SelectionnerUnProprietaire(form.clientView.GetRefVueActive(), item);
			Application.DoEvents();
			RadPropertyStore store = Champ<RadPropertyGrid>(Volet(form, "contentProprietes"), "radPropertyGrid").SelectedObject as RadPropertyStore;
			PropertyStoreItem[] items = store?.Cast<PropertyStoreItem>().ToArray() ?? new PropertyStoreItem[0];
			return items.FirstOrDefault(p => p.PropertyName.Trim() == strNom)?.Value ?? "(" + string.Join(", ", items.Select(p => p.PropertyName)) + ")";
		}

		/// <summary>The image of the item's node in the project tree (a room: 4 linked to its level, 5 free, 6 not calculated).</summary>
		private static int ImageDansLArbre(FormPrincipale form, IntPtr item) => ((TreeProjet)Volet(form, "contentTree")).RechercheFirstNodeItemDansProjet(item).ImageIndex;

		/// <summary>The box round the room's walls (their ends as the engine's calculator gives them back): x min, y min, x max, y max.</summary>
		private static double[] Emprise(IntPtr piece)
		{
			IntPtr calcul = Pont.InitCalculParam(false, false, false, "", false);
			Func<string, double[]> lire = cle => Parois(piece).Select(p => double.Parse(Pont.CalculParamObjet(calcul, piece, p, false, cle), System.Globalization.CultureInfo.InvariantCulture)).ToArray();
			double[] x = lire("X1").Concat(lire("X2")).ToArray(), y = lire("Y1").Concat(lire("Y2")).ToArray();
			Pont.FinCalculParam(calcul);
			return new[] { x.Min(), y.Min(), x.Max(), y.Max() }.Select(d => Math.Round(d, 3) + 0.0).ToArray();
		}

		/// <summary>The places of the room's point and equipment, as the engine's calculator gives them: x, y of each.</summary>
		private static double[] Places(IntPtr piece)
		{
			IntPtr calcul = Pont.InitCalculParam(false, false, false, "", false);
			double[] places = new[] { VizaPont.enumTypeObjet.POINT, VizaPont.enumTypeObjet.EQUIPEMENT }.SelectMany(t => new[] { "COORD_X", "COORD_Y" }
				.Select(c => Math.Round(double.Parse(Pont.CalculParamObjet(calcul, piece, Pont.GetListeItems(t, piece)[0], false, c), System.Globalization.CultureInfo.InvariantCulture), 3) + 0.0)).ToArray();
			Pont.FinCalculParam(calcul);
			return places;
		}

		/// <summary>The walls of a room (SEGMENT; the stand-in kept them as MUR before).</summary>
		private static IntPtr[] Parois(IntPtr piece)
		{
			IntPtr[] parois = Pont.GetListeItems(VizaPont.enumTypeObjet.SEGMENT, piece);
			return parois.Length > 0 ? parois : Pont.GetListeItems(VizaPont.enumTypeObjet.MUR, piece);
		}
	}
}
