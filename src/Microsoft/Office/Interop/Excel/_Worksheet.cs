/*
 * Embedded COM interface for Excel's _Worksheet with no members, used only as a type.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport]
    [Guid("000208D8-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Worksheet
    {
    }
}
