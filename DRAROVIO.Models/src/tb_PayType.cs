/*
 * Maps tb_PayType: a payment-type code of up to 10 characters as the key, and a 40-character type
 * name.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "PayType" matches __KeyName, with the third argument true.
    /// </summary>
    [ORM_TableAttribute("tb_PayType", "PayType", true)]

    public sealed class tb_PayType
    {
        public tb_PayType()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_PayType";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "PayType";

        /// <summary>
        /// isid passes false, false; the PayType key passes false, true, true.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string isid = "isid";

        /// <summary>
        /// 付款类型代码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 10, false, true, true)]
        public static string PayType = "PayType";

        /// <summary>
        /// 付款类型名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string TypeName = "TypeName";

    }
}
