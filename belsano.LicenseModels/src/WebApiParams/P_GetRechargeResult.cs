/*
 * Carries the document number whose payment status GetRechargeResult looks up.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 获取支付结果
    /// </summary>
    public class P_GetRechargeResult
    {
        public string DocNo { get; set; }
    }
}
