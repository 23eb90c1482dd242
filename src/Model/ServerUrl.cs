namespace SyleNo.Common.Model
{
    /// <summary>
    /// 服务端口请求地址
    /// </summary>
    public class ServerUrl
    {
        /// <summary>
        /// 服务器路径
        /// </summary>
        public string Server_Path { get; set; }

        /// <summary>
        /// 服务器路径
        /// </summary>
        public string Server_Path1 { get; set; }

        /// <summary>
        /// 服务器路径
        /// </summary>
        public string Server_Path2 { get; set; }

        /// <summary>
        /// 服务器路径
        /// </summary>
        public string Server_Path3 { get; set; }

        /// <summary>
        /// API
        /// </summary>
        public string ServiceInterface { get; set; }
    }
}
