/*
 * Describes the tb_Employee table to the ORM layer through attributes, keyed on InfoID. The class
 * carries no row data, only static column-name strings, so query-building code can read names such
 * as tb_Employee.EmpName instead of repeating literals. In each ORM_Field attribute the number
 * after the DbType is 4 for every Int32 column and 8 for every DateTime column, and it varies for
 * strings. Photo is the one Binary column and is given 16.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The table name and key column given here must agree with __TableName and __KeyName below.
    /// Renaming the table or its key means changing both places.
    /// </summary>
    [ORM_TableAttribute("tb_Employee","InfoID",false)]
	public sealed class tb_Employee
	{
        #region -----------Names--------------------
        /// <summary>
        /// The class has no instance fields, so a constructed object carries nothing; all useful
        /// members are static.
        /// </summary>
        public tb_Employee() { }
        public new static string __TableName = "tb_Employee";
        /// <summary>
        /// InfoID is the only column in this class whose third flag is true, which matches its role
        /// as the key named here.
        /// </summary>
        public new static string __KeyName = "InfoID";//主键列名
        #endregion

        #region ----------ORM属性定义-------------------
        /// <summary>
        /// 编号
        /// </summary>
        [ORM_Field(DbType.Int32, 4, false, false, false, false, false)]
        public static string isid = "isid";
        /// <summary>
        /// 信息ID
        /// </summary>
        [ORM_Field(DbType.String, 15, false, true, true, false, false)]
        public static string InfoID = "InfoID";
        /// <summary>
        /// 姓名
        /// </summary>
        [ORM_Field(DbType.String, 100, false, true, false, false, false)]
        public static string EmpName = "EmpName";
        /// <summary>
        /// 性别
        /// </summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public static string Sex = "Sex";
        /// <summary>
        /// 出生日期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string Birthday = "Birthday";
        /// <summary>
        /// 籍贯
        /// </summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string Native = "Native";
        /// <summary>
        /// 婚否
        /// </summary>
        [ORM_Field(DbType.String, 1, false, true, false, false, false)]
        public static string Ismarry = "Ismarry";
        /// <summary>
        /// 民族
        /// </summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string Nation = "Nation";
        /// <summary>
        /// 身份证
        /// </summary>
        [ORM_Field(DbType.String, 30, false, true, false, false, false)]
        public static string UID = "UID";
        /// <summary>
        /// 身份证有效开始期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string UIDValid = "UIDValid";
        /// <summary>
        /// 身份证有效终止期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string UIDExpire = "UIDExpire";
        /// <summary>
        /// 现住址
        /// </summary>
        [ORM_Field(DbType.String, 100, false, true, false, false, false)]
        public static string NativeAddress = "NativeAddress";
        /// <summary>
        /// 联系电话
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string Phone = "Phone";
        /// <summary>
        /// 照片
        /// </summary>
        [ORM_Field(DbType.Binary, 16, false, true, false, false, false)]
        public static string Photo = "Photo";
        /// <summary>
        /// 备注
        /// </summary>
        [ORM_Field(DbType.String, 200, false, true, false, false, false)]
        public static string Remark = "Remark";
        /// <summary>
        /// 进厂日期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string EntryFactoryDate = "EntryFactoryDate";
        /// <summary>
        /// The audit columns carry no summaries, but their flags follow the same pattern as the
        /// ordinary data columns above.
        /// </summary>
        [ORM_Field(DbType.String, 50, false, true, false, false, false)]
        public static string CreatedBy = "CreatedBy";
        /// <summary>
        /// Both audit dates use DateTime with the value 8, as every DateTime column in this class
        /// does.
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string CreationDate = "CreationDate";
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public static string LastUpdateDate = "LastUpdateDate";
        /// <summary>
        /// LastUpdatedBy is declared with length 20, narrower than the 50 given to CreatedBy above.
        /// </summary>
        [ORM_Field(DbType.String, 20, false, true, false, false, false)]
        public static string LastUpdatedBy = "LastUpdatedBy";
        #endregion
    }
}
