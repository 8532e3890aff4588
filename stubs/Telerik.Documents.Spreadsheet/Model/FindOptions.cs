// Stand-in for the search types of Telerik.Windows.Documents.Spreadsheet.Model (Telerik Document Processing):
// FindOptions, FindResult and their enums, used by Worksheet.FindAll.
namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>Order of the search.</summary>
    public enum FindBy
    {
        Rows,
    }

    /// <summary>What is searched: the values the cells show.</summary>
    public enum FindInContentType
    {
        Values,
    }

    /// <summary>How far the search goes.</summary>
    public enum FindWithin
    {
        Sheet,
    }

    public class FindOptions
    {
        public WorksheetCellIndex StartCell { get; set; }

        public FindBy FindBy { get; set; }

        public FindInContentType FindIn { get; set; }

        public string FindWhat { get; set; }

        public FindWithin FindWithin { get; set; }
    }

    public class FindResult
    {
        internal FindResult(WorksheetCellIndex foundCell, string resultValue)
        {
            FoundCell = foundCell;
            ResultValue = resultValue;
        }

        public WorksheetCellIndex FoundCell { get; }

        /// <summary>The text of the found cell, as searched.</summary>
        public string ResultValue { get; }
    }
}
