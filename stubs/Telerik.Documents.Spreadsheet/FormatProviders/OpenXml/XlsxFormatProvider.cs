// Stand-in for Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx.XlsxFormatProvider (Telerik
// Document Processing): Office Open XML workbooks read and written by NPOI. NPOI keeps the parts it does not
// read, so a workbook read from an .xlsm keeps its macros.
using System;
using System.IO;
using NPOI.XSSF.UserModel;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml
{
    /// <summary>
    /// The provider of one kind of workbook (.xlsx or macro-enabled .xlsm).
    /// </summary>
    public abstract class OpenXmlFormatProviderBase : IWorkbookFormatProvider
    {
        internal abstract XSSFWorkbookType TypeClasseur { get; }

        public Workbook Import(Stream input)
        {
            return new Workbook(new XSSFWorkbook(input));
        }

        /// <summary>
        /// Writes the workbook with this provider's content type. Formulas are computed where NPOI can,
        /// and Excel is asked to compute them again on opening. The stream is left open.
        /// </summary>
        public void Export(Workbook workbook, Stream output)
        {
            XSSFWorkbook xssfClasseur = workbook.ClasseurXssf;
            xssfClasseur.WorkbookType = TypeClasseur;
            try
            {
                XSSFFormulaEvaluator.EvaluateAllFormulaCells(xssfClasseur);
            }
            catch (Exception)
            {
                // A function NPOI does not know: Excel computes it on opening.
            }
            xssfClasseur.SetForceFormulaRecalculation(true);
            xssfClasseur.Write(output, true);
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    public class XlsxFormatProvider : OpenXmlFormatProviderBase
    {
        internal override XSSFWorkbookType TypeClasseur => XSSFWorkbookType.XLSX;
    }
}
