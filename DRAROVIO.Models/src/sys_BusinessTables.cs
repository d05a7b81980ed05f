/*
 * Maps the business table (document type) table for the ORM. The attribute names the table and its
 * key column, RowID. Each public static string holds a column name that matches its own field
 * name, so code can refer to columns without typing literals. Each field's ORM_Field attribute
 * gives the DbType and size. The registered form's name, namespace and caption sit beside up to
 * five table/name pairs and audit columns.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///单据类型（业务表）定义
	///</summary>
	[ORM_Table("sys_BusinessTables","RowID",false)]
	public sealed class sys_BusinessTables
	{
		public sys_BusinessTables() {}

		/// <summary>
		/// The table and key names repeat the ORM_Table arguments and must stay in step with them.
		/// </summary>
		public static string __TableName="sys_BusinessTables";
		public static string __KeyName="RowID";

		/// <summary>
		/// isid is the only field whose second flag is false; every other column here has it true.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false, false, false, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// The third flag is true only on RowID, the column named as the key in ORM_Table.
		/// </summary>
		[ORM_Field(DbType.String, 50, false, true, true, false, false)]
		public static string RowID = "RowID";
		[ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
		public static string ModuleID = "ModuleID";
		[ORM_Field(DbType.Int32, 4, false, true, false, false, false)]
		public static string SortID = "SortID";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string DocCode = "DocCode";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string FormName = "FormName";
		[ORM_Field(DbType.String, 200, false, true, false, false, false)]
		public static string FormNameSpace = "FormNameSpace";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string FormCaption = "FormCaption";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string KeyFieldName = "KeyFieldName";
		/// <summary>
		/// Table1 to Table5 each take 50 characters and are each paired with a 100-character
		/// TableNName column; the five pairs are laid out the same way.
		/// </summary>
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Table1 = "Table1";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Table1Name = "Table1Name";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Table2 = "Table2";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Table2Name = "Table2Name";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Table3 = "Table3";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Table3Name = "Table3Name";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Table4 = "Table4";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Table4Name = "Table4Name";
		[ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Table5 = "Table5";
		[ORM_Field(DbType.String, 100, false, true, false, false, false)]
		public static string Table5Name = "Table5Name";
		/// <summary>
		/// DateTime columns are declared with size 8, Int32 with 4, and strings with their
		/// character lengths.
		/// </summary>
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
