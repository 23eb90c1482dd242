/*
 * Embedded COM interop declaration of Excel's workbook interface, trimmed to the Worksheets
 * collection and SaveAs. Together with Workbooks.Add and the Sheets indexer, it gives the path
 * from a new workbook to its sheets and then to saving it to a file. TypeIdentifier lets the
 * runtime treat this interface as equivalent to the full one, so only the members declared here
 * can be called through it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Workbook
    {
        [DispId(494)]
        Sheets Worksheets
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(494)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Every argument other than AccessMode is an optional VARIANT; AccessMode defaults to
        /// xlNoChange.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1925)]
        [LCIDConversion(12)]
        void SaveAs([Optional][In][MarshalAs(UnmanagedType.Struct)] object Filename, [Optional][In][MarshalAs(UnmanagedType.Struct)] object FileFormat, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Password, [Optional][In][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [Optional][In][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [Optional][In][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [Optional][In][MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional][In][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [Optional][In][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Local);
    }
}
