/*
 * Maps tb_MyActions, a table keyed by Int32 isid whose rows pair an ActionName of up to 20
 * characters with an Int32 ActionValue.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	[ORM_Table("tb_MyActions","isid",true)]
	public class tb_MyActions
	{
		public tb_MyActions() {
			 

		}
		public static string __TableName="tb_MyActions";
		public static string __KeyName="isid";

		/// <summary>
		/// isid is the key and has the third flag set, but unlike the sys_ tables keyed by isid,
		/// its first flag is clear.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,true,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///动作名称
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,false,false,false)]
		public static string ActionName = "ActionName";
		
		///<summary>
		///动作值
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string ActionValue = "ActionValue";
		

	}
}
