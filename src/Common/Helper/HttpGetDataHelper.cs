/*
 * Fetches a single record of model type T from the web service through HttpResponse<T>.GetModel.
 * It picks the endpoint the same way the list helpers do, but prefers the attribute's
 * GetDataApiName over DefaultApiName. Unlike the list helpers, a T without ApiNameAttribute gets a
 * failed BaseResultEnt rather than null, so callers can always read ResultFlg.
 */
using SyleNo.Common.Http;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    public static class HttpGetDataHelper
    {
        /// <summary>
        /// 按主键获取数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static BaseResultEnt GetData<T>(string key)
        {

            var r = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (r.Length > 0)
            {
                var n = r[0] as ApiNameAttribute;
                var apiName = n.DefaultApiName;
                if (!string.IsNullOrEmpty(n?.GetDataApiName))
                {
                    apiName = n.GetDataApiName;
                }
                string httpUrlApi = ApiNameHelper.GetReadApiName(apiName);

                if (string.IsNullOrEmpty(httpUrlApi))
                {
                    return new BaseResultEnt
                    {
                        ResultFlg = false,
                        ResultMsg = "请求接口为空！"
                    };
                }


                // Key 7 with PrimaryKey Id sends {"Id":7}; a key that is not a whole number goes
                // as a JSON string, so key "A1" sends {"Id":"A1"}.
                return HttpResponse<T>.GetModel(httpUrlApi, JsonHelper.ConvertKeyToString(n.PrimaryKey, key));

            }

            return new BaseResultEnt
            {
                ResultFlg = false,
                ResultMsg = "获取数据失败！"
            };
        }

        /// <summary>
        /// 通过条件获取数据
        /// </summary>
        /// <param name="where">json key值</param>
        /// <returns></returns>
        public static BaseResultEnt GetDataByWhere<T>(string where)
        {

            var r = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (r.Length > 0)
            {
                var n = r[0] as ApiNameAttribute;
                var apiName = n.DefaultApiName;
                if (!string.IsNullOrEmpty(n?.GetDataApiName))
                {
                    apiName = n.GetDataApiName;
                }
                string httpUrlApi = ApiNameHelper.GetReadApiName(apiName);
                if (string.IsNullOrEmpty(httpUrlApi))
                {
                    return new BaseResultEnt
                    {
                        ResultFlg = false,
                        ResultMsg = "请求接口为空！"
                    };
                }
                // The caller's where string is sent unchanged as the whole condition.
                return HttpResponse<T>.GetModel(httpUrlApi, where);
            }

            return new BaseResultEnt
            {
                ResultFlg = false,
                ResultMsg = "获取数据失败！"
            };
        }

        /// <summary>
        /// 通过条件获取数据
        /// </summary>
        /// <param name="where">json key值</param>
        /// <returns></returns>
        public static BaseResultEnt GetDataByWhere<T>(string apiName, string where)
        {
            // apiName is resolved directly without reading T's attribute, and T only sets the
            // result type.
            string httpUrlApi = ApiNameHelper.GetReadApiName(apiName);
            if (string.IsNullOrEmpty(httpUrlApi))
            {
                return new BaseResultEnt
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            return HttpResponse<T>.GetModel(httpUrlApi, where);
        }
    }
}
