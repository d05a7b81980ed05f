using System.Collections.Generic;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 获取功能清单
    /// </summary>
    public class ModelGetFunctionListByUser
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// 授权用户清单
        /// </summary>
        public List<sys_ProductUser> listUser { get; set; }
        /// <summary>
        /// 功能清单
        /// </summary>
        public List<sys_ProductFunctionUser> listFuns { get; set; }
    }
}
