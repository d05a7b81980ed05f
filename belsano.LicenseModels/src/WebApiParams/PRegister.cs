/*
 * Packs the Register arguments: license ID, register number and client hardware code.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 注册协议
    /// </summary>
    public class PRegister
    {
        public string licenseID { get; set; }
        public string registerNo { get; set; }
        public string clientHID { get; set; }
    }
}
