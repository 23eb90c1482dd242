/*
 * Posts a JSON string to the service and turns its JSON reply into HttpResponse<T>. The address is
 * the configured Server_Path with url appended as plain text, so a Server_Path ending in '/' and
 * url "StandList" give ".../StandList".
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;
using SyleNo.Common.Http;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// Http请求帮助类
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 以json格式POST数据到服务接口,返回服务的应答
        /// </summary>
        /// <typeparam name="T">应答数据类型</typeparam>
        /// <param name="data">json数据</param>
        /// <param name="url">接口地址(ServerApiName.json中的值)</param>
        /// <returns></returns>
        public static HttpResponse<T> PostHttpResponse<T>(string data, string url)
        {
            using (WebClient client = new WebClient())
            {
                // Sets UTF-8 both for the body sent and for the reply read.
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json;charset=utf-8";
                // UploadString blocks until the reply arrives and throws a WebException on HTTP
                // errors, so no HttpResponse is returned in that case.
                string result = client.UploadString(SystemConfig.Instance.SystemServerInfo.ServerUrl.Server_Path + url, "POST", data);
                return JsonConvert.DeserializeObject<HttpResponse<T>>(result);
            }
        }
    }
}
