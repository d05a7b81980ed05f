/*
 * Maps sys_FieldNameDefs, a table keyed by the Int32 column isid. Its string columns pair a
 * TableName and FieldName with display text, a remark, a one-character FlagDisplay and a
 * FieldType. As in the other mappings, each static string member holds its own column name for use
 * in place of a literal.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///字段名解释
	///</summary>
	[ORM_Table("sys_FieldNameDefs","isid")]
	public sealed class sys_FieldNameDefs
	{
		public sys_FieldNameDefs() {}

		public static string __TableName="sys_FieldNameDefs";
		public static string __KeyName="isid";

		/// <summary>
		/// Here isid is both the key given to ORM_Table and the only column with the third flag
		/// set.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true,false,true,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///表名
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string TableName = "TableName";
		
		///<summary>
		///字段名
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string FieldName = "FieldName";
		
		///<summary>
		///字段名解释
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string DisplayName = "DisplayName";
		
		///<summary>
		///解释
		///</summary>
		[ORM_Field(DbType.String, 200, false,true,false,false,false)]
		public static string Remark = "Remark";
		
		///<summary>
		///是否显示
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string FlagDisplay = "FlagDisplay";
		
		///<summary>
		///数据类型
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string FieldType = "FieldType";
		

	}
}
