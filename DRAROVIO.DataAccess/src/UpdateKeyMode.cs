/*
 * Lists the key-fetching modes used when saving, with explicit values 0 to 2; DocumentNoAndGuid
 * takes 3 implicitly.
 */
namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 保存时，自动获取键值。分为按单据号和GUID获取
    /// </summary>
    public enum UpdateKeyMode
    {
        None=0,
        OnlyDocumentNo=1,
        OnlyGuid=2,
        DocumentNoAndGuid
    }
}
