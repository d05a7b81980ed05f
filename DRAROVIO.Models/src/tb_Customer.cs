/*
 * Maps tb_Customer, the wider customer table. It holds native and English names, up to three
 * addresses, location codes, contact and bank details, a remark, an InUse flag and PaymentTerm in
 * days. Like dt_Doc, it names TS as its concurrency column through ORM_ConcurrentAttribute. It
 * shares the key column name CustomerCode and its size of 20 with dt_Customer, but the two classes
 * are separate tables with different columns. CreatedBy and LastUpdatedBy allow 50 characters
 * here, against 20 in dt_Customer. Email allows 400 characters and InUse one.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Key "CustomerCode", matching __KeyName. The third argument is true here, unlike dt_Customer.
    /// </summary>
    [ORM_TableAttribute("tb_Customer", "CustomerCode", true)]
    [ORM_ConcurrentAttribute("TS")]
    public class tb_Customer
    {
        /// <summary>
        /// The class is not sealed, and its constructor, like the others, does nothing.
        /// </summary>
        public tb_Customer()
        {
        }
        /// <summary>
        /// 表名
        /// </summary>		
        public static string __TableName = "tb_Customer";

        /// <summary>
        /// 主键
        /// </summary>		
        public static string __KeyName = "CustomerCode";

        /// <summary>
        /// ISID is upper case here, so the column string is "ISID". It passes false, false.
        /// </summary>
        [ORM_FieldAttribute(DbType.Int32, 4, false, false)]
        public static string ISID = "ISID";

        /// <summary>
        /// TS is DateTime2 with size 8, as in dt_Doc, but its flags are false, false rather than
        /// the true, false that dt_Doc passes. PaymentTerm, further down, is the only Int32 column
        /// besides ISID.
        /// </summary>
        [ORM_FieldAttribute(DbType.DateTime2, 8, false, false)]
        public static string TS = "TS";

        /// <summary>
        /// 客户代码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20, false, true, true)]
        public static string CustomerCode = "CustomerCode";

        /// <summary>
        /// 本土名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 200)]
        public static string NativeName = "NativeName";

        /// <summary>
        /// 英文名称
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string EnglishName = "EnglishName";

        /// <summary>
        /// 属性分类
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string AttributeCodes = "AttributeCodes";

        /// <summary>
        /// 地址1
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string Address1 = "Address1";

        /// <summary>
        /// 地址2
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string Address2 = "Address2";

        /// <summary>
        /// 地址3
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string Address3 = "Address3";

        /// <summary>
        /// 国家
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string Country = "Country";

        /// <summary>
        /// 地域
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string Region = "Region";

        /// <summary>
        /// 城市
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string City = "City";

        /// <summary>
        /// 国家编码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 12)]
        public static string CountryCode = "CountryCode";

        /// <summary>
        /// 城市编码
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 6)]
        public static string CityCode = "CityCode";

        /// <summary>
        /// 电话
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string Tel = "Tel";

        /// <summary>
        /// 传真
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string Fax = "Fax";

        /// <summary>
        /// 邮编号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string PostalCode = "PostalCode";

        /// <summary>
        /// 邮编省市
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 20)]
        public static string ZipCode = "ZipCode";

        /// <summary>
        /// 网址
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 200)]
        public static string WebAddress = "WebAddress";

        /// <summary>
        /// 邮角地址
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 400)]
        public static string Email = "Email";

        /// <summary>
        /// 银行
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string Bank = "Bank";

        /// <summary>
        /// 银行账号
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string BankAccount = "BankAccount";

        /// <summary>
        /// 银行地址
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 100)]
        public static string BankAddress = "BankAddress";

        /// <summary>
        /// 联系人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 40)]
        public static string ContactPerson = "ContactPerson";

        /// <summary>
        /// 备注
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 400)]
        public static string Remark = "Remark";

        /// <summary>
        /// 是否使用
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 1)]
        public static string InUse = "InUse";

        /// <summary>
        /// 付款条件(天)
        /// </summary>		
        [ORM_FieldAttribute(DbType.Int32, 4)]
        public static string PaymentTerm = "PaymentTerm";

        /// <summary>
        /// 创建日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string CreationDate = "CreationDate";

        /// <summary>
        /// 创建人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string CreatedBy = "CreatedBy";

        /// <summary>
        /// 最后修改日期
        /// </summary>		
        [ORM_FieldAttribute(DbType.DateTime, 8)]
        public static string LastUpdateDate = "LastUpdateDate";

        /// <summary>
        /// 最后修改人
        /// </summary>		
        [ORM_FieldAttribute(DbType.String, 50)]
        public static string LastUpdatedBy = "LastUpdatedBy";

    }
}
