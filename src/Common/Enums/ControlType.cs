namespace SyleNo.Common.Common.Enums
{
    /// <summary>
    /// 控件的类型
    /// </summary>
   public enum ControlType
    {
        Text,//文本输入框
        ColorText,//颜色选择值输入框
        ComboboxList,//枚举下拉选择框
        ComboboxTree,//树形下拉选择框
        ComboboxGrid,//表格下拉选择框
    }
}
