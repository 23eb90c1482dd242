/*
 * Embedded COM interface for Excel's _Application, declaring only Cells, Workbooks, Visible,
 * UserControl and Quit. Each member is reached through its dispatch id, so these DispId values
 * have to match Excel's own.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208D5-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Application
    {
        /// <summary>
        /// Cells returns the range of all cells on the active sheet.
        /// </summary>
        [DispId(238)]
        Range Cells
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(238)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(572)]
        Workbooks Workbooks
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(572)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Visible shows or hides the Excel window.
        /// </summary>
        [DispId(558)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(558)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(558)]
            [param: In]
            set;
        }

        [DispId(1210)]
        bool UserControl
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1210)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1210)]
            [param: In]
            set;
        }

        /// <summary>
        /// Quit closes the Excel application.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        void Quit();
    }
}
