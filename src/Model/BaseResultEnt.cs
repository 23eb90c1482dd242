using System.Collections;
using System.Collections.Generic;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 接口返回结果描述
    /// </summary>
    public class BaseResultEnt
    {
        /// <summary>
        /// 返回结果标志 true成功 false 失败
        /// </summary> 
        public bool ResultFlg { get; set; }

        /// <summary>
        /// 记录返回结果描述
        /// </summary>
        public string ResultMsg { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        public int? ReturnCode { get; set; }
        /// <summary>
        /// 返回结果数据
        /// </summary> 
        public IBaseDal ResultData { get; set; }
        /// <summary>
        /// 返回结果列表数据
        /// </summary> 
        public IEnumerable<IBaseDal> ResultList { get; set; }

        /// <summary>
        /// 初始化返回结果
        /// </summary>
        public BaseResultEnt()
        {

        }
    }
}
