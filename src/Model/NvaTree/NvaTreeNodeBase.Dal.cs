/*
 * Data operations of NvaTreeNodeBase. Each virtual method passes its arguments to the matching
 * Http helper for list, get, save, save list, delete or delete list, and returns that helper's
 * BaseResultEnt. A derived node can override any one of them to change its own data access. Verify
 * accepts everything until it is overridden.
 */
using System.Collections.Generic;
using SyleNo.Common.Common.Helper;
using SyleNo.Common.InterfaceDal;

namespace SyleNo.Common.Model.NvaTree
{
    public partial class NvaTreeNodeBase
    {
        #region 数据操作
        /// <summary>
        /// 获取列表数据
        /// </summary>
        public virtual BaseResultEnt GetDataList<T>(IBaseDal data)
        {
            // The IBaseDal argument is handed on as the list helper's data.
            return HttpGetListHelper.GetDataList<T>(data);
        }

        /// <summary>
        /// 按照指定key值获取对象
        /// </summary>
        public virtual BaseResultEnt GetData<T>(string key)
        {
            return HttpGetDataHelper.GetData<T>(key);
        }

        /// <summary>
        /// 保存对象
        /// </summary>
        public virtual BaseResultEnt SaveData<T>(T data)
        {
            return HttpSaveDataHelper.SaveData(data);
        }

        /// <summary>
        /// 保存列表对象
        /// </summary>
        public virtual BaseResultEnt SaveList<T>(IEnumerable<T> list)
        {
            return HttpSaveDataHelper.SaveList(list);
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public virtual BaseResultEnt DeleteData(IBaseDal node)
        {
            return HttpDeleteHelper.DeleteData(node);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        public virtual BaseResultEnt DeleteList(List<IBaseDal> objs)
        {
            return HttpDeleteHelper.DeleteList(objs);
        }

        /// <summary>
        /// 完整性校验
        /// </summary>
        public virtual bool Verify(out string msg)
        {
            // An out parameter has to be assigned before the method returns, so success comes with
            // an empty message.
            msg = "";
            return true;
        }
        #endregion
    }
}
