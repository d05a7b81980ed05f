/*
 * Maps tb_EmployeeTest through instance properties backed by private fields, so an object holds
 * one row's values, unlike the other table classes here. The ORM_Field attributes sit on the
 * properties, and the underscore-prefixed constants give the column names. Until they are set,
 * isid reads 0, the string properties read null and Birthday reads DateTime.MinValue.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
    [ORM_TableAttribute("tb_EmployeeTest","InfoID",false)]
	public sealed class tb_EmployeeTest
	{
        public tb_EmployeeTest() { }
        public new static string __TableName = "tb_EmployeeTest";
        /// <summary>
        /// This names the same column as _InfoID and as the key in the table attribute, so all
        /// three must change together.
        /// </summary>
        public new static string __KeyName = "InfoID";
		private int F_isid;
		private string F_InfoID;
		private string F_EmpName;
		private string F_Sex;
		private DateTime F_Birthday;
        /// <summary>
        /// Being const, these names are compiled into any calling assembly, so changing a value
        /// requires rebuilding the callers.
        /// </summary>
        public const string _isid = "isid";
        public const string _InfoID = "InfoID";
        public const string _EmpName = "EmpName";
        public const string _Sex = "Sex";
        public const string _Birthday = "Birthday";

        #region 映射字段属性定义
        /// <summary>
        /// 编号
        /// </summary>
        [ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
        public int isid
		{
			get { return F_isid; }
			set { F_isid = value; }
		}
        /// <summary>
        /// 信息ID
        /// </summary>
        [ORM_Field(DbType.String, 15, false, true, true, false, false)]
        public string InfoID
		{
			get { return F_InfoID; }
			set { F_InfoID = value; }
		}
        /// <summary>
        /// 姓名
        /// </summary>
        [ORM_Field(DbType.String, 100, false, true, false, false, false)]
        public string EmpName
		{
			get { return F_EmpName; }
			set { F_EmpName = value; }
		}
        /// <summary>
        /// 性别
        /// </summary>
        [ORM_Field(DbType.String, 2, false, true, false, false, false)]
        public string Sex
		{
			get { return F_Sex; }
			set { F_Sex = value; }
		}
        /// <summary>
        /// 出生日期
        /// </summary>
        [ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
        public DateTime Birthday
		{
			get { return F_Birthday; }
			set { F_Birthday = value; }
		}
		#endregion
	}
}
