using SyleNo.Common.Common.Enums;

namespace SyleNo.Common.Model
{
    public class AirUserInfo : BaseDal
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int? UserId { get; set; }

        /// <summary>
        /// 用户Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 用户类型
        /// </summary>
        public EditorUserType? UserType { get; set; } = EditorUserType.CommonUser;
    }
}
