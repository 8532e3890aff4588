// Stand-in for WorksheetFragment, PasteOptions, PasteType and the CanPaste answer of
// Telerik.Windows.Documents.Spreadsheet.Model (Telerik Document Processing): a copy of cells (values,
// formulas, styles, row heights, merged cells) taken by CellSelection.Copy and written by Paste.
using System.Collections.Generic;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>What a paste writes: everything (values, formulas and formats).</summary>
    public enum PasteType
    {
        All,
    }

    public class PasteOptions
    {
        /// <summary>skipBlanks: empty cells of the copy leave the target cells as they are.</summary>
        public PasteOptions(PasteType pasteType, bool skipBlanks)
        {
            PasteType = pasteType;
            SkipBlanks = skipBlanks;
        }

        public PasteType PasteType { get; }

        public bool SkipBlanks { get; }
    }

    /// <summary>Answer of CellSelection.CanPaste.</summary>
    public class CanPasteResult
    {
        internal CanPasteResult(bool bSucces)
        {
            Success = bSucces;
        }

        public bool Success { get; }
    }

    /// <summary>
    /// Cells copied from a worksheet, as they were when copied.
    /// </summary>
    public class WorksheetFragment
    {
        internal WorksheetFragment(Worksheet feuilleSource, CellRange zoneSource)
        {
            m_feuilleSource = feuilleSource;
            m_zoneSource = zoneSource;
        }

        internal readonly Worksheet m_feuilleSource;
        // The range as copied, whole rows included; only existing rows and cells are kept.
        internal readonly CellRange m_zoneSource;
        internal readonly List<CelluleCopiee> m_listCellules = new List<CelluleCopiee>();
        // Row offset from the top of the copy, and the row's height in twips where it was set.
        internal readonly Dictionary<int, short> m_mapHauteursLignes = new Dictionary<int, short>();
        // Merged regions lying wholly inside the copy, relative to its top left cell.
        internal readonly List<CellRangeAddress> m_listFusions = new List<CellRangeAddress>();

        internal class CelluleCopiee
        {
            internal int m_iDecalageLigne;
            internal int m_iDecalageColonne;
            internal ICellValue m_valeur;
            internal ICellStyle m_style;
        }
    }
}
