// Stand-in for Telerik.Windows.Documents.Spreadsheet.FormatProviders.IWorkbookFormatProvider (Telerik Document
// Processing): reads a workbook from a stream and writes it to one.
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        Workbook Import(Stream input);

        void Export(Workbook workbook, Stream output);
    }
}
