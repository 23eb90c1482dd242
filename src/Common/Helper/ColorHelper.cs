/*
 * Converts colors between System.Drawing.Color, packed ARGB integers and HTML strings, and lets
 * the user pick a color in a dialog. Strings that cannot be parsed fall back to white. IntToColor
 * forces full opacity, while IntToStringColor drops alpha entirely.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyleNo.Common.Common.Helper
{
    [Description("颜色帮助类")]
    public class ColorHelper
    {
        /// <summary>
        /// 将颜色转为INT类型
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static int ColorToInt(Color color)
        {
            return color.ToArgb();
        }
        /// <summary>
        /// 将string转为INT
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static int ColorToInt(string color)
        {
            // Any string ColorTranslator cannot parse yields white's ARGB value instead of an
            // exception.
            try
            {
                Color c = ColorTranslator.FromHtml(color);
                return c.ToArgb();
            }
            catch
            {
                var x = ColorTranslator.FromHtml("#FFFFFF");
                return x.ToArgb();
            }
        }
        //string -> color
        public static Color StringToColor(string color)
        {
            try
            {
                return ColorTranslator.FromHtml(color);
            }
            catch
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }

        }
        /// <summary>
        /// INT->Color
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color IntToColor(int color)
        {
            Color c = Color.FromArgb(color);
            // Alpha is forced to 255, so 0x80FF0000 becomes opaque red.
            return Color.FromArgb(255, c.R, c.G, c.B); ;
        }

        //INT->HTML颜色
        public static string IntToStringColor(int color)
        {
            // ToHtml writes only red, green and blue, so the alpha byte is lost.
            return ColorTranslator.ToHtml(Color.FromArgb(color));
        }
        /// <summary>
        /// 将颜色转为INT类型
        /// </summary>
        /// <param name="color"></param>
        /// <param name="opacity">透明度 0~1</param>
        /// <returns></returns>
        public static int ColorToInt(Color color, float opacity)
        {
            try
            {
                // The new alpha is opacity times the existing alpha, rounded: alpha 200 with
                // opacity 0.5 gives 100. A result outside 0..255 makes FromArgb throw, and
                // Transparent's value is returned instead.
                Color c = Color.FromArgb((int)Math.Round((opacity * (color.A / 255.0)) * 255), color);
                return c.ToArgb();
            }
            catch
            {
                return Color.Transparent.ToArgb();
            }

        }
        //color -> html
        public static string ColorToString(Color color)
        {
            return ColorTranslator.ToHtml(color);
        }

        //获的颜色值
        public static string GetColor(IWin32Window owner)
        {
            ColorDialog dlgColor = new ColorDialog();
            // Cancelling the dialog returns "#FF0000" rather than null or a previous color.
            if (dlgColor.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
            {
                return ColorTranslator.ToHtml(dlgColor.Color);
            }
            return "#FF0000";
        }

    }
}
