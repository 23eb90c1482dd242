/*
 * Fetches lists of records of a model type T from the web service. Most overloads read the
 * ApiNameAttribute declared on T, inherited ones included, and prefer its GetListApiName over
 * DefaultApiName. They turn that name into a URL through ApiNameHelper.GetReadApiName and send a
 * JSON condition to HttpResponse<T>.GetList. Overloads that take an apiName skip the attribute.
 * Every overload returns a failed BaseResultEnt when no URL is found, and the attribute-based ones
 * return null when T has no ApiNameAttribute.
 */
using SyleNo.Common.Http;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    public static class HttpGetListHelper
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static BaseResultEnt GetDataList<T>(IBaseDal obj)
        {

            // Only the first ApiNameAttribute found is used.
            var r = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (r.Length > 0)
            {
                string jsonStr = "{}";
                var n = r[0] as ApiNameAttribute;
                var apiName = n.DefaultApiName;
                if (!string.IsNullOrEmpty(n?.GetListApiName))
                {
                    apiName = n.GetListApiName;
                }

                //先进性key 转换
                if (obj != null && !string.IsNullOrEmpty(n.PrimaryKey) && !string.IsNullOrEmpty(obj.Key))
                {
                    // PrimaryKey Id with Key 12 gives {"Id":12}; a key that is not a whole number
                    // goes as a JSON string, so Key "A1" gives {"Id":"A1"}.
                    jsonStr = JsonHelper.ConvertKeyToString(n.PrimaryKey, obj.Key);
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

                return HttpResponse<T>.GetList(httpUrlApi, jsonStr);

            }
            return null;
        }

        /// <summary>
        /// 通过条件获取数据
        /// </summary>
        /// <param name="where">json key值</param>
        /// <returns></returns>
        public static BaseResultEnt GetDataListByWhere<T>(string where)
        {

            // Same endpoint lookup as the IBaseDal overload, but the caller supplies the whole
            // JSON condition in where, which is sent unchanged.
            var r = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (r.Length > 0)
            {
                var n = r[0] as ApiNameAttribute;
                var apiName = n.DefaultApiName;
                if (!string.IsNullOrEmpty(n?.GetListApiName))
                {
                    apiName = n.GetListApiName;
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
                return HttpResponse<T>.GetList(httpUrlApi, where);
            }
            return null;
        }

        /// <summary>
        /// 通过条件获取数据
        /// </summary>
        /// <param name="where">json key值</param>
        /// <returns></returns>
        public static BaseResultEnt GetDataListByWhere<T>(string apiName, string where)
        {

            // apiName is resolved directly, so T only sets the result type and its attribute is
            // never read.
            string httpUrlApi = ApiNameHelper.GetReadApiName(apiName);
            if (string.IsNullOrEmpty(httpUrlApi))
            {
                return new BaseResultEnt
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            return HttpResponse<T>.GetList(httpUrlApi, where);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static BaseResultEnt GetDataList<T>()
        {

            // Works like the IBaseDal overload when no object is given, so the condition is always
            // {}.
            var r = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (r.Length > 0)
            {
                var n = r[0] as ApiNameAttribute;
                var apiName = n.DefaultApiName;
                if (!string.IsNullOrEmpty(n?.GetListApiName))
                {
                    apiName = n.GetListApiName;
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
                return HttpResponse<T>.GetList(httpUrlApi, "{}");
            }
            return null;
        }
        /// <summary>
        /// 通过接口名获取数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="apiName"></param>
        /// <returns></returns>
        public static BaseResultEnt GetDataList<T>(string apiName)
        {
            // Explicit-name counterpart of GetDataList<T>(), and it also always sends {}.
            string httpUrlApi = ApiNameHelper.GetReadApiName(apiName);
            if (string.IsNullOrEmpty(httpUrlApi))
            {
                return new BaseResultEnt
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            return HttpResponse<T>.GetList(httpUrlApi, "{}");
        }
    }

}
