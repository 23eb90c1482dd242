namespace SyleNo.Common.Model
{
    /// <summary>
    /// 服务端接口相关
    /// </summary>
    public class SystemServer
    {
        /// <summary>
        /// 服务端口请求地址
        /// </summary>
        public ServerUrl ServerUrl { get; set; }
        /// <summary>
        /// 服务端接口名称
        /// </summary>
        public ServerApi ServerApi { get; set; }
    }
}
