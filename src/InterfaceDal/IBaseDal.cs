using SyleNo.Common.Common.Enums;
using SyleNo.Common.Model;

namespace SyleNo.Common.InterfaceDal
{
    public interface IBaseDal
    {
        string Key { get; }
        string Value { get; }
        StateType State { get; set; }

        /// <summary>
        /// 通过父类生成子类
        /// </summary>
        BaseResultEnt GetDataList<T>(IBaseDal data);

        /// <summary>
        /// 按照指定key值获取对象
        /// </summary>
        BaseResultEnt GetData<T>(string key);

        /// <summary>
        /// 保存对象
        /// </summary>
        BaseResultEnt SaveData<T>(T data);

        /// <summary>
        /// 保存列表对象
        /// </summary>
        BaseResultEnt SaveList<T>(System.Collections.Generic.IEnumerable<T> list);

        /// <summary>
        /// 删除对象
        /// </summary>
        BaseResultEnt DeleteData(IBaseDal node);

        /// <summary>
        /// 批量删除
        /// </summary>
        BaseResultEnt DeleteList(System.Collections.Generic.List<IBaseDal> objs);

        /// <summary>
        /// 完整性校验
        /// </summary>
        bool Verify(out string msg);
    }
}
