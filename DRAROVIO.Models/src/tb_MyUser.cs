/*
 * Maps the system user table for the ORM, with the 30-character Account column as key. Each public
 * static string holds its own column name. Columns store the display name, a 100-character
 * password value, a one-character admin flag, a 500-character DataSets string and the audit
 * columns.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///系统用户
	///</summary>
	[ORM_Table("tb_MyUser","Account",false)]
	public sealed class tb_MyUser
	{
		public tb_MyUser() {}

		public static string __TableName="tb_MyUser";
		public static string __KeyName="Account";

		[ORM_Field(DbType.Int32, 4, false, false, false, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// Only Account has the third flag set, in line with __KeyName.
		/// </summary>
		[ORM_Field(DbType.String, 30, false, true, true, false, false)]
		public static string Account = "Account";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string UserName = "UserName";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Password = "Password";
		/// <summary>
		/// FlagAdmin holds a single character.
		/// </summary>
		[ORM_Field(DbType.String, 1, false, true, false, false, false)]
		public static string FlagAdmin = "FlagAdmin";
		[ORM_Field(DbType.String, 500, false, true, false, false, false)]
		public static string DataSets = "DataSets";
		[ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
	}
}
