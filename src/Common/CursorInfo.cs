/*
 * Sequential-layout struct that mirrors a native cursor-information record, so it can be passed to
 * native code.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace SyleNo.Common.Common
{
    // Cursor信息
    [StructLayout(LayoutKind.Sequential)]
    internal struct CursorInfo
    {
        public int cbSize; // 光标信息字节为单位

        public int flags; // 光标状态值，为0表示隐藏，为CURSOR_SHOWING表示光标显示

        public System.IntPtr hCursor; // 当前光标句柄

        public Point ptScreenPos; // 光标的屏幕坐标
    }
}
