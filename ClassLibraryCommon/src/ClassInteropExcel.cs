/*
 * Moves data between DataSets and Excel workbooks. OpenExcelFile asks the user for a path.
 * ExportExcel writes a DataSet's first table into a new workbook through Excel COM automation
 * while a progress form reports each row. getSheetNames opens a workbook the same way to list its
 * sheets, and ImportDataFromExcel reads a named sheet through OLE DB into a DataSet. The export
 * and sheet-list methods append failures to the caller's errorMessage instead of throwing, and
 * they quit their Excel instance after both success and failure; the import only reports a bool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ClassLibraryCommon.ProcessForm;
using System.Data;
using System.Data.OleDb;

namespace ClassLibraryCommon
{
    public class ClassInteropExcel
    {
        #region 自定义函数

        /// <summary>
        /// The dialog kind depends only on whether rwMode exactly equals the literal on the next
        /// line. A match shows an open dialog that requires an existing file, and any other value
        /// shows a save dialog. If the dialog is cancelled, strXlsFileName keeps its initial value.
        /// </summary>
        public static string OpenExcelFile(string rwMode)
        {
            string strXlsFileName = "";
            if (rwMode == "打开")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "Excel文件";
                openFileDialog.FileName = "";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                openFileDialog.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
                openFileDialog.ValidateNames = true;
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strXlsFileName = openFileDialog.FileName;
                }
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "Excel文件";
                saveFileDialog.FileName = "";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                saveFileDialog.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
                saveFileDialog.ValidateNames = true;
                // CheckFileExists is not set here, so a new file name can be chosen.
                saveFileDialog.CheckPathExists = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strXlsFileName = saveFileDialog.FileName;
                }
            }

            return strXlsFileName;
        }

        /// <summary>
        /// Only ds.Tables[0] is written: its column names go to row 1 with a grey fill, and its
        /// rows follow from row 2, since Excel cells are 1-based. The method returns true only
        /// after the workbook is saved and Excel has quit. A null DataSet or any exception leaves
        /// it false, with a message appended to errorMessage.
        /// </summary>
        public static Boolean ExportExcel(DataSet ds, string fileName, ref string errorMessage)
        {
            Boolean result = false;
            ClassProcessForm processForm = new ClassProcessForm("导出", "正在初始化供导出功能......", 0);
            Microsoft.Office.Interop.Excel.Application excelApp = null;

            try
            {
                if (ds != null)
                {
                    // Creates the COM object registered under this CLSID and casts it to the Excel
                    // Application interface; if no such class is registered, the call throws into
                    // the catch block.
                    excelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    if (excelApp != null)
                    {
                        // The progress form is shown only once Excel exists, and the finally block
                        // closes it on every path.
                        processForm.Show();

                        Microsoft.Office.Interop.Excel.Workbooks wbs = excelApp.Workbooks;
                        Microsoft.Office.Interop.Excel.Workbook wb = wbs.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                        Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[1];
                        Microsoft.Office.Interop.Excel.Range r;
                        long totalCount = ds.Tables[0].Rows.Count;
                        long rowRead = 0;
                        float percent = 0;


                        processForm.SetTipText("准备导出列表（共" + totalCount.ToString() + "条数据）");
                        for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                        {
                            ws.Cells[1, i + 1] = ds.Tables[0].Columns[i].ColumnName;
                            r = (Microsoft.Office.Interop.Excel.Range)ws.Cells[1, i + 1];
                            r.Interior.ColorIndex = 15;//15代表灰色
                            // Columns whose names contain any of the three substrings on the next
                            // line get width 20; all others get 15.
                            int width = 15;
                            if (ds.Tables[0].Columns[i].ColumnName.IndexOf("日期") >= 0 || ds.Tables[0].Columns[i].ColumnName.IndexOf("内码") >= 0 || ds.Tables[0].Columns[i].ColumnName.IndexOf("时间") >= 0)
                            {
                                width = 20;
                            }
                            r.Columns.ColumnWidth = width;
                        }
                        for (int r1 = 0; r1 < ds.Tables[0].Rows.Count; r1++)
                        {
                            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                            {
                                r = (Microsoft.Office.Interop.Excel.Range)ws.Cells[(r1 + 2), (i + 1)];
                                // Each cell's format is set before its value is written. DateTime
                                // columns get a date-time pattern and all others the text format
                                // "@", so Excel keeps values such as leading-zero codes as written
                                // instead of converting them to numbers.
                                if (ds.Tables[0].Columns[i].DataType.ToString() == "System.DateTime")
                                {
                                    r.NumberFormatLocal = "yyyy-MM-dd HH:mm:ss";
                                }
                                else
                                {
                                    r.NumberFormatLocal = "@";
                                }
                                ws.Cells[(r1 + 2), (i + 1)] = ds.Tables[0].Rows[r1][i];
                            }

                            rowRead++;
                            // Progress is the share of rows written, so row 50 of 200 gives 25.
                            // With no rows the loop never runs, so totalCount is never used as a
                            // divisor while it is 0.
                            percent = (float)(100 * rowRead) / totalCount;
                            processForm.SetTipText("正在导出列表（第" + rowRead.ToString() + "条数据，共" + totalCount.ToString() + "条数据）");
                            processForm.SetProcess((int)percent);
                        }

                        processForm.SetTipText("正在写入文件，请稍候......");
                        processForm.SetProcess(100);

                        // Missing.Value leaves each optional COM parameter of SaveAs and Close at
                        // its default.
                        object Nothing = System.Reflection.Missing.Value;
                        // Saves as an Open XML workbook when fileName ends in .xlsx, otherwise in
                        // the format chosen by xlWorkbookNormal.
                        wb.SaveAs(fileName,
                                    fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook : Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                                    Nothing,
                                    Nothing,
                                    false,
                                    false,
                                    Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                                    Nothing,
                                    Nothing,
                                    Nothing,
                                    Nothing,
                                    Nothing);
                        // The workbook is closed without saving again, since SaveAs has already
                        // written it, and then Excel is quit so its process does not stay open.
                        wb.Close(false, Nothing, Nothing);
                        excelApp.Quit();
                        result = true;
                    }
                    else
                    {
                        errorMessage += "无法创建Excel文件，请确认您的电脑里已经正确安装Excel（要求Excel2003或更高版本）。";
                    }
                }
                else
                {
                    errorMessage += "数据集为空。";
                }
            }
            catch
            {
                errorMessage += "发生未知错误。";
                // Alerts are switched off so that Quit does not stop on a save prompt for the
                // unsaved workbook. Errors from this cleanup are ignored, so the appended message
                // stands.
                if (excelApp != null)
                {
                    try
                    {
                        excelApp.DisplayAlerts = false;
                        excelApp.Quit();
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                if (processForm != null)
                {
                    processForm.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Opens the file in a new Excel instance and returns its sheet names in workbook order. On
        /// failure, the list holds whatever names were read before the error, and the full
        /// exception text is appended to errorMessage.
        /// </summary>
        public static List<String> getSheetNames(string FileName, ref string errorMessage)
        {
            List<string> listSheetName = new List<string>();
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wb = null;
            try
            {
                excelApp = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                if (excelApp != null)
                {
                    Microsoft.Office.Interop.Excel.Workbooks wbs = excelApp.Workbooks;
                    wb = wbs.Open(FileName);
                    for (int i = 1; i <= wb.Sheets.Count; i++)
                    {
                        Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets[i];
                        listSheetName.Add(ws.Name);
                    }
                    // The workbook is closed without saving, so the file is not changed, before
                    // Excel quits.
                    wb.Close(false);
                    excelApp.Quit();
                }
            }
            catch (Exception ex)
            {
                errorMessage += "错误代码：201306201700.从Excel中读取Sheet名称时发生错误。\n" + ex.ToString();
                // The workbook is closed before Excel is quit, each step in its own try block so
                // that a failure in one does not skip the other.
                if (wb != null)
                {
                    try
                    {
                        wb.Close(false);
                    }
                    catch
                    {
                    }
                }
                if (excelApp != null)
                {
                    try
                    {
                        excelApp.DisplayAlerts = false;
                        excelApp.Quit();
                    }
                    catch
                    {
                    }
                }
            }

            return listSheetName;
        }

        /// <summary>
        /// Reads one sheet into DS through OLE DB, without Excel automation. DS must already exist,
        /// since Fill adds a table to it, named "Table" by default. Any exception is swallowed, and
        /// only the false result reports it.
        /// </summary>
        public static Boolean ImportDataFromExcel(string FileName, string SheetName, ref DataSet DS)
        {
            Boolean result = false;
            try
            {
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                Boolean isXlsx = FileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
                // The provider follows the extension: ACE for .xlsx and Jet for any other name. If
                // the chosen provider is not installed, Fill fails and the method returns false.
                builder.Provider = isXlsx ? "Microsoft.ACE.OLEDB.12.0" : "Microsoft.Jet.OLEDB.4.0";
                builder.DataSource = FileName;
                // "Excel 8.0" selects the Excel workbook driver of the Jet provider; "Excel 12.0 Xml"
                // selects the xlsx driver of the ACE provider.
                builder["Extended Properties"] = isXlsx ? "Excel 12.0 Xml" : "Excel 8.0";
                String tmpString = builder.ConnectionString;
                OleDbConnection conn = new OleDbConnection(tmpString);

                // Sheets are addressed as [name$], and closing brackets are stripped so a name
                // cannot end the bracket early; sheet Data becomes SELECT * FROM [Data$]. The
                // adapter builds its own connection from the string and opens and closes it within
                // Fill.
                OleDbDataAdapter TableAdapter = new OleDbDataAdapter("SELECT * FROM [" + SheetName.Replace("]", "") + "$]", tmpString);
                TableAdapter.Fill(DS);
                result = true;
            }
            catch
            {
            }

            return result;
        }
        #endregion
    }
}
