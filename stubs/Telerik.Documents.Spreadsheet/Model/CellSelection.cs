// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.CellSelection (Telerik Document Processing): one cell
// or a range of a worksheet, whose value, number format and borders are read and written through NPOI, and
// which can be copied and pasted.
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Model.Styles;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class CellSelection
    {
        private readonly Worksheet m_feuille;
        private readonly CellRange m_zone;

        internal CellSelection(Worksheet feuille, CellRange zone)
        {
            m_feuille = feuille;
            m_zone = zone;
        }

        private int LignePremiere => m_zone.FromIndex.RowIndex;

        private int ColonnePremiere => m_zone.FromIndex.ColumnIndex;

        /// <summary>The value of the first cell; an empty value where the cell does not exist.</summary>
        public RangePropertyValue<ICellValue> GetValue()
        {
            return new RangePropertyValue<ICellValue>(ConvertisseurValeur.Lire(m_feuille.GetCellule(LignePremiere, ColonnePremiere, false)));
        }

        /// <summary>The number format of the first cell.</summary>
        public RangePropertyValue<CellValueFormat> GetFormat()
        {
            return new RangePropertyValue<CellValueFormat>(m_feuille.FormatCellule(LignePremiere, ColonnePremiere));
        }

        /// <summary>Writes the number in every cell of the selection, keeping their formats.</summary>
        public void SetValue(double value)
        {
            SetValue(new NumberCellValue(value));
        }

        /// <summary>
        /// Writes the text as typed in every cell: "" empties it, "=..." is a formula, a number in the
        /// current culture becomes a number (unless the cell's format is text), anything else is text.
        /// </summary>
        public void SetValue(string value)
        {
            foreach (CellIndex index in Indexes())
            {
                Ecrire(index, ConvertisseurValeur.Analyser(value, m_feuille.FormatCellule(index.RowIndex, index.ColumnIndex)));
            }
        }

        public void SetValue(ICellValue value)
        {
            foreach (CellIndex index in Indexes())
            {
                Ecrire(index, value ?? EmptyCellValue.EmptyValue);
            }
        }

        private void Ecrire(CellIndex index, ICellValue valeur)
        {
            if (valeur.ValueType == CellValueType.Empty && m_feuille.GetCellule(index.RowIndex, index.ColumnIndex, false) == null)
            {
                return;
            }
            ICell cellule = m_feuille.GetCellule(index.RowIndex, index.ColumnIndex, true);
            ConvertisseurValeur.Ecrire(cellule, valeur);
            m_feuille.NettoyerCellule(cellule);
        }

        /// <summary>
        /// The cells of the selection, where it covers existing rows and cells only when it spans whole
        /// rows or columns (a single cell is always given).
        /// </summary>
        private IEnumerable<CellIndex> Indexes()
        {
            if (m_zone.NbLignes == 1 && m_zone.NbColonnes == 1)
            {
                return new[] { m_zone.FromIndex };
            }
            if (m_zone.NbLignes * (long)m_zone.NbColonnes <= 65536)
            {
                return Enumerable.Range(LignePremiere, m_zone.NbLignes).SelectMany(l => Enumerable.Range(ColonnePremiere, m_zone.NbColonnes).Select(c => new CellIndex(l, c))).ToList();
            }
            return m_feuille.CellulesParLignes().Where(c => m_zone.Contient(c.RowIndex, c.ColumnIndex)).Select(c => new CellIndex(c.RowIndex, c.ColumnIndex)).ToList();
        }

        /// <summary>The borders of the first cell.</summary>
        public CellBorders GetBorders()
        {
            ICellStyle style = m_feuille.StyleCellule(LignePremiere, ColonnePremiere);
            return new CellBorders(
                new CellBorder((CellBorderStyle)style.BorderLeft, null),
                new CellBorder((CellBorderStyle)style.BorderTop, null),
                new CellBorder((CellBorderStyle)style.BorderRight, null),
                new CellBorder((CellBorderStyle)style.BorderBottom, null));
        }

        /// <summary>
        /// Gives every cell of the selection these border styles, through a style of the workbook that
        /// differs only there (NPOI shares styles between cells). Colours stay as the cells have them.
        /// </summary>
        public void SetBorders(CellBorders borders)
        {
            foreach (CellIndex index in Indexes())
            {
                ICellStyle style = m_feuille.StyleCellule(index.RowIndex, index.ColumnIndex);
                Dictionary<string, object> mapProprietes = new Dictionary<string, object>();
                AjouterBordure(mapProprietes, CellUtil.BORDER_LEFT, style.BorderLeft, borders.Left);
                AjouterBordure(mapProprietes, CellUtil.BORDER_TOP, style.BorderTop, borders.Top);
                AjouterBordure(mapProprietes, CellUtil.BORDER_RIGHT, style.BorderRight, borders.Right);
                AjouterBordure(mapProprietes, CellUtil.BORDER_BOTTOM, style.BorderBottom, borders.Bottom);
                if (mapProprietes.Count > 0)
                {
                    CellUtil.SetCellStyleProperties(m_feuille.GetCellule(index.RowIndex, index.ColumnIndex, true), mapProprietes);
                }
            }
        }

        private static void AjouterBordure(Dictionary<string, object> mapProprietes, string strPropriete, BorderStyle styleActuel, CellBorder bordure)
        {
            if (bordure != null && (BorderStyle)bordure.Style != styleActuel)
            {
                mapProprietes[strPropriete] = (BorderStyle)bordure.Style;
            }
        }

        /// <summary>Copies the existing cells of the selection, with their values, formulas and styles.</summary>
        public WorksheetFragment Copy()
        {
            WorksheetFragment fragment = new WorksheetFragment(m_feuille, m_zone);
            XSSFSheet xssfFeuille = m_feuille.FeuilleXssf;
            foreach (ICell cellule in m_feuille.CellulesParLignes().Where(c => m_zone.Contient(c.RowIndex, c.ColumnIndex)))
            {
                fragment.m_listCellules.Add(new WorksheetFragment.CelluleCopiee
                {
                    m_iDecalageLigne = cellule.RowIndex - LignePremiere,
                    m_iDecalageColonne = cellule.ColumnIndex - ColonnePremiere,
                    m_valeur = ConvertisseurValeur.Lire(cellule),
                    m_style = cellule.CellStyle,
                });
            }
            for (int iLigne = LignePremiere; iLigne <= m_zone.ToIndex.RowIndex && iLigne <= xssfFeuille.LastRowNum; iLigne++)
            {
                IRow ligne = xssfFeuille.GetRow(iLigne);
                if (ligne != null && Worksheet.HauteurPersonnalisee(ligne))
                {
                    fragment.m_mapHauteursLignes[iLigne - LignePremiere] = ligne.Height;
                }
            }
            foreach (CellRangeAddress fusion in xssfFeuille.MergedRegions)
            {
                if (m_zone.Contient(fusion.FirstRow, fusion.FirstColumn) && m_zone.Contient(fusion.LastRow, fusion.LastColumn))
                {
                    fragment.m_listFusions.Add(new CellRangeAddress(fusion.FirstRow - LignePremiere, fusion.LastRow - LignePremiere, fusion.FirstColumn - ColonnePremiere, fusion.LastColumn - ColonnePremiere));
                }
            }
            return fragment;
        }

        /// <summary>Succeeds when the copy, put at the top left cell of the selection, fits in the sheet.</summary>
        public CanPasteResult CanPaste(WorksheetFragment fragment)
        {
            if (fragment == null)
            {
                return new CanPasteResult(false);
            }
            bool bLignesOk = LignePremiere + fragment.m_zoneSource.NbLignes <= SpreadsheetDefaults.MaxRowCount;
            bool bColonnesOk = ColonnePremiere + fragment.m_zoneSource.NbColonnes <= SpreadsheetDefaults.MaxColumnCount;
            return new CanPasteResult(bLignesOk && bColonnesOk);
        }

        /// <summary>
        /// Writes the copy from the top left cell of the selection: values, formulas (their relative
        /// references moved by the distance of the paste), styles, row heights and merged cells. Cells of
        /// the target area that are empty in the copy are emptied, unless options.SkipBlanks.
        /// </summary>
        public void Paste(WorksheetFragment fragment, PasteOptions options)
        {
            XSSFSheet xssfFeuille = m_feuille.FeuilleXssf;
            XSSFWorkbook xssfClasseur = m_feuille.Classeur.ClasseurXssf;
            bool bMemeClasseur = fragment.m_feuilleSource.Classeur == m_feuille.Classeur;
            int iDeltaLignes = LignePremiere - fragment.m_zoneSource.FromIndex.RowIndex;
            int iDeltaColonnes = ColonnePremiere - fragment.m_zoneSource.FromIndex.ColumnIndex;
            CellRange zoneCible = new CellRange(LignePremiere, ColonnePremiere, LignePremiere + fragment.m_zoneSource.NbLignes - 1, ColonnePremiere + fragment.m_zoneSource.NbColonnes - 1);

            if (options == null || !options.SkipBlanks)
            {
                HashSet<CellIndex> setCopiees = new HashSet<CellIndex>(fragment.m_listCellules.Select(c => new CellIndex(LignePremiere + c.m_iDecalageLigne, ColonnePremiere + c.m_iDecalageColonne)));
                foreach (ICell cellule in m_feuille.CellulesParLignes().Where(c => zoneCible.Contient(c.RowIndex, c.ColumnIndex)).ToList())
                {
                    if (!setCopiees.Contains(new CellIndex(cellule.RowIndex, cellule.ColumnIndex)))
                    {
                        cellule.Row.RemoveCell(cellule);
                    }
                }
            }
            foreach (WorksheetFragment.CelluleCopiee copie in fragment.m_listCellules)
            {
                if (options != null && options.SkipBlanks && copie.m_valeur.ValueType == CellValueType.Empty)
                {
                    continue;
                }
                ICell cellule = m_feuille.GetCellule(LignePremiere + copie.m_iDecalageLigne, ColonnePremiere + copie.m_iDecalageColonne, true);
                if (bMemeClasseur)
                {
                    cellule.CellStyle = copie.m_style;
                }
                else
                {
                    ICellStyle style = xssfClasseur.CreateCellStyle();
                    style.CloneStyleFrom(copie.m_style);
                    cellule.CellStyle = style;
                }
                ICellValue valeur = copie.m_valeur;
                if (valeur is FormulaCellValue formule)
                {
                    valeur = new FormulaCellValue(DecaleurFormule.Decaler(xssfClasseur, m_feuille.IndexFeuille, formule.Value, iDeltaLignes, iDeltaColonnes), formule.m_valeurResultat);
                }
                ConvertisseurValeur.Ecrire(cellule, valeur);
            }
            foreach (KeyValuePair<int, short> hauteur in fragment.m_mapHauteursLignes)
            {
                IRow ligne = xssfFeuille.GetRow(LignePremiere + hauteur.Key) ?? xssfFeuille.CreateRow(LignePremiere + hauteur.Key);
                ligne.Height = hauteur.Value;
            }
            foreach (CellRangeAddress fusion in fragment.m_listFusions)
            {
                CellRangeAddress fusionCible = new CellRangeAddress(fusion.FirstRow + LignePremiere, fusion.LastRow + LignePremiere, fusion.FirstColumn + ColonnePremiere, fusion.LastColumn + ColonnePremiere);
                if (!xssfFeuille.MergedRegions.Any(f => f.Intersects(fusionCible)))
                {
                    xssfFeuille.AddMergedRegion(fusionCible);
                }
            }
        }
    }
}
