namespace SyleNo.Common.Model
{
    /// <summary>
    /// 编码相关
    /// </summary>
    public class Language
    {
    }
}
