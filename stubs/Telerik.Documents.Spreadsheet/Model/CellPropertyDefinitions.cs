// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.CellPropertyDefinitions (Telerik Document
// Processing): the cell properties that Worksheet.GetUsedCellRange can look at.
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public static class CellPropertyDefinitions
    {
        /// <summary>The cell's value.</summary>
        public static readonly IPropertyDefinition ValueProperty = new DefinitionPropriete("Value");

        private sealed class DefinitionPropriete : IPropertyDefinition
        {
            internal DefinitionPropriete(string strNom)
            {
                Name = strNom;
            }

            public string Name { get; }
        }
    }
}
