/*
 * Maps tb_AccountIDs, a two-column lookup of an account code (AccID, up to 20 characters, the key)
 * and an account name.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Key "AccID", with the third argument false.
    /// </summary>
    [ORM_TableAttribute("tb_AccountIDs", "AccID", false)]

    public sealed class tb_AccountIDs
    {
        public tb_AccountIDs()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_AccountIDs";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "AccID";

        /// <summary>
        /// ISID is upper case here, so the string callers get is "ISID". It passes false, false,
        /// not the true, false of the dt_ tables' isid.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string ISID = "ISID";

        /// <summary>
        /// 帐户编码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true)]
        public static string AccID = "AccID";

        /// <summary>
        /// 帐户名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string AccName = "AccName";

    }
}
