/*
 * Describes the database table tb_PO as metadata only. ORM_TableAttribute names the table and its
 * key column DocNo. Each public static string holds one column name and is tagged by
 * ORM_FieldAttribute with a System.Data.DbType, a second number and five boolean flags. Callers
 * can write tb_PO.DocNo or tb_PO.TotalAmount in place of literal column names. Nothing here stores
 * row values, so the class is used through its static members and attributes, not through
 * instances.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_PO
	/// </summary>
	[ORM_TableAttribute("tb_PO", "DocNo",true)]

	public sealed class tb_PO 	{

        /// <summary>
        /// An instance holds no state, because every member is static. Constructing one adds
        /// nothing beyond the type and its attributes, which are the same for all instances.
        /// </summary>
        public tb_PO() { } 
		/// <summary>
		/// Repeats the first ORM_TableAttribute argument, so renaming the table means changing both
		/// places. Reading this field needs no reflection over the attribute.
		/// </summary>
		public static string __TableName = "tb_PO";
		/// <summary>
		/// Repeats the attribute's key argument. DocNo is the one field here with its third flag
		/// set. isid, the only field with its first flag set, is not the key. The table attribute's
		/// third argument is true here, as in the other DocNo-keyed classes and in tb_pack.
		/// </summary>
		public static string __KeyName = "DocNo";
		// Field Name : "isid"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, true, false, false, false, false)]
		public static string isid = "isid";
		// Field Name : "DocNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, true, false, true)]
		public static string DocNo = "DocNo";
		// Field Name : "DocDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string DocDate = "DocDate";
		// Field Name : "Period"
		[ORM_FieldAttribute(System.Data.DbType.String, 7, false, true, false, false, false)]
		public static string Period = "Period";
		// Field Name : "CustomerCode"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCode = "CustomerCode";
		// Field Name : "CustomerName"
		[ORM_FieldAttribute(System.Data.DbType.String, 100, false, false, false, false, false)]
		public static string CustomerName = "CustomerName";
		// Field Name : "TotalWT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalWT = "TotalWT";
		// Field Name : "TotalQty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalQty = "TotalQty";
		// Field Name : "POType"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string POType = "POType";
		// Field Name : "TotalAmount"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalAmount = "TotalAmount";
		// Field Name : "Remark"
		[ORM_FieldAttribute(System.Data.DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		// Field Name : "CreatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		// Field Name : "CreationDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		// Field Name : "LastUpdateDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		// Field Name : "LastUpdatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
		// Field Name : "FlagApp"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagApp = "FlagApp";
		// Field Name : "AppUser"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string AppUser = "AppUser";
		// Field Name : "AppDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string AppDate = "AppDate";
		// Field Name : "FlagDelete"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagDelete = "FlagDelete";
		// Field Name : "FlagPeriod"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagPeriod = "FlagPeriod";
    }
}
