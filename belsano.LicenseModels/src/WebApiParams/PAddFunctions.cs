/*
 * Wraps the AddFunctions arguments: the user function rows to add and the names of their
 * primary-key fields.
 */
using System.Collections.Generic;


namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 增加功能清单请求参数
    /// </summary>
    public class PAddFunctions
    {
        public List<sys_ProductFunctionUser> list { get; set; }
        public string[] idFields { get; set; }
    }
}
