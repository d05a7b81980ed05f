/*
 * Binds the shared dictionary access logic of dalBaseDataDict to the company info model by setting
 * the table name, key name and model type in the constructor, and adds no members of its own.
 */
using DRAROVIO.Core;
using DRAROVIO.Models;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 单位信息操作对象
    /// </summary>
    [DefaultORM_UpdateMode(typeof(sys_CompanyInfo), true)]
    public class dalCompanyInfo : dalBaseDataDict
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="loginer"></param>
        public dalCompanyInfo(Loginer loginer) : base(loginer)
        {
            // The table and key names come from the model's constants, so renaming the table in
            // sys_CompanyInfo is picked up here automatically.
            TableName = sys_CompanyInfo.__TableName;
            _KeyName = sys_CompanyInfo.__KeyName;
            _ModelType = typeof(sys_CompanyInfo);
        }
    }
}
