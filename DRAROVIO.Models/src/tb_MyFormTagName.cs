/*
 * Maps tb_MyFormTagName, keyed by Int32 isid, in the same static column-name style as
 * tb_MyActions. Its rows pair a DataSetID and a MenuName with a TagName of up to 20 characters and
 * an Int32 TagValue.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	[ORM_Table("tb_MyFormTagName","isid",true)]
	public class tb_MyFormTagName
	{
		public tb_MyFormTagName() {}
		public static string __TableName="tb_MyFormTagName";
		public static string __KeyName="isid";

		/// <summary>
		/// isid has the same flags as in tb_MyActions: the key flag is set and the first flag is
		/// clear.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,true,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///账户
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string DataSetID = "DataSetID";
		
		///<summary>
		///菜单
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string MenuName = "MenuName";
		
		///<summary>
		///标签名称
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string TagName = "TagName";
		
		///<summary>
		///标签值
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string TagValue = "TagValue";
		

	}
}
