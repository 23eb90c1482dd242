/*
 * Menu type that adds no members to MenuBaseEntity.
 */
namespace SyleNo.Common.Model
{
    public class MenuEntity : MenuBaseEntity
    { }
}
