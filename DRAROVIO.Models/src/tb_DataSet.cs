/*
 * Maps tb_DataSet, keyed by a 20-character DataSetID, whose rows describe a database connection.
 * The columns are DatabaseType, two pairs of server address and Int32 port (remote and local),
 * DBName, DBUserName and DBUserPassword, plus a Remark and the one-character PermissionInherited
 * and IsVisible. The static members only name these columns and hold none of the values.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///账户管理
	///</summary>
	[ORM_Table("tb_DataSet","DataSetID")]
	public sealed class tb_DataSet
	{
		public tb_DataSet() {}

		/// <summary>
		/// DataSetID, the key here, has the same name and 20-character width as the DataSetID
		/// column of tb_MyFormTagName.
		/// </summary>
		public static string __TableName="tb_DataSet";
		public static string __KeyName="DataSetID";

		/// <summary>
		/// isid has none of the first three flags set and is not the key.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, false,false,false,false,false)]
		public static string isid = "isid";
		
		
		///<summary>
		///账户ID
		///</summary>
		[ORM_Field(DbType.String, 20, false,true,true,false,false)]
		public static string DataSetID = "DataSetID";
		
		///<summary>
		///账户名称
		///</summary>
		[ORM_Field(DbType.String, 80, false,true,false,false,false)]
		public static string DataSetName = "DataSetName";
		
		///<summary>
		///数据库类型
		///</summary>
		[ORM_Field(DbType.String, 10, false,true,false,false,false)]
		public static string DatabaseType = "DatabaseType";
		
		///<summary>
		///远程IP地址
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string RemoteServerIP = "RemoteServerIP";
		
		///<summary>
		///远程服务端口
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string RemoteServerPort = "RemoteServerPort";
		
		///<summary>
		///局域网IP
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string LocalServerIP = "LocalServerIP";
		
		///<summary>
		///局域网端口
		///</summary>
		[ORM_Field(DbType.Int32, 4, false,true,false,false,false)]
		public static string LocalServerPort = "LocalServerPort";
		
		///<summary>
		///数据库名称
		///</summary>
		[ORM_Field(DbType.String, 250, false,true,false,false,false)]
		public static string DBName = "DBName";
		
		///<summary>
		///数据库账户
		///</summary>
		[ORM_Field(DbType.String, 50, false,true,false,false,false)]
		public static string DBUserName = "DBUserName";
		
		///<summary>
		///数据库密码
		///</summary>
		[ORM_Field(DbType.String, 250, false,true,false,false,false)]
		public static string DBUserPassword = "DBUserPassword";
		
		///<summary>
		///备注
		///</summary>
		[ORM_Field(DbType.String, 500, false,true,false,false,false)]
		public static string Remark = "Remark";
		
		///<summary>
		///继承岗位权限
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string PermissionInherited = "PermissionInherited";
		
		///<summary>
		///是否可见
		///</summary>
		[ORM_Field(DbType.String, 1, false,true,false,false,false)]
		public static string IsVisible = "IsVisible";
		

	}
}
