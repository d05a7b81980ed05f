namespace belsano.LicenseModels
{
    /// <summary>
    /// 系统支持的所有功能树（系统默认）
    /// </summary>
    public class sys_ProductFunctionAll
    {
        /// <summary>
        /// Row identity column. The key given in the comments is FunctionID together with Rights.
        /// </summary>
        public int isid { get; set; }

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
        /// <summary>
        /// Returns FunctionName, so tree and list controls show the function name.
        /// </summary>
        public override string ToString()
        {
            return this.FunctionName;
        }
    }
}
