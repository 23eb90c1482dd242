using Newtonsoft.Json;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 单位映射对象
    /// </summary>
    public class UnitMappingBase
    {
        /// <summary>
        /// 航班
        /// </summary>
        public string UseField { get; set; }
        /// <summary>
        /// 飞行计划
        /// </summary>
        public string MapField { get; set; }
    }
}
