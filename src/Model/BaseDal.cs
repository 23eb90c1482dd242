/*
 * Base class for model entities that are read and written through an HTTP API. Each operation
 * looks up the first ApiNameAttribute on a type, takes the operation-specific API name when one is
 * set and DefaultApiName otherwise, turns it into a URL with ApiNameHelper, and sends the request
 * through HttpResponse, returning a BaseResultEnt with ResultFlg and ResultMsg. Subclasses
 * override Key for record identity, Value for display text, and Verify to validate data before
 * SaveData<T> sends it. State records edit status and starts as NoChange.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using SyleNo.Common.Common.Enums;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.Http;
using SyleNo.Common.InterfaceDal;
using Newtonsoft.Json;

namespace SyleNo.Common.Model
{
    /// <summary>
    /// OptOut makes Json.NET serialize every public member except those marked JsonIgnore, so Key
    /// and Value stay out of the JSON while State is included.
    /// </summary>
    [Serializable()]
    [JsonObject(MemberSerialization.OptOut)]
    public abstract class BaseDal : IBaseDal
    {
        /// <summary>
        /// 唯一键
        /// </summary>
        [JsonIgnore]
        public virtual string Key { get; }

        /// <summary>
        /// 显示的值
        /// </summary>
        [JsonIgnore]
        public virtual string Value { get; }

        /// <summary>
        /// 操作状态
        /// </summary>
        [Description("修改状态")]
        public virtual StateType State { get; set; } = StateType.NoChange;

        #region 数据操作


        /// <summary>
        /// 删除
        /// </summary>
        /// <returns></returns>
        public virtual BaseResultEnt DeleteData(IBaseDal obj)
        {
            // The endpoint comes from this instance's type but the key from obj, so the object
            // called on must carry the same ApiNameAttribute as the record being deleted.
            BaseResultEnt r = new BaseResultEnt();
            try
            {
                r = new BaseResultEnt();
                var types = GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
                if (types.Length > 0)
                {
                    ApiNameAttribute attribute = types[0] as ApiNameAttribute;

                    // DeleteApiName, when set, replaces DefaultApiName for the delete URL.
                    string defaultName = attribute.DefaultApiName;
                    if (!string.IsNullOrEmpty(attribute?.DeleteApiName))
                    {
                        defaultName = attribute.DeleteApiName;
                    }

                    // The request body is built by JsonHelper from the attribute's PrimaryKey
                    // field name and obj.Key.
                    string par = JsonHelper.ConvertKeyToString(attribute.PrimaryKey, obj.Key);

                    var res = HttpResponse<IBaseDal>.Delete(ApiNameHelper.GetDeleteApiName(defaultName), par, out string msg);

                    r.ResultFlg = res;
                    r.ResultMsg = msg;
                }
                else
                {
                    // Without an ApiNameAttribute no request is sent and only this message is set,
                    // even though the check is for the attribute.
                    r.ResultMsg = "没有设置主键!";
                }
            }
            catch (Exception e)
            {
                // Exceptions, for example from the HTTP call, become a false result carrying their
                // message.
                r.ResultFlg = false;
                r.ResultMsg = e.Message;
            }

            return r;
        }

        /// <summary>
        /// 校验字段
        /// </summary>
        /// <param name="msg">消息</param>
        /// <returns></returns>
        public virtual bool Verify(out string msg)
        {
            // The default check always passes; an override returning false stops SaveData<T>
            // before any request.
            msg = "";
            return true;
        }

        /// <summary>
        /// 删除List
        /// </summary>
        /// <param name="objs">IBaseDal的集合</param>
        /// <returns></returns>
        public virtual BaseResultEnt DeleteList(List<IBaseDal> objs)
        {
            var r = new BaseResultEnt();
            try
            {
                // A null or empty list sends nothing and returns a message that there is no data
                // to delete.
                if (objs?.Count > 0)
                {
                    var types = GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
                    if (types.Length == 0)
                    {
                        r.ResultMsg = "没有设置主键!";
                        return r;
                    }

                    // Keys are collected in list order with duplicates kept; the attribute on this
                    // instance's type, not on the items, decides the endpoint.
                    List<string> keys = new List<string>();
                    foreach (IBaseDal baseDal in objs)
                    {
                        keys.Add(baseDal.Key);
                    }

                    // The body wraps the keys in a datas array: keys "1" and "2" give
                    // {"datas":["1","2"]}.
                    dynamic param = new ExpandoObject();
                    param.datas = keys;
                    string s = JsonConvert.SerializeObject(param);
                    ApiNameAttribute attribute = types[0] as ApiNameAttribute;

                    string defaultName = attribute.DefaultApiName;
                    if (!string.IsNullOrEmpty(attribute?.DeleteApiName))
                    {
                        defaultName = attribute.DeleteApiName;
                    }

                    string url = ApiNameHelper.GetDeleteApiName(defaultName);

                    // An empty delete URL stops with a false result before any request is made.
                    if (string.IsNullOrEmpty(url))
                    {
                        return new BaseResultEnt() { ResultFlg = false, ResultMsg = "请求接口为空！" };
                    }

                    if (types.Length > 0)
                    {
                        string par = s;

                        if (string.IsNullOrEmpty(url))
                        {
                            return new BaseResultEnt() { ResultFlg = false, ResultMsg = "请求接口为空！" };
                        }
                            
                        // All keys go out in one request; ResultFlg is the Delete return value and
                        // ResultMsg its out message.
                        var res = HttpResponse<IBaseDal>.Delete(url,par, out string msg);

                        r.ResultFlg = res;
                        r.ResultMsg = msg;
                    }
                    else
                    {
                        r.ResultMsg = "没有设置主键!";
                    }
                }
                else
                {
                    r.ResultMsg = "没有需要删除的数据!";
                }
            }
            catch (Exception e)
            {
                r.ResultFlg = false;
                r.ResultMsg = e.Message;
            }

            return r;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [Obsolete("修改成泛型", true)]
        public virtual BaseResultEnt GetData( IBaseDal data, string key)
        {
            // The attribute is read from data's type; compiled calls to this member are errors
            // because of the Obsolete flag.
            var types = data.GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (types.Length > 0)
            {
                ApiNameAttribute attribute = types[0] as ApiNameAttribute;
                string defaultName = attribute.DefaultApiName;
                if (!string.IsNullOrEmpty(attribute?.GetDataApiName))
                {
                    defaultName = attribute.GetDataApiName;
                }
                // The key is inserted without quotes, so key "5" gives {"key":5}.
                return HttpResponse<IBaseDal>.GetModel(ApiNameHelper.GetReadApiName(defaultName), "{\"key\":" + key + "}");
            }

            return new BaseResultEnt() { ResultFlg = false, ResultMsg = "获取数据失败！" };
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public virtual BaseResultEnt GetData<T>(string key)
        {
            // Unlike DeleteData and SaveData<T>, the endpoint comes from T's attribute, not from
            // this instance's type.
            var types = typeof(T).GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (types.Length > 0)
            {
                ApiNameAttribute attribute = types[0] as ApiNameAttribute;
                string defaultName = attribute.DefaultApiName;
                if (!string.IsNullOrEmpty(attribute?.GetDataApiName))
                {
                    defaultName = attribute.GetDataApiName;
                }
                string url = ApiNameHelper.GetReadApiName(defaultName);

                if (string.IsNullOrEmpty(url))
                {
                    return new BaseResultEnt() { ResultFlg = false, ResultMsg = "请求接口为空！" };
                }

                // With no PrimaryKey set, the key argument is ignored and an empty JSON object is
                // sent.
                string par = "{}";
                if(!string.IsNullOrEmpty(attribute.PrimaryKey))
                {
                    par = JsonHelper.ConvertKeyToString(attribute.PrimaryKey, key);
                }
                return HttpResponse<T>.GetModel(url, par);
            }
            return new BaseResultEnt() { ResultFlg = false, ResultMsg = "获取数据失败！" };
        }


        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public virtual BaseResultEnt GetDataList<T>(IBaseDal obj)
        {
            // Listing is delegated to HttpGetListHelper with obj passed on unchanged.
            return HttpGetListHelper.GetDataList<T>(obj);
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public virtual BaseResultEnt GetDataList<T>()
        {
            return HttpGetListHelper.GetDataList<T>();
        }

        /// <summary>
        /// 获取DataList
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [Obsolete("修改成泛型", true)]
        public virtual BaseResultEnt GetDataList(IBaseDal obj)
        {
            // Only a MapParamsDal argument is handled, with the attribute taken from its DataType;
            // any other argument, or a type without the attribute, returns null.
            var paramDal = obj as MapParamsDal;
            if (paramDal != null)
            {
                var node = paramDal.TreeNode;
                var type = paramDal.DataType;
                var types = type.GetCustomAttributes(typeof(ApiNameAttribute), true);
                if (types.Length > 0)
                {
                    ApiNameAttribute attribute = types[0] as ApiNameAttribute;
                    return HttpResponse<IBaseDal>.GetList(ApiNameHelper.GetReadApiName(attribute.DefaultApiName), "{}");
                }
            }

            return null;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        [Obsolete("修改成泛型", true)]
        public virtual BaseResultEnt SaveData(IBaseDal obj)
        {
            var types = GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (types.Length > 0)
            {
                ApiNameAttribute attribute = types[0] as ApiNameAttribute;

                string defaultName = attribute.DefaultApiName;
                if (!string.IsNullOrEmpty(attribute?.SaveApiName))
                {
                    defaultName = attribute.SaveApiName;
                }

                // The instance itself, not obj, is sent to the save URL.
                return HttpResponse<IBaseDal>.Update(ApiNameHelper.GetSaveApiName(defaultName), this);
            }

            return null;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        public virtual BaseResultEnt SaveData<T>(T data)
        {
            var r = new BaseResultEnt();
            // The endpoint comes from this instance's type while the payload is data, so the two
            // must belong together.
            var types = GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (types.Length > 0)
            {
                ApiNameAttribute attribute = types[0] as ApiNameAttribute;

                string defaultName = attribute.DefaultApiName;
                if (!string.IsNullOrEmpty(attribute?.SaveApiName))
                {
                    defaultName = attribute.SaveApiName;
                }

                string url = ApiNameHelper.GetSaveApiName(defaultName);

                if (string.IsNullOrEmpty(url))
                {
                    r.ResultMsg = string.Format("没有配置保存接口!");
                    return r;
                }
                else
                {
                    
                    // Verify runs only when T implements IBaseDal; a failed check returns its
                    // message without calling the API.
                    if(typeof(IBaseDal).IsAssignableFrom(typeof(T)))
                    {
                        IBaseDal dal = data as IBaseDal;
                        if (!dal.Verify(out string msg))
                        {
                            r.ResultMsg = string.Format("保存失败,数据校验没有通过:{0}!", msg);
                            return r;
                        }
                    }
                  
                    r = HttpResponse<T>.Update(url, data);
                    return r;
                }
            }

            // Without an ApiNameAttribute a fresh BaseResultEnt is returned untouched and nothing
            // is sent.
            return r;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="list">需要保存的数据</param>
        /// <returns></returns>
        public virtual BaseResultEnt SaveList<T>(IEnumerable<T> list)
        {
            var r = new BaseResultEnt();
            // SaveListApiName is preferred over DefaultApiName, the URL still comes from
            // GetSaveApiName, and the whole sequence goes out in a single UpdateList call.
            var types = GetType().GetCustomAttributes(typeof(ApiNameAttribute), true);
            if (types.Length > 0)
            {
                ApiNameAttribute attribute = types[0] as ApiNameAttribute;

                string defaultName = attribute.DefaultApiName;
                if (!string.IsNullOrEmpty(attribute?.SaveListApiName))
                {
                    defaultName = attribute.SaveListApiName;
                }

                string url = ApiNameHelper.GetSaveApiName(defaultName);

                if (!string.IsNullOrEmpty(url))
                {
                    r = HttpResponse<T>.UpdateList(url, list);
                }
                else
                {
                    r.ResultMsg = "没有配置接口地址!";
                }
            }

            return r;
        }





        #endregion
    }
}
