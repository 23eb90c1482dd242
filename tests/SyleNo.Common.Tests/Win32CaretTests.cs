/*
 * Checks that a caret built without a window returns false from each of its operations.
 */
using System.Windows.Forms;
using SyleNo.Common.Common;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// user32/imm32/gdi32不在此机器上,只有没有窗口时的分支在这里运行
    /// </summary>
    public class Win32CaretTests
    {
        [Fact]
        public void WithoutAWindowNothingIsCalled()
        {
            // The cast fixes which constructor the null argument binds to.
            Win32Caret caret = new Win32Caret((IWin32Window)null);

            Assert.False(caret.Create(0, 1, 10));
            Assert.False(caret.SetPos(1, 2));
            Assert.False(caret.SetPos(new System.Drawing.Point(1, 2)));
            Assert.False(caret.Show());
            Assert.False(caret.Hide());
            Assert.False(caret.Destroy());
        }
    }
}
