using System;

namespace belsano.LicenseModels
{
    /// <summary>
    /// 客户权限功能树
    /// </summary>
    [Serializable]
    public class sys_ProductFunctionUser
    {
        /// <summary>
        /// Row identity column. The comments give LicenseID, FunctionID and Rights as the key.
        /// </summary>
        public int isid { get; set; }

        /// <summary>
        /// 授权号码（主键之一）
        /// </summary>
        public string LicenseID { get; set; }
        /// <summary>
        /// 行标识
        /// </summary>
        public string RowID { get; set; }
        /// <summary>
        /// 所属模块
        /// </summary>
        public int ModuleID { get; set; }
        /// <summary>
        /// 功能代码（主键之一）
        /// </summary>
        public string FunctionID { get; set; }
        /// <summary>
        /// 父节点
        /// </summary>
        public string ParentFunctionID { get; set; }
        /// <summary>
        /// 功能名称
        /// </summary>
        public string FunctionName { get; set; }
        /// <summary>
        /// 功能类型：菜单，按钮
        /// </summary>
        public string FunctionType { get; set; }
        /// <summary>
        /// 授权标识（主键之一）
        /// </summary>
        public int Rights { get; set; }
    }
}
