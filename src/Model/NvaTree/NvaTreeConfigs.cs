namespace SyleNo.Common.Model.NvaTree
{
    /// <summary>
    /// 导航栏树配置文件
    /// </summary>
    public class NvaTreeConfigs : NvaTreeNodeBase
    {

    }
}
