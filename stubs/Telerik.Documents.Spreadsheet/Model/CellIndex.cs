// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.CellIndex, CellRange and WorksheetCellIndex
// (Telerik Document Processing): 0-based cell positions and rectangles of a worksheet.
using System;
using Telerik.Windows.Documents.Spreadsheet.Utilities;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>
    /// A 0-based row and column. Two indexes with the same row and column are equal (also with ==).
    /// </summary>
    public class CellIndex : IEquatable<CellIndex>
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }

        public bool Equals(CellIndex other) => !(other is null) && other.RowIndex == RowIndex && other.ColumnIndex == ColumnIndex;

        public override bool Equals(object obj) => Equals(obj as CellIndex);

        public override int GetHashCode() => RowIndex * 16384 + ColumnIndex;

        public static bool operator ==(CellIndex a, CellIndex b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(CellIndex a, CellIndex b) => !(a == b);

        public override string ToString() => "R" + (RowIndex + 1) + "C" + (ColumnIndex + 1);
    }

    /// <summary>
    /// The rectangle from FromIndex to ToIndex, both included.
    /// </summary>
    public class CellRange
    {
        public CellRange(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex)
            : this(new CellIndex(fromRowIndex, fromColumnIndex), new CellIndex(toRowIndex, toColumnIndex))
        {
        }

        public CellRange(CellIndex fromIndex, CellIndex toIndex)
        {
            // The corners may come in any order.
            FromIndex = new CellIndex(Math.Min(fromIndex.RowIndex, toIndex.RowIndex), Math.Min(fromIndex.ColumnIndex, toIndex.ColumnIndex));
            ToIndex = new CellIndex(Math.Max(fromIndex.RowIndex, toIndex.RowIndex), Math.Max(fromIndex.ColumnIndex, toIndex.ColumnIndex));
        }

        public CellIndex FromIndex { get; }

        public CellIndex ToIndex { get; }

        internal int NbLignes => ToIndex.RowIndex - FromIndex.RowIndex + 1;

        internal int NbColonnes => ToIndex.ColumnIndex - FromIndex.ColumnIndex + 1;

        /// <summary>Whole rows fromRowIndex to toRowIndex, every column.</summary>
        public static CellRange FromRowRange(int fromRowIndex, int toRowIndex)
        {
            return new CellRange(fromRowIndex, 0, toRowIndex, SpreadsheetDefaults.MaxColumnCount - 1);
        }

        /// <summary>The last column of this range, over the same rows.</summary>
        public CellRange GetLastColumn()
        {
            return new CellRange(FromIndex.RowIndex, ToIndex.ColumnIndex, ToIndex.RowIndex, ToIndex.ColumnIndex);
        }

        internal bool Contient(int iLigne, int iColonne)
        {
            return iLigne >= FromIndex.RowIndex && iLigne <= ToIndex.RowIndex && iColonne >= FromIndex.ColumnIndex && iColonne <= ToIndex.ColumnIndex;
        }
    }

    /// <summary>
    /// A cell of a given worksheet.
    /// </summary>
    public class WorksheetCellIndex
    {
        public WorksheetCellIndex(Worksheet worksheet, CellIndex cellIndex)
        {
            Worksheet = worksheet;
            CellIndex = cellIndex;
        }

        public WorksheetCellIndex(Worksheet worksheet, int rowIndex, int columnIndex)
            : this(worksheet, new CellIndex(rowIndex, columnIndex))
        {
        }

        public Worksheet Worksheet { get; }

        public CellIndex CellIndex { get; }
    }
}
