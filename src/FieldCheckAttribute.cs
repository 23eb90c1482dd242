using System;
using SyleNo.Common.Common.Enums;

namespace SyleNo.Common
{
    /// <summary>
    /// 节点过滤器类
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class FieldCheckAttribute : Attribute
    {
        /// <summary>
        /// 是否必填
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// 输入框类型
        /// </summary>
        public TextInputType InputType { get; set; } = TextInputType.NotControl;

        /// <summary>
        /// 输入框占位描述
        /// </summary>
        public string RegexText { get; set; } = "";

        /// <summary>
        /// 文本框控件最大长度
        /// </summary>
        public int MaxLength { get; set; }

        /// <summary>
        /// 是否计量单位
        /// </summary>
        public bool IsUnitMeasurement { get; set; }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        public bool Enabled { get; set; } = true;


        /// <summary>
        /// 计量单位文本
        /// </summary>
        public string UnitText { get; set; } = string.Empty;

        /// <summary>
        /// 只读属性
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// 水印文本
        /// </summary>
        public string WaterText { get; set; } = "";
    }
}
