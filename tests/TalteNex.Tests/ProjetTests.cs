/*
 * Tests that drive the main window the way a user would. Each one opens FormPrincipale and usually
 * a project, then calls the window's event handlers by name through the Pilote helpers. Dialoguer
 * answers any modal windows those handlers open from a timer. Results are checked twice: in the
 * tree and property pane, and directly in the engine through the static VizaPont bridge. Tests
 * share the engine, the Programme.Projets folder and FormPrincipale.M_iniParam. Any test that
 * changes a display setting puts it back, and each ends with Fermer.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using Telerik.WinControls;
using TalteNex.Forms;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	/// <summary>The project (new, open, save, close, complete, rename, delete, import), its tree and its property pane.</summary>
	[Collection("TalteNex")]
	public class ProjetTests
	{
		/// <summary>
		/// Each access rereads the bridge from FormPrincipale. The assertions query the engine
		/// itself, so they check stored data and not only what the window shows.
		/// </summary>
		private static VizaPont Pont => FormPrincipale.PontTalteNex;

		[Fact]
		public void Nouveau_LeDialogueCreeLeFichierEtLArbreMontreSiteBatimentNiveau()
		{
			FormPrincipale form = Ouvrir();
			string strFichier = Path.Combine(Programme.Projets, "Neuf.rel");
			// The callback fills the creation dialog and presses OK. Dialoguer hands it the
			// ProjetNouveau window once it is modal.
			Dialoguer(() => Clic(form, "menuNouveau_Click"), f =>
			{
				ProjetNouveau dlg = (ProjetNouveau)f;
				Champ<TextBox>(dlg, "tbNom").Text = "Neuf";
				dlg.tbSite.Text = "Parc";
				dlg.tbBat.Text = "Bât B";
				dlg.comboNiv.Text = "Étage 1";
				Clic(dlg, "btnOk_Click");
			});

			Assert.True(File.Exists(strFichier));
			Assert.Equal(strFichier, Pont.NomFichier());
			// A new project has no room, so Branche stops after four nodes: project, site,
			// building and level. Each Tag is an engine handle boxed as IntPtr, and GetTexte reads
			// the name behind it.
			Assert.Equal(new[] { "Neuf", "Parc", "Bât B", "Étage 1" }, Branche(form).Select(n => Pont.GetTexte((IntPtr)n.Tag)));
			Fermer(form);
		}

		[Fact]
		public void Ouvrir_ParLeDialogueLaListeRecenteEtLaLigneDeCommande()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// The path is kept here because it is needed to reopen the project after
			// menuFermer_Click.
			string strFichier = Pont.NomFichier();
			// an opening on the second wall, saved
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			DessinerLesMurs(form);
			Appeler(form, "menuDessinOuverturesSimples_Click", null, EventArgs.Empty);
			Pointer(4, 2);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Clic(form, "menuSave_Click");
			Clic(form, "menuFermer_Click");
			Assert.False(Pont.ProjetEstOuvert());

			// With no callback, the file dialog gets strFichier typed and confirmed, and any other
			// window is answered OK.
			Dialoguer(() => Clic(form, "menuOuvrir_Click"), null, strFichier);
			Assert.Equal("Cuisine", Pont.GetTexte((IntPtr)Branche(form).Last().Tag));
			// the opening read back lies on the second wall read back
			IntPtr ouverture = Pont.GetListeItems(VizaPont.enumTypeObjet.OUVERTURE, Piece()).Single();
			// The handles come from the file just read back. Equality shows that the opening's
			// link to its wall survived the save and reload.
			Assert.Equal(Pont.GetListeItems(VizaPont.enumTypeObjet.SEGMENT, Piece())[1], Pont.GetParoiOuverture(ouverture, true));
			Clic(form, "menuFermer_Click");

			// The first item of the start menu's right column is the most recent file, and its
			// tooltip carries the full path.
			RadItem mru = Champ<Telerik.WinControls.UI.RadRibbonBar>(form, "radRibbonBar").StartMenuRightColumnItems.First();
			Assert.Equal(strFichier, mru.ToolTipText);
			// Mru_Click is called through Appeler with the item as sender. Clic would pass a null
			// sender, and the handler needs to know which entry was clicked.
			Appeler(form, "Mru_Click", mru, EventArgs.Empty);
			Assert.Equal(strFichier, Pont.NomFichier());
			Fermer(form);

			// Passing the path to the constructor is the command-line route. Show followed by
			// DoEvents lets Load run and open the file.
			form = new FormPrincipale(strFichier);
			form.Show();
			Application.DoEvents();
			Assert.Equal("Cuisine", Pont.GetTexte((IntPtr)Branche(form).Last().Tag));
			Fermer(form);
		}

		[Fact]
		public void Enregistrer_PuisSousUnAutreNomPuisFermer()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			Pont.SetTexte(Piece(), "Salon");
			// The name was set behind the window's back, so the project is marked as modified for
			// menuSave_Click to clear.
			Pont.ProjetModifie(true);
			Clic(form, "menuSave_Click");
			Assert.False(Pont.ProjetEstModifie());

			string strCopie = Path.Combine(Programme.Projets, "Copie.rel");
			Dialoguer(() => Clic(form, "menuSaveAs_Click"), null, strCopie);
			Assert.Equal(strCopie, Pont.NomFichier());
			// The root node's text follows the new file name.
			Assert.Contains("Copie", Branche(form)[0].Text);
			Assert.Equal(strCopie, Champ<Telerik.WinControls.UI.RadRibbonBar>(form, "radRibbonBar").StartMenuRightColumnItems.First().ToolTipText);

			Clic(form, "menuFermer_Click");
			Assert.False(Pont.ProjetEstOuvert());
			// After closing, the items root keeps no child nodes.
			Assert.Empty(Champ<Node>(Arbre(form), "m_nodeItems").Nodes.Cast<Node>());

			// What was saved under both names is read back.
			foreach (string f in new[] { Path.Combine(Programme.Projets, "Maison.rel"), strCopie })
			{
				Pont.OuvrirProjet(f);
				Assert.Equal("Salon", Pont.GetTexte(Piece()));
				Pont.FermerProjet(true);
			}
			Fermer(form);
		}

		[Fact]
		public void Completer_AjouteLesElementsDUnAutreProjet()
		{
			string strAutre = Path.Combine(Programme.Projets, "Annexe.rel");
			// A second project is built and closed through the engine so that the window can merge
			// it from its file.
			Pont.NouveauProjet(strAutre, "", "Sous-sol", "Garage", "Cour");
			Pont.FermerProjet(true);
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);

			Dialoguer(() => Clic(form, "menuCompleterLocal_Click"), null, strAutre);
			// Tous flattens every node at every depth, so Garage is found wherever the merge
			// placed it.
			Assert.Contains("Garage", Champ<Node>(Arbre(form), "m_nodeItems").Nodes.Cast<Node>().SelectMany(Tous).Select(n => Pont.GetTexte((IntPtr)n.Tag)));
			// Two levels are expected: the open project's own level plus the merged one.
			Assert.Equal(2, Pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero).Length);
			Fermer(form);
		}

		[Fact]
		public void SelectionProjet_RenommePuisSupprimeUnProjetDuDossier()
		{
			string strAncien = Path.Combine(Programme.Projets, "Vieux.rel");
			string strNouveau = Path.Combine(Programme.Projets, "Renomme.rel");
			Pont.NouveauProjet(strAncien, "", "RDC", "B", "S");
			Pont.FermerProjet(true);
			FormPrincipale form = Ouvrir();

			Dialoguer(() => Clic(form, "menuRenommerProj_Click"), f =>
			{
				// Choisir selects the row by its text and throws if the folder list lacks it.
				Choisir(f, "Vieux.rel");
				((SelectionProjet)f).textBoxNewName.Text = "Renomme";
				Clic(f, "btnOk_Click");
			});
			Assert.False(File.Exists(strAncien));
			Assert.True(File.Exists(strNouveau));
			// it opens under its new name, from its data folder of that name
			Dialoguer(() => Clic(form, "menuOuvrir_Click"), null, strNouveau);
			Assert.Contains("Renomme", Branche(form)[0].Text);
			Assert.EndsWith(" - Renomme", form.Text);
			// The data folder is renamed along with the project file.
			Assert.Equal(Path.Combine(Programme.Projets, "Renomme"), Pont.RepertoireDonnees());
			Clic(form, "menuFermer_Click");

			// onto a project of the folder: refused, both stay
			Pont.NouveauProjet(strAncien, "", "RDC", "B", "S");
			Pont.FermerProjet(true);
			// Only SelectionProjet is filled in; any other window, such as the refusal message,
			// gets OK. The returned text holds the message boxes seen, so a non-empty value means
			// a message was shown.
			string strRefus = Dialoguer(() => Clic(form, "menuRenommerProj_Click"), f =>
			{
				if (f is SelectionProjet)
				{
					Choisir(f, "Vieux.rel");
					((SelectionProjet)f).textBoxNewName.Text = "Renomme";
					Clic(f, "btnOk_Click");
				}
				else
					f.DialogResult = DialogResult.OK;
			});
			Assert.NotEqual("", strRefus);
			Assert.True(File.Exists(strAncien));
			// The existing target was not overwritten: its first line is still Renomme.
			Assert.Equal("Renomme", File.ReadAllLines(strNouveau)[0]);
			// The recreated project is removed so the folder again holds only Renomme.
			Pont.SupprimerProjet(strAncien);

			// Yes answers the delete confirmation. The collected message text must name the file.
			string strVus = Dialoguer(() => Clic(form, "menuSupprimerProj_Click"), f =>
			{
				if (f is SelectionProjet)
				{
					Choisir(f, "Renomme.rel");
					Clic(f, "btnOk_Click");
				}
				else
					f.DialogResult = DialogResult.Yes;
			});
			Assert.Contains("Renomme.rel", strVus);
			Assert.False(File.Exists(strNouveau));
			Fermer(form);
		}

		[Fact]
		public void ImportZip_ExtraitLeProjetEtSonDossierPuisLOuvre()
		{
			// An archive as the ZIP export makes it: the project file at the root, its data folder beside.
			string strSource = Path.Combine(Programme.Projets, "zip");
			// The project is built in its own folder, zipped, and the source is deleted, so only
			// the archive holds it.
			Pont.NouveauProjet(Path.Combine(strSource, "Archive.rel"), "", "RDC", "B", "S");
			Pont.FermerProjet(true);
			string strZip = Path.Combine(Programme.Projets, "Archive.zip");
			ZipFile.CreateFromDirectory(strSource, strZip);
			Directory.Delete(strSource, true);
			string strDestination = Path.Combine(Programme.Projets, "importes");

			FormPrincipale form = Ouvrir();
			Dialoguer(() => Clic(form, "menuImportZip_Click"), f =>
			{
				// Both text boxes are reached by name through Champ, which walks up the type's
				// base classes until it finds the field.
				Champ<TextBox>(f, "textBoxFile").Text = strZip;
				Champ<TextBox>(f, "tbRepertoire").Text = strDestination;
				Clic(f, "btnOk_Click");
			});
			Assert.Equal(Path.Combine(strDestination, "Archive.rel"), Pont.NomFichier());
			Assert.Equal("RDC", Pont.GetTexte((IntPtr)Branche(form).Last().Tag));
			// The archive's data folder was extracted beside the project file.
			Assert.NotEmpty(Directory.GetDirectories(strDestination));
			Fermer(form);
		}

		[Fact]
		public void Licence_LeMenuMontreLEtatNonLicencie()
		{
			FormPrincipale form = Ouvrir();
			Clic(form, "menuProtection_Click");
			ToolStripStatusLabel etat = Champ<ToolStripStatusLabel>(form, "statusLabelProtection");
			// Without a licence, the status label names that state and the engine reports a
			// version that is not complete.
			Assert.Contains("aucune licence", etat.Text);
			Assert.False(Pont.EstVersionComplete());

			Fermer(form);
		}


		[Fact]
		public void Arbre_SelectionnerUnePiece_LesProprietesEtLaVueSuivent()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// The opened project's branch ends at its first room, Cuisine.
			Node piece = Branche(form).Last();
			Selectionner(form, piece);
			Assert.Equal("Cuisine", Valeur(form, "Nom"));
			// UpdateOnIdle is called directly so the buttons' enabling is computed without waiting
			// for an idle event.
			Arbre(form).UpdateOnIdle();
			Assert.True(Champ<ToolStripButton>(Arbre(form), "toolStripBtn2D").Enabled);

			Clic(Arbre(form), "menuVisualiser2D_Click");
			Assert.True(form.clientView.VueActiveEst2D() && form.clientView.VueActiveEstUnePiece());
			// The active view's Tag is the handle of the room it shows.
			Assert.Equal(Piece(), (IntPtr)form.clientView.GetActiveView().Tag);
			Clic(Arbre(form), "MenuVisualiser3DClick");
			Assert.True(form.clientView.VueActiveEst3D());

			// the building, neither room nor level, has no 2D view: the room's enabling does not stay
			Selectionner(form, Branche(form)[2]);
			Arbre(form).UpdateOnIdle();
			Assert.False(Champ<ToolStripButton>(Arbre(form), "toolStripBtn2D").Enabled);
			Selectionner(form, Branche(form)[3]);
			Assert.Equal("RDC", Valeur(form, "Nom"));
			// Closing opens no message box, so Dialoguer has no text to collect and returns an
			// empty string.
			Assert.Equal("", Dialoguer(() => Fermer(form), null));
		}

		[Fact]
		public void Arbre_RenommerPuisSupprimerUnePiece()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			TreeProjet arbre = Arbre(form);
			IntPtr piece = Piece();
			Selectionner(form, Branche(form).Last());

			// Edition > Renommer of the room's menu, opened under the pointer as a right click opens it:
			// the box keeps the focus once the menu has closed (the pointer enters the window again).
			TreeControl tc = Champ<TreeControl>(arbre, "treeCtrlProjet");
			Cursor.Position = tc.PointToScreen(new System.Drawing.Point(20, 20));
			Appeler(arbre, "treeCtrlProjet_MouseUp", tc, new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0));
			Champ<ToolStripMenuItem>(arbre, "editionToolStripMenuItem").ShowDropDown();
			Champ<ToolStripMenuItem>(arbre, "renommerToolStripMenuItem").PerformClick();
			// The increment clause sleeps after each DoEvents. That pumps messages for about half
			// a second, so the menu closes and the edit box takes focus.
			for (int i = 0; i < 50; i++, System.Threading.Thread.Sleep(10))
				Application.DoEvents();
			Assert.True(Champ<TextBox>(tc, "m_textEdition").Focused);
			Assert.Equal("Cuisine", Champ<TextBox>(tc, "m_textEdition").Text);
			Champ<TextBox>(tc, "m_textEdition").Text = "Séjour";
			// Ending the edit with false commits the text; the next two assertions show the engine
			// and the node both took the new name.
			tc.EndEdit(false);
			Assert.Equal("Séjour", Pont.GetTexte(piece));
			Assert.Contains("Séjour", Branche(form).Last().Text);

			// Yes answers the delete confirmation, whose text must name the room.
			string strVus = Dialoguer(() => Clic(arbre, "menuSupprimer_Click"), f => f.DialogResult = DialogResult.Yes);
			Assert.Contains("Séjour", strVus);
			// Coalescing with an empty array makes the check pass whether the engine returns null
			// or no items.
			Assert.Empty(Pont.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero) ?? new IntPtr[0]);
			// With the room gone, the level RDC is the last node of the branch.
			Assert.Equal("RDC", Pont.GetTexte((IntPtr)Branche(form).Last().Tag));
			Fermer(form);
		}

		[Fact]
		public void Arbre_SansEditionComplete_AjouterCopierCollerEtFacadeSontFermes()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			TreeProjet arbre = Arbre(form);
			Selectionner(form, Branche(form)[3]);

			// The drop-down's opening handler sets the items' visibility, so it must run before
			// they are read.
			Appeler(arbre, "toolStripDropDownBtnEdit_DropDownOpening", null, EventArgs.Empty);
			Assert.False(Champ<ToolStripMenuItem>(arbre, "copierToolStripMenu").Visible);
			Assert.False(Champ<ToolStripMenuItem>(arbre, "collerToolStripMenu").Visible);
			Assert.True(Champ<ToolStripMenuItem>(arbre, "supprimerToolStripMenu").Enabled);
			// A fresh item stands in for the menu entry, and menuAjouter_Update sets its Available
			// flag.
			ToolStripMenuItem ajouter = new ToolStripMenuItem();
			Appeler(arbre, "menuAjouter_Update", ajouter);
			Assert.False(ajouter.Available);

			string strAutres = "";
			// All four handlers run inside one Dialoguer. Any window they opened would add its
			// type name to strAutres, so an empty string means none opened.
			Dialoguer(() =>
			{
				Clic(arbre, "menuAjouter_Click");
				Clic(arbre, "menuCopier_Click");
				Clic(arbre, "menuColler_Click");
				Clic(arbre, "ajouterUnefaçade_Click");
			}, f => strAutres += f.GetType().Name);
			Assert.Equal("", strAutres);
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero));
			Assert.Single(Pont.GetListeItems(VizaPont.enumTypeObjet.PIECE, IntPtr.Zero));
			Assert.Empty(Pont.GetLesFacades(IntPtr.Zero) ?? new IntPtr[0]);
			Fermer(form);
		}

		[Fact]
		public void Niveaux_AltitudeOrdreEtEmpilementDepuisLeBatiment()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			IntPtr rdc = Niveau();
			// The level is added under the building's handle. MajTreeCtrl(0) then rebuilds the
			// tree, so the building node is read again afterwards.
			IntPtr etage = Pont.AjouterElement((IntPtr)Branche(form)[2].Tag, "Étage", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 0.0);
			TreeProjet arbre = Arbre(form);
			arbre.MajTreeCtrl(0);
			Node batiment = Branche(form)[2];

			Selectionner(form, batiment);
			Dialoguer(() => Clic(arbre, "menuAltitudeNiv_Click"), f =>
			{
				ListView liste = Champ<ListView>(f, "listView");
				liste.Items[1].Selected = true;
				Clic(f, "btnModifier_Click");
				Champ<Control>(f, "tbAltitude").Text = "2.8";
				// The Leave handler is called by hand so the typed altitude is taken before OK, as
				// when focus leaves the box.
				Clic(f, "tbAltitude_Leave");
				Clic(f, "btnOk_Click");
			});
			Assert.Equal(2.8, Pont.GetAltitudeNiveau(etage), 3);

			int iRdc = Pont.GetNoEmpilementNiveau(rdc), iEtage = Pont.GetNoEmpilementNiveau(etage);
			Selectionner(form, Arbre(form).RechercheFirstNodeItemDansProjet(rdc));
			// Which menu moves RDC toward Étage depends on the display order. Either way the two
			// stacking numbers swap.
			Clic(arbre, Pont.GetAffichageNiveauCroissant() ? "menuMonterNiv_Click" : "menuDescendreNiv_Click");
			Assert.Equal(iEtage, Pont.GetNoEmpilementNiveau(rdc));
			Assert.Equal(iRdc, Pont.GetNoEmpilementNiveau(etage));

			Selectionner(form, Branche(form)[2]);
			// reorganised, the levels stand in their stacking order: Étage at 0, RDC on it
			Dialoguer(() => Clic(arbre, "menuReorganiserNiv_Click"), f => Clic(f, "btnOk_Click"));
			// Reorganising places levels in stacking order: after the swap Étage is at 0 and RDC
			// sits on it at 2.7.
			Assert.Equal(0, Pont.GetAltitudeNiveau(etage), 3);
			Assert.Equal(2.7, Pont.GetAltitudeNiveau(rdc), 3);
			// from the ribbon, the site's levels
			Dialoguer(() => Clic(form, "menuReorganiserNiv_Click"), f =>
			{
				// Inverser reverses the order back. The stacking numbers return to their first
				// values and Étage now stands at 2.7.
				Clic(f, "btnInverser_Click");
				Clic(f, "btnOk_Click");
			});
			Assert.Equal(iRdc, Pont.GetNoEmpilementNiveau(rdc));
			Assert.Equal(iEtage, Pont.GetNoEmpilementNiveau(etage));
			Assert.Equal(2.7, Pont.GetAltitudeNiveau(etage), 3);
			Fermer(form);
		}

		[Fact]
		public void Piece_HauteurDePlafondEtDifferenceDeNiveauDepuisSaVue()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			IntPtr cuisine = Piece();
			IntPtr salle = Pont.AjouterElement(Niveau(), "Salle", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			// a room 0.1234 above, finer than the list shows, that the user does not edit
			IntPtr bureau = Pont.AjouterElement(Niveau(), "Bureau", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			// Bureau sits 0.1234 above Cuisine, a value finer than the list displays.
			Pont.SetNiveauBase(bureau, Pont.GetNiveauBase(cuisine) + 0.1234);
			form.clientView.CreerUneVueParData(cuisine, true, 0);

			Dialoguer(() => Clic(form, "menuHauteurPlafond_Click"), f =>
			{
				Champ<Control>(f, "tbHauteur").Text = "2.65";
				Clic(f, "btnOk_Click");
			});
			Assert.Equal(2.65, Pont.GetHauteurPlafond(cuisine), 3);

			Dialoguer(() => Clic(form, "menuDiffNiveau_Click"), f =>
			{
				ListView liste = Champ<ListView>(f, "listView");
				liste.Items.Cast<ListViewItem>().First(i => i.Text == "Salle").Selected = true;
				Clic(f, "btnModifier_Click");
				// radioHaute makes the 0.4 a rise, so Salle ends 0.4 above Cuisine's base.
				Champ<RadioButton>(f, "radioHaute").Checked = true;
				Champ<Control>(f, "tbValeur").Text = "0.4";
				Clic(f, "btnOk_Click");
			});
			Assert.Equal(Pont.GetNiveauBase(cuisine) + 0.4, Pont.GetNiveauBase(salle), 3);
			// Checked to four decimals: the row left untouched keeps 0.1234 and is not rewritten
			// from its rounded display.
			Assert.Equal(Pont.GetNiveauBase(cuisine) + 0.1234, Pont.GetNiveauBase(bureau), 4);
			Fermer(form);
		}

		[Fact]
		public void Proprietes_ValeursParCategorieEtCaseRenvoyeeAuCalcul()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// A ceiling height of 2.7 gives the pane's text "2.70 m".
			Pont.SetHauteurPlafond(Piece(), 2.7);
			Selectionner(form, Branche(form).Last());
			Assert.Equal(new[] { "Caractéristiques", "Dimensions", "Dimensions Plafond" }, Store(form).Select(i => i.Category).Distinct());
			Assert.Equal("Cuisine", Valeur(form, "Nom"));
			Assert.Equal(Pont.GetNumeroData(Piece()).ToString(), Valeur(form, "Numéro"));
			Assert.StartsWith("2.70 m", (string)Valeur(form, "Hauteur plafond"));

			// The check box is the pane's editable value: it goes to the settings the calculation reads, and the pane is rebuilt.
			Telerik.WinControls.UI.PropertyStoreItem avecMurs = Store(form).First(i => i.PropertyName == "Avec Murs");
			bool bAvant = (bool)avecMurs.Value;
			avecMurs.Value = !bAvant;
			// The toggle is written to General / Avec Murs-Poteaux as 1 or 0. The default of -1
			// would show that the key is missing.
			Assert.Equal(bAvant ? 0 : 1, FormPrincipale.M_iniParam.GetValue("General", "Avec Murs-Poteaux", -1));
			// A different item object shows the pane was rebuilt after the change.
			Assert.NotSame(avecMurs, Store(form).First(i => i.PropertyName == "Avec Murs"));
			Assert.Equal(!bAvant, Valeur(form, "Avec Murs"));
			// The rebuilt item is fetched and reset so the setting stays as the other tests
			// expect.
			avecMurs = Store(form).First(i => i.PropertyName == "Avec Murs");
			avecMurs.Value = bAvant;
			Fermer(form);
		}

		[Fact]
		public void Arbre_PiecesParOrdreAlphabetiqueEtParZone()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			IntPtr bureau = Pont.AjouterElement(Niveau(), "Bureau", VizaPont.enumPiecePredefinie.RECTANGLE, 1.0, 0.0);
			Pont.SetUneZone("Nuit", new[] { bureau }, null, 0xFF, VizaPont.enumStyleHachure.AUCUNE);
			TreeProjet arbre = Arbre(form);
			arbre.MajTreeCtrl(0);
			Node niveau = Branche(form)[3];
			// By default the rooms keep their creation order: Cuisine, then Bureau.
			Assert.Equal(new[] { "Cuisine", "Bureau" }, niveau.Nodes.Cast<Node>().Select(n => Pont.GetTexte((IntPtr)n.Tag)));

			Appeler(arbre, "toolStripDropBtnTree_DropDownOpening", null, EventArgs.Empty);
			Clic(arbre, "pièceParOrdrealphabétiqueToolStripMenuItem_Click");
			niveau = Branche(form)[3];
			Assert.Equal(new[] { "Bureau", "Cuisine" }, niveau.Nodes.Cast<Node>().Select(n => Pont.GetTexte((IntPtr)n.Tag)));

			Clic(arbre, "affichageParzoneToolStripMenuItem_Click");
			niveau = Branche(form)[3];
			// By zone, every child of the level is a zone node. Only Nuit carries a Tag, so
			// Cuisine sits under an untagged zone.
			Assert.All(niveau.Nodes.Cast<Node>(), n => Assert.True(TreeProjet.EstUneZone(n)));
			Node nuit = niveau.Nodes.Cast<Node>().Single(n => n.Tag != null);
			Assert.Contains("Nuit", nuit.Text);
			Assert.Equal(bureau, (IntPtr)nuit.Nodes[0].Tag);

			// The display settings go back as they were for the other tests.
			Appeler(arbre, "toolStripDropBtnTree_DropDownOpening", null, EventArgs.Empty);
			Clic(arbre, "pièceParOrdrealphabétiqueToolStripMenuItem_Click");
			Clic(arbre, "affichageParzoneToolStripMenuItem_Click");
			Fermer(form);
		}

		[Fact]
		public void Donnees_GeneralesEtDuProjetSontDemandeesAuMoteur()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			string strVus = Dialoguer(() =>
			{
				Clic(form, "menuDonneesGenerales_Click");
				Clic(form, "menuDonneesProjet_Click");
			}, null);
			// Both data menus run without opening any window, and the project stays open.
			Assert.Equal("", strVus);
			Assert.True(Pont.ProjetEstOuvert());
			Fermer(form);
		}

		// ---- Helpers

		private static void Selectionner(FormPrincipale form, Node node)
		{
			Champ<TreeControl>(Arbre(form), "treeCtrlProjet").SelectedNode = node;
			// DoEvents lets the selection handlers run, including the one that fills the property
			// pane.
			Application.DoEvents();
		}

		private static Telerik.WinControls.UI.PropertyStoreItem[] Store(FormPrincipale form)
		{
			// The grid's SelectedObject is a RadPropertyStore, and its items are copied out as an
			// array.
			object store = Champ<Telerik.WinControls.UI.RadPropertyGrid>(Volet(form, "contentProprietes"), "radPropertyGrid").SelectedObject;
			return ((Telerik.WinControls.UI.RadPropertyStore)store).Cast<Telerik.WinControls.UI.PropertyStoreItem>().ToArray();
		}

		/// <summary>
		/// First throws if the pane has no property with that name.
		/// </summary>
		private static object Valeur(FormPrincipale form, string strNom) => Store(form).First(i => i.PropertyName == strNom).Value;

		private static TreeProjet Arbre(FormPrincipale form) => (TreeProjet)Volet(form, "contentTree");

		/// <summary>The first branch of the items: project, site, building, level, then the level's first child.</summary>
		private static Node[] Branche(FormPrincipale form)
		{
			Node n = Champ<Node>(Arbre(form), "m_nodeItems");
			// n is captured and replaced by its first child up to five times; it becomes null once
			// a node has no children, and Where drops those nulls. Example: project, site,
			// building and level with no room yields four nodes. The items root itself is never
			// included.
			return Enumerable.Range(0, 5).Select(i => n = n?.Nodes.Count > 0 ? n.Nodes[0] : null).Where(x => x != null).ToArray();
		}

		/// <summary>
		/// Depth-first, each node before its children.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<Node> Tous(Node n) => new[] { n }.Concat(n.Nodes.Cast<Node>().SelectMany(Tous));

		private static void Choisir(Form f, string strNom)
		{
			ListView liste = Champ<ListView>(f, "listViewProjetREL");
			liste.Items.Cast<ListViewItem>().First(i => i.Text == strNom).Selected = true;
		}

		/// <summary>
		/// Runs the action and answers its modal windows: a file dialog gets strFichier typed; any
		/// other window is handed to repondre (which presses its buttons or sets its result); one
		/// still open on the next tick is cancelled. Returns the texts of the message boxes seen.
		/// </summary>
		private static string Dialoguer(Action action, Action<Form> repondre, string strFichier = null)
		{
			string strVus = "";
			Form dernier = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Taking the last open modal form that has no result yet picks the innermost
				// window when several are stacked.
				Form dialogue = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.DialogResult == DialogResult.None);
				if (dialogue == null)
					return;
				// This form's owner field holds the FileDialog, whose name box and button are
				// reached by reflection.
				if (dialogue.GetType().Name == "DialogForm")
				{
					FileDialog dlg = Champ<FileDialog>(dialogue, "owner");
					Champ<Control>(dlg, "fileNameComboBox").Text = strFichier;
					Champ<Button>(dlg, "openSaveButton").PerformClick();
					return;
				}
				// The same window still open on a later tick means repondre did not close it, so
				// it is cancelled rather than left to block the action.
				if (dialogue == dernier)
				{
					dialogue.DialogResult = DialogResult.Cancel;
					return;
				}
				dernier = dialogue;
				// Only message boxes add their text to the returned string.
				if (dialogue.GetType().Name == "MessageBoxForm")
					strVus += Champ<string>(dialogue, "msgbox_text") + "\n";
				if (repondre != null)
					repondre(dialogue);
				else
					dialogue.DialogResult = DialogResult.OK;
			};
			// The timer starts before the action because the action blocks inside ShowDialog. A
			// Windows Forms timer still ticks on the UI thread within that modal loop.
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Stopping in finally keeps the timer from answering windows in later tests, even
				// when the action throws.
				timer.Stop();
				timer.Dispose();
			}
			return strVus;
		}
	}
}
