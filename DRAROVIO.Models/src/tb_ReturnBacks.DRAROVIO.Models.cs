/*
 * Describes the database table tb_ReturnBacks, keyed by isid, with one public static string per
 * column and ORM_FieldAttribute metadata on each. Its DocNo column repeats the String, 20
 * declaration of tb_ReturnBack's key and sets the fourth flag, the pattern DocNo follows in every
 * isid-keyed class here. Field order differs from the other classes, with VatRowID placed before
 * DocNo.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_ReturnBacks
	/// </summary>
	[ORM_TableAttribute("tb_ReturnBacks", "isid", false)]

	public sealed class tb_ReturnBacks 	{

        /// <summary>
        /// All members are static, so an instance holds nothing.
        /// </summary>
        public tb_ReturnBacks() { } 
		/// <summary>
		/// Must equal the first ORM_TableAttribute argument, including the trailing s that
		/// separates it from tb_ReturnBack.
		/// </summary>
		public static string __TableName = "tb_ReturnBacks";
		/// <summary>
		/// isid is the key and the only field with both its first and third flags set. The table
		/// attribute's third argument is false, as for the other isid-keyed classes.
		/// </summary>
		public static string __KeyName = "isid";
		// Field Name : "isid"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		// Field Name : "VatRowID"
		[ORM_FieldAttribute(System.Data.DbType.String, 32, false, true, false, false, false)]
		public static string VatRowID = "VatRowID";
		// Field Name : "DocNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		// Field Name : "ColorID"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string ColorID = "ColorID";
		// Field Name : "ColorName"
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string ColorName = "ColorName";
		// Field Name : "VatID"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string VatID = "VatID";
		// Field Name : "PlaneID"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string PlaneID = "PlaneID";
		// Field Name : "WoolSpec"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		// Field Name : "WT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string WT = "WT";
		// Field Name : "Number"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string Number = "Number";
		// Field Name : "Remark"
		[ORM_FieldAttribute(System.Data.DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		// Field Name : "CreationDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		// Field Name : "CreatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		// Field Name : "LastUpdateDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		// Field Name : "LastUpdatedBy"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
    }
}
