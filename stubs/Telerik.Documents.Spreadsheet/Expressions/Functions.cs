// Stand-in for the namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions (Telerik Document
// Processing). ExportXls imports it but calls none of its types; formulas are NPOI's.
namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    internal static class EspaceDeNoms
    {
    }
}
