/*
 * Tests ColorHelper's conversions between Color, ARGB integers and "#RRGGBB" text, its white
 * fallback for text it cannot parse, and its colour dialog, which FileDialogAnswer answers before
 * GetColor opens it.
 */
using System.Drawing;
using SyleNo.Common.Common.Helper;
using Xunit;

namespace SyleNo.Common.Tests
{
    /// <summary>
    /// Uses a real dialog, hence the Desktop collection.
    /// </summary>
    [Collection("Desktop")]
    public class ColorHelperTests
    {
        [Fact]
        public void ColoursConvertBetweenColorArgbAndHtml()
        {
            Color color = Color.FromArgb(255, 0x12, 0x34, 0x56);
            int argb = ColorHelper.ColorToInt(color);

            Assert.Equal(unchecked((int)0xFF123456), argb);
            Assert.Equal(argb, ColorHelper.ColorToInt("#123456"));
            Assert.Equal("#123456", ColorHelper.ColorToString(color));
            Assert.Equal("#123456", ColorHelper.IntToStringColor(argb));
            Assert.Equal(argb, ColorHelper.StringToColor("#123456").ToArgb());
            // An integer with zero alpha still comes back opaque, so 0x00123456 gives the same
            // ARGB as 0xFF123456.
            Assert.Equal(argb, ColorHelper.IntToColor(0x00123456).ToArgb());
            // An alpha of 0.5 scales to 0x80, giving 0x80123456.
            Assert.Equal(0x80123456, (uint)ColorHelper.ColorToInt(color, 0.5f));
        }

        [Fact]
        public void TheColourDialogGivesTheChosenColourOrRed()
        {
            // Confirming with an empty path yields "Black"; cancelling with Escape (null path)
            // yields "#FF0000".
            FileDialogAnswer.Start("Color", "");
            Assert.Equal("Black", ColorHelper.GetColor(null));
            FileDialogAnswer.Start("Color", null);
            Assert.Equal("#FF0000", ColorHelper.GetColor(null));
        }

        [Fact]
        public void UnreadableHtmlGivesWhite()
        {
            Assert.Equal(Color.White.ToArgb(), ColorHelper.ColorToInt("#nothex"));
            Assert.Equal(Color.White.ToArgb(), ColorHelper.StringToColor("#nothex").ToArgb());
        }
    }
}
