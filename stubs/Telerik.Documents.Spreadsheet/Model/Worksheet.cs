// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.Worksheet, Cells, RowCollection and RowSelection
// (Telerik Document Processing): a worksheet held by an NPOI XSSFSheet.
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Telerik.Windows.Documents.Spreadsheet.Model.Comments;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Worksheet
    {
        private readonly XSSFSheet m_xssfFeuille;

        internal Worksheet(Workbook classeur, XSSFSheet xssfFeuille)
        {
            Classeur = classeur;
            m_xssfFeuille = xssfFeuille;
            Cells = new Cells(this);
            Rows = new RowCollection(this);
            Notes = new SpreadsheetNoteCollection(this);
        }

        internal Workbook Classeur { get; }

        public Cells Cells { get; }

        public RowCollection Rows { get; }

        public SpreadsheetNoteCollection Notes { get; }

        internal XSSFSheet FeuilleXssf => m_xssfFeuille;

        internal int IndexFeuille => Classeur.ClasseurXssf.GetSheetIndex(m_xssfFeuille);

        /// <summary>
        /// Every cell whose value (the text it shows, a formula's result) contains FindWhat, without
        /// case. Cells come row by row from StartCell to the end of the sheet, then from
        /// the top of the sheet back to StartCell.
        /// </summary>
        public IEnumerable<FindResult> FindAll(FindOptions findOptions)
        {
            CellIndex indexDepart = findOptions.StartCell?.CellIndex ?? new CellIndex(0, 0);
            string strCherche = findOptions.FindWhat ?? "";
            List<FindResult> listApres = new List<FindResult>();
            List<FindResult> listAvant = new List<FindResult>();
            foreach (ICell cellule in CellulesParLignes())
            {
                string strTexte = TexteAffiche(cellule);
                if (strTexte.IndexOf(strCherche, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    continue;
                }
                FindResult resultat = new FindResult(new WorksheetCellIndex(this, cellule.RowIndex, cellule.ColumnIndex), strTexte);
                bool bApres = cellule.RowIndex > indexDepart.RowIndex || (cellule.RowIndex == indexDepart.RowIndex && cellule.ColumnIndex >= indexDepart.ColumnIndex);
                (bApres ? listApres : listAvant).Add(resultat);
            }
            return listApres.Concat(listAvant).ToList();
        }

        /// <summary>
        /// The smallest range holding every cell that has one of the given properties (for
        /// CellPropertyDefinitions.ValueProperty: a value). An empty sheet gives A1.
        /// </summary>
        public CellRange GetUsedCellRange(IEnumerable<IPropertyDefinition> propertyDefinitions)
        {
            bool bValeurSeule = propertyDefinitions != null && propertyDefinitions.All(p => p == CellPropertyDefinitions.ValueProperty);
            int iLigneMin = int.MaxValue, iColonneMin = int.MaxValue, iLigneMax = 0, iColonneMax = 0;
            foreach (ICell cellule in CellulesParLignes())
            {
                if (bValeurSeule && ConvertisseurValeur.Lire(cellule).ValueType == CellValueType.Empty)
                {
                    continue;
                }
                iLigneMin = Math.Min(iLigneMin, cellule.RowIndex);
                iColonneMin = Math.Min(iColonneMin, cellule.ColumnIndex);
                iLigneMax = Math.Max(iLigneMax, cellule.RowIndex);
                iColonneMax = Math.Max(iColonneMax, cellule.ColumnIndex);
            }
            if (iLigneMin == int.MaxValue)
            {
                return new CellRange(0, 0, 0, 0);
            }
            return new CellRange(iLigneMin, iColonneMin, iLigneMax, iColonneMax);
        }

        internal IEnumerable<ICell> CellulesParLignes()
        {
            if (m_xssfFeuille.PhysicalNumberOfRows == 0)
            {
                yield break;
            }
            for (int iLigne = m_xssfFeuille.FirstRowNum; iLigne <= m_xssfFeuille.LastRowNum; iLigne++)
            {
                IRow ligne = m_xssfFeuille.GetRow(iLigne);
                if (ligne == null)
                {
                    continue;
                }
                foreach (ICell cellule in ligne.Cells.OrderBy(c => c.ColumnIndex).ToList())
                {
                    yield return cellule;
                }
            }
        }

        /// <summary>The text a cell shows: a formula's result, a number in its format.</summary>
        internal string TexteAffiche(ICell cellule)
        {
            ICellValue valeur = ConvertisseurValeur.Lire(cellule);
            if (valeur is FormulaCellValue formule)
            {
                valeur = formule.m_valeurResultat;
            }
            return valeur.GetValueAsString(FormatCellule(cellule.RowIndex, cellule.ColumnIndex));
        }

        internal ICell GetCellule(int iLigne, int iColonne, bool bCreer)
        {
            IRow ligne = m_xssfFeuille.GetRow(iLigne);
            if (ligne == null)
            {
                if (!bCreer)
                {
                    return null;
                }
                ligne = m_xssfFeuille.CreateRow(iLigne);
            }
            ICell cellule = ligne.GetCell(iColonne);
            if (cellule == null && bCreer)
            {
                // A new cell takes the style its row or column gives, as in Excel.
                ICellStyle style = StyleCellule(iLigne, iColonne);
                cellule = ligne.CreateCell(iColonne);
                if (style != null && style.Index != 0)
                {
                    cellule.CellStyle = style;
                }
            }
            return cellule;
        }

        /// <summary>The style of a cell, or of its row or column where the cell does not exist.</summary>
        internal ICellStyle StyleCellule(int iLigne, int iColonne)
        {
            IRow ligne = m_xssfFeuille.GetRow(iLigne);
            ICell cellule = ligne?.GetCell(iColonne);
            if (cellule != null)
            {
                return cellule.CellStyle;
            }
            if (ligne != null && ligne.RowStyle != null)
            {
                return ligne.RowStyle;
            }
            return m_xssfFeuille.GetColumnStyle(iColonne) ?? Classeur.ClasseurXssf.GetCellStyleAt(0);
        }

        internal CellValueFormat FormatCellule(int iLigne, int iColonne)
        {
            ICellStyle style = StyleCellule(iLigne, iColonne);
            if (style == null)
            {
                return CellValueFormat.GeneralFormat;
            }
            return new CellValueFormat(style.DataFormat, style.GetDataFormatString());
        }

        /// <summary>Removes an empty cell that has the default style, and then its row if it is left empty.</summary>
        internal void NettoyerCellule(ICell cellule)
        {
            if (cellule.CellType != CellType.Blank || cellule.CellStyle.Index != 0 || cellule.CellComment != null)
            {
                return;
            }
            IRow ligne = cellule.Row;
            ligne.RemoveCell(cellule);
            if (ligne.PhysicalNumberOfCells == 0 && ligne.RowStyle == null && !HauteurPersonnalisee(ligne))
            {
                m_xssfFeuille.RemoveRow(ligne);
            }
        }

        /// <summary>True where the row's height was set (NPOI's XSSFRow.HasCustomHeight is not written).</summary>
        internal static bool HauteurPersonnalisee(IRow ligne)
        {
            return ((XSSFRow)ligne).GetCTRow().customHeight;
        }

        /// <summary>The last row that holds a cell or a note, or -1.</summary>
        internal int DerniereLigne()
        {
            int iDerniere = m_xssfFeuille.PhysicalNumberOfRows > 0 ? m_xssfFeuille.LastRowNum : -1;
            foreach (var note in m_xssfFeuille.GetCellComments().Keys)
            {
                iDerniere = Math.Max(iDerniere, note.Row);
            }
            return iDerniere;
        }
    }

    /// <summary>
    /// Worksheet.Cells: selections of one cell or of a range.
    /// </summary>
    public class Cells
    {
        private readonly Worksheet m_feuille;

        internal Cells(Worksheet feuille)
        {
            m_feuille = feuille;
        }

        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(m_feuille, new CellRange(rowIndex, columnIndex, rowIndex, columnIndex));

        public CellSelection this[CellIndex cellIndex] => new CellSelection(m_feuille, new CellRange(cellIndex, cellIndex));

        public CellSelection this[CellRange cellRange] => new CellSelection(m_feuille, cellRange);
    }

    /// <summary>
    /// Worksheet.Rows: insertion and removal of whole rows, moving what lies below.
    /// </summary>
    public class RowCollection
    {
        private readonly Worksheet m_feuille;

        internal RowCollection(Worksheet feuille)
        {
            m_feuille = feuille;
        }

        public RowSelection this[int index] => new RowSelection(m_feuille, index);

        /// <summary>False when inserting itemCount rows at index would push cells past the last row of the sheet.</summary>
        public bool CanInsert(int index, int itemCount)
        {
            if (index < 0 || itemCount < 0 || index >= SpreadsheetDefaults.MaxRowCount)
            {
                return false;
            }
            int iDerniere = m_feuille.DerniereLigne();
            return iDerniere < index || iDerniere + itemCount < SpreadsheetDefaults.MaxRowCount;
        }
    }

    /// <summary>
    /// One row of a worksheet, from Worksheet.Rows[index].
    /// </summary>
    public class RowSelection
    {
        private readonly Worksheet m_feuille;
        private readonly int m_iLigne;

        internal RowSelection(Worksheet feuille, int iLigne)
        {
            m_feuille = feuille;
            m_iLigne = iLigne;
        }

        /// <summary>
        /// Inserts an empty row here; the rows below move down with their notes, merged cells and the
        /// formulas that point at them. Returns false when the sheet has no room.
        /// </summary>
        public bool Insert()
        {
            if (!m_feuille.Rows.CanInsert(m_iLigne, 1))
            {
                return false;
            }
            int iDerniere = m_feuille.DerniereLigne();
            if (iDerniere >= m_iLigne)
            {
                m_feuille.FeuilleXssf.ShiftRows(m_iLigne, iDerniere, 1, true, false);
            }
            return true;
        }

        /// <summary>
        /// Removes this row with its notes and merged cells; the rows below move up.
        /// </summary>
        public void Remove()
        {
            XSSFSheet xssfFeuille = m_feuille.FeuilleXssf;
            foreach (var adresse in xssfFeuille.GetCellComments().Keys.Where(a => a.Row == m_iLigne).ToList())
            {
                ((XSSFCell)m_feuille.GetCellule(adresse.Row, adresse.Column, true)).RemoveCellComment();
            }
            List<int> listFusions = new List<int>();
            for (int i = 0; i < xssfFeuille.NumMergedRegions; i++)
            {
                var zone = xssfFeuille.GetMergedRegion(i);
                if (zone.FirstRow == m_iLigne && zone.LastRow == m_iLigne)
                {
                    listFusions.Add(i);
                }
            }
            if (listFusions.Count > 0)
            {
                xssfFeuille.RemoveMergedRegions(listFusions);
            }
            IRow ligne = xssfFeuille.GetRow(m_iLigne);
            if (ligne != null)
            {
                xssfFeuille.RemoveRow(ligne);
            }
            int iDerniere = m_feuille.DerniereLigne();
            if (iDerniere > m_iLigne)
            {
                xssfFeuille.ShiftRows(m_iLigne + 1, iDerniere, -1, true, false);
            }
        }
    }
}
