// Stand-in for Telerik.Windows.Documents.Spreadsheet.Utilities.SpreadsheetDefaults (Telerik Document
// Processing): the size of a worksheet, here the limits of the .xlsx format that NPOI writes.
using NPOI.SS;

namespace Telerik.Windows.Documents.Spreadsheet.Utilities
{
    public static class SpreadsheetDefaults
    {
        /// <summary>Number of rows of a worksheet (1048576).</summary>
        public static readonly int MaxRowCount = SpreadsheetVersion.EXCEL2007.MaxRows;

        /// <summary>Number of columns of a worksheet (16384).</summary>
        public static readonly int MaxColumnCount = SpreadsheetVersion.EXCEL2007.MaxColumns;
    }
}
