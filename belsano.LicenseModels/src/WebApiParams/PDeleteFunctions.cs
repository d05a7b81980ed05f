/*
 * Wraps the DeleteFunctions arguments: the user function rows to delete and their primary-key
 * field names.
 */
using System.Collections.Generic;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 删除功能清单
    /// </summary>
    public class PDeleteFunctions
    {
        public List<sys_ProductFunctionUser> list { get; set; }
        public string[] PKs { get; set; }
    }
}
