/*
 * Builds a project through VizaPont, exports one level of it with ExportXls into an xlsx filled
 * from a template, and reads the result back with NPOI. Each test gets its own bridge, a random
 * temporary folder and the culture found at its start. The constructor makes the folder and hands
 * the bridge to VizaExt.Main. Dispose puts the culture back, closes the project and deletes the
 * folder with all the files written there. The template marks A1 with a note naming the room table
 * row. That single row is copied once per room, or merged into one row when the cell's note asks
 * for an average.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using VizaExt.Export;
using VizaLien;
using Xunit;

// The engine behind VizaPont is one native state: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VizaExt.Tests
{
    public class ExportXlsTests : IDisposable
    {
        /// <summary>
        /// A new bridge for each test instance, since xUnit creates one instance per test.
        /// </summary>
        private readonly VizaPont m_pont = new VizaPont();
        private readonly string m_strDossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Read when the instance is built, before a test changes the culture, so Dispose can
        /// restore it.
        /// </summary>
        private readonly CultureInfo m_cultureAvant = Thread.CurrentThread.CurrentCulture;

        public ExportXlsTests()
        {
            Directory.CreateDirectory(m_strDossier);
            // As FormPrincipale shares its bridge with VizaExt.
            VizaExt.Main.PontTalteNex = m_pont;
        }

        public void Dispose()
        {
            // Both tests set CurrentCulture, so it is put back before the next test.
            Thread.CurrentThread.CurrentCulture = m_cultureAvant;
            m_pont.FermerProjet(true);
            Directory.Delete(m_strDossier, true);
        }

        // A project "Maison" whose level RDC holds two rooms, as the project tree adds them.
        private IntPtr NiveauAvecDeuxPieces()
        {
            // The project is saved under the temporary folder, so Dispose's delete removes it too.
            m_pont.NouveauProjet(Path.Combine(m_strDossier, "Maison.rel"), "Relevé", "RDC", "Bâtiment A", "Site du Lac");
            // The new project's RDC level is the first NIVEAU listed under IntPtr.Zero.
            IntPtr niveau = m_pont.GetListeItems(VizaPont.enumTypeObjet.NIVEAU, IntPtr.Zero)[0];
            // The last argument is what the export writes for #HAUTEUR_PLAFOND#; 2.5 comes back as
            // "2.500 m".
            m_pont.AjouterElement(niveau, "Cuisine", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 2.5);
            m_pont.AjouterElement(niveau, "Séjour", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 2.75);
            return niveau;
        }

        // A template whose A1 note names a room table at row 3, with a general marker above it and
        // a last line below it.
        private string EcrireModele()
        {
            string strModele = Path.Combine(m_strDossier, "Modele.xlsx");
            XSSFWorkbook classeur = new XSSFWorkbook();
            ISheet feuille = classeur.CreateSheet("Pieces");
            ICell a1 = feuille.CreateRow(0).CreateCell(0);
            a1.SetCellValue("Relevé");
            IClientAnchor ancre = classeur.GetCreationHelper().CreateClientAnchor();
            IComment note = feuille.CreateDrawingPatriarch().CreateCellComment(ancre);
            // "PIECE(3)" points at row 3 counted from 1, that is row index 2, the line built
            // below.
            note.String = new XSSFRichTextString("PIECE(3)");
            a1.CellComment = note;
            // This #NOM# lies outside the table, so it gets the project's name, "Maison", at index
            // 1.
            feuille.CreateRow(1).CreateCell(0).SetCellValue("#NOM#");
            IRow ligne = feuille.CreateRow(2);
            ligne.CreateCell(0).SetCellValue("#NOM#");
            ligne.CreateCell(1).SetCellValue("#HAUTEUR_PLAFOND# m");
            // With two rooms the table takes indexes 2 and 3, so "Fin" moves down to index 4.
            feuille.CreateRow(3).CreateCell(0).SetCellValue("Fin");
            using (FileStream flux = new FileStream(strModele, FileMode.Create))
            {
                classeur.Write(flux);
            }
            return strModele;
        }

        private static string Texte(ISheet feuille, int iLigne, int iColonne)
        {
            // Gives null when the row or the cell is missing, rather than throwing.
            return feuille.GetRow(iLigne)?.GetCell(iColonne)?.ToString();
        }

        [Fact]
        public void Exporter_FillsTheMarkersWithARowPerRoomAndTheSeparatorOfZ99()
        {
            // Z99 shows 1.5 with a point in this culture, against the export's default comma.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            IntPtr niveau = NiveauAvecDeuxPieces();
            string strSortie = Path.Combine(m_strDossier, "Export.xlsx");
            int iNbProgressions = 0;
            // The last argument counts each progress call; the other arguments keep their default
            // settings.
            ExportXls export = new ExportXls(niveau, 0, false, false, "", false, false, s => ++iNbProgressions);

            Assert.True(export.Exporter(EcrireModele(), strSortie, false));

            using (FileStream flux = new FileStream(strSortie, FileMode.Open, FileAccess.Read))
            {
                ISheet feuille = new XSSFWorkbook(flux).GetSheetAt(0);
                // The A1 note that drove the export is removed from the output.
                Assert.Null(feuille.GetCellComment(new NPOI.SS.Util.CellAddress(0, 0)));
                Assert.Equal("Maison", Texte(feuille, 1, 0));
                Assert.Equal("Cuisine", Texte(feuille, 2, 0));
                // Under the invariant culture, the height is written with a point and three
                // decimals.
                Assert.Equal("2.500 m", Texte(feuille, 2, 1));
                Assert.Equal("Séjour", Texte(feuille, 3, 0));
                Assert.Equal("2.750 m", Texte(feuille, 3, 1));
                Assert.Equal("Fin", Texte(feuille, 4, 0));
            }
            // 3 steps per sheet and 3 outside the sheets.
            Assert.Equal(6, iNbProgressions);
        }

        [Fact]
        public void Exporter_FiltersAndAveragesTheMergedRowsWithADecimalComma()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            IntPtr niveau = NiveauAvecDeuxPieces();
            m_pont.AjouterElement(niveau, "Cellier", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 6.75);
            m_pont.AjouterElement(niveau, "Cave", VizaPont.enumPiecePredefinie.AUCUN, 1.0, 1.0);
            // One column, averaged and filtered: the cellar is left out and the other three rooms
            // merge into one row, (2.5 + 2.75 + 6.75) / 3.
            string strModele = EcrireModele();
            XSSFWorkbook classeur;
            using (FileStream flux = new FileStream(strModele, FileMode.Open, FileAccess.Read))
            {
                classeur = new XSSFWorkbook(flux);
            }
            ISheet feuille = classeur.GetSheetAt(0);
            // Column B is removed so the table row holds one cell, A3, with the height marker.
            feuille.GetRow(2).RemoveCell(feuille.GetRow(2).GetCell(1));
            ICell cellule = feuille.GetRow(2).GetCell(0);
            cellule.SetCellValue("#HAUTEUR_PLAFOND#");
            IClientAnchor ancre = classeur.GetCreationHelper().CreateClientAnchor();
            // The note is anchored on row index 2, the table row, where the cell it annotates
            // lies.
            ancre.Row1 = 2;
            IComment note = feuille.CreateDrawingPatriarch().CreateCellComment(ancre);
            // "moy" averages the merged rows, and ">2" keeps only heights above 2, which drops the
            // 1.0 room.
            note.String = new XSSFRichTextString("moy\n>2");
            cellule.CellComment = note;
            using (FileStream flux = new FileStream(strModele, FileMode.Create))
            {
                classeur.Write(flux);
            }
            string strSortie = Path.Combine(m_strDossier, "Export.xlsx");

            // The progress count is not checked here, so the callback ignores its argument.
            Assert.True(new ExportXls(niveau, 0, false, false, "", false, false, s => 0).Exporter(strModele, strSortie, false));

            using (FileStream flux = new FileStream(strSortie, FileMode.Open, FileAccess.Read))
            {
                feuille = new XSSFWorkbook(flux).GetSheetAt(0);
                // (2.5 + 2.75 + 6.75) / 3 = 12 / 3 = 4.0, checked to three decimals. The merged
                // rooms fill one row, so "Fin" stays at index 3.
                Assert.Equal(4.0, double.Parse(Texte(feuille, 2, 0), CultureInfo.InvariantCulture), 3);
                Assert.Equal("Fin", Texte(feuille, 3, 0));
            }
        }
    }
}
