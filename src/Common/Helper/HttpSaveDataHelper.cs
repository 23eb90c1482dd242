/*
 * Sends create-or-update requests to the remote service and returns the outcome as a BaseResultEnt
 * or, in one overload, as a bool with a message. The endpoint name comes from the ApiNameAttribute
 * on the compile-time type T, with SaveApiName or SaveListApiName overriding DefaultApiName, or is
 * passed in by the caller. ApiNameHelper.GetSaveApiName resolves that name to a URL. When T
 * implements IBaseDal, the record's Verify runs before any request, and a failed check stops the
 * save. Restoring data goes through the same save-list endpoint.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using SyleNo.Common.InterfaceDal;
using SyleNo.Common.Model;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 新增或修改数目帮助
    /// </summary>
    public static class HttpSaveDataHelper
    {
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static BaseResultEnt SaveData<T>(T data)
        {
            // There is no try/catch here, so exceptions from reflection, Verify or the request
            // reach the caller.
            BaseResultEnt result = new BaseResultEnt();
            // The attribute is read from T, not from the runtime type of data, so a record passed
            // as a base type uses that base type's endpoint.
            object[] atts = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            // Without the attribute, no request is made and the freshly created result is returned
            // unchanged.
            if (atts.Length > 0)
            {
                ApiNameAttribute apiAtt = atts[0] as ApiNameAttribute;
                string apiName = apiAtt.DefaultApiName;
                if (!string.IsNullOrEmpty(apiAtt?.SaveApiName))
                {
                    apiName = apiAtt.SaveApiName;
                }
                //获取请求地址
                var url = ApiNameHelper.GetSaveApiName(apiName);
                if (string.IsNullOrEmpty(url))
                {
                    return new BaseResultEnt()
                    {
                        ResultFlg = false,
                        ResultMsg = "请求接口为空！"
                    };
                }
                // Verification also depends on T: if T is object or another type that doesn't
                // implement IBaseDal, Verify is skipped even when data does implement it.
                if (typeof(IBaseDal).IsAssignableFrom(typeof(T)))
                {
                    //调用验证方法
                    if (!(data as IBaseDal).Verify(out var msg))
                    {
                        // A failed check returns before the request, with Verify's message placed
                        // inside the failure text.
                        result.ResultMsg = string.Format("保存失败,数据校验没有通过:{0}!", msg);
                        return result;
                    }
                }
                //保存数据
                result = Http.HttpResponse<T>.Update(url, data);
            }
            return result;
        }


        /// <summary>
        /// 保存数据
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="data">数据</param>
        /// <returns></returns>
        public static BaseResultEnt SaveData<T>(T data, string apiName)
        {
            BaseResultEnt result = new BaseResultEnt();
            //获取请求地址
            var url = ApiNameHelper.GetSaveApiName(apiName);
            if (string.IsNullOrEmpty(url))
            {
                return new BaseResultEnt()
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            // The same verification rule applies as in the attribute-based overload; only the
            // endpoint name comes from the caller.
            if (typeof(IBaseDal).IsAssignableFrom(typeof(T)))
            {
                //调用验证方法
                if (!(data as IBaseDal).Verify(out var msg))
                {
                    result.ResultMsg = string.Format("保存失败,数据校验没有通过:{0}!", msg);
                    return result;
                }
            }
            //保存数据
            result = Http.HttpResponse<T>.Update(url, data);
            return result;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="apiName">接口名称</param>
        /// <param name="where">where条件</param>
        /// <returns></returns>
        public static BaseResultEnt SaveData<T>(string apiName, string where)
        {
            // Sends the where string as the request payload through Update, without any
            // verification.
            BaseResultEnt result = new BaseResultEnt();
            //获取请求地址
            var url = ApiNameHelper.GetSaveApiName(apiName);
            if (string.IsNullOrEmpty(url))
            {
                return new BaseResultEnt()
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            //保存数据
            return Http.HttpResponse<T>.Update(url, where);
        }


        /// <summary>
        /// Works like the string-payload SaveData but posts through UpdateList instead of Update.
        /// </summary>
        public static BaseResultEnt SaveDataList<T>(string apiName, string where)
        {
            BaseResultEnt result = new BaseResultEnt();
            //获取请求地址
            var url = ApiNameHelper.GetSaveApiName(apiName);
            if (string.IsNullOrEmpty(url))
            {
                return new BaseResultEnt()
                {
                    ResultFlg = false,
                    ResultMsg = "请求接口为空！"
                };
            }
            //保存数据
            return Http.HttpResponse<T>.UpdateList(url, where);
        }

        #region 恢复数据
        /// <summary>
        /// 恢复数据
        /// </summary>
        /// <param name="apiName"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public static BaseResultEnt RestoreData<T>(string apiName, string where)
        {
            // Restoring reuses the save-list endpoint and request; there is no separate restore
            // URL.
            return SaveDataList<T>(apiName, where);
        }
        #endregion

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="apiName">接口名称</param>
        /// <param name="where">数据</param>
        /// <returns></returns>
        public static bool SaveDataList(string apiName, string where, out string msg)
        {
            // Starts as a failure with an empty message, so an empty URL or an exception returns
            // false; exceptions are caught and their message is returned through msg.
            bool result = false;
            msg = "";
            try
            {
                //获取请求地址
                var url = ApiNameHelper.GetSaveApiName(apiName);
                if (string.IsNullOrEmpty(url))
                {
                    msg = "请求接口为空!";
                    return result;
                }
                //保存数据
                result = Http.HttpResponse<object>.Update(url, where, out msg);
            }
            catch (Exception e)
            {
                msg = e.Message;
            }
            return result;
        }


        /// <summary>
        /// 保存数据集合
        /// </summary>
        /// <typeparam name="T">实体类型</typeparam>
        /// <param name="list">数据</param>
        /// <returns></returns>
        public static BaseResultEnt SaveList<T>(IEnumerable<T> list)
        {
            BaseResultEnt result = new BaseResultEnt();
            // The endpoint comes from T's attribute as in SaveData, but here SaveListApiName is
            // the override; the items are sent through UpdateList without calling Verify on any of
            // them.
            object[] atts = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (atts.Length > 0)
            {
                ApiNameAttribute apiAtt = atts[0] as ApiNameAttribute;
                string apiName = apiAtt.DefaultApiName;
                if (!string.IsNullOrEmpty(apiAtt?.SaveListApiName))
                {
                    apiName = apiAtt.SaveListApiName;
                }
                //获取请求地址
                var url = ApiNameHelper.GetSaveApiName(apiName);
                if (string.IsNullOrEmpty(url))
                {
                    return new BaseResultEnt()
                    {
                        ResultFlg = false,
                        ResultMsg = "请求接口为空！"
                    };
                }
                //保存数据
                result = Http.HttpResponse<T>.UpdateList(url, list);
            }
            return result;
        }
    }

}
