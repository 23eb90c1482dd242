namespace SyleNo.Common.Model
{
    /// <summary>
    /// 服务端接口名称
    /// </summary>
    public class ServerApi
    {
        /// <summary>
        /// 读取机场场面边界数据
        /// </summary>
        public string ReadAirportGroundMultiple { get; set; }
        /// <summary>
        /// 读取机场终端区边界数据
        /// </summary>
        public string ReadAirportAirspaceMultiple { get; set; }
    }
}
