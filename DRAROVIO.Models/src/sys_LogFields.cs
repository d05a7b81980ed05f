/*
 * Maps sys_LogFields, keyed by a 50-character RowID string, with true passed as ORM_Table's third
 * argument. Each row names a DBName, a TableName and a FieldName and carries a one-character
 * FlagLog.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///日志记录字段
	///</summary>
	[ORM_Table("sys_LogFields","RowID",true)]
	public sealed class sys_LogFields
	{
		public sys_LogFields() {}

		public static string __TableName="sys_LogFields";
		public static string __KeyName="RowID";

		/// <summary>
		/// Unlike in sys_Log and sys_LogDtl, isid here has none of its first three flags set, and
		/// it is not the key.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///字段ID
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,true,false,false)]
		public static string RowID = "RowID";
		
		///<summary>
		///库表名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string DBName = "DBName";
		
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
		///日志类型
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string FlagLog = "FlagLog";
		

	}
}
