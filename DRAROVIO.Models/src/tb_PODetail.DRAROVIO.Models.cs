/*
 * Describes the database table tb_PODetail in the same shape as tb_PO. ORM_TableAttribute names
 * the table and its key, and each public static string holds a column name tagged with a DbType, a
 * second number and five flags. Its DocNo column has the same String, 20 declaration as the DocNo
 * key of tb_PO, but the key here is isid. Every quantity, weight, price and amount column is
 * Decimal with the number 9.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_PODetail
	/// </summary>
	[ORM_TableAttribute("tb_PODetail", "isid", false)]

	public sealed class tb_PODetail 	{

        /// <summary>
        /// Carries no instance state, since all column names and metadata are static. Every
        /// instance is therefore interchangeable.
        /// </summary>
        public tb_PODetail() { } 
		/// <summary>
		/// Must match the first ORM_TableAttribute argument; the compiler does not tie the two
		/// together, so a rename has to touch both.
		/// </summary>
		public static string __TableName = "tb_PODetail";
		/// <summary>
		/// Names isid as the key, and isid is the field here with its third flag set. DocNo sets
		/// the fourth flag instead of the third and fifth it carries in tb_PO. The table
		/// attribute's third argument is false, as in every class here keyed by isid.
		/// </summary>
		public static string __KeyName = "isid";
		// Field Name : "isid"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		// Field Name : "DocNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		// Field Name : "WoolSpec"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		// Field Name : "ProductCode"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string ProductCode = "ProductCode";
		// Field Name : "ColorName"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string ColorName = "ColorName";
		// Field Name : "WT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string WT = "WT";
		// Field Name : "PackQty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string PackQty = "PackQty";
		// Field Name : "Qty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string Qty = "Qty";
		// Field Name : "OtherQty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string OtherQty = "OtherQty";
		// Field Name : "Sync_Qty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string Sync_Qty = "Sync_Qty";
		// Field Name : "TotalQty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalQty = "TotalQty";
		// Field Name : "SingleWeight"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string SingleWeight = "SingleWeight";
		// Field Name : "Price"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string Price = "Price";
		// Field Name : "Amount"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string Amount = "Amount";
		// Field Name : "RowIndex"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string RowIndex = "RowIndex";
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
    }
}
