/*
 * Checks the menu shipped in SystemConfig: the top-level captions, the event class names of their
 * items in order, and that CreateEventFactory returns null for an unknown event name.
 */
using System.Linq;
using SyleNo.Common.Model;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// 菜单项点击创建事件类的过程由examples/SyleNo.Common.Example运行展示
    /// </summary>
    public class MenuTests
    {
        [Fact]
        public void TheShippedMenuNamesItsEventClasses()
        {
            var menus = SystemConfig.Instance.MenuLists;

            Assert.Equal(new[] { "机位", "Excel" }, menus.Select(s => s.Text));
            Assert.Equal(new[] { "ListStandsEvent", "SaveStandsEvent", "ImportExcelEvent", "ExportExcelEvent" }, menus.SelectMany(s => s.Items).Select(s => s.EventName));
            Assert.Null(MenuItemFactory.CreateEventFactory("NoSuchEvent"));
        }
    }
}
