/*
 * Maps sys_SystemSettings, with one row per parameter keyed by the 50-character RowID. ParamType,
 * ParamCode and ParamName identify the parameter, ParamDataType (up to 10 characters) names its
 * type, and ParamValue, ParamList and Description allow up to 500 characters each. Every value is
 * mapped as a string whatever ParamDataType says, so any conversion happens outside this mapping.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///系统设置
	///</summary>
	[ORM_Table("sys_SystemSettings","RowID")]
	public sealed class sys_SystemSettings
	{
		public sys_SystemSettings() {}

		public static string __TableName="sys_SystemSettings";
		public static string __KeyName="RowID";

		/// <summary>
		/// isid sets the first flag but is not the key; RowID carries the key flag.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///设置ID
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,true,false,false)]
		public static string RowID = "RowID";
		
		///<summary>
		///参数类型
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string ParamType = "ParamType";
		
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
		///参数数据类型
		///</summary>
		[ORM_Field(DbType.String, 10, false,true,false,false,false)]
		public static string ParamDataType = "ParamDataType";
		
		///<summary>
		///参考值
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
