/*
 * Maps the company information table for the ORM, with CompanyCode as the key. Each public static
 * string holds its own column name. Each ORM_Field attribute gives the type and size: the code is
 * 20 characters, the names 100, the address 200, phone and fax 50, followed by the audit columns.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///公司资料
	///</summary>
	[ORM_Table("sys_CompanyInfo","CompanyCode",false)]
	public sealed class sys_CompanyInfo
	{
		public sys_CompanyInfo() {}

		public static string __TableName="sys_CompanyInfo";
		public static string __KeyName="CompanyCode";

		/// <summary>
		/// This class spells the column ISID in upper case, while the other model classes use isid.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false, false, false, false, false)]
		public static string ISID = "ISID";
		/// <summary>
		/// Only the key column CompanyCode has the third flag set.
		/// </summary>
		[ORM_Field(DbType.String, 20, false, true, true, false, false)]
		public static string CompanyCode = "CompanyCode";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string NativeName = "NativeName";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string EnglishName = "EnglishName";
		[ORM_Field(DbType.String, 200, false, true, false, false, false)]
		public static string Address = "Address";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Tel = "Tel";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Fax = "Fax";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		[ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
	}
}
