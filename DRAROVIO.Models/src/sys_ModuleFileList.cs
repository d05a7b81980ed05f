/*
 * Maps sys_ModuleFileList, keyed by the Int32 ModuleID, with true passed as ORM_Table's third
 * argument. It has string ModuleName and FileName columns, a one-character IsVisible and an Int32
 * SortID.
 */
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///程序窗体表
	///</summary>
	[ORM_Table("sys_ModuleFileList","ModuleID",true)]
	public sealed class sys_ModuleFileList
	{
		public sys_ModuleFileList() {}

		public static string __TableName="sys_ModuleFileList";
		public static string __KeyName="ModuleID";

		/// <summary>
		/// isid has none of the first three flags set; ModuleID, not isid, is the key column.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///窗体ID
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,true,false,false)]
		public static string ModuleID = "ModuleID";
		
		///<summary>
		///窗体名称
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string ModuleName = "ModuleName";
		
		///<summary>
		///文件名
		///</summary>
		[ORM_Field(DbType.String, 100, false,true,false,false,false)]
		public static string FileName = "FileName";
		
		///<summary>
		///是否可见
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string IsVisible = "IsVisible";
		
		///<summary>
		///排序码
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string SortID = "SortID";
		

	}
}
