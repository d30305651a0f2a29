/*
 * Static helpers that move spreadsheet data between Excel files and DataSets. OpenExcelFile asks
 * the user for a path. GetExcelSheetNames and LoadDataFromExcel read through an OLE DB connection
 * that CreateOleDbConnectionToExcel builds after checking the registry for installed Excel
 * versions, so reading depends on a matching provider being present. ExportExcel works the other
 * way, driving a live Excel instance through automation to fill one worksheet and save it. The
 * read and export methods report failure as null, as false, or as text appended to a
 * caller-supplied errorMessage.
 */
using System;
using System.Collections.Generic;
using EXCEL = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Data;

using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;
namespace ClassLibraryData
{
    public class ClassInteropExcel
    {
        /// <summary>
        /// 用对话框选取Excel文件
        /// </summary>
        public static string OpenExcelFile(string rwMode)
        {
            // Stays empty when the user cancels either dialog, so callers must treat an empty
            // string as no selection.
            string filePath = "";
            
            // Only the exact text "打开" selects an open dialog; any other value, including null,
            // shows a save dialog.
            if (rwMode == "打开")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "Excel文件";
                openFileDialog.FileName = "";
                openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                openFileDialog.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
                openFileDialog.ValidateNames = true;
                // The open dialog refuses files that do not exist, while the save dialog below
                // only checks that the folder exists.
                openFileDialog.CheckFileExists = true;
                openFileDialog.CheckPathExists = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;
                }
            }
            else
            {
                SaveFileDialog openFileDialog = new SaveFileDialog();

                openFileDialog.Title = "Excel文件";
                openFileDialog.FileName = "";
                openFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

                openFileDialog.Filter = "Excel文件(*.xls,*.xlsx)|*.xls;*.xlsx";
                openFileDialog.ValidateNames = true;
                openFileDialog.CheckPathExists = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;
                }
            }

            return filePath;
        }

        /// <summary>
        /// 获取Excel文件中的全部表名
        /// </summary>
        public static List<string> GetExcelSheetNames(string excelFilePath)
        { 
            List<string> excelSheetNames = new List<string>();

            OleDbConnection oleDbConnectionToExcel = null;

            DataTable dataTableSheetSchema = null;

            try
            {
                oleDbConnectionToExcel = CreateOleDbConnectionToExcel(excelFilePath);

                // Open is called inside the try, so a missing provider or a bad path is caught and
                // turned into a null result.
                oleDbConnectionToExcel.Open();
                // Get the OleDb schema table named Tables  
                dataTableSheetSchema = oleDbConnectionToExcel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                // The restriction array filters on TABLE_TYPE, keeping only TABLE rows; each
                // TABLE_NAME is typically the sheet name followed by a dollar sign, such as
                // Sheet1$.
                if (dataTableSheetSchema == null)
                {
                    return null;
                }

                foreach (DataRow dr in dataTableSheetSchema.Rows)
                {
                    excelSheetNames.Add(dr["TABLE_NAME"].ToString());
                }
            }
            catch
            {
                // Any failure yields null rather than an empty list; an empty list means the file
                // opened but no tables were listed.
                return null;
            }
            finally
            {
                // The finally block still runs after the early returns, so the connection and the
                // schema table are released on every path.
                if (oleDbConnectionToExcel != null)
                {
                    oleDbConnectionToExcel.Close();

                    oleDbConnectionToExcel.Dispose();
                }

                if (dataTableSheetSchema != null)
                {
                    dataTableSheetSchema.Dispose();
                }
            }

            return excelSheetNames;
        }

        /// <summary>
        /// 创建指向Excel文件的Oledb链接对象
        /// </summary>
        /// <param name="excelFilePath">Excel文件</param>
        /// <returns>Oledb链接对象</returns>
        public static OleDbConnection CreateOleDbConnectionToExcel(string excelFilePath)
        {
            string connectionString = "";

            // The version string can hold both markers, for example "Office2003Office2007" when
            // both registry keys exist.
            string officeVersion = GetOfficeVersion();

            if(officeVersion.IndexOf("Office2003")>=0)
            {
                // HDR=NO treats the first row as ordinary data, so columns come back named F1, F2
                // and so on; IMEX=1 reads mixed-type columns as text.
                connectionString = BuildConnectionString("Microsoft.Jet.OLEDB.4.0", excelFilePath, "Excel 8.0;HDR=NO;IMEX=1");
            }
            // This check runs after the Jet one, so when both versions are found the ACE 12.0
            // provider wins. When neither is found the connection string stays empty and the later
            // Open fails.
            if(officeVersion.IndexOf("Office2007")>=0)
            {
                connectionString = BuildConnectionString("Microsoft.Ace.OleDb.12.0", excelFilePath, "Excel 12.0 Xml;HDR=NO;IMEX=1");
            }

            return new OleDbConnection(connectionString);
        }

        /// <summary>
        /// The builder quotes the Extended Properties value, which contains semicolons, so those
        /// semicolons are not read as separators; a null dataSource becomes an empty Data Source.
        /// </summary>
        private static string BuildConnectionString(string provider, string dataSource, string extendedProperties)
        {
            OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
            builder.Provider = provider;
            builder.DataSource = dataSource ?? "";
            builder["Extended Properties"] = extendedProperties;

            return builder.ConnectionString;
        }

        /// <summary>
        /// 获取Office的版本类型
        /// </summary>
        /// <returns>Office的版本类型</returns>
        private static string GetOfficeVersion()
        {
            string officeVersion = "";

            // Each marker is added only when the matching InstallRoot key opens under
            // HKEY_LOCAL_MACHINE; the keys are only tested for null, never read.
            RegistryKey hkml = Registry.LocalMachine;

            RegistryKey objRegistryKey1 = hkml.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Office\\\\11.0\\\\Excel\\\\InstallRoot\\\\");
            RegistryKey objRegistryKey2 = hkml.OpenSubKey("SOFTWARE\\\\Microsoft\\\\Office\\\\12.0\\\\Excel\\\\InstallRoot\\\\");

            if (objRegistryKey1 != null)
            {
                officeVersion = officeVersion + "Office2003";
            }
            if (objRegistryKey2 != null)
            {
                officeVersion = officeVersion + "Office2007";
            }

            return officeVersion;
        }

        /// <summary>
        /// 将Excel文件读入到DataSet中Table的方式
        /// </summary>
        public static bool LoadDataFromExcel(string fileName, string sheetName, ref DataSet ds, ref string errorMessage)
        {
            bool doLoadFile = false;

            // The sheet name is wrapped in square brackets in the SQL, so a closing bracket inside
            // it would end the identifier early; such names are rejected before any connection is
            // made. A null sheetName passes this check.
            if (sheetName != null && sheetName.IndexOf("]") >= 0)
            {
                errorMessage = errorMessage + "工作表名称无效。\n";

                return doLoadFile;
            }

            OleDbConnection oledbConnectionExcel = CreateOleDbConnectionToExcel(fileName);           
            
            try
            {
                oledbConnectionExcel.Open();

                // A name from GetExcelSheetNames such as Sheet1$ gives select * from [Sheet1$].
                string strCommand = "select * from [" + sheetName + "]";

                System.Data.OleDb.OleDbDataAdapter oledbDataAdapterExcel = new System.Data.OleDb.OleDbDataAdapter();
                oledbDataAdapterExcel.SelectCommand = new System.Data.OleDb.OleDbCommand(strCommand, oledbConnectionExcel);
                // Fill without a table name adds or refills a table named Table in ds; a null ds
                // throws here and is handled by the catch.
                oledbDataAdapterExcel.Fill(ds);
                
                doLoadFile = true;
            }
            catch (Exception ex)
            {
                // Messages are appended, so one errorMessage can collect errors across several
                // calls.
                errorMessage = errorMessage + "错误代码：201103291624，读取数据库失败。\n" + ex.Message + "\n";
            }
            finally
            {
                if (oledbConnectionExcel != null)
                {
                    oledbConnectionExcel.Close();

                    oledbConnectionExcel.Dispose();
                }
            }

            return doLoadFile;
        }

        /// <summary>
        /// Exports only ds.Tables[0] to the first sheet of a new workbook; a DataSet with no tables
        /// throws inside the try and is reported with the generic error text.
        /// </summary>
        public static bool ExportExcel(DataSet ds, string fileName, ref string errorMessage)
        {
            bool isExport = false;
            EXCEL.Application application = null;

            try
            {
                if (ds != null)
                {
                    application = new EXCEL.Application();

                    if (application != null)
                    { 
                        EXCEL.Workbooks workbooks = application.Workbooks;
                        EXCEL.Workbook workbook = workbooks.Add(EXCEL.XlWBATemplate.xlWBATWorksheet);
                        EXCEL.Worksheet worksheet = (EXCEL.Worksheet)workbook.Worksheets[1];
                        EXCEL.Range range;

                        // Row 1 holds the column names, shaded with ColorIndex 15. Columns whose
                        // names contain "日期", "内码" or "时间" get width 20, and all others get width
                        // 15.
                        for (int colNo = 0; colNo < ds.Tables[0].Columns.Count; colNo++)
                        {
                            worksheet.Cells[1, colNo + 1] = ds.Tables[0].Columns[colNo].ColumnName;

                            range = (EXCEL.Range)worksheet.Cells[1, colNo + 1];
                            range.Interior.ColorIndex = 15;

                            int columnWidth = 15;

                            if (ds.Tables[0].Columns[colNo].ColumnName.IndexOf("日期") >= 0 || ds.Tables[0].Columns[colNo].ColumnName.IndexOf("内码") >= 0 || ds.Tables[0].Columns[colNo].ColumnName.IndexOf("时间") >= 0)
                            {
                                columnWidth = 20;
                            }

                            range.Columns.ColumnWidth = columnWidth;
                        }

                        // DataTable indexes are zero-based and Excel cells are one-based, with row
                        // 1 taken by the headers, so row 0, column 0 lands in cell (2, 1), that is
                        // A2.
                        for (int rowNo = 0; rowNo < ds.Tables[0].Rows.Count; rowNo++)
                        {
                            for (int colNo = 0; colNo < ds.Tables[0].Columns.Count; colNo++)
                            {
                                range = (EXCEL.Range)worksheet.Cells[rowNo + 2, colNo + 1];

                                // The number format is set before the value so that Excel stores
                                // non-date values as text ("@") and keeps strings such as codes
                                // with leading zeros unchanged; DateTime columns get a full
                                // date-time format instead.
                                if (ds.Tables[0].Columns[colNo].DataType.ToString() == "System.DateTime")
                                {
                                    range.NumberFormatLocal = "yyyy-MM-dd HH:mm:ss"; 
                                }
                                else
                                {
                                    range.NumberFormatLocal = "@"; 
                                }

                                worksheet.Cells[rowNo + 2, colNo + 1] = ds.Tables[0].Rows[rowNo][colNo];  
                            }
                        }
                        
                        // Missing.Value fills the optional COM parameters of SaveAs and Close.
                        object missing = System.Reflection.Missing.Value;

                        // The file is saved as an Open XML workbook when fileName ends in .xlsx,
                        // otherwise in xlWorkbookNormal format.
                        workbook.SaveAs(fileName, fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? EXCEL.XlFileFormat.xlOpenXMLWorkbook : EXCEL.XlFileFormat.xlWorkbookNormal, missing, missing, false,
                                             false, EXCEL.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);

                        // The workbook is already saved, so closing with false discards nothing
                        // and avoids a save prompt; Quit then asks the Excel instance to exit.
                        workbook.Close(false, missing, missing);

                        application.Quit();

                        isExport = true;
                    }
                    else
                    {
                        errorMessage = errorMessage + "无法创建Excel文件，请确认您的电脑里已经正确安装Excel（要求Excel2003或更高版本）。"; 
                    }
                }
                else
                {
                    errorMessage = errorMessage + "数据集为空。"; 
                }
            }
            catch
            {
                errorMessage = errorMessage + "发生未知错误。";
                // On failure the workbook is left unsaved. Alerts are turned off so that Quit does
                // not wait on a save prompt, and any error from this cleanup is ignored.
                if (application != null)
                {
                    try
                    {
                        application.DisplayAlerts = false;
                        application.Quit();
                    }
                    catch
                    {
                    }
                }
            }

            return isExport;
        }
    }
}
