// Stand-in for Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm.XlsmFormatProvider (Telerik
// Document Processing): macro-enabled workbooks (.xlsm) read and written by NPOI, which keeps their
// xl/vbaProject.bin part as it was read.
using NPOI.XSSF.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsm
{
    public class XlsmFormatProvider : OpenXmlFormatProviderBase
    {
        internal override XSSFWorkbookType TypeClasseur => XSSFWorkbookType.XLSM;
    }
}
