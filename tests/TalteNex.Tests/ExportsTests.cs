/*
 * Drives the main window's export menus end to end and checks the files each export leaves on
 * disk. Each test opens a window with Ouvrir and builds the same saved house with OuvrirMaison: a
 * room with four walls, then the level's contour and walls. It then pushes settings into
 * FormPrincipale.M_iniParam, calls one private menu handler through Clic or Appeler, and uses
 * Repondre to answer the modal dialogs that follow. A callback clicks OK in the export's own
 * dialog, and the string Repondre returns records the dialogs it met. Every test ends with Fermer,
 * and the "TalteNex" collection keeps xUnit from running these tests in parallel with others in
 * that collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Commun;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Telerik.WinControls.Zip;
using Telerik.WinControls.Zip.Extensions;
using TalteNex.Forms.Export;
using VizaExt.Export.BBSBridavio;
using VizaLien;
using Xunit;
using static TalteNex.Tests.Pilote;

namespace TalteNex.Tests
{
	[Collection("TalteNex")]
	public class ExportsTests
	{
		/// <summary>
		/// Backslashes become forward slashes so the engine's data folder can be handed to
		/// Directory.GetFiles on the Mono host.
		/// </summary>
		private static string Donnees() => FormPrincipale.PontTalteNex.RepertoireDonnees().Replace('\\', '/');

		/// <summary>The project of OuvrirProjet whose room "Cuisine" gets four walls (4 x 3 m) drawn by the wall command, and the level its outer contour and walls, saved.</summary>
		private static void OuvrirMaison(FormPrincipale form)
		{
			// Starts from the plain project and adds to it, so the room and level nodes come from
			// the same helpers the tests use.
			OuvrirProjet(form);
			VizaPont pont = FormPrincipale.PontTalteNex;
			// The room's 2D view is made active first, so the wall command draws inside the room.
			form.clientView.CreerUneVueParData(Piece(), true, 0);
			form.DebutCommande(VizaPont.enumCommande.DESSIN_MURS, IntPtr.Zero);
			foreach (int iAngle in new[] { 0, 90, 180, 270 })
			{
				// Parameter 1 is the length and parameter 2 the angle of the wall that AJOUTER
				// adds. Angles 0 and 180 satisfy iAngle % 180 == 0 and give 4 m, while 90 and 270
				// give 3 m, so the four walls close a 4 x 3 rectangle.
				pont.SetDoubleCommande(1, iAngle % 180 == 0 ? 4.0 : 3.0);
				pont.SetDoubleCommande(2, iAngle);
				pont.SetActionCommande(VizaPont.enumAction.AJOUTER);
			}
			// Ends the wall command before the level view is opened for the contour.
			form.FinCommande(true);
			// the building's walls: the outer contour drawn round the room, then its walls
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			// The automatic contour runs on the level view opened just above, and its command pane
			// is validated before the walls are created.
			Appeler(form, "menuCreerContourAuto_Click", null, EventArgs.Empty);
			Clic(Volet(form, "m_contentCommande"), "btnValider_Click");
			Appeler(form, "créerMursToolStripMenuItem_Click", null, EventArgs.Empty);
			// Saving matters here: the zip export refuses an unsaved project, as the last export
			// test checks.
			pont.EnregistrerProjet(null);
		}

		[Fact]
		public void ExportZip_LeDossierDeDonneesLesConfigsEtLeFichierProjet()
		{
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			// The zip takes the project's name and lands in the projects folder.
			string strZip = Path.Combine(Programme.Projets, "Maison.zip");

			// The callback clicks OK only in the ExportZip dialog; any other dialog is answered
			// with DialogResult.OK.
			string strVus = Repondre(DialogResult.OK, () => Clic(form, "menuExportZip_Click"), d => { if (d is ExportZip) Clic(d, "buttonOK_Click"); });
			Assert.StartsWith("Export ZIP", strVus);
			using (ZipArchive zip = ZipFile.Open(strZip, ZipArchiveMode.Read))
			{
				// Separators are normalised because entry names may carry backslashes.
				string[] entrees = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).ToArray();
				Assert.Contains("Maison.rel", entrees);
				Assert.Contains(entrees, e => e.EndsWith("/XML/Viza.xml"));
			}
			// After zipping, no Viza.xml or DataProjet.xml may remain anywhere under the projects
			// folder; these files are expected only inside the archive.
			Assert.Empty(Directory.GetFiles(Programme.Projets, "Viza.xml", SearchOption.AllDirectories));
			Assert.Empty(Directory.GetFiles(Programme.Projets, "DataProjet.xml", SearchOption.AllDirectories));
			Fermer(form);
		}

		/// <summary>Ctrl held down or let go, as Mono's X11 keyboard keeps it from the key events.</summary>
		private static void Controle(bool bEnfoncee)
		{
			const System.Reflection.BindingFlags prive = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
			// Reads the static Keyboard field of Mono's XplatUIX11 driver, then its
			// key_state_table, which is indexed by virtual key code. On any other driver GetType
			// returns null and this line throws.
			object clavier = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", prive).GetValue(null);
			byte[] etats = (byte[])clavier.GetType().GetField("key_state_table", prive).GetValue(clavier);
			// 0x80 marks Ctrl as held and 0 as released, so the form sees the modifier without any
			// real key event.
			etats[(int)Keys.ControlKey] = (byte)(bEnfoncee ? 0x80 : 0);
		}

		[Fact]
		public void ExportExcel_ParExportXlsOuParLeMoteurSelonLesReglages()
		{
			// A one-sheet template whose cell A1 holds #NOM#; the ExportXls path is expected to
			// replace it with the root node's text.
			string strModele = Path.Combine(Programme.Dossier, "Config", "Pieces.xlsx");
			XSSFWorkbook classeur = new XSSFWorkbook();
			classeur.CreateSheet("Pieces").CreateRow(0).CreateCell(0).SetCellValue("#NOM#");
			using (FileStream flux = new FileStream(strModele, FileMode.Create))
				classeur.Write(flux);
			FormPrincipale.M_iniParam.SetValue("ExportXls", "Ouvrir Fichier", 0);
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			try
			{
				// With ExcelLocal at 0, the export goes through the template, and A1 is checked
				// against the text of the root node.
				FormPrincipale.M_iniParam.SetValue("General", "ExcelLocal", 0);
				Repondre(DialogResult.OK, () => Clic(form, "menuExportTableur_Click"), d => { if (d is ExportExcel) Clic(d, "buttonOK_Click"); });
				// Single throws on zero or several matches, which is why each check deletes its
				// file before the next export runs.
				string strFichier = Directory.GetFiles(Donnees(), "*_Pieces.xlsx").Single();
				using (FileStream flux = new FileStream(strFichier, FileMode.Open, FileAccess.Read))
					Assert.Equal(FormPrincipale.PontTalteNex.GetTexte(FormPrincipale.PontTalteNex.GetNoeudRoot()), new XSSFWorkbook(flux).GetSheetAt(0).GetRow(0).GetCell(0).ToString());
				File.Delete(strFichier);

				// With ExcelLocal at 1, the engine writes the table; it is read back as text and
				// kept for the Ctrl comparison.
				FormPrincipale.M_iniParam.SetValue("General", "ExcelLocal", 1);
				Repondre(DialogResult.OK, () => Clic(form, "menuExportTableur_Click"), d => { if (d is ExportExcel) Clic(d, "buttonOK_Click"); });
				strFichier = Directory.GetFiles(Donnees(), "*_Pieces.xlsx").Single();
				string strTable = File.ReadAllText(strFichier);
				Assert.Contains("Cuisine", strTable);
				File.Delete(strFichier);

				// Ctrl held: no dialog, the same rows where the dialog proposes them
				Controle(true);
				try
				{
					// With Ctrl held no dialog opens, so Repondre records nothing; Cancel is never
					// used here.
					Assert.Equal("", Repondre(DialogResult.Cancel, () => Clic(form, "menuExportTableur_Click")));
				}
				finally
				{
					// Released in finally so a failing export cannot leave Ctrl held down for
					// later tests.
					Controle(false);
				}
				// The Ctrl export rewrites the same file name. Every line after the first must
				// match the dialog export, while the first line may differ.
				Assert.Equal(strTable.Split('\n').Skip(1), File.ReadAllText(strFichier).Split('\n').Skip(1));

				// Direct export with only an .xls template: the dialog opens on an empty list
				File.Delete(strModele);
				// The .xlsx template is replaced by an empty .xls one. With ExcelLocal at 0, the
				// dialog is expected to open instead of an error message.
				strModele = Path.ChangeExtension(strModele, ".xls");
				File.WriteAllText(strModele, "");
				FormPrincipale.M_iniParam.SetValue("General", "ExcelLocal", 0);
				Assert.StartsWith("Export Excel", Repondre(DialogResult.Cancel, () => Clic(form, "menuExportTableur_Click")));
			}
			finally
			{
				// Deletes whichever template strModele points to at that moment: the .xlsx if the
				// test stopped early, otherwise the .xls.
				File.Delete(strModele);
				Fermer(form);
			}
		}

		[Fact]
		public void ExportIFC_LesObjetsDuMasque()
		{
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			// Sets the object mask to 512; with this value the test expects room lines and no wall
			// lines in the file.
			FormPrincipale.M_iniParam.SetValue("ExportIfc", "Objets", 512d);

			Repondre(DialogResult.OK, () => Clic(form, "exportIFCToolStripMenuItem_Click"), d => { if (d is ExportIFC) Clic(d, "buttonOK_Click"); });
			// The .ifc is read as tab-separated lines whose first field is the object type;
			// exactly one such file must exist in the data folder.
			string[] lignes = File.ReadAllLines(Directory.GetFiles(Donnees(), "*.ifc").Single());
			Assert.Contains(lignes, l => l.StartsWith("PIECE\t") && l.Contains("\tCuisine\t"));
			Assert.DoesNotContain(lignes, l => l.StartsWith("MUR\t"));
			Fermer(form);
		}

		[Fact]
		public void ExportMIAO_LeBatimentDansSonDossier()
		{
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			// Pointing the MIAO working folder at the projects folder lets the recursive search
			// below find Projet.miao.
			FormPrincipale.M_iniParam.SetValue("ExportMIAO", "Dossier Travail", Programme.Projets);

			Repondre(DialogResult.OK, () => Clic(form, "exportMIAOToolStripMenuItem_Click"), d => { if (d is ExportMIAO) Clic(d, "buttonOK_Click"); });
			Assert.Contains("Cuisine", File.ReadAllText(Directory.GetFiles(Programme.Projets, "Projet.miao", SearchOption.AllDirectories).Single()));
			Fermer(form);
		}

		[Fact]
		public void ExportBBS_LesReponsesRelues_EtLeDocumentDuBatiment()
		{
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			// The same path is given to both Repondre calls, and the exported document is then
			// read back from it.
			string strFichier = Path.Combine(Programme.Projets, "Maison.VizCw");

			Repondre(DialogResult.OK, () => Clic(form, "PerformanceénergétiqueToolStripMenuItem_Click"), d =>
			{
				if (!(d is ExportBBS)) return;
				// 1975 is checked twice: in the written document and in the reopened dialog.
				Champ<NumericUpDown>(d, "numericUpDown1AnneeConstruction").Value = 1975;
				// a lone separator typed in the north angle box, which lets it in
				TextBox angle = Champ<TextBox>(Champ<Control>(d, "ucSoleilNord"), "m_textBoxAngleNord");
				angle.SelectAll();
				// Writing through SelectedText replaces the selection as typed input would, so the
				// box's own input handling sees the lone ".".
				angle.SelectedText = ".";
				// a gas hot-water system chosen, then the hot water left with the heating: the list kept hidden holds its index
				Champ<ComboBox>(d, "comboBoxTypeChauffage").SelectedIndex = 1;
				Champ<ComboBox>(d, "comboBoxTypeChauffageECS").SelectedIndex = 1;
				Champ<ComboBox>(d, "comboBoxSystemeECS").SelectedIndex = 3;
				Champ<CheckBox>(d, "checkBoxECSIndependant").Checked = false;
				Champ<ComboBox>(d, "comboBoxVentilation").SelectedIndex = 2;
				// OK is clicked inside a nested Repondre because the dialog's OK opens further
				// dialogs of its own.
				Repondre(DialogResult.OK, () => Clic(d, "buttonOK_Click"), null, strFichier);
			}, strFichier);
			// The answers are kept as exactly one *_InfoBBS.xml under Fichier/Temp in the data
			// folder; the second dialog below reads them back.
			Assert.Single(Directory.GetFiles(Path.Combine(Donnees(), "Fichier", "Temp"), "*_InfoBBS.xml"));
			ALLSYSTEM2BBS document;
			// The document is read as ISO-8859-1 and deserialised as ALLSYSTEM2BBS.
			using (StreamReader sr = new StreamReader(strFichier, Encoding.GetEncoding("ISO-8859-1")))
				document = (ALLSYSTEM2BBS)new XmlSerializer(typeof(ALLSYSTEM2BBS)).Deserialize(sr);
			Assert.Equal(1975, document.Batiment.AnneeConstruction);
			// The house has a single level holding the single room "Cuisine".
			Assert.Equal("Cuisine", document.Batiment.Niveaux.Single().Piece.Single().Nom);

			decimal dAnnee = 0;
			int iVentilation = 0;
			// Reopens the dialog and cancels it, capturing the fields first. Seeing 1975 and
			// ventilation index 2 again shows the saved answers were reloaded.
			Repondre(DialogResult.Cancel, () => Clic(form, "PerformanceénergétiqueToolStripMenuItem_Click"), d =>
			{
				dAnnee = Champ<NumericUpDown>(d, "numericUpDown1AnneeConstruction").Value;
				iVentilation = Champ<ComboBox>(d, "comboBoxVentilation").SelectedIndex;
			});
			Assert.Equal(1975, dAnnee);
			Assert.Equal(2, iVentilation);
			Fermer(form);
		}

		[Fact]
		public void ExportDXF_LaVueCourante()
		{
			FormPrincipale form = Ouvrir();
			OuvrirMaison(form);
			// The level view is made active again because the DXF export works on the current
			// view.
			form.clientView.CreerUneVueParData(Niveau(), true, 0);

			Clic(form, "menuExportDXF_Click");
			// The file is named after the level's text and written to the projects folder.
			string strDxf = File.ReadAllText(Path.Combine(Programme.Projets, FormPrincipale.PontTalteNex.GetTexte(Niveau()) + ".dxf"));
			Assert.Contains("LWPOLYLINE", strDxf);
			Assert.Contains("Cuisine", strDxf);
			Fermer(form);
		}

		[Fact]
		public void Exports_SansMursSansModeleOuProjetNonEnregistre_UnMessageEtPasDeDialogue()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			// The expected text has the caption-prefixed, newline-ended form in which Repondre
			// records a message box.
			string strPasDeMurs = "Viz'All:" + ResourceLoader.LoadString("IDS_PAS_DE_MURS") + "\n";
			// With no walls, MIAO and BBS refuse; the spreadsheet refuses because no Pieces
			// template is present in Config here.
			Assert.Equal(strPasDeMurs, Repondre(DialogResult.OK, () => Clic(form, "exportMIAOToolStripMenuItem_Click")));
			Assert.Equal(strPasDeMurs, Repondre(DialogResult.OK, () => Clic(form, "PerformanceénergétiqueToolStripMenuItem_Click")));
			Assert.Equal("Viz'All:" + ResourceLoader.LoadString("IDS_PAS_MODELE_XLS") + "\n", Repondre(DialogResult.OK, () => Clic(form, "menuExportTableur_Click")));

			// The zip and the converter work on the saved project files.
			FormPrincipale.PontTalteNex.ProjetModifie(true);
			form.clientView.CreerUneVueParData(Niveau(), true, 0);
			string strSauver = "Viz'All:" + ResourceLoader.LoadString("IDS_SAVE_PROJET_AVANT") + "\n";
			Assert.Equal(strSauver, Repondre(DialogResult.OK, () => Clic(form, "menuExportZip_Click")));
			Assert.Equal(strSauver, Repondre(DialogResult.OK, () => Clic(form, "importdxfdwgContourExttoolStripMenu_Click")));
			Fermer(form);
		}

		/// <summary>Sets the process's command line, whose first argument Mono's Application.StartupPath is the folder of.</summary>
		[System.Runtime.InteropServices.DllImport("__Internal")]
		private static extern int mono_runtime_set_main_args(int argc, string[] argv);

		/// <summary>
		/// 008 starts Convertisseur.exe from its own folder (Application.StartupPath): the test host's
		/// command line names TalteNex.exe in the tests' folder, where the project reference puts the
		/// converter, as if TalteNex had been started from there.
		/// </summary>
		[Fact]
		public void ImportContourExterieur_LeConvertisseurLanceSurLeNiveauPuisSonContourRelu()
		{
			FormPrincipale form = Ouvrir();
			OuvrirProjet(form);
			VizaPont pont = FormPrincipale.PontTalteNex;
			IntPtr niveau = Niveau();
			form.clientView.CreerUneVueParData(niveau, true, 0);
			// The level's number appears on the converter's command line ("<number> <rel>") and
			// names the N<number>.xml file it answers with.
			int iNumero = pont.GetNumeroData(niveau);
			string strRel = pont.NomFichier(), strFichierN = Path.Combine(Donnees(), "N" + iNumero + ".xml");
			// Written by the watcher thread once it finds the converter's process.
			string strLigne = null;
			// Queued before the click, as the closed menu's unmapping is: handled before the wait.
			bool bAvant = false, bAvantLeConvertisseur = false;

			// What the converter writes when its user has drawn the contour, then closes it.
			Thread utilisateur = new Thread(() =>
			{
				// Polls at most 600 times, 100 ms apart (about one minute), until strLigne is set;
				// the Sleep in the increment clause follows every pass over /proc.
				for (int i = 0; i < 600 && strLigne == null; i++, Thread.Sleep(100))
					foreach (string d in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
					{
						string strCmd = File.Exists(d + "/cmdline") ? File.ReadAllText(d + "/cmdline").Replace('\0', ' ') : "";
						if (!strCmd.Contains("Convertisseur.exe") || !strCmd.Contains(strRel))
							continue;
						// Copies bAvant when the converter is found, recording whether the action
						// queued before the click had already run on the UI thread.
						bAvantLeConvertisseur = bAvant;
						strLigne = strCmd;
						Thread.Sleep(2000);
						// Writes a four-point rectangle from (-1,-1) to (6,5); segment 5 returns
						// to point 1 to close it.
						File.WriteAllText(strFichierN, "<?xml version='1.0' encoding='ISO-8859-1'?>\n<Niveau>\n<LesPoints>\n"
							+ "<Point Numero=\"1\" X=\"-1.000\" Y=\"-1.000\"/>\n<Point Numero=\"2\" X=\"6.000\" Y=\"-1.000\"/>\n<Point Numero=\"3\" X=\"6.000\" Y=\"5.000\"/>\n<Point Numero=\"4\" X=\"-1.000\" Y=\"5.000\"/>\n</LesPoints>\n<LesSegments>\n"
							+ "<Segment Numero=\"1\" NumPt=\"1\" Marqueur=\"1\"/>\n<Segment Numero=\"2\" NumPt=\"2\" Marqueur=\"0\"/>\n<Segment Numero=\"3\" NumPt=\"3\" Marqueur=\"0\"/>\n<Segment Numero=\"4\" NumPt=\"4\" Marqueur=\"0\"/>\n<Segment Numero=\"5\" NumPt=\"1\" Marqueur=\"2\"/>\n</LesSegments>\n</Niveau>\n");
						// Killing the converter, as if its user closed it, lets the menu handler's
						// wait return and read the file.
						Process.GetProcessById(int.Parse(Path.GetFileName(d))).Kill();
					}
			});
			utilisateur.Start();
			Assert.False(pont.ContourExiste(niveau));
			string[] args = Environment.GetCommandLineArgs();
			// Main args now name TalteNex.exe's assembly, so Application.StartupPath is the tests'
			// folder, where the converter sits. The original args are restored in finally.
			mono_runtime_set_main_args(1, new[] { typeof(FormPrincipale).Assembly.Location });
			try
			{
				// Queued before the click, so it runs only if the handler pumps messages before it
				// waits.
				form.BeginInvoke(new Action(() => bAvant = true));
				Repondre(DialogResult.OK, () => Clic(form, "importdxfdwgContourExttoolStripMenu_Click"));
			}
			finally
			{
				mono_runtime_set_main_args(args.Length, args);
			}
			// If the converter is never found, the loop gives up after about a minute, leaving
			// strLigne null, and the next assert fails.
			utilisateur.Join();

			Assert.Contains(iNumero + " " + strRel, strLigne);
			Assert.True(bAvantLeConvertisseur);
			Assert.True(pont.ContourExiste(niveau));
			Fermer(form);
		}
	}
}
