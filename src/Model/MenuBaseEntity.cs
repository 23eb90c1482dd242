/*
 * Shared menu fields, with Items holding nested MenuItemEntity objects so menus can nest to any
 * depth.
 */
using System.Collections.Generic;

namespace SyleNo.Common.Model
{
    public class MenuBaseEntity
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public int Order { get; set; }

        public object Param { get; set; }
        public List<MenuItemEntity> Items { get; set; }
    }
}
