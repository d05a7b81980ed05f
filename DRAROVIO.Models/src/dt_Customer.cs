/*
 * Maps the dt_Customer table for the ORM. The class holds no instance data, only public static
 * strings. These name the table, its key and each column, and each column carries an
 * ORM_FieldAttribute with its DbType and a size. Other code can read these strings and attributes
 * instead of writing column names as literals. The table attribute and __KeyName both give
 * CustomerCode as the key, so a rename must touch both as well as the CustomerCode field.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Third argument false; the other dt_ tables and tb_Product pass false too, while lookup
    /// tables such as tb_Currency pass true.
    /// </summary>
    [ORM_TableAttribute("dt_Customer", "CustomerCode", false)]

    public sealed class dt_Customer
    {
        /// <summary>
        /// Every member is static, so an instance carries no state.
        /// </summary>
        public dt_Customer()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "dt_Customer";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "CustomerCode";

        /// <summary>
        /// isid is not the key; its attribute passes the flags true, false. The isid columns of
        /// dt_Doc, dt_Drivers, tb_AccountItems and tb_Product use the same pair. Further down,
        /// CustomerCode passes five flags (false, true, true, false, true), which only DriverNo in
        /// dt_Drivers repeats. f_stand_pack is Decimal with size 9, and the dates are DateTime with
        /// size 8.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, true, false)]
        public static string isid = "isid";

        /// <summary>
        /// 客户代码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true, false, true)]
        public static string CustomerCode = "CustomerCode";

        /// <summary>
        /// 客户名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string CustomerName = "CustomerName";

        /// <summary>
        /// 客户编号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string f_id = "f_id";

        /// <summary>
        /// 客户地址
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 500)]
        public static string CustomerAddress = "CustomerAddress";

        /// <summary>
        /// 联系人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string Contact = "Contact";

        /// <summary>
        /// 联系电话
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 15)]
        public static string ContactPhone = "ContactPhone";

        /// <summary>
        /// 助记码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string ZJM = "ZJM";

        /// <summary>
        /// 是否有效
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 2)]
        public static string f_is_Activate = "f_is_Activate";

        /// <summary>
        /// 标准件数(原托盘
        /// </summary>		
        [ORM_FieldAttribute(DbType.Decimal, 9)]
        public static string f_stand_pack = "f_stand_pack";

        /// <summary>
        /// 录入员
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string f_system_user_id = "f_system_user_id";

        /// <summary>
        /// 创建人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string CreatedBy = "CreatedBy";

        /// <summary>
        /// 创建日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string CreationDate = "CreationDate";

        /// <summary>
        /// 最后修改日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string LastUpdateDate = "LastUpdateDate";

        /// <summary>
        /// 最后修改人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string LastUpdatedBy = "LastUpdatedBy";

    }
}
