// Stand-in for Telerik.Windows.Documents.Spreadsheet.Model.Workbook, WorksheetCollection and WorkbookHistory
// (Telerik Document Processing): a workbook held by an NPOI XSSFWorkbook.
using System.Collections;
using System.Collections.Generic;
using NPOI.XSSF.UserModel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        private readonly XSSFWorkbook m_xssfClasseur;

        /// <summary>A new workbook with no worksheet.</summary>
        public Workbook()
            : this(new XSSFWorkbook())
        {
        }

        internal Workbook(XSSFWorkbook xssfClasseur)
        {
            m_xssfClasseur = xssfClasseur;
            Worksheets = new WorksheetCollection(this);
            History = new WorkbookHistory();
        }

        internal XSSFWorkbook ClasseurXssf => m_xssfClasseur;

        public WorksheetCollection Worksheets { get; }

        public WorkbookHistory History { get; }

        /// <summary>
        /// NPOI keeps no layout to compute (row heights and column widths are stored as given), so there is
        /// nothing to hold back: changes are written at once.
        /// </summary>
        public void SuspendLayoutUpdate()
        {
        }

        public void ResumeLayoutUpdate()
        {
        }
    }

    /// <summary>
    /// The worksheets of a workbook, in their order.
    /// </summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook m_classeur;
        private readonly List<Worksheet> m_listFeuilles = new List<Worksheet>();

        internal WorksheetCollection(Workbook classeur)
        {
            m_classeur = classeur;
            XSSFWorkbook xssfClasseur = classeur.ClasseurXssf;
            for (int i = 0; i < xssfClasseur.NumberOfSheets; i++)
            {
                m_listFeuilles.Add(new Worksheet(classeur, (XSSFSheet)xssfClasseur.GetSheetAt(i)));
            }
        }

        /// <summary>Adds a worksheet at the end, named "Sheet" and the first free number.</summary>
        public Worksheet Add()
        {
            XSSFWorkbook xssfClasseur = m_classeur.ClasseurXssf;
            int iNumero = m_listFeuilles.Count + 1;
            while (xssfClasseur.GetSheet("Sheet" + iNumero) != null)
            {
                iNumero++;
            }
            Worksheet feuille = new Worksheet(m_classeur, (XSSFSheet)xssfClasseur.CreateSheet("Sheet" + iNumero));
            m_listFeuilles.Add(feuille);
            return feuille;
        }

        public IEnumerator<Worksheet> GetEnumerator() => m_listFeuilles.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>
    /// The undo history switch. The façade keeps no undo stack, so there is nothing to record either way.
    /// </summary>
    public class WorkbookHistory
    {
        public bool IsEnabled { get; set; } = true;
    }
}
