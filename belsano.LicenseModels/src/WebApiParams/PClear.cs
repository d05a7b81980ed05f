/*
 * Holds the license ID and register number for the clear-times requests.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 清除记录次数
    /// </summary>
    public class PClear
    {
        public string licenseID { get; set; }
        public string RegisterNo { get; set; }
    }
}
