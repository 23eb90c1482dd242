/*
 * Declares the module-initializer attribute so the compiler accepts it, then uses it to make the
 * AppDomain base directory end with a slash before any test code runs.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace SyleNo.Common.Tests
{
    internal static class TestHost
    {
        /// <summary>
        /// 程序的AppDomain.BaseDirectory以目录分隔符结尾,库按此拼接路径;
        /// xunit在Mono下创建的AppDomain没有这个分隔符,在测试程序集加载时补上
        /// </summary>
        [ModuleInitializer]
        internal static void EndBaseDirectoryWithSeparator()
        {
            // Reads the domain's internal setup object by reflection; where that property does not
            // exist, both values stay null and nothing is changed.
            PropertyInfo property = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
            AppDomainSetup setup = property?.GetValue(AppDomain.CurrentDomain) as AppDomainSetup;
            if (setup != null && !setup.ApplicationBase.EndsWith("/"))
            {
                setup.ApplicationBase += "/";
            }
        }
    }
}
