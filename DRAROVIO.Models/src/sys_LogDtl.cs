/*
 * Maps sys_LogDtl, keyed by Int32 isid, whose rows hold a TableName, a FieldName and OldValue and
 * NewValue strings of up to 250 characters each. Its GUID32 column has the same name and
 * 32-character width as the key of sys_Log, and it is the only column here with the fourth
 * ORM_Field flag set.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///数据变化日志明细
	///</summary>
	[ORM_Table("sys_LogDtl","isid")]
	public sealed class sys_LogDtl
	{
		public sys_LogDtl() {}

		public static string __TableName="sys_LogDtl";
		public static string __KeyName="isid";

		/// <summary>
		/// Key column: the third flag is set only here.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,true,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///日志ID
		///</summary>
		[ORM_Field(DbType.String, 32, false,true,false,true,false)]
		public static string GUID32 = "GUID32";
		
		///<summary>
		///表名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string TableName = "TableName";
		
		///<summary>
		///字段名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string FieldName = "FieldName";
		
		///<summary>
		///修改前
		///</summary>
		[ORM_Field(DbType.String, 250, false,true,false,false,false)]
		public static string OldValue = "OldValue";
		
		///<summary>
		///修改后
		///</summary>
		[ORM_Field(DbType.String, 250, false,true,false,false,false)]
		public static string NewValue = "NewValue";
		

	}
}
