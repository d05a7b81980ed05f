/*
 * Maps the sys_DocNoRule table for the ORM: each public static string holds a column name equal to
 * its own identifier, and the ORM_Field attribute on it gives that column's DbType and size, so
 * code can name columns through these members rather than through literals. The class holds no row
 * values of its own. Its key, as passed to ORM_Table, is RowID, a 32-character string, while isid
 * is a separate Int32 column.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///自动编码规则
	///</summary>
	[ORM_Table("sys_DocNoRule","RowID")]
	public sealed class sys_DocNoRule
	{
		public sys_DocNoRule() {}

		/// <summary>
		/// These repeat the table and key names passed to ORM_Table above, so renaming the table or
		/// key means editing both places.
		/// </summary>
		public static string __TableName="sys_DocNoRule";
		public static string __KeyName="RowID";

		/// <summary>
		/// isid is not the key here: only its first flag is set, while RowID below carries the
		/// third flag, which in every mapping of this set marks the column named as key in
		/// ORM_Table.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///设置ID
		///</summary>
		[ORM_Field(DbType.String, 32, false,true,true,false,false)]
		public static string RowID = "RowID";
		
		///<summary>
		///单据类型
		///</summary>
		[ORM_Field(DbType.String, 2, false,true,false,false,false)]
		public static string DocCode = "DocCode";
		
		///<summary>
		///编码规则
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string RuleFormat = "RuleFormat";
		
		///<summary>
		///当前值
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string CurrentValue = "CurrentValue";
		
		///<summary>
		///重置条件
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string ResetZero = "ResetZero";
		
		///<summary>
		///流水号长度
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string NoLength = "NoLength";
		
		///<summary>
		///单号拆分
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string FlagSpilitNo = "FlagSpilitNo";
		
		///<summary>
		///包含单据类型
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string FlagIncludeDocCode = "FlagIncludeDocCode";
		
		///<summary>
		///创建日期
		///</summary>
		[ORM_Field(DbType.DateTime, 8, false,true,false,false,false)]
		public static string CreationDate = "CreationDate";
		
		///<summary>
		///创建人
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string CreatedBy = "CreatedBy";
		

	}
}
