/*
 * Sends delete requests to the remote service and wraps the outcome in a BaseResultEnt. The
 * endpoint name comes either from the ApiNameAttribute on the record's type, with DeleteApiName
 * preferred over DefaultApiName, or from a name the caller passes. ApiNameHelper.GetDeleteApiName
 * turns that name into a URL. The request body is a list of keys, a single primary-key object or
 * caller-supplied JSON, and Http.HttpResponse<IBaseDal>.Delete reports success and a message.
 * Every method catches exceptions and returns them as a failed result instead of throwing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 删除帮助
    /// </summary>
    public static class HttpDeleteHelper
    {
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="objs">需要删除的对象</param>
        /// <returns></returns>
        public static BaseResultEnt DeleteList(List<IBaseDal> objs)
        {
            BaseResultEnt result = new BaseResultEnt();
            List<string> Ids = new List<string>();
            try
            {
                // A null list makes objs?.Count null, and null > 0 is false, so both null and
                // empty input fall to the no-data message below.
                if (objs?.Count > 0)
                {
                    // Only the first item's runtime type is inspected, so its attribute picks the
                    // endpoint for every item in the list; passing true also finds the attribute
                    // on a base class.
                    object[] atts = objs[0].GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
                    if (atts.Length > 0)
                    {
                        foreach (var item in objs)
                        {
                            Ids.Add(item.Key);
                        }

                        // The keys go out wrapped in an object with one property, so two items
                        // with keys "a" and "b" serialize as {"datas":["a","b"]}.
                        dynamic obj = new System.Dynamic.ExpandoObject();
                        obj.datas = Ids;
                        ApiNameAttribute apiAtt = atts[0] as ApiNameAttribute;
                        string apiName = apiAtt.DefaultApiName;
                        // A non-empty DeleteApiName overrides DefaultApiName; otherwise the
                        // default name is used.
                        if (!string.IsNullOrEmpty(apiAtt?.DeleteApiName))
                        {
                            apiName = apiAtt.DeleteApiName;
                        }
                        var url = ApiNameHelper.GetDeleteApiName(apiName);
                        // An empty resolved URL returns a fresh failed result at once, and no
                        // request is sent.
                        if (string.IsNullOrEmpty(url))
                        {
                            return new BaseResultEnt()
                            {
                                ResultFlg = false,
                                ResultMsg = "请求接口为空！"
                            };
                        }
                        string json = JsonConvert.SerializeObject(obj);
                        // Delete returns the success flag and passes the service's message back
                        // through msg.
                        result.ResultFlg = Http.HttpResponse<IBaseDal>.Delete(url, json, out var msg);
                        result.ResultMsg = msg;
                    }
                    else
                    {
                        result.ResultMsg = "没有设置主键!";
                    }
                }
                else
                {
                    result.ResultMsg = "没有需要删除的数据!";
                }
            }
            catch (Exception e)
            {
                result.ResultFlg = false;
                result.ResultMsg = e.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="objs">需要删除的对象</param>
        /// <returns></returns>
        public static BaseResultEnt DeleteList(List<IBaseDal> objs, string apiName)
        {
            // Sends the same {"datas":[...]} body as the attribute-based overload, but the caller
            // names the endpoint, so the items' types need no ApiNameAttribute.
            BaseResultEnt result = new BaseResultEnt();
            List<string> Ids = new List<string>();
            try
            {
                if (objs?.Count > 0)
                {
                    foreach (var item in objs)
                    {
                        Ids.Add(item.Key);
                    }
                    dynamic obj = new System.Dynamic.ExpandoObject();
                    obj.datas = Ids;
                    var url = ApiNameHelper.GetDeleteApiName(apiName);
                    if (string.IsNullOrEmpty(url))
                    {
                        return new BaseResultEnt()
                        {
                            ResultFlg = false,
                            ResultMsg = "请求接口为空！"
                        };
                    }
                    string json = JsonConvert.SerializeObject(obj);
                    result.ResultFlg = Http.HttpResponse<IBaseDal>.Delete(url, json, out var msg);
                    result.ResultMsg = msg;
                }
                else
                {
                    result.ResultMsg = "没有需要删除的数据!";
                }
            }
            catch (Exception e)
            {
                result.ResultFlg = false;
                result.ResultMsg = e.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="json">json格式</param>
        /// <returns></returns>
        public static BaseResultEnt DeleteData(string json, string apiName)
        {
            // Forwards an already-built JSON body unchanged; only the endpoint lookup happens
            // here.
            BaseResultEnt result = new BaseResultEnt();
            try
            {
                result = new BaseResultEnt();
                //获取请求地址
                var url = ApiNameHelper.GetDeleteApiName(apiName);
                if (string.IsNullOrEmpty(url))
                {
                    return new BaseResultEnt()
                    {
                        ResultFlg = false,
                        ResultMsg = "请求接口为空！"
                    };
                }
                result.ResultFlg = Http.HttpResponse<IBaseDal>.Delete(url, json, out var msg);
                result.ResultMsg = msg;
            }
            catch (Exception e)
            {
                result.ResultFlg = false;
                result.ResultMsg = e.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="obj">需要删除的对象</param>
        /// <returns></returns>
        public static BaseResultEnt DeleteData(IBaseDal obj)
        {
            // Deletes one record, taking both the endpoint and the primary-key field name from the
            // attribute on the record's runtime type.
            BaseResultEnt result = new BaseResultEnt();
            try
            {
                result = new BaseResultEnt();
                object[] atts = obj.GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
                if (atts.Length > 0)
                {
                    ApiNameAttribute apiAtt = atts[0] as ApiNameAttribute;
                    string apiName = apiAtt.DefaultApiName;
                    if (!string.IsNullOrEmpty(apiAtt?.DeleteApiName))
                    {
                        apiName = apiAtt.DeleteApiName;
                    }
                    //获取请求地址
                    var url = ApiNameHelper.GetDeleteApiName(apiName);
                    if (string.IsNullOrEmpty(url))
                    {
                        return new BaseResultEnt()
                        {
                            ResultFlg = false,
                            ResultMsg = "请求接口为空！"
                        };
                    }
                    // PrimaryKey "Id" and Key "42" give the body {"Id":42}; a key that is not a
                    // whole number goes as a JSON string, so Key "A1" gives {"Id":"A1"}.
                    string prikey = JsonHelper.ConvertKeyToString(apiAtt.PrimaryKey, obj.Key);
                    result.ResultFlg = Http.HttpResponse<IBaseDal>.Delete(url, prikey, out var msg);
                    result.ResultMsg = msg;
                }
                else
                {
                    result.ResultMsg = "没有设置主键!";
                }
            }
            catch (Exception e)
            {
                result.ResultFlg = false;
                result.ResultMsg = e.Message;
            }
            return result;
        }
    }
}
