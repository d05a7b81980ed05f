/*
 * Maps the document attachment table for the ORM. Each attachment row holds a file name, the file
 * bytes and the creator. Rows are linked to a document through DocID. Here the integer isid, not a
 * string code, is the key.
 */
using System;
using System.Data;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	///<summary>
	///单据附件
	///</summary>
	[ORM_Table("tb_AttachFile","isid",false)]
	public sealed class tb_AttachFile
	{
		public tb_AttachFile() {}

		public static string __TableName="tb_AttachFile";
		public static string __KeyName="isid";

		/// <summary>
		/// isid is the only field in these models with the first flag true, and the third flag
		/// marks it as the key.
		/// </summary>
		[ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// DocID is the only field in these models with the fifth flag set.
		/// </summary>
		[ORM_Field(DbType.String, 50, false, true, false, true, false)]
		public static string DocID = "DocID";
		[ORM_Field(DbType.String, 200, false, true, false, false, false)]
		public static string FileName = "FileName";
		/// <summary>
		/// The size given is Int32.MaxValue, which lets FileBody hold file content of any length.
		/// </summary>
		[ORM_Field(DbType.Binary, 2147483647, false, true, false, false, false)]
		public static string FileBody = "FileBody";
		[ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
	}
}
