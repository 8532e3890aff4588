// Part of the stand-in for Telerik.Windows.Documents.Spreadsheet.Expressions (Telerik Document Processing):
// moves the relative references of a formula copied to another place, with NPOI's formula parser.
using System;
using NPOI.SS;
using NPOI.SS.Formula;
using NPOI.SS.Formula.PTG;
using NPOI.XSSF.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    internal static class DecaleurFormule
    {
        /// <summary>
        /// Returns strFormule (without '=') as written iDeltaLignes rows and iDeltaColonnes columns further;
        /// absolute references stay. A formula NPOI cannot parse is returned unchanged.
        /// </summary>
        internal static string Decaler(XSSFWorkbook xssfClasseur, int iIndexFeuille, string strFormule, int iDeltaLignes, int iDeltaColonnes)
        {
            if (iDeltaLignes == 0 && iDeltaColonnes == 0)
            {
                return strFormule;
            }
            try
            {
                XSSFEvaluationWorkbook evalClasseur = XSSFEvaluationWorkbook.Create(xssfClasseur);
                Ptg[] ptgs = FormulaParser.Parse(strFormule, evalClasseur, FormulaType.Cell, iIndexFeuille);
                string strNomFeuille = xssfClasseur.GetSheetName(iIndexFeuille);
                SpreadsheetVersion version = SpreadsheetVersion.EXCEL2007;
                if (iDeltaLignes != 0)
                {
                    FormulaShifter.CreateForRowCopy(iIndexFeuille, strNomFeuille, 0, version.LastRowIndex, iDeltaLignes, version).AdjustFormula(ptgs, iIndexFeuille);
                }
                if (iDeltaColonnes != 0)
                {
                    FormulaShifter.CreateForColumnCopy(iIndexFeuille, strNomFeuille, 0, version.LastColumnIndex, iDeltaColonnes, version).AdjustFormula(ptgs, iIndexFeuille);
                }
                return FormulaRenderer.ToFormulaString(evalClasseur, ptgs);
            }
            catch (Exception)
            {
                return strFormule;
            }
        }
    }
}
