/*
 * Carries the single license ID argument of GetMyPayInfo.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 充值协议
    /// </summary>
    public class PGetMyPayinfo
    {
        public string LicenseID { get; set; }
    }
}
