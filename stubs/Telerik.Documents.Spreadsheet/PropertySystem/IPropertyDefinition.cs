// Stand-in for Telerik.Windows.Documents.Spreadsheet.PropertySystem.IPropertyDefinition (Telerik Document
// Processing): names a cell property, e.g. for Worksheet.GetUsedCellRange.
namespace Telerik.Windows.Documents.Spreadsheet.PropertySystem
{
    public interface IPropertyDefinition
    {
        string Name { get; }
    }
}
