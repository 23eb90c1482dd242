/*
 * Lets the user pick one Excel workbook through a file dialog and returns all of its sheets, then
 * turns a chosen sheet into a DataTable whose column names come from one or more leading header
 * rows. GetSheet picks the NPOI reader from the file extension and reports failures through its
 * out message instead of throwing. ConvertSheetToDataTable is then called on any sheet it
 * returned. Both methods are static and keep no state between calls.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SyleNo.Common.Common.Helper
{
    public class ExcelHelper
    {
        /// <summary>
        ///  将Excel表格Sheet中的数据转换为DataTable
        /// </summary>
        /// <param name="sheet">数据所有者的Sheet</param>
        /// <param name="headRow">标头所占行数（从第一行开始）</param>
        /// <returns></returns>
        public static DataTable ConvertSheetToDataTable(ISheet sheet, int headRow = 1)
        {
            DataTable data = new DataTable();
            var ri = sheet.GetRowEnumerator();
            List<IRow> rows = new List<IRow>();
            // Header rows are always taken from the top of the sheet, at row indexes 0 to
            // headRow-1, wherever the sheet's first used row is.
            for (int HeadRowSub = 0; HeadRowSub < headRow; HeadRowSub++)
            {
                rows.Add(sheet.GetRow(HeadRowSub));
            }
            // With headRow set to 0 nothing is collected, and a sheet without row 0 has no first
            // header row; either way the method returns null instead of an empty table.
            if (rows?.Count <= 0 || rows[0] == null)
                return null;
            // LastCellNum of the first header row sets the column count for the header pass and
            // for every data row, so cells to its right are ignored.
            int cellCount = rows[0].LastCellNum;
            for (int j = 0; j < cellCount; j++)
            {
                string columnName = string.Empty; ;
                // A column name joins that column's header cells from top to bottom, skipping a
                // cell whose text equals the name built so far. Header rows "Date","Date" give
                // "Date", while "Start","Date" give "StartDate". A missing row or cell adds nothing.
                rows?.ForEach(row =>
                {
                    var cell = row?.GetCell(j);
                    if (cell?.ToString() != columnName)
                    {
                        columnName = $"{columnName}{cell?.ToString()}";
                    }
                });
                // A column whose joined header text is empty still gets a DataColumn, which the
                // table names Column1, Column2..., so table column j stays sheet column j.
                data.Columns.Add(columnName);
            }
            //循环Excel表格的行，从标题行之后依次循环读取表格
            for (int i = headRow; i <= sheet.LastRowNum; i++)
            {
                IRow row = sheet.GetRow(i);
                DataRow dr = data.NewRow();
                // A missing sheet row still adds an empty DataRow, so table row k always matches
                // sheet row headRow + k.
                if (row == null)
                {
                    data.Rows.Add(dr);
                    continue;
                }
                // Reading starts at the row's own first cell, so cells before it stay at the
                // DataRow default of DBNull.
                for (int j = row.FirstCellNum; j < cellCount; j++)
                {
                    if (row.GetCell(j) != null)
                    {
                        var cell = row.GetCell(j);
                        if (cell.CellType == CellType.Numeric) //判断是否为数值类型
                        {
                            if (DateUtil.IsCellDateFormatted(cell)) //判断数值是否为时间格式
                            {
                                dr[j] = cell.DateCellValue;
                            }
                            else
                            {
                                dr[j] = cell.NumericCellValue;
                            }
                        }
                        else if (cell.CellType == CellType.Blank)
                        {
                            dr[j] = ""; //获取空白单元格，然后赋值为空字符串
                        }
                        else
                        {
                            dr[j] = row.GetCell(j).ToString();
                        }
                    }
                }

                data.Rows.Add(dr);
            }
            return data;
        }

        /// <summary>
        /// Returns null both when the user cancels and when reading fails. msg stays empty on
        /// cancel and holds the exception message on failure, which is how a caller tells the two
        /// apart. excelName is filled as soon as a file is chosen, even if reading it fails later.
        /// </summary>
        public static List<ISheet> GetSheet(out string excelName, out string msg)
        {
            excelName = "";
            try
            {

                List<ISheet> colSheet = new List<ISheet>();
                msg = "";

                OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls",//设置文件类型
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),//设置默认文件夹
                    Multiselect = false//此值确定是否可以选择多个文件
                };
                if (openFileDialog.ShowDialog() == DialogResult.Cancel)
                {

                    return null;
                }

                var strFileName = openFileDialog.FileName;
                excelName = strFileName;
                string strExtension = Path.GetExtension(strFileName);
                // A chosen file with no extension gives null with an empty msg.
                if (string.IsNullOrEmpty(strExtension))
                {
                    return null;
                }

                IWorkbook hssfworkbook;
                using (FileStream file = new FileStream(strFileName, FileMode.Open, FileAccess.Read))
                {
                    #region 2003
                    // Only an ".xls" extension, in any case, uses the HSSF reader for the older
                    // binary format, and every other extension goes to XSSF.
                    if (string.Equals(strExtension, ".xls", StringComparison.OrdinalIgnoreCase))
                    {
                        hssfworkbook = new HSSFWorkbook(file);
                    }
                    #endregion
                    #region 2007
                    else
                    {
                        hssfworkbook = new XSSFWorkbook(file);
                    }
                    #endregion  
                }
                // All sheets are collected in workbook order after the stream is disposed.
                for (int n = 0; n < hssfworkbook.NumberOfSheets; n++)
                    colSheet.Add(hssfworkbook.GetSheetAt(n));
                return colSheet;
            }
            catch (Exception e)
            {
                msg = e.Message;
                return null;
            }
        }
    }
}
