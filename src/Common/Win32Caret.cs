/*
 * Wraps user32, imm32 and gdi32 calls for the text caret, the mouse cursor, window handles and
 * device contexts, and defines message constants for callers. An instance is bound to one window
 * through an IWin32Window, given directly or built from a raw handle or a screen point. Create,
 * Show and Hide pass that window's handle. SetPos and Destroy act on the calling thread's caret
 * and only check that a window is bound. A caret must be created before it can be shown or moved.
 * The static members work without an instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyleNo.Common.Common
{
    /// <summary>
    /// 光标全局API
    /// 需要光标的，添加win32插件
    /// </summary>
    public class Win32Caret
    {
        #region 消息
        /// <summary>
        /// 所有子窗体消息;
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        public const int WM_LBUTTONDOWN = 0x0201;  //鼠标左键按下的消息
        public const int WM_RBUTTONDOWN = 0x0204;  //鼠标右键按下的消息
        public const int WM_MBUTTONDOWN = 0x0207;  //鼠标中键按下的消息
        public const int WM_NCLBUTTONDOWN = 0x00A1; //在捕获之外进行的鼠标左键操作
        public const int WM_NCRBUTTONDOWN = 0x00A4; //在捕获之外进行的鼠标右键操作
        public const int WM_NCMBUTTONDOWN = 0x00A7; //在捕获之外进行的鼠标中键操作
        #endregion
         
        /// <summary>
        /// Passing IntPtr.Zero as hIMC detaches the input method context from the window, turning
        /// off IME input there. The previous context is returned so it can be restored later.
        /// </summary>
        [DllImport("Imm32.dll")]
        public static extern IntPtr ImmAssociateContext(IntPtr hWnd, IntPtr hIMC);

        [DllImport("Imm32.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);

        [DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Binds the same export with int parameters. The reply is read as a bool, so any nonzero
        /// result is true.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);

        /// <summary>
        /// hBitmap 0 gives a solid caret of nWidth by nHeight, and 1 gives a gray one. A real
        /// bitmap handle makes the bitmap's own size the caret size.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool CreateCaret(IntPtr hWnd, int hBitmap, int nWidth, int nHeight);

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern bool ShowCaret(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool HideCaret(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool SetCaretPos(int x, int y);

        [DllImport("User32.dll")]
        private static extern bool DestroyCaret();

        [DllImport("User32.dll")]
        private static extern bool GetCaretPos(ref MyPOINT p);


        /// <summary>
        /// System.Drawing.Point has the same two-int layout as the native POINT, so it is passed by
        /// value.
        /// </summary>
        [DllImport("User32")]

        private static extern IntPtr WindowFromPoint(Point Point);

        /// <summary>
        /// The native call keeps a display counter. Each nonzero status raises it and each zero
        /// lowers it, and the cursor shows only while the counter is at least 0, so calls must
        /// balance.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowCursor", CharSet = CharSet.Auto)]
        public static extern void ShowCursor(int status);//status:0隐藏，1显示。

        /// <summary>
        /// 取消鼠标捕获
        /// </summary>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// 计算相对位置信息给某一项视图使用
        /// 注：这里获取到的是相对于桌面的坐标位置，说到底就是相对于整个屏幕左上角作为坐标原点的位置。那么如果用来获取相对于另外某个对象左上角的坐标位置时，
        /// 只要传入目标对象的句柄到hWndTo参数即可得到相对目标对象左上角的坐标位置
        /// </summary>
        /// <param name="hWndFrom">应用程序框架或窗口 句柄</param>
        /// <param name="hWndTo">也是应用程序框架或窗口的句柄，即hWndFrom窗口在界面的父窗口句柄</param>
        /// <param name="pt">点</param>
        /// <param name="cPoints">数组点的数量</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int MapWindowPoints(IntPtr hWndFrom, IntPtr hWndTo, [In][Out] ref Point pt, int cPoints);

        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(out Point lpPoint);

        [DllImport("user32.dll ")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);

        /// <summary>
        /// Each DC taken with GetDC must be given back with ReleaseDC on the same window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll ")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();


        /// <summary>
        /// 获取前置权(可以解决 PostMessage 发送的消息焦点切换问题)
        /// </summary>
        /// <param name="hwnd"></param>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern void SetForegroundWindow(System.IntPtr hwnd);


        /// <summary>
        /// BitBlt 函数
        /// </summary>
        /// <param name="hdcDest">目标 DC</param>
        /// <param name="nXDest">目标 X 坐标</param>
        /// <param name="nYDest">目标 Y 坐标</param>
        /// <param name="nWidth">目标宽度</param>
        /// <param name="nHeight">目标高度</param>
        /// <param name="hdcSrc">源 DC</param>
        /// <param name="nXSrc">源 X 坐标</param>
        /// <param name="nYSrc">源 Y 坐标</param>
        /// <param name="dwRop">操作代码</param>
        /// <returns>成功为 true</returns>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);



        /// <summary>
        /// Window that owns the caret. It is null only when the IWin32Window constructor got null,
        /// and then each bool-returning instance method returns false without calling Win32.
        /// </summary>
        IWin32Window mycontrol;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hwnd"></param>
        public Win32Caret(int hwnd)
        {
            Win32Handle h = new Win32Handle();
            h.handle = new IntPtr(hwnd);
            mycontrol = h;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="hwnd"></param>
        public Win32Caret(IntPtr hwnd)
        {
            Win32Handle h = new Win32Handle();
            h.handle = hwnd;
            mycontrol = h;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pt"></param>
        public Win32Caret(Point pt)
        {
            Win32Handle h = new Win32Handle();
            // WindowFromPoint gives IntPtr.Zero when no window is at pt. The wrapper is still
            // non-null, so later calls reach Win32 with a zero handle.
            h.handle = WindowFromPoint(pt);
            mycontrol = h;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctl"></param>
        public Win32Caret(IWin32Window ctl)
        {
            mycontrol = ctl;
        }


        /// <summary>
        /// Lets a raw handle stand in for an IWin32Window; the handle and point constructors use
        /// it.
        /// </summary>
        private class Win32Handle : IWin32Window
        {
            public IntPtr Handle
            {
                get
                {
                    return handle;
                }
            }
            public IntPtr handle = IntPtr.Zero;
        }

        /// <summary>
        /// Matches the native POINT layout that GetCaretPos fills.
        /// </summary>
        private struct MyPOINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// 获取光标位置，获取失败时返回 Point.Empty
        /// </summary>
        public static Point CaretPosition2
        {
            get
            {
                MyPOINT p = new MyPOINT();
                // Coordinates are in the client area of the window owning the caret. Point.Empty
                // is also (0,0), so a caret at the client origin looks the same as a failed call.
                if (GetCaretPos(ref p))
                {
                    return new Point(p.x, p.y);
                }
                return Point.Empty;
            }

        }
        /// <summary>
        /// Method form of CaretPosition2, with the same result.
        /// </summary>
        public static Point CaretPosition()
        {
            MyPOINT p = new MyPOINT();
            if (GetCaretPos(ref p))
            {
                return new Point(p.x, p.y);
            }
            return Point.Empty;
        }


        /// <summary>
        /// 获得鼠标下方的窗口句柄。
        /// </summary>
        /// <returns>窗口句柄。</returns>
        public static IntPtr GetWindowUnderCursor()
        {
            Point point;//定义一个Point类对象
            if (!GetCursorPos(out point))//获取鼠标指针位置。位置是基于整个屏幕坐标的。
            {
                return System.IntPtr.Zero;//如果没有获得鼠标指针位置，返回0
            }
            return WindowFromPoint(point);//返回windown from point取得的指定点上的窗户的句柄
        }

        /// <summary>
        /// 创建光标
        /// </summary>
        /// <param name="hBitmap"></param>
        /// <param name="nWidth"></param>
        /// <param name="nHeight"></param>
        /// <returns></returns>
        public bool Create(int hBitmap, int nWidth, int nHeight)
        {
            if (mycontrol == null)
            {
                return false;
            }
            // A newly created caret starts hidden, so Show must be called before it appears.
            return Win32Caret.CreateCaret(mycontrol.Handle, hBitmap, nWidth, nHeight);
        }
        /// <summary>
        /// 设置光标位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public bool SetPos(int x, int y)
        {
            if (mycontrol == null)
            {
                return false;
            }
            // SetCaretPos moves the calling thread's caret, so the bound window is only
            // null-checked and never passed.
            return Win32Caret.SetCaretPos(x, y);
        }
        /// <summary>
        /// 设置光标位置
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool SetPos(Point p)
        {
            if (mycontrol == null)
            {
                return false;
            }
            return Win32Caret.SetCaretPos(p.X, p.Y);

        }
        /// <summary>
        /// 隐藏光标（未开启隐藏干扰线）
        /// </summary>
        /// <returns></returns>
        public  bool Hide()
        {
            if (mycontrol == null)
            {
                return false;
            }
            // Hide calls accumulate: two Hide calls need two Show calls before the caret
            // reappears.
            return Win32Caret.HideCaret(mycontrol.Handle);
        }
        /// <summary>
        /// 显示光标
        /// </summary>
        /// <returns></returns>
        public  bool Show()
        {
            if (mycontrol == null)
            {
                return false;
            }
            // ShowCaret fails when this window does not own the caret or no caret was created.
            return Win32Caret.ShowCaret(mycontrol.Handle);
        }
        /// <summary>
        /// 光标显示状态
        /// </summary>
        /// <returns></returns>
        public  void ShowStatus()
        {
            //status:0隐藏，1显示。
            Win32Caret.ShowCursor(1);
        }
        /// <summary>
        /// 销毁光标
        /// </summary>
        /// <returns></returns>
        public bool Destroy()
        {
            if (mycontrol == null)
            {
                return false;
            }
            // DestroyCaret takes no window handle and removes the caret owned by the calling
            // thread; mycontrol is only null-checked.
            return Win32Caret.DestroyCaret();
        }
    }
}
