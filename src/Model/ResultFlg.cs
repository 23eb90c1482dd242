/*
 * Successed is 0, so an unset ResultFlg field or default value reads as Successed.
 */
namespace SyleNo.Common.Model
{
    /// <summary>
    /// 返回状态
    /// </summary>
    public enum ResultFlg
    {
        Successed=0,
        Fail=1,
        SuccessedNoData=2
    }
}
