/*
 * Builds the main window: a fill-docked grid and a menu bar whose top items and drop-down items
 * come from SystemConfig.Instance.MenuLists. A click on a drop-down item asks
 * MenuItemFactory.CreateEventFactory for a handler by the item's EventName and calls its
 * ClickItem. When the factory returns null, the click does nothing.
 */
using System.Windows.Forms;
using SyleNo.Common.Model;

namespace SyleNo.Common.Example
{
    /// <summary>
    /// 主窗体:菜单由SystemConfig/MenuItemJson.json生成,菜单项的EventName指向本程序的IMenuItemEvent类
    /// </summary>
    public class MainForm : Form
    {
        public static MainForm Instance { get; private set; }

        public DataGridView Grid { get; } = new DataGridView { Dock = DockStyle.Fill };

        public MainForm()
        {
            // The menu handlers reach the grid and the title through this static, which holds the
            // most recently constructed form.
            Instance = this;
            Text = "SyleNo.Common 示例";
            Width = 800;
            Height = 500;
            MenuStrip menu = new MenuStrip();
            foreach (MenuEntity entity in SystemConfig.Instance.MenuLists)
            {
                ToolStripMenuItem top = new ToolStripMenuItem(entity.Text);
                foreach (MenuItemEntity item in entity.Items)
                {
                    // The lambda captures the foreach variable item, and since C# 5 each iteration
                    // has its own copy, so each entry fires its own EventName.
                    top.DropDownItems.Add(item.Text, null, (s, e) => MenuItemFactory.CreateEventFactory(item.EventName)?.ClickItem(s, e));
                }
                menu.Items.Add(top);
            }
            Controls.Add(Grid);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        [System.STAThread]
        public static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
