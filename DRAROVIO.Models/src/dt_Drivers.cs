/*
 * Maps dt_Drivers. The key is DriverNo, a 32-character string, and name, ID card number and phone
 * are plain string columns. Like the other model classes, it holds only static column names and
 * their ORM metadata.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The key "DriverNo" must match __KeyName. The DriverNo field's attribute carries the same
    /// five flags as CustomerCode in dt_Customer.
    /// </summary>
    [ORM_TableAttribute("dt_Drivers", "DriverNo", false)]

    public sealed class dt_Drivers
    {
        public dt_Drivers()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "dt_Drivers";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "DriverNo";

        /// <summary>
        /// isid is a non-key Int32 with the same true, false flags as isid in dt_Customer.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false)]
        public static string isid = "isid";

        /// <summary>
        /// 编号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 32, false, true, true, false, true)]
        public static string DriverNo = "DriverNo";

        /// <summary>
        /// 姓名
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string DriverName = "DriverName";

        /// <summary>
        /// 身份证号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string CardNo = "CardNo";

        /// <summary>
        /// 电话
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string Phone = "Phone";

    }
}
