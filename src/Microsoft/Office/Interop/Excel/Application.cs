using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel.Application 组件类(CLSID 00024500-0000-0000-C000-000000000046)的接口
    /// </summary>
    [ComImport]
    [Guid("00024500-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface Application : _Application
    {
    }
}
