/*
 * Wraps a service's JSON reply envelope (returnCode, message, dataInfo) and provides static
 * helpers that post a JSON body to a URL and turn the reply into a BaseResultEnt or a bool with an
 * out message. Each object overload serializes its argument with JsonConvert and delegates to the
 * matching string overload. The string overloads hand a debug log of the url and payload to
 * ThreadHelper.RunAsync. They then call HttpHelper.PostHttpResponse with the reply shape they
 * expect (T[], T or IEnumerable<T>) and copy code, message and data into the result. Exceptions
 * are caught and their message is returned in place of the reply's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Linq;
using System.Reflection;
using SyleNo.Common.Common.Helper;
using QualeZa.Common.Common.Helper;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Http
{
    /// <summary>
    /// T is the type deserialized from dataInfo; the static helpers choose whether the reply holds
    /// one T or a sequence of them.
    /// </summary>
    [Serializable]
    public class HttpResponse<T>
    {
        /// <summary>
        /// ReturnCode is nullable, so a reply without returnCode leaves it null, and
        /// ConvertResultEnt then reports failure.
        /// </summary>
        [JsonProperty("returnCode")]
        public int? ReturnCode { get; set; }
        [JsonProperty("message")]
        public string Message { get; set; }
        [JsonProperty("dataInfo")]
        public T DataInfo { get; set; }

        /// <summary>
        /// ResultFlg is true only for Ecode1000 or Ecode1005; Ecode1004, any other code and a null
        /// ReturnCode all give false, because comparing a null int? with an int yields false.
        /// </summary>
        public BaseResultEnt ConvertResultEnt()
        {
            return new BaseResultEnt()
            {
                ResultMsg = Message,
                ReturnCode = ReturnCode,
                ResultFlg = ReturnCode == (int) EnmReturnCode.Ecode1000 ? true 
                    : ReturnCode == (int) EnmReturnCode.Ecode1005 ? true 
                    : ReturnCode == (int) EnmReturnCode.Ecode1004 ? false
                    : false,
            };
        }
        public static BaseResultEnt GetList(string url, object obj)
        {
            string whereStr = JsonConvert.SerializeObject(obj);
            return GetList(url, whereStr);
        }
        /// <summary>
        /// Expects dataInfo to be an array of T. If the post returns null, the empty BaseResultEnt
        /// created below is returned unchanged.
        /// </summary>
        public static BaseResultEnt GetList(string url,String whereStr)
        {
            ThreadHelper.RunAsync(() =>
            {
                SylenoLog.Debug("服务API:" + url + "\r\n提交数据",whereStr);
            });
            BaseResultEnt client = new BaseResultEnt();
            try
            {
                var httpResponse = HttpHelper.PostHttpResponse<T[]>(whereStr, url);
                if (httpResponse != null)
                {
                    client.ResultMsg = httpResponse.Message;
                    client.ReturnCode = httpResponse.ReturnCode;
                    // Only these three codes set ResultFlg; any other code leaves it at
                    // BaseResultEnt's default.
                    switch (httpResponse.ReturnCode)
                    {
                        case (int)EnmReturnCode.Ecode1004:
                            client.ResultFlg = false;
                            break;
                        case (int)EnmReturnCode.Ecode1005:
                            client.ResultFlg = true;
                            client.ResultMsg = httpResponse.Message;
                            break;
                        case (int)EnmReturnCode.Ecode1000:
                            client.ResultFlg = true;
                            break;
                    }

                    // A missing dataInfo becomes an empty list, so callers can enumerate
                    // ResultList without a null check. Cast is deferred, so an element that is not
                    // an IBaseDal throws when ResultList is enumerated, outside this try block.
                    client.ResultList = httpResponse.DataInfo == null ? new List<IBaseDal>() : httpResponse.DataInfo.ToList().Cast<IBaseDal>();
                    return client;
                }
            }
            catch (Exception ex)
            {
                client.ResultMsg = ex.Message;
                client.ResultFlg = false;
                // Logs as "DeclaringTypeFullName:MethodName-message" using reflection on the
                // running method.
                LogHelper.WriteErrorLog(String.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }

            return client;
        }

        public static BaseResultEnt GetModel(string url, object obj)
        {
            string whereStr = JsonConvert.SerializeObject(obj);
            return GetModel(url, whereStr);
        }

        /// <summary>
        /// Unlike the list helpers, the debug log is queued inside the try block. ResultFlg is set
        /// only for Ecode1000; every other code leaves it at its default.
        /// </summary>
        public static BaseResultEnt GetModel(string url, String whereStr)
        {
            BaseResultEnt client = new BaseResultEnt();
            try
            {
                ThreadHelper.RunAsync(() =>
                {
                    SylenoLog.Debug("服务API:" + url + "\r\n提交数据", whereStr);
                });
                var httpResponse = HttpHelper.PostHttpResponse<T>(whereStr, url);
                if (httpResponse != null)
                {
                    if (httpResponse.ReturnCode == (int)EnmReturnCode.Ecode1000)
                    {
                        client.ResultFlg = true;
                    }
                    client.ReturnCode = httpResponse.ReturnCode;
                    client.ResultMsg = httpResponse.Message;
                    // A direct cast: a null DataInfo gives a null ResultData, and a T that is not
                    // an IBaseDal throws InvalidCastException, which the catch below turns into a
                    // failed result.
                    client.ResultData = (IBaseDal)httpResponse.DataInfo;
                    return client;
                }
            }
            catch (Exception ex)
            {
                client.ResultMsg = ex.Message;
                client.ResultFlg = false;
                LogHelper.WriteErrorLog(String.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            return client;
        }

        public static BaseResultEnt UpdateList(string url, IEnumerable<T> list)
        {
            // The whole sequence is sent as one JSON array.
            string whereStr = JsonConvert.SerializeObject(list);
            return UpdateList(url, whereStr);
        }
        public static BaseResultEnt UpdateList(string url, String whereStr)
        {
            ThreadHelper.RunAsync((() =>
            {
                SylenoLog.Debug("服务API:" + url + "\r\n提交数据", whereStr);
            }));
            BaseResultEnt client = new BaseResultEnt();
            try
            {
                // Expects dataInfo to be a sequence of T, typically the updated records echoed
                // back.
                var httpResponse = HttpHelper.PostHttpResponse<IEnumerable<T>>(whereStr, url);
                if (httpResponse != null)
                {
                    client.ReturnCode = httpResponse.ReturnCode;
                    if (httpResponse.ReturnCode == (int) EnmReturnCode.Ecode1000)
                    {
                        client.ResultFlg = true;
                    }

                    client.ResultMsg = httpResponse.Message;
                    // OfType skips elements that are not IBaseDal, and nulls as well, and ToList
                    // builds the list immediately. A missing dataInfo leaves ResultList null,
                    // unlike GetList's empty list.
                    client.ResultList = httpResponse.DataInfo?.OfType<IBaseDal>().ToList() ;
                    return client;
                }
            }
            catch (Exception ex)
            {
                // ResultFlg is not assigned here, so it keeps whatever value it had.
                client.ResultMsg = ex.Message;
                LogHelper.WriteErrorLog(String.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            return client;
        }

        public static BaseResultEnt Update(string url, T obj)
        {
            string whereStr = JsonConvert.SerializeObject(obj);
            return Update(url, whereStr);
        }

        /// <summary>
        /// Same flow as GetModel, but the debug log is queued before the try block.
        /// </summary>
        public static BaseResultEnt Update(string url, String whereStr)
        {
            ThreadHelper.RunAsync((() =>
            {
                SylenoLog.Debug("服务API:" + url + "\r\n提交数据",whereStr);
            }));
            BaseResultEnt client = new BaseResultEnt();
            try
            {
                var httpResponse = HttpHelper.PostHttpResponse<T>(whereStr, url);

                if (httpResponse != null)
                {
                    client.ReturnCode = httpResponse.ReturnCode;
                    if (httpResponse.ReturnCode == (int)EnmReturnCode.Ecode1000)
                    {
                        client.ResultFlg = true;
                    }

                    client.ResultMsg = httpResponse.Message;
                    // A null DataInfo gives a null ResultData; a T that is not an IBaseDal throws
                    // and lands in the catch.
                    client.ResultData = (IBaseDal)httpResponse.DataInfo;
                    return client;
                }
            }
            catch (Exception ex)
            {
                client.ResultMsg = ex.Message;
                LogHelper.WriteErrorLog(String.Format("{0}:{1}-{2}", MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            return client;
        }

        public static bool Update(string url, T obj, out string message)
        {
            string whereStr = JsonConvert.SerializeObject(obj);
            return Update(url, whereStr, out message);
        }

        /// <summary>
        /// Returns true only for Ecode1000. message starts empty, so the out parameter is set on
        /// every path; a null response returns false with an empty message.
        /// </summary>
        public static bool Update(string url, String whereStr, out string message)
        {
            ThreadHelper.RunAsync(() =>
            {
                SylenoLog.Debug("服务API:" + url + "\r\n提交数据",whereStr);
            });
            message = "";
            bool result = false;
            try
            {
                var httpResponse = HttpHelper.PostHttpResponse<T>(whereStr, url);
                if (httpResponse != null)
                {
                    if (httpResponse.ReturnCode == (int) EnmReturnCode.Ecode1000)
                    {
                        result = true;
                    }
                    message = httpResponse.Message;
                    return result;
                }
            }
            catch (Exception exception)
            {
                // Errors go to SylenoLog asynchronously with url, payload and exception text,
                // rather than through LogHelper as in the BaseResultEnt helpers.
                ThreadHelper.RunAsync(() =>
                {
                    SylenoLog.Error("服务API:"+ url + "\r\n提交数据"+ whereStr + "\r\n错误信息:", exception.Message);
                });
                result = false;
                message = exception.Message;
            }
            return result;
        }

        /// <summary>
        /// Has no object overload: whereStr is posted exactly as given, and the reply's dataInfo is
        /// read as T but ignored. Only the code and message are used.
        /// </summary>
        public static bool Delete(string url, string whereStr, out string message)
        {

            ThreadHelper.RunAsync(() =>
            {
                SylenoLog.Debug("服务API:" + url + "\r\n提交数据",whereStr);
            });
            message = "";
            bool result = false;
            try
            {
                var httpResponse = HttpHelper.PostHttpResponse<T>(whereStr, url);
                if (httpResponse != null)
                {
                    // Any code other than Ecode1000, including Ecode1005, which ConvertResultEnt
                    // counts as success, returns false.
                    if (httpResponse.ReturnCode == (int)EnmReturnCode.Ecode1000)
                    {
                        result = true;
                    }
                    message = httpResponse.Message;
                    return result;
                }
            }
            catch (Exception exception)
            {
                ThreadHelper.RunAsync(() =>
                {
                    SylenoLog.Error("服务API:" + url + "\r\n提交数据" + whereStr + "\r\n错误信息:", exception.Message);
                });
                result = false;
                message = exception.Message;
            }

            return result;
        }
    }
}
