/*
 * Bundles the account and password arguments of the AdminLogin call.
 */
namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 管理员登录
    /// </summary>
    public class PAdminLogin
    {
        public string account { get; set; }
        public string password { get; set; }
    }
}
