/*
 * Round-trips spreadsheets through ExcelHelper and ExcelService. Workbooks built here with NPOI in
 * .xls (HSSF) and .xlsx (XSSF) form are read into DataTables and mapped to Stand records, and
 * Stand tables are exported and read back. FileDialogAnswer answers the open and save dialogs
 * those services show, and the Desktop collection keeps the dialog tests from overlapping. Each
 * test instance gets its own temp folder, created in the constructor and deleted with its contents
 * in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Excel;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// Excel导入导出;文件对话框在Xvfb下由xdotool回答(FileDialogAnswer)
    /// </summary>
    [Collection("Desktop")]
    public class ExcelTests : IDisposable
    {
        /// <summary>
        /// A random suffix keeps separate test instances from sharing files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "syleno-excel-" + Guid.NewGuid().ToString("N"));
        private readonly ExcelService service = new ExcelService();

        public ExcelTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// 表头一行,数据三行:数值、文本、日期、空白单元格,第二行缺失
        /// </summary>
        private string WriteStands(string extension)
        {
            // The extension picks the workbook type: HSSF for .xls, XSSF for anything else.
            IWorkbook workbook = extension == ".xls" ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("机位");
            ICellStyle date = workbook.CreateCellStyle();
            // The date format lets readers recognise column 3 as dates rather than bare numbers.
            date.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm");
            string[] header = { "编号", "名称", "长度", "启用时间", "备注" };
            IRow headerRow = sheet.CreateRow(0);
            for (int i = 0; i < header.Length; i++)
            {
                headerRow.CreateCell(i).SetCellValue(header[i]);
            }
            // Only rows 1 and 3 are written, leaving row 2 missing; values follow r, so row 3 gets
            // 1003, "A3" and the 3rd of the month.
            foreach (int r in new[] { 1, 3 })
            {
                IRow row = sheet.CreateRow(r);
                row.CreateCell(0).SetCellValue(1000 + r);
                row.CreateCell(1).SetCellValue("A" + r);
                row.CreateCell(2).SetCellValue(65.5);
                ICell opened = row.CreateCell(3);
                opened.SetCellValue(new DateTime(2026, 5, r, 8, 30, 0));
                opened.CellStyle = date;
                // Created but never set, giving a blank cell.
                row.CreateCell(4);
            }
            // A second, empty sheet lets the dialog tests count two sheets.
            workbook.CreateSheet("空");
            string file = Path.Combine(dir, "stands" + extension);
            using (FileStream stream = new FileStream(file, FileMode.Create))
            {
                workbook.Write(stream);
            }
            return file;
        }

        private static ISheet Open(string file)
        {
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                // Opens the file read-only and returns only its first sheet.
                return (Path.GetExtension(file) == ".xls" ? (IWorkbook)new HSSFWorkbook(stream) : new XSSFWorkbook(stream)).GetSheetAt(0);
            }
        }

        [Theory]
        [InlineData(".xls")]
        [InlineData(".xlsx")]
        public void SheetsBecomeDataTablesWithHeaderNamesAndTypedCells(string extension)
        {
            ISheet sheet = Open(WriteStands(extension));

            // Import skips the missing row 2, leaving two rows; as text, the cells read "1001",
            // "65.5", the date's default ToString() and "" for the blank cell.
            DataTable imported = service.Import(sheet);
            Assert.Equal(new[] { "编号", "名称", "长度", "启用时间", "备注" }, imported.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, imported.Rows.Count);
            Assert.Equal(new object[] { "1001", "A1", "65.5", new DateTime(2026, 5, 1, 8, 30, 0).ToString(), "" }, imported.Rows[0].ItemArray.Select(v => v.ToString()));
            Assert.Equal("A3", imported.Rows[1]["名称"]);

            // ConvertSheetToDataTable instead keeps the missing row as an all-DBNull row, giving
            // three rows, and its length and date values still convert back to a double and a
            // DateTime.
            DataTable converted = ExcelHelper.ConvertSheetToDataTable(sheet);
            Assert.Equal(3, converted.Rows.Count);
            Assert.All(converted.Rows[1].ItemArray, v => Assert.Equal(DBNull.Value, v));
            Assert.Equal(65.5, Convert.ToDouble(converted.Rows[2]["长度"]));
            Assert.Equal(new DateTime(2026, 5, 3, 8, 30, 0), DateTime.Parse(converted.Rows[2]["启用时间"].ToString()));
        }

        [Fact]
        public void TwoHeaderRowsJoinIntoColumnNames()
        {
            ISheet sheet = new XSSFWorkbook().CreateSheet();
            string[][] rows = { new[] { "机位", "启用", "启用" }, new[] { "机位", "日期", "时间" }, new[] { "A1", "2026-05-01", "08:30" } };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    row.CreateCell(c).SetCellValue(rows[r][c]);
                }
            }

            // With two header rows each name joins the two rows' texts, for example "启用" + "日期",
            // but a text repeated in both rows, like "机位", appears once.
            DataTable table = ExcelHelper.ConvertSheetToDataTable(sheet, 2);

            Assert.Equal(new[] { "机位", "启用日期", "启用时间" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("08:30", table.Rows.Cast<DataRow>().Single()["启用时间"]);
            // Zero header rows gives null, and so does importing an empty sheet.
            Assert.Null(ExcelHelper.ConvertSheetToDataTable(sheet, 0));
            Assert.Null(service.Import(new XSSFWorkbook().CreateSheet()));
        }

        [Fact]
        public void BlankOrMissingHeaderCellsKeepTheColumnsInPlace()
        {
            ISheet sheet = new XSSFWorkbook().CreateSheet();
            IRow header = sheet.CreateRow(0);
            header.CreateCell(0).SetCellValue("编号");
            header.CreateCell(1).SetCellValue("");
            // Cell 1 holds empty text and cell 2 is never created; both readers must still make
            // four columns so "备注" stays over column 3 and V1 stays at index 1.
            header.CreateCell(3).SetCellValue("备注");
            IRow data = sheet.CreateRow(1);
            for (int c = 0; c < 4; c++)
            {
                data.CreateCell(c).SetCellValue("V" + c);
            }

            foreach (DataTable table in new[] { ExcelHelper.ConvertSheetToDataTable(sheet), service.Import(sheet) })
            {
                Assert.Equal(4, table.Columns.Count);
                Assert.Equal("V3", table.Rows[0]["备注"]);
                Assert.Equal("V1", table.Rows[0][1]);
            }

            ISheet noHeader = new XSSFWorkbook().CreateSheet();
            noHeader.CreateRow(2).CreateCell(0).SetCellValue("V");
            // With no row 0 there is no header, so the result is null.
            Assert.Null(ExcelHelper.ConvertSheetToDataTable(noHeader));
        }

        [Fact]
        public void DataTableRowsBecomeRecords()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name");
            table.Columns.Add("Length", typeof(double));
            table.Rows.Add(7, "A7", 60.0);
            table.Rows.Add(8, "A8", 61.0);
            DataSet set = new DataSet();
            set.Tables.Add(table);

            // Columns of table 0 are mapped to Stand properties by name.
            IList<Stand> stands = service.DataSetToList<Stand>(set, 0);

            Assert.Equal(new[] { "7A7", "8A8" }, stands.Select(s => s.Id + s.Name));
            Assert.Equal(61.0, stands[1].Length);
            // A set with no tables, or a negative index, gives null.
            Assert.Null(service.DataSetToList<Stand>(new DataSet(), 0));
            Assert.Null(service.DataSetToList<Stand>(set, -1));
        }

        [Fact]
        public void ASheetIsChosenInTheFileDialog()
        {
            string file = WriteStands(".xlsx");

            // The dialog is answered before GetSheet opens it; the out name is the chosen path,
            // and the list includes the empty sheet.
            FileDialogAnswer.Start("Open", file);
            List<ISheet> sheets = service.GetSheet(out string name, out string msg);
            Assert.Equal(file, name);
            Assert.Equal(new[] { "机位", "空" }, sheets.Select(s => s.SheetName));

            FileDialogAnswer.Start("Open", WriteStands(".xls"));
            Assert.Equal(2, ExcelHelper.GetSheet(out name, out msg).Count);

            // Each cancelled dialog gives null, with an empty message or a false flag.
            FileDialogAnswer.Start("Open", null);
            Assert.Null(ExcelHelper.GetSheet(out name, out msg));
            Assert.Equal("", msg);
            FileDialogAnswer.Start("Open", null);
            Assert.Null(ExcelService.OpenFileDialog("Excel(*.xlsx)|*.xlsx", out bool flag));
            Assert.False(flag);
            FileDialogAnswer.Start("Open", null);
            Assert.Null(service.Import());
        }

        [Fact]
        public void AnUnreadableWorkbookIsReported()
        {
            string file = Path.Combine(dir, "broken.xlsx");
            File.WriteAllText(file, "not a workbook");

            FileDialogAnswer.Start("Open", file);
            // An unreadable file still reports its name, but gives null sheets and a non-empty
            // message.
            Assert.Null(ExcelHelper.GetSheet(out string name, out string msg));
            Assert.Equal(file, name);
            Assert.NotEmpty(msg);
        }

        [Fact]
        public void ExportNpoiWritesTheHeaderAndOneRowARecord()
        {
            // GetTable makes a column per Stand property; Id's caption is "编号" while Remark keeps
            // its own name, so a property without header text falls back to its name.
            DataTable table = service.GetTable(typeof(Stand));
            Assert.Equal("编号", table.Columns["Id"].Caption);
            Assert.Equal("Remark", table.Columns["Remark"].Caption);
            foreach (int id in new[] { 1001, 1002 })
            {
                DataRow row = table.NewRow();
                row["Id"] = id;
                row["Name"] = "A" + id;
                // Values go in as strings; the assertions below show the export writes them as
                // numeric and date cells.
                row["Length"] = "65.5";
                row["Opened"] = new DateTime(2026, 5, 1, 8, 30, 0).ToString();
                row["State"] = "NoChange";
                table.Rows.Add(row);
            }
            string file = Path.Combine(dir, "export.xlsx");

            FileDialogAnswer.Start("Save As", file);
            // msg serves as the assertion message, so a failure shows the export's own reason.
            Assert.True(service.ExportNPOI(typeof(Stand), "机位", "机位表", table, out string msg), msg);

            XSSFWorkbook workbook;
            using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                workbook = new XSSFWorkbook(stream);
            }
            ISheet sheet = workbook.GetSheet("机位表");
            // Only five columns reach the sheet: Remark, Key and Value are left out, and State
            // appears under "修改状态".
            Assert.Equal(new[] { "编号", "名称", "长度", "启用时间", "修改状态" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
            Assert.Equal(HorizontalAlignment.Center, sheet.GetRow(0).GetCell(0).CellStyle.Alignment);
            // LastRowNum is zero-based, so 2 means the header plus two records.
            Assert.Equal(2, sheet.LastRowNum);
            IRow first = sheet.GetRow(1);
            Assert.Equal(1001, first.GetCell(0).NumericCellValue);
            // Integers get the format "0" and the double "0.00".
            Assert.Equal("0", first.GetCell(0).CellStyle.GetDataFormatString());
            Assert.Equal("A1001", first.GetCell(1).StringCellValue);
            Assert.Equal(65.5, first.GetCell(2).NumericCellValue);
            Assert.Equal("0.00", first.GetCell(2).CellStyle.GetDataFormatString());
            Assert.Equal(new DateTime(2026, 5, 1, 8, 30, 0), first.GetCell(3).DateCellValue);
            Assert.Equal("NoChange", first.GetCell(4).StringCellValue);
            Assert.Equal(1002, sheet.GetRow(2).GetCell(0).NumericCellValue);

            // Reading the export back shows its header captions map back to Id, Name, Length and
            // Opened.
            FileDialogAnswer.Start("Open", file);
            DataSet set = new DataSet();
            set.Tables.Add(service.Import(service.GetSheet(out string name, out msg).Single()));
            IList<Stand> back = service.DataSetToList<Stand>(set, 0);
            Assert.Equal(new[] { "1001A1001", "1002A1002" }, back.Select(s => s.Id + s.Name));
            Assert.Equal(65.5, back[0].Length);
            Assert.Equal(new DateTime(2026, 5, 1, 8, 30, 0), back[0].Opened);
        }

        [Fact]
        public void ExportWritesATabSeparatedSheetBesideTheProgram()
        {
            // Export writes to a Document folder under the startup path; the test notes whether it
            // made the folder and which files were already there, so cleanup removes only its own.
            string folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "Document");
            bool created = !Directory.Exists(folder);
            Directory.CreateDirectory(folder);
            string[] before = Directory.GetFiles(folder);
            try
            {
                service.Export<Stand>(new List<Stand> { new Stand { Id = 9, Name = "A9", Length = 1.5, Remark = "备\n注" } });

                // Exactly one new file must appear.
                string file = Directory.GetFiles(folder).Except(before).Single();
                // Lines end with "\n", and every field, the last included, is followed by a tab.
                string[] lines = File.ReadAllText(file, Encoding.GetEncoding("GB2312")).Split('\n');
                // Unlike ExportNPOI, this form writes every property, using the name where there
                // is no header text.
                Assert.Equal("编号\t名称\t长度\t启用时间\tRemark\tKey\tValue\t修改状态\t", lines[0]);
                Assert.StartsWith("9\tA9\t1.5\t", lines[1]);
                // The newline inside Remark is dropped, so "备\n注" becomes "备注" and the record
                // stays on one line; Key and Value come out as 9 and A9.
                Assert.EndsWith("\t备注\t9\tA9\tNoChange\t", lines[1]);
                // The trailing "\n" leaves an empty last piece after the split.
                Assert.Equal("", lines[2]);
            }
            finally
            {
                foreach (string file in Directory.GetFiles(folder).Except(before))
                {
                    File.Delete(file);
                }
                if (created)
                {
                    Directory.Delete(folder);
                }
            }
        }

        [Fact]
        public void TheExcelComExportReportsWhatStopsIt()
        {
            FileDialogAnswer.Start("Save As", Path.Combine(dir, "com.xlsx"));
            // Even with a path chosen, this export returns false and explains why in msg.
            Assert.False(service.Export(typeof(Stand), "机位", service.GetTable(typeof(Stand)), out string msg));
            Assert.NotEmpty(msg);

            FileDialogAnswer.Start("Save As", null);
            // A cancelled save dialog makes Export return false and leaves SaveFileDialog's flag
            // false.
            Assert.False(service.Export(typeof(Stand), "机位", null, out msg));
            FileDialogAnswer.Start("Save As", null);
            ExcelService.SaveFileDialog("Excel 2007文件|*.xlsx", "机位", out bool flag);
            Assert.False(flag);
        }
    }
}
