using Newtonsoft.Json;
using System.Drawing;

namespace SyleNo.Common.Model
{
    public class AbstractBaseDal:BaseDal
    {
        /// <summary>
        /// 唯一键
        /// </summary>
        [JsonIgnore]
        public override string Key { get => Name; }

        /// <summary>
        /// 显示的值
        /// </summary>
        [JsonIgnore]
        public override string Value { get => Text; }

        /// <summary>
        /// 模块名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 模块显示文本
        /// </summary>
        public string Text { get; set; }
        
        /// <summary>
        /// 图标
        /// </summary>
        public Image ImageInfo { get; set; }


        /// <summary>
        /// 扩展字段
        /// </summary>
        public object Extend1 { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public object Extend2 { get; set; }


        /// <summary>
        /// 扩展字段
        /// </summary>
        public object Extend3 { get; set; }
    }
}
