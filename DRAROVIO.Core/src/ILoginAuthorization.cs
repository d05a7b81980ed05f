/*
 * Contract for a login method: Login takes a LoginUser and reports success, and SupportLogout
 * tells callers whether Logout may be used.
 */
namespace DRAROVIO.Core
{
    /// <summary>
    /// 登录认证方式（SystemSecurity.SystemAuthentication.Current）
    /// </summary>
    public interface ILoginAuthorization
    {
        bool SupportLogout { get; }
        void Logout();
        bool Login(LoginUser loginUser);
    }
}
