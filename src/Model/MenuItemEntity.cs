/*
 * Menu entry that adds EventName, a class name, to the shared menu fields.
 */
namespace SyleNo.Common.Model
{
    public class MenuItemEntity : MenuBaseEntity
    {
        /// <summary>
        /// 事件类名称
        /// </summary>
        public string EventName { get; set; }
    }
}
