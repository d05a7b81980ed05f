using System.Collections.Generic;

namespace belsano.LicenseModels.WebApiParams
{
    /// <summary>
    /// 导入默认功能清单的请求参数
    /// </summary>
    public class PImportFunctions
    {
        /// <summary>
        /// 导入的列表
        /// </summary>
        public List<sys_ProductFunctionAll> list { get; set; }
        /// <summary>
        /// 导入前是否先清空
        /// </summary>
        public bool empty { get; set; }
    }

}
