/*
 * Maps the sys_Log table, whose key is the 32-character string GUID32 rather than the Int32 isid
 * column; ORM_Table is given a third argument of true here. Each row records a user, a DateTime,
 * an Int32 OPType, the table and key field name involved, and a DocNo of up to 50 characters.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///数据变化日志
	///</summary>
	[ORM_Table("sys_Log","GUID32",true)]
	public sealed class sys_Log
	{
		public sys_Log() {}

		public static string __TableName="sys_Log";
		public static string __KeyName="GUID32";

		/// <summary>
		/// isid keeps the first flag set but not the third, so it is not the key column in this
		/// mapping.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///日志ID
		///</summary>
		[ORM_Field(DbType.String, 32, false,true,true,false,false)]
		public static string GUID32 = "GUID32";
		
		///<summary>
		///操作人（修改人）
		///</summary>
		[ORM_Field(DbType.String, 30, false,true,false,false,false)]
		public static string LogUser = "LogUser";
		
		///<summary>
		///操作时间
		///</summary>
		[ORM_Field(DbType.DateTime, 8, false,true,false,false,false)]
		public static string LogDate = "LogDate";
		
		///<summary>
		///操作类型
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string OPType = "OPType";
		
		///<summary>
		///表名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string TableName = "TableName";
		
		///<summary>
		///关键字段名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string KeyFieldName = "KeyFieldName";
		
		///<summary>
		///操作单据号
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string DocNo = "DocNo";
		

	}
}
