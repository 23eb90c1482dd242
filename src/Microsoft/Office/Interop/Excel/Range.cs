/*
 * Embedded COM interop type for Excel's Range. It carries only the default indexed property,
 * dispatch id 0, which reads or writes a cell value by row and column. Both indexes are optional
 * and marshalled as VARIANT.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// IndexerName gives this indexer the COM name _Default.
        /// </summary>
        [IndexerName("_Default")]
        [DispId(0)]
        object this[[Optional][In][MarshalAs(UnmanagedType.Struct)] object RowIndex, [Optional][In][MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }
}
