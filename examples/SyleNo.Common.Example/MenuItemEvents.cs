/*
 * Four menu handlers move Stand records between the grid on MainForm.Instance, the JSON service
 * and Excel files, and each reports its outcome in the form's title. Reading from the service puts
 * a BindingList<Stand> into the grid. Saving and Excel export read that BindingList back, so they
 * only see stands loaded from the service. An Excel import replaces the source with whatever
 * ExcelService.Import returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Excel;
using SyleNo.Common.Model;

namespace SyleNo.Common.Example
{
    /// <summary>
    /// 从服务读取机位到表格
    /// </summary>
    public class ListStandsEvent : IMenuItemEvent
    {
        public void ClickItem(object sender, EventArgs e)
        {
            BaseResultEnt result = HttpGetListHelper.GetDataList<Stand>();
            // On failure the grid is cleared with a null source, and ResultList is only read when
            // ResultFlg is true.
            MainForm.Instance.Grid.DataSource = result.ResultFlg ? new BindingList<Stand>(result.ResultList.Cast<Stand>().ToList()) : null;
            MainForm.Instance.Text = result.ResultFlg ? "机位: " + result.ResultList.Count() : result.ResultMsg;
        }
    }

    /// <summary>
    /// 把表格中的机位保存到服务
    /// </summary>
    public class SaveStandsEvent : IMenuItemEvent
    {
        public void ClickItem(object sender, EventArgs e)
        {
            // The as-cast gives null when the grid holds nothing or a source of another type, for
            // example after an Excel import, and the title then asks for a read first.
            BindingList<Stand> stands = MainForm.Instance.Grid.DataSource as BindingList<Stand>;
            MainForm.Instance.Text = stands == null ? "请先读取机位" : HttpSaveDataHelper.SaveList(stands).ResultMsg;
        }
    }

    /// <summary>
    /// 把选择的Excel文件的第一个sheet导入表格
    /// </summary>
    public class ImportExcelEvent : IMenuItemEvent
    {
        public void ClickItem(object sender, EventArgs e)
        {
            ExcelService service = new ExcelService();
            // GetSheet reports the file name and any message through out parameters. The ?. and
            // FirstOrDefault give null when it returns null or no sheets, and then msg is shown.
            ISheet sheet = service.GetSheet(out string excelName, out string msg)?.FirstOrDefault();
            if (sheet != null)
            {
                MainForm.Instance.Grid.DataSource = service.Import(sheet);
            }
            MainForm.Instance.Text = sheet == null ? msg : excelName;
        }
    }

    /// <summary>
    /// 把表格中的机位导出为Excel
    /// </summary>
    public class ExportExcelEvent : IMenuItemEvent
    {
        public void ClickItem(object sender, EventArgs e)
        {
            ExcelService service = new ExcelService();
            // GetTable builds an empty table from the Stand type. Each column name is then looked
            // up with GetProperty and dereferenced, so every column has to name a Stand property.
            DataTable table = service.GetTable(typeof(Stand));
            // Without a BindingList in the grid, an empty list is used, so a table with only the
            // columns is still exported.
            foreach (Stand stand in MainForm.Instance.Grid.DataSource as BindingList<Stand> ?? new BindingList<Stand>())
            {
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    row[column] = typeof(Stand).GetProperty(column.ColumnName).GetValue(stand);
                }
                table.Rows.Add(row);
            }
            service.ExportNPOI(typeof(Stand), "机位", "机位", table, out string msg);
            // An empty msg counts as success, and the title then shows the number of exported
            // rows.
            MainForm.Instance.Text = string.IsNullOrEmpty(msg) ? "导出机位: " + table.Rows.Count : msg;
        }
    }
}
