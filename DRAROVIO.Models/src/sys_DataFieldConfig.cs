/*
 * Maps sys_DataFieldConfig. Each row ties a ConfigName and a UserName to a FieldName, with a
 * custom FieldCaption and two one-character columns saying whether that field is editable and
 * whether it is shown. Those two are strings of length 1, not bit columns, so their values are
 * single characters.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "isid" matches __KeyName.
    /// </summary>
    [ORM_TableAttribute("sys_DataFieldConfig", "isid", false)]

    public sealed class sys_DataFieldConfig
    {
        public sys_DataFieldConfig()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "sys_DataFieldConfig";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "isid";

        /// <summary>
        /// isid is the key and passes true, false, true, the same flags as the isid key of
        /// dt_DocRef.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false, true)]
        public static string isid = "isid";

        /// <summary>
        /// 配置名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string ConfigName = "ConfigName";

        /// <summary>
        /// 用户名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string UserName = "UserName";

        /// <summary>
        /// 字段名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string FieldName = "FieldName";

        /// <summary>
        /// 字段自定义名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string FieldCaption = "FieldCaption";

        /// <summary>
        /// 是否可编辑
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 1)]
        public static string IsEditable = "IsEditable";

        /// <summary>
        /// 是否可见
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 1)]
        public static string IsDisplay = "IsDisplay";

    }
}
