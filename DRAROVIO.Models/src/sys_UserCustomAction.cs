/*
 * Maps sys_UserCustomAction, keyed by a RowID of up to 100 characters, with true passed as
 * ORM_Table's third argument. A row ties an Account, a FormFullName of up to 250 characters, a
 * MenuName and a ButtonName to the Int32 values SizeW, SizeH, RowIndex and OrderID, and records
 * CreationDate and CreatedBy. As in the other static-name mappings, the members only name columns
 * and hold no row values.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///菜单标题标尺
	///</summary>
	[ORM_Table("sys_UserCustomAction","RowID",true)]
	public sealed class sys_UserCustomAction
	{
		public sys_UserCustomAction() {}

		public static string __TableName="sys_UserCustomAction";
		public static string __KeyName="RowID";

		/// <summary>
		/// isid carries none of the first three flags; the key flag sits on RowID.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///设置ID
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,true,false,false)]
		public static string RowID = "RowID";
		
		///<summary>
		///账户
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string Account = "Account";
		
		///<summary>
		///窗体名称
		///</summary>
		[ORM_Field(DbType.String, 250, false,true,false,false,false)]
		public static string FormFullName = "FormFullName";
		
		///<summary>
		///菜单名称
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string MenuName = "MenuName";
		
		///<summary>
		///按钮名称
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string ButtonName = "ButtonName";
		
		///<summary>
		///标签宽度
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string SizeW = "SizeW";
		
		///<summary>
		///标签高度
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string SizeH = "SizeH";
		
		///<summary>
		///行编号
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string RowIndex = "RowIndex";
		
		///<summary>
		///排序码
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string OrderID = "OrderID";
		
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
