using System.ComponentModel;
using SyleNo.Common.Common;
using SyleNo.Common.Common.Helper;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 用户Dao
    /// </summary>
    [DescriptionAttribute("用户信息")]
    public class User
    {
    }
}
