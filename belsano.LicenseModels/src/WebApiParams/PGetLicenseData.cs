/*
 * Packs the three GetLicenseData arguments: license ID, register number and validation flag.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 获取在线请求的参数
    /// </summary>
    public class PGetLicenseData
    {
        public string licenseID { get; set; }
        public string registerNo { get; set; }
        public bool isValidation { get; set; }
    }
}
