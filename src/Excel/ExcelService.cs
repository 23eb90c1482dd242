/*
 * Moves tabular data between spreadsheet files and the app in a WinForms setting, using three
 * routes: OLE DB queries for import, Excel COM automation for one export, and NPOI workbooks for
 * sheet import and another export, plus a tab-separated text writer. Imports pick a file with a
 * dialog and fill a DataSet or DataTable, and DataSetToList can then map rows onto objects by
 * property name or Description attribute. Exports take a model type whose public properties,
 * mostly those carrying a Description attribute, define the header, and write DataTable or list
 * values beneath it. Import(ISheet) expects a sheet obtained from GetSheet, and ExportNPOI asks
 * Getcellstyle for one style per header cell and one per data column.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Text;
using SyleNo.Common.Common.Helper;

namespace SyleNo.Common.Excel
{
    public class ExcelService
    {
        #region 导入
        /// <summary>
        /// 导入Excel
        /// </summary>
        public DataSet Import()
        {
            // ShowDialog is modal, so this method blocks until the user closes the dialog, and
            // like any WinForms dialog it must run on an STA UI thread.
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dialog.Multiselect = false;
            var r = dialog.ShowDialog();
            if(r==System.Windows.Forms.DialogResult.Cancel)
            {
                return null;
            }
            string path = dialog.FileName;
            string extension = Path.GetExtension(path);
            // A path without an extension returns null. Only an exact ".xls" picks the Jet 4.0
            // provider; every other extension, including ".XLS" or ".xlsx", falls to the ACE 12.0
            // branch.
            if (string.IsNullOrEmpty(extension))
            {
                return null;
            }
            using(DataSet result = new DataSet())
            {
                string connStr = "";
                if (extension == ".xls")
                {
                    // HDR=YES makes the first sheet row supply the column names, and IMEX=1 tells
                    // the driver to read mixed-type columns as text.
                    connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";;Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
                }
                else
                {
                    connStr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";;Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                }

                // Only the sheet named Sheet1 is queried and other sheets are ignored; a workbook
                // without that sheet fails inside Fill with an OleDbException that this method
                // does not catch.
                string sql = " SELECT * FROM [Sheet1$]";
                using (OleDbConnection conn = new OleDbConnection(connStr))
                {
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn))
                    {
                        // The connection is opened before Fill; Fill leaves an already open
                        // connection open, and the using blocks close and dispose it afterwards.
                        conn.Open();
                        // With no table name given, Fill adds one table called "Table" holding
                        // every row below the header row.
                        adapter.Fill(result);
                    }
                }
                // result cannot be null at this point, so this branch returns null only when Fill
                // added no table.
                if(result==null||result.Tables.Count<=0)
                {
                    return null;
                }
                else
                {
                   return result;
                }            
            }
            
        }

        /// <summary>
        /// DataSet转换为List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataset">数据集</param>
        /// <param name="tableIndex">表索引</param>
        /// <returns></returns>
        public IList<T> DataSetToList<T>(DataSet dataset, int tableIndex)
        {
            // A null set, a set without tables or a negative index returns null rather than an
            // empty list; an index past the last table makes the Tables indexer throw.
            if (dataset == null || dataset.Tables.Count <= 0 || tableIndex < 0)
            {
                return null;
            }
            DataTable table = dataset.Tables[tableIndex];
            List<T> list = new List<T>();
            // Only public instance properties take part; static and non-public properties are
            // never filled.
            PropertyInfo[] infos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (DataRow row in table.Rows)
            {
                // T needs a public parameterless constructor, otherwise CreateInstance throws on
                // the first row; an empty table returns an empty list without creating any object.
                T obj = Activator.CreateInstance<T>();
                foreach (var info in infos)
                {
                    //列名为属性名,否则为其Description
                    string column = table.Columns.Contains(info.Name) ? info.Name : info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>()?.Description;
                    // Column lookup prefers the exact property name and only then the Description
                    // text: a property Code with [Description("用户Code")] is filled from column
                    // "Code" if present, otherwise from "用户Code", and left at its default if
                    // neither exists. Read-only properties are skipped.
                    if (info.CanWrite && column != null && table.Columns.Contains(column))
                    {
                        // The cell value goes through Convert.ConvertObject with the property
                        // type; if the returned object does not fit that type, SetValue throws and
                        // the whole call fails.
                        info.SetValue(obj, Convert.ConvertObject(row[column], info.PropertyType, true), null);
                    }
                }
                // Every row yields one object, in row order, even when no property matched any
                // column.
                list.Add(obj);
            }
            return list;
        }
        #endregion

        #region 导出

        /// <summary>
        /// 导出
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lt"></param>
        public void Export<T>(IList<T> lt)
        {
            StringBuilder sb = new StringBuilder();
            // Random.Next(9999) gives 0 to 9998, so names run from "0.xls" to "9998.xls"; a
            // repeated number overwrites the earlier file because the writer below does not
            // append.
            string fileName = new Random().Next(9999).ToString() + ".xls";//生成随机excel名称
            // The Document folder under the startup path must already exist, since StreamWriter
            // does not create directories and throws when it is missing.
            string saveAsPath = System.Windows.Forms.Application.StartupPath + "\\Document" + @"\" + fileName;//导出路径
            PropertyInfo[] propertyInfos = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);
            // Header and data are built from the same property array, so each header cell lines up
            // with the value in the same position of every data line.
            sb.Append(GetHeaderBuilder(propertyInfos));
            sb.Append(GetDataBuilder(lt, propertyInfos));

            // The output is GB2312-encoded tab-separated text carrying an .xls name, not a binary
            // workbook; writer errors propagate to the caller.
            StreamWriter swFileWrite = new StreamWriter(saveAsPath, false, System.Text.Encoding.GetEncoding("GB2312"));
            swFileWrite.Write(sb.ToString());
            swFileWrite.Flush();
            swFileWrite.Close();
        }

        /// <summary>
        /// Unlike the other exports, every property gets a header cell, its Description if present
        /// and otherwise its name: properties Id and Name with [Description("名称")] on Name give
        /// "Id\t名称\t\n", with a trailing tab before the newline.
        /// </summary>
        private StringBuilder GetHeaderBuilder(PropertyInfo[] propertyInfos)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var info in propertyInfos)
            {
                var aField = info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                sb.Append(aField != null ? aField.Description : info.Name);
                sb.Append("\t");
            }
            sb.Append("\n");
            return sb;
        }
        /// <summary>
        /// 根据描述获取导出表头
        /// </summary>
        /// <param name="propertyInfos"></param>
        /// <returns></returns>
        private StringBuilder GetHeaderBuilderByDescription(PropertyInfo[] propertyInfos)
        {
            // Only properties with a Description produce a cell, so pairing this header with
            // GetDataBuilder, which writes one value per property, needs every property to carry a
            // Description for the columns to line up.
            StringBuilder sb = new StringBuilder();

            foreach (var info in propertyInfos)
            {
                var aField = info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                if (aField != null)
                {
                    string name = aField.Description;
                    sb.Append(name);
                    sb.Append("\t");
                }
            }
            sb.Append("\n");
            return sb;
        }

        /// <summary>
        /// A null or empty list gives an empty builder, so the file then holds only the header
        /// line.
        /// </summary>
        private StringBuilder GetDataBuilder<T>(IList<T> list, PropertyInfo[] propertyInfos)
        {
            StringBuilder sb = new StringBuilder();
            if (list != null && list.Count > 0)
            {
                foreach (var item in list)
                {

                    foreach (var info in propertyInfos)
                    {
                     
                        // Formatting through "{0}" turns a null property value into an empty
                        // string, and removing "\n" keeps each object on a single line.
                        string x =string.Format("{0}", info.GetValue(item, null)).Replace("\n", "");
                        // An empty value still writes a tab, so later values stay under their own
                        // headers.
                        if (x == "")
                        {
                            sb.Append("\t");
                        }
                        else
                        {
                            sb.Append(x + "\t");
                        }

                    }
                    sb.Append("\n");
                }
            }
            return sb;
        }
        #endregion

        #region  导出
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <param name="type">实体类型</param>
        /// <param name="name">名称</param>
        /// <param name="data">数据</param>
        /// <param name="msg">消息</param>
        /// <returns></returns>
        public bool Export(Type type, string name, DataTable data, out string msg)
        {
            // isOk starts true and is cleared on cancel or on any exception; the early returns
            // below set msg and return false directly.
            bool isOk = true;

            try
            {
                msg = "";
                System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                // FilterIndex 1 selects the first filter entry, so .xlsx is proposed unless the
                // user switches to .xls.
                dialog.Filter = "Excel 2007文件|*.xlsx|Excel 99-03文件|*.xls";
                dialog.RestoreDirectory = true;  //允许选择文件路径
                dialog.FilterIndex = 1;  //默认保存文件类型
                dialog.FileName = name; //设置导出的默认文件名
                dialog.DefaultExt = "xlsx"; //导出的 默认文件类型
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var file = dialog.FileName;
                    // An OK result with an empty file name returns false with a message about the
                    // directory.
                    if (string.IsNullOrEmpty(file))
                    {
                        msg = "目录不存在";
                        return false;
                    }
                    else
                    {
                        //创建EXCEL对象
                        Microsoft.Office.Interop.Excel.Application app = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                        // Creation failures that throw instead of yielding null reach the outer
                        // catch, which returns false with the exception text.
                        if (app == null)
                        {
                            msg = "缺少excel组件!";
                            return false;
                        }
                        else
                        {
                            // Both start as null so the finally block can release whatever was
                            // obtained; NAR on a null reference makes ReleaseComObject throw,
                            // which NAR catches and logs.
                            Microsoft.Office.Interop.Excel.Workbook workBook = null;
                            Microsoft.Office.Interop.Excel.Worksheet workSheet = null;
                            //出错时也要释放COM对象并退出Excel,不留下隐藏的Excel进程
                            try
                            {
                                // Excel stays hidden while the sheet is filled.
                                app.Visible = false;
                                app.UserControl = true;
                                Microsoft.Office.Interop.Excel.Application excel = app;
                                // xlWBATWorksheet creates a workbook with a single worksheet; COM
                                // collections are 1-based, so index 1 is that sheet.
                                workBook = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                                workSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
                                //设置表头标题
                                int hcol = 0;
                                // Header cells go into row 1 starting at column 1, only for
                                // properties with a Description; hcol ends as their count and
                                // bounds the data columns below.
                                foreach (PropertyInfo info in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                                {
                                    var aField = info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                                    if (aField != null)
                                    {
                                        string text = aField.Description;
                                        hcol += 1;
                                        excel.Cells[1, hcol] = text;
                                    }
                                }


                                //设置数据
                                //判断数据集是否有数据行
                                if (data != null && data.Rows.Count > 0)
                                {
                                    //行数
                                    for (int i = 1; i <= data.Rows.Count; i++)
                                    {
                                        // Sheet row 1 holds the header, so DataTable row i-1 goes
                                        // to sheet row i+1; for i = 1, DataTable row 0 lands in
                                        // sheet row 2.
                                        int rowIndex = 1 + i;
                                        // Data columns are taken by position, not by name: sheet
                                        // column j reads DataTable column j-1, so the table's
                                        // column order must match the order of the described
                                        // properties, and a table with fewer than hcol columns
                                        // throws. Each cell is written by a separate COM call.
                                        int rowCurrent = i - 1;
                                        //列数
                                        for (int j = 1; j <= hcol; j++)
                                        {
                                            //往sheet写数据
                                            excel.Cells[rowIndex, j] = data.Rows[rowCurrent][j - 1].ToString();
                                        }
                                    }
                                }
                                // Only the file name and the xlNoChange access mode are given;
                                // Type.Missing leaves every other SaveAs option at its default.
                                workBook.SaveAs(file, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            }
                            finally
                            {
                                // Sheet and workbook references are released before Quit, and the
                                // application reference last, after Quit has been sent.
                                NAR(workSheet);
                                NAR(workBook);
                                app.Quit();
                                NAR(app);
                            }
                        }
                    }
                }
                else
                {
                    // A cancelled dialog returns false with msg left empty.
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown from the finally block, ends here as false
                // with its message.
                isOk = false;
                msg = ex.Message;
            }

            return isOk;
        }

        /// <summary>
        /// Decrements the runtime callable wrapper's reference count for a COM object; failures,
        /// such as a null or non-COM argument, are logged through LogHelper with this class and
        /// method name and never rethrown.
        /// </summary>
        public void NAR(object o)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(string.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                o = null;
            }
        }

        /// <summary>
        /// 选择保存文件对话框
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="name"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static System.Windows.Forms.SaveFileDialog SaveFileDialog(string Filter, string name, out bool flag)
        {
            // flag only tells whether the user pressed OK; the dialog is returned in both cases,
            // so callers must check flag before reading FileName.
            flag = true;
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog
            {
                Filter = Filter,
                RestoreDirectory = true,  //允许选择文件路径
                FilterIndex = 1,  //默认保存文件类型
                FileName = name, //设置导出的默认文件名
                DefaultExt = "xlsx"
            };
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                flag = true;
                return dialog;
            }
            else
            {
                flag = false;
                return dialog;
            }
        }
        /// <summary>
        /// 选择打开文件对话框
        /// </summary>
        /// <param name="Filter"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static System.Windows.Forms.OpenFileDialog OpenFileDialog(string Filter, out bool flag)
        {
            // Unlike SaveFileDialog, a cancel returns null with flag false; any other result
            // returns the dialog with flag true.
            flag = true;
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog
            {
                Filter = Filter,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Multiselect = false
            };
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                flag = false;
                return null;
            }
            return dialog;
        }
        #endregion

        #region Npoi导入 导出
        /// <summary>
        /// 获取打开Excel文件中的sheet集合
        /// </summary>
        /// <param name="excelName">Excel文件路径</param>
        /// <param name="msg">消息</param>
        /// <returns></returns>
        public List<ISheet> GetSheet(out string excelName, out string msg)
        {
            // excelName is cleared first and set to the chosen path as soon as one is picked, so
            // it still holds that path when loading the workbook fails afterwards.
            excelName = "";
            try
            {
                List<ISheet> lt = new List<ISheet>();
                // msg stays empty on cancel or on a missing extension, so a null result with empty
                // msg means the user backed out, and a non-empty msg means an exception.
                msg = "";
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                dialog.Multiselect = false;
                var r = dialog.ShowDialog();
                if (r == System.Windows.Forms.DialogResult.Cancel)
                {
                    return null;
                }
                string path = dialog.FileName;
                excelName = path;
                string extension = Path.GetExtension(path);
                if (string.IsNullOrEmpty(extension))
                {
                    return null;
                }

                IWorkbook workbook;
                // The workbook constructors read the whole stream, so the sheets stay usable after
                // this using block closes the file.
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Here the ".xls" test ignores case, so ".XLS" opens as HSSF; every other
                    // extension is opened as XSSF, which throws for a file that is not in that
                    // format, and the catch below reports it.
                    if (string.Equals(extension, ".xls", StringComparison.OrdinalIgnoreCase))
                    {
                        workbook = new HSSFWorkbook(fileStream);
                    }
                    else
                    {
                        //Excel2007以上文档
                        workbook = new XSSFWorkbook(fileStream);
                    }
                }

                // Sheets are returned in workbook order and all belong to the same in-memory
                // workbook.
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    lt.Add(workbook.GetSheetAt(i));
                }
                return lt;

            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return null;
            }


        }


        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sheet">需要导入的Excel文件中的sheet</param>
        /// <returns></returns>
        public DataTable Import(ISheet sheet)
        {
            // Row 0 is always taken as the header, whatever FirstRowNum is; a sheet with no row 0
            // returns null.
            DataTable dt = new DataTable();

            var IrowE = sheet.GetRowEnumerator();

            IRow headerRow = sheet.GetRow(0);

            if (headerRow == null)
            {
                return null;
            }

            // LastCellNum is one past the last cell index, so a header with cells in A to C gives
            // 3 columns; cells further right in data rows are dropped.
            int colsCount = headerRow.LastCellNum;

            for (int headIndex = 0; headIndex < colsCount; headIndex++)
            {

                //表头为空的列也建立DataColumn(默认名Column1、Column2...),使表格列与Sheet列一一对应
                ICell celles = headerRow.GetCell(headIndex);
                // Duplicate header texts make Columns.Add throw DuplicateNameException, which this
                // method does not catch. The columns added here have type string.
                dt.Columns.Add($"{celles}");
            }



            // Data rows run from FirstRowNum + 1 through LastRowNum inclusive; rows that do not
            // exist in the file are skipped, so no empty DataRow is added for them.
            for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                DataRow dataRow = dt.NewRow();

                // Cells left of the row's first cell, and null cells, keep the DataRow default of
                // DBNull.
                for (int j = row.FirstCellNum; j < colsCount; j++)
                {

                    if (row.GetCell(j) != null)
                    {

                        var cell = row.GetCell(j);
                      
                        // Numeric cells with a date format become DateTime, other numbers double,
                        // blanks an empty string, and anything else (text, boolean, formula,
                        // error) its ToString text; because the columns are string columns, the
                        // DataTable stores the dates and numbers as text.
                        if(cell.CellType ==CellType.Numeric)
                        {
                            if(DateUtil.IsCellDateFormatted(cell))
                            {
                                dataRow[j] = cell.DateCellValue;
                            }
                            else
                            {
                                dataRow[j] = cell.NumericCellValue;
                            }
                        }
                        else if(cell.CellType ==CellType.Blank)
                        {
                            dataRow[j] = "";
                        }
                        else
                        {
                            dataRow[j] = row.GetCell(j).ToString();
                        }
                    }
                }
                dt.Rows.Add(dataRow);
            }



            return dt;
        }

        public bool ExportNPOI(Type type, string name, string sheetName, DataTable data, out string msg)
        {
            // A cancelled dialog leaves isOk true, so this returns true with empty msg when the
            // user backs out; only an empty file name or an exception returns false.
            bool isOk = true;
            msg = "";
            try
            {
                bool flag = true;
                System.Windows.Forms.SaveFileDialog dialog = SaveFileDialog("Excel 2007文件|*.xlsx|Excel 99-03文件|*.xls", name, out flag);

                if (flag)
                {
                    // The workbook built below is always XSSF, so a file saved under the .xls
                    // filter still holds the 2007+ format.
                    var file = dialog.FileName;
                    if (string.IsNullOrEmpty(file))
                    {
                        msg = "目录不存在";
                        return false;
                    }
                    //创建工作簿
                    XSSFWorkbook workBook = new XSSFWorkbook();
                    // A null or empty sheet name falls back to "sheet1".
                    sheetName = string.IsNullOrEmpty(sheetName) ? "sheet1" : sheetName;
                    //第二步：创建工作表sheet

                    //创建第一行标题
                    IRow header = workBook.CreateSheet(sheetName).CreateRow(0);
                    // Row height is in twentieths of a point, so 400 makes the header row 20
                    // points tall.
                    header.Height = 400;
                    //设置表头标题
                    PropertyInfo[] infos = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    // columns keeps the described properties in header order, so data column j
                    // matches header cell j.
                    List<PropertyInfo> columns = new List<PropertyInfo>();
                    int colNum = 0;
                    foreach (var info in infos)
                    {
                        var aField = info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                        if (aField != null)
                        {
                            string text = aField.Description;
                            var headerCell = header.CreateCell(colNum);
                            headerCell.CellStyle = Getcellstyle(workBook, "head", info.PropertyType);
                            headerCell.SetCellValue(text);
                            columns.Add(info);
                            colNum++;
                        }
                    }

                    //写入数据,数值和日期按其类型写入,使列的格式生效
                    for (int j = 0; j < columns.Count; j++)
                    {
                        // One style per column is created once and shared by all of its cells,
                        // carrying that property type's number or date format.
                        ICellStyle style = Getcellstyle(workBook, "", columns[j].PropertyType);
                        for (int i = 0; data != null && i < data.Rows.Count; i++)
                        {
                            // The first column pass creates each data row at index i + 1, below
                            // the header at row 0; later columns reuse that row through GetRow.
                            ICell cell = (header.Sheet.GetRow(i + 1) ?? header.Sheet.CreateRow(i + 1)).CreateCell(j);
                            cell.CellStyle = style;
                            // Values are looked up by property name, unlike the COM export which
                            // reads by position; a DataTable without a column of that name makes
                            // the indexer throw, and the whole export returns false with that
                            // message.
                            object value = data.Rows[i][columns[j].Name];
                            // DBNull or empty text leaves the styled cell without a value.
                            if (value == DBNull.Value || string.IsNullOrEmpty(value.ToString()))
                            {
                                continue;
                            }
                            // The switch uses the exact type name, so a nullable property such as
                            // int? has the name "Nullable`1" and is written as text through the
                            // default branch, where the numeric format has no effect. For an Int32
                            // value 5, SetCellValue gets 5.0 and the "0" format shows 5.
                            switch (columns[j].PropertyType.Name)
                            {
                                case "Double":
                                case "Int32":
                                case "Int64":
                                    cell.SetCellValue(Convert.ToDouble(value));
                                    break;
                                case "DateTime":
                                    cell.SetCellValue(Convert.ToDateTime(value));
                                    break;
                                default:
                                    cell.SetCellValue(value.ToString());
                                    break;
                            }
                        }
                    }


                    // FileMode.Create replaces an existing file of the same name.
                    using (var stream = new FileStream(file, FileMode.Create, FileAccess.ReadWrite))
                    {
                        workBook.Write(stream);
                    }


                }

            }
            catch (Exception ex)
            {
                msg = ex.Message;
                isOk = false;
            }
            return isOk;
        }

        /// <summary>
        /// 获取数据架构
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetTable(Type type)
        {
            //定义表
            DataTable table = new DataTable();

            //设置表头标题
            foreach (PropertyInfo info in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // ColumnName is always the property name and Caption is the Description text, or
                // the name again without one: a property Code with [Description("用户Code")] gives
                // column "Code" captioned "用户Code". Every public instance property gets a column,
                // with or without a Description.
                string text = "";
                string caption = "";
                caption = info.Name;
                var aField = info.GetCustomAttribute<System.ComponentModel.DescriptionAttribute>();
                if (aField != null)
                {
                    text = aField.Description;
                }
                else
                {
                    text = info.Name;
                }

                DataColumn column = new DataColumn()
                {
                    ColumnName = caption,
                    Caption = text
                };
                table.Columns.Add(column);

            }
            return table;
        }
        /// <summary>
        /// 获取样式
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="head"></param>
        /// <returns></returns>
        public ICellStyle Getcellstyle(XSSFWorkbook workbook, string head, Type type)
        {
            // Each call adds a new style and a new 9-point font to the workbook, so callers reuse
            // the result rather than call it per cell.
            ICellStyle cellStyle = workbook.CreateCellStyle();//表头单元格样式
            IFont cellFont = workbook.CreateFont();//表头单元格字体
            cellFont.FontHeightInPoints = 9;//字体大小

            cellStyle.Alignment = HorizontalAlignment.Left;                             //水平靠左
            cellStyle.VerticalAlignment = VerticalAlignment.Center;                    //垂直居中
            cellStyle.WrapText = true;                                                  //自动换行
            cellStyle.Indention = 0;

            IDataFormat format = workbook.CreateDataFormat();//设置格式
            // Double gets two decimals, Int32 and Int64 whole numbers, DateTime a date-and-time
            // pattern; any other type name, nullable types included, keeps the default format.
            switch (type.Name)
            {
                case "Double":
                    cellStyle.DataFormat = format.GetFormat("0.00");
                    break;
                case "Int":
                case "Int32":
                case "Int64":
                    cellStyle.DataFormat = format.GetFormat("0");
                    break;
                case "DateTime":
                    cellStyle.DataFormat = format.GetFormat("yyyy/mm/dd hh:mm:ss");
                    break;
            }

            // Both branches apply the 9-point font; the header style differs only in being centred
            // instead of left-aligned.
            if (head == "head")
            {
                cellStyle.SetFont(cellFont);
                cellStyle.Alignment = HorizontalAlignment.Center;
            }
            else
            {
                cellStyle.SetFont(cellFont);
            }
            return cellStyle;
        }
        #endregion



    }
}
