/*
 * Maps sys_SystemSettingsByUser, which has the same parameter columns as sys_SystemSettings
 * without ParamType and ParamDataType, plus a 20-character UserID. Its key is the Int32 isid, and
 * RowID here is an ordinary 50-character column without the key flag.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///用户参数设置
	///</summary>
	[ORM_Table("sys_SystemSettingsByUser","isid")]
	public sealed class sys_SystemSettingsByUser
	{
		public sys_SystemSettingsByUser() {}

		public static string __TableName="sys_SystemSettingsByUser";
		public static string __KeyName="isid";

		/// <summary>
		/// Key column: isid has the first and third flags set.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,true,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///设置ID
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string RowID = "RowID";
		
		///<summary>
		///账户
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string UserID = "UserID";
		
		///<summary>
		///参数编码
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string ParamCode = "ParamCode";
		
		///<summary>
		///参数名称
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string ParamName = "ParamName";
		
		///<summary>
		///参数值
		///</summary>
		[ORM_Field(DbType.String, 500, false,true,false,false,false)]
		public static string ParamValue = "ParamValue";
		
		///<summary>
		///参数列表
		///</summary>
		[ORM_Field(DbType.String, 500, false,true,false,false,false)]
		public static string ParamList = "ParamList";
		
		///<summary>
		///参数说明
		///</summary>
		[ORM_Field(DbType.String, 500, false,true,false,false,false)]
		public static string Description = "Description";
		

	}
}
