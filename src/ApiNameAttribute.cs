using System;


namespace SyleNo.Common
{
    /// <summary>
    /// 节点过滤器类
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class ApiNameAttribute : Attribute
    {
        public string DefaultApiName { get; set; }

        /// <summary>
        /// 取数判断
        /// </summary>
        public string ReadApiName { get; set; }
 

        /// <summary>
        /// 保存接口
        /// </summary>
        public string SaveApiName { get; set; }
        /// <summary>
        /// 列表保存接口
        /// </summary>
        public string SaveListApiName { get; set; }

        /// <summary>
        /// 主键
        /// </summary>
        public string PrimaryKey { get; set; }
        /// <summary>
        /// 外键
        /// </summary>
        public string ForeignKey { get; set; }
        /// <summary>
        /// 辅助外键字段
        /// </summary>
        public string SecondKey { get; set; }
        /// <summary>
        /// 三级字段
        /// </summary>
        public string ThreeKey { get; set; }

        /// <summary>
        /// 查询字段
        /// </summary>
        public string QueryKey { get; set; }


        public string DeleteApiName { get; set; }
        public string GetDataApiName { get; set; }
        public string GetListApiName { get; set; }


    }
}
