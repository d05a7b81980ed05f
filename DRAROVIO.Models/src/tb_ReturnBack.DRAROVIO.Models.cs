/*
 * Describes the database table tb_ReturnBack, keyed by DocNo, with one public static string per
 * column. ORM_FieldAttribute gives each column its DbType, a second number and five flags. Its
 * layout follows tb_PO with fewer columns: customer code and name, TotalWT, Remark, the creation
 * and update columns, and FlagApp, FlagDelete, AppDate, AppUser and FlagPeriod. It has no quantity
 * or amount totals and no POType.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_ReturnBack
	/// </summary>
	[ORM_TableAttribute("tb_ReturnBack", "DocNo",true)]

	public sealed class tb_ReturnBack 	{

        /// <summary>
        /// Holds no instance data, and constructing it has no effect on the static column names.
        /// </summary>
        public tb_ReturnBack() { } 
		/// <summary>
		/// Duplicates the first ORM_TableAttribute argument, so the two must be changed together.
		/// </summary>
		public static string __TableName = "tb_ReturnBack";
		/// <summary>
		/// The key DocNo is the field with its third and fifth flags set. The table attribute's
		/// third argument is true, matching the other DocNo-keyed classes.
		/// </summary>
		public static string __KeyName = "DocNo";
		// Field Name : "isid"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, true, false, false, false, false)]
		public static string isid = "isid";
		// Field Name : "DocNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, true, false, true)]
		public static string DocNo = "DocNo";
		// Field Name : "Period"
		[ORM_FieldAttribute(System.Data.DbType.String, 7, false, true, false, false, false)]
		public static string Period = "Period";
		// Field Name : "DocDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string DocDate = "DocDate";
		// Field Name : "CustomerCode"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCode = "CustomerCode";
		// Field Name : "CustomerName"
		[ORM_FieldAttribute(System.Data.DbType.String, 100, false, false, false, false, false)]
		public static string CustomerName = "CustomerName";
		// Field Name : "TotalWT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalWT = "TotalWT";
		// Field Name : "Remark"
		[ORM_FieldAttribute(System.Data.DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		// Field Name : "CreationDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		// Field Name : "CreatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		// Field Name : "LastUpdateDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		// Field Name : "LastUpdatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
		// Field Name : "FlagApp"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagApp = "FlagApp";
		// Field Name : "FlagDelete"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagDelete = "FlagDelete";
		// Field Name : "AppDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string AppDate = "AppDate";
		// Field Name : "AppUser"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string AppUser = "AppUser";
		// Field Name : "FlagPeriod"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagPeriod = "FlagPeriod";
    }
}
