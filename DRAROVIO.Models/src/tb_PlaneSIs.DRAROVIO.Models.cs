/*
 * Describes the database table tb_PlaneSIs, keyed by isid. Each public static string holds a
 * column name, and ORM_FieldAttribute gives its DbType, a second number and five flags. Its DocNo
 * column repeats the String, 20 declaration of tb_PlaneSI's key and sets the fourth flag, like
 * DocNo in tb_PODetail. RefWT, WT and LossWT are Decimal with 9. ColorRowID, VatRowID and BatchNo
 * are strings of length 32, and PORowIndex is Int32.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_PlaneSIs
	/// </summary>
	[ORM_TableAttribute("tb_PlaneSIs", "isid", false)]

	public sealed class tb_PlaneSIs 	{

        /// <summary>
        /// An instance carries nothing; use the static fields directly.
        /// </summary>
        public tb_PlaneSIs() { } 
		/// <summary>
		/// Has to match the first argument of ORM_TableAttribute, including the trailing s that
		/// tells it apart from tb_PlaneSI.
		/// </summary>
		public static string __TableName = "tb_PlaneSIs";
		/// <summary>
		/// isid is the key and the field with its third flag set. Apart from isid, CustomerName is
		/// the one field with its second flag false, as in tb_PO, tb_ReturnBack and tb_SO.
		/// </summary>
		public static string __KeyName = "isid";
		// Field Name : "isid"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		// Field Name : "DocNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		// Field Name : "ContactNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string ContactNo = "ContactNo";
		// Field Name : "BatchNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 32, false, true, false, false, false)]
		public static string BatchNo = "BatchNo";
		// Field Name : "ProductCode"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string ProductCode = "ProductCode";
		// Field Name : "CustomerCode"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCode = "CustomerCode";
		// Field Name : "CustomerName"
		[ORM_FieldAttribute(System.Data.DbType.String, 100, false, false, false, false, false)]
		public static string CustomerName = "CustomerName";
		// Field Name : "ColorRowID"
		[ORM_FieldAttribute(System.Data.DbType.String, 32, false, true, false, false, false)]
		public static string ColorRowID = "ColorRowID";
		// Field Name : "PORowIndex"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, false, true, false, false, false)]
		public static string PORowIndex = "PORowIndex";
		// Field Name : "ColorID"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string ColorID = "ColorID";
		// Field Name : "VatRowID"
		[ORM_FieldAttribute(System.Data.DbType.String, 32, false, true, false, false, false)]
		public static string VatRowID = "VatRowID";
		// Field Name : "VatName"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string VatName = "VatName";
		// Field Name : "WoolSpec"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		// Field Name : "RefWT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string RefWT = "RefWT";
		// Field Name : "WT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string WT = "WT";
		// Field Name : "LossWT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string LossWT = "LossWT";
		// Field Name : "ColorName"
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string ColorName = "ColorName";
		// Field Name : "CreationDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		// Field Name : "CreatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		// Field Name : "Remark"
		[ORM_FieldAttribute(System.Data.DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
    }
}
