/*
 * Maps tb_Currency: a currency code of up to 10 characters as the key, and a 20-character currency
 * name.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "Currency" matches __KeyName, with the third argument true.
    /// </summary>
    [ORM_TableAttribute("tb_Currency", "Currency", true)]

    public sealed class tb_Currency
    {
        public tb_Currency()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_Currency";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "Currency";

        /// <summary>
        /// isid passes false, false; the Currency key below passes false, true, true.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string isid = "isid";

        /// <summary>
        /// 币种代码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 10, false, true, true)]
        public static string Currency = "Currency";

        /// <summary>
        /// 币种名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CurrencyName = "CurrencyName";

    }
}
