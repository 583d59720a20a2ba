// Stand-in for the Office Excel and WPS ET spreadsheet interop (Microsoft.Office.Interop.Excel and
// ET): a workbook of one sheet whose cells are kept in memory; SaveAs writes them into a real .xls
// through NPOI. The grid exporter's stand-in writes through the same sheet.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Stubs.Spreadsheet
{
    public class Sheet
    {
        private readonly Cells cells = new Cells();

        public Cells Cells
        {
            get { return this.cells; }
        }
    }

    /// <summary>
    /// Cells by 1-based row and column, as the interop counts them.
    /// </summary>
    public class Cells
    {
        private readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();

        public object this[object row, object column]
        {
            // Settable only, and Save writes every value as text, unlike Excel, whose cells read
            // back and keep numbers as numbers.
            set { this.values[Tuple.Create(Convert.ToInt32(row), Convert.ToInt32(column))] = value; }
        }

        public void Save(string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            foreach (KeyValuePair<Tuple<int, int>, object> cell in this.values)
            {
                IRow row = sheet.GetRow(cell.Key.Item1 - 1) ?? sheet.CreateRow(cell.Key.Item1 - 1);
                row.CreateCell(cell.Key.Item2 - 1).SetCellValue(Convert.ToString(cell.Value));
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }

    public class Book<TSheet> where TSheet : Sheet, new()
    {
        private readonly Dictionary<int, TSheet> worksheets = new Dictionary<int, TSheet> { { 1, new TSheet() } };

        public Dictionary<int, TSheet> Worksheets
        {
            get { return this.worksheets; }
        }

        /// <summary>
        /// The options are ignored and the file is always written as .xls, unlike Excel's SaveAs,
        /// which honours the given format.
        /// </summary>
        public void SaveAs(object fileName, params object[] options)
        {
            this.worksheets[1].Cells.Save(fileName.ToString());
        }

        public void Close(params object[] options)
        {
        }
    }

    public class Workbooks<TBook> where TBook : new()
    {
        /// <summary>
        /// The template is ignored, unlike Excel, which bases the new workbook on it.
        /// </summary>
        public TBook Add(object template)
        {
            return new TBook();
        }
    }

    public class SpreadsheetApplication<TBook> where TBook : new()
    {
        private readonly Workbooks<TBook> workbooks = new Workbooks<TBook>();

        public Workbooks<TBook> Workbooks
        {
            get { return this.workbooks; }
        }

        public void Quit()
        {
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public class Application : Stubs.Spreadsheet.SpreadsheetApplication<Workbook>
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbook : Stubs.Spreadsheet.Book<Worksheet>
    {
    }

    public class Worksheet : Stubs.Spreadsheet.Sheet
    {
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange
    }
}

namespace ET
{
    public class Application : Stubs.Spreadsheet.SpreadsheetApplication<_Workbook>
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class _Workbook : Stubs.Spreadsheet.Book<Worksheet>
    {
    }

    public class Worksheet : Stubs.Spreadsheet.Sheet
    {
    }

    public enum ETSaveAsAccessMode
    {
        ETNoChange
    }
}
