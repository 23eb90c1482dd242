/*
 * Embedded interop declaration of Excel's Workbooks collection with only Add, which creates a
 * workbook from an optional VARIANT template. LCIDConversion makes the runtime pass a locale ID.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [DefaultMember("_Default")]
    [TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(181)]
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object Template);
    }
}
