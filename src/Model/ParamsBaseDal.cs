/*
 * General parameter carrier passed as a BaseDal, with five untyped slots whose contents are agreed
 * between caller and receiver.
 */
using Newtonsoft.Json;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// 基础传参
    /// </summary>
    public class ParamsBaseDal : BaseDal
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        public object Param1 { get; set; }

        public object Param2 { get; set; }

        public object Param3 { get; set; }

        public object Param4 { get; set; }

        public object Param5 { get; set; }
    }
}
