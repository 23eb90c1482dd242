/*
 * Finds in the entry assembly a type implementing IMenuItemEvent whose simple name equals the
 * given name, and creates it with its parameterless constructor.
 */
using System;
using System.Linq;
using System.Reflection;

namespace SyleNo.Common.Model
{
    public static class MenuItemFactory
    {
        /// <summary>
        /// 工厂方法
        /// 根据类型name获取对应的对象
        /// </summary>
        /// <param name="name">类型名称</param> 
        /// <returns></returns>
        public static IMenuItemEvent CreateEventFactory(string name)
        {
            IMenuItemEvent unit = null;
            // No match, a failed construction or a missing entry assembly all land in the catch,
            // leaving null; the name match is case-sensitive.
            try
            {
                unit = Assembly.GetEntryAssembly().GetTypes()
                  .Where(item => item.GetInterfaces().Contains(typeof(IMenuItemEvent)) && item.Name.Equals(name))
                  .Select(t => (IMenuItemEvent)Activator.CreateInstance(t))
                  .First();
            }
            catch { }
            return unit;
        }

    }
}
