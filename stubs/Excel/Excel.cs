// Stand-in for Microsoft.Office.Interop.Excel: Excel is a host program that can't be had or
// activated here. Only the members that the two ClassInteropExcel files call; a workbook keeps
// its cells in memory and SaveAs writes its first sheet as tab-separated text.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51, xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public bool DisplayAlerts = true;
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object template)
        {
            return new Workbook();
        }
        /// <summary>
        /// Reads nothing from fileName: the workbook comes back empty with its one sheet renamed
        /// after the file, whereas Excel loads the file's cells.
        /// </summary>
        public Workbook Open(string fileName)
        {
            Workbook workbook = new Workbook();
            workbook.Sheets.Name(1, Path.GetFileNameWithoutExtension(fileName));
            return workbook;
        }
    }

    public class Workbook
    {
        public Sheets Worksheets = new Sheets();
        public Sheets Sheets { get { return Worksheets; } }
        /// <summary>
        /// Ignores fileFormat and the other options and always writes the first sheet as UTF-8
        /// tab-separated text, whereas Excel writes the requested format.
        /// </summary>
        public void SaveAs(object fileName, object fileFormat, object password, object writeResPassword, object readOnlyRecommended, object createBackup,
            XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local)
        {
            StringBuilder text = new StringBuilder();
            Worksheet sheet = (Worksheet)Worksheets[1];
            for (int row = 1; row <= sheet.Cells.Rows; row++)
            {
                for (int column = 1; column <= sheet.Cells.Columns.ColumnCount; column++)
                {
                    text.Append(column > 1 ? "\t" : "").Append(((Range)sheet.Cells[row, column]).Value2);
                }
                text.Append("\r\n");
            }
            File.WriteAllText(fileName.ToString(), text.ToString(), Encoding.UTF8);
        }
        public void Close(object saveChanges = null, object fileName = null, object routeWorkbook = null)
        {
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet> { new Worksheet { Name = "Sheet1" } };
        public int Count { get { return sheets.Count; } }
        /// <summary>
        /// Only numeric indexes work here; Excel also accepts a sheet name.
        /// </summary>
        public object this[object index] { get { return sheets[(int)index - 1]; } }
        internal void Name(int index, string name)
        {
            sheets[index - 1].Name = name;
        }
    }

    public class Worksheet
    {
        public string Name;
        public Range Cells = new Range();
    }

    /// <summary>The cells of a sheet; the indexer gives one cell, itself a Range holding Value2.</summary>
    public class Range
    {
        private readonly Dictionary<long, Range> cells = new Dictionary<long, Range>();
        public int Rows;
        public int ColumnCount;
        public object Value2;
        public Interior Interior = new Interior();
        public object NumberFormatLocal;
        public object ColumnWidth;
        public Range Columns { get { return this; } }
        public object this[object row, object column]
        {
            get
            {
                long key = (long)(int)row << 20 | (uint)(int)column;
                Range cell;
                if (!cells.TryGetValue(key, out cell))
                {
                    cell = cells[key] = new Range();
                }
                return cell;
            }
            set
            {
                ((Range)this[row, column]).Value2 = value;
                if ((int)row > Rows) Rows = (int)row;
                if ((int)column > ColumnCount) ColumnCount = (int)column;
            }
        }
    }

    public class Interior
    {
        public object ColorIndex;
    }
}
