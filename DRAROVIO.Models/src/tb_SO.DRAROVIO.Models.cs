/*
 * Describes the database table tb_SO, keyed by DocNo, using one public static string per column.
 * ORM_FieldAttribute metadata gives each column a DbType, a second number and five flags. Beyond
 * the header columns it shares with tb_PO, it adds ShipCompany of length 200, CarNo, CarDriver and
 * CarDriverPhone of length 20, DocSource, and f_id. That f_id is declared String, 50, the same
 * type and length as the key of tb_pack. Status is an Int32, while the Flag columns are strings of
 * length 2.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_SO
	/// </summary>
	[ORM_TableAttribute("tb_SO", "DocNo",true)]

	public sealed class tb_SO 	{

        /// <summary>
        /// Has no instance fields. Every instance is equivalent, and only the static members and
        /// attributes carry information.
        /// </summary>
        public tb_SO() { } 
		/// <summary>
		/// Must stay equal to the first ORM_TableAttribute argument, since nothing in this class
		/// links the two values.
		/// </summary>
		public static string __TableName = "tb_SO";
		/// <summary>
		/// DocNo is the key and the only field with its third and fifth flags set. isid has its
		/// first flag set but is not the key. TotalAmount is declared after CreationDate rather
		/// than beside TotalWT, so looking near TotalWT will not find it.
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
		// Field Name : "ShipCompany"
		[ORM_FieldAttribute(System.Data.DbType.String, 200, false, true, false, false, false)]
		public static string ShipCompany = "ShipCompany";
		// Field Name : "TotalWT"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalWT = "TotalWT";
		// Field Name : "CarNo"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CarNo = "CarNo";
		// Field Name : "CarDriver"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CarDriver = "CarDriver";
		// Field Name : "CarDriverPhone"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string CarDriverPhone = "CarDriverPhone";
		// Field Name : "Remark"
		[ORM_FieldAttribute(System.Data.DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		// Field Name : "DocSource"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string DocSource = "DocSource";
		// Field Name : "f_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_id = "f_id";
		// Field Name : "Status"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, false, true, false, false, false)]
		public static string Status = "Status";
		// Field Name : "CreationDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		// Field Name : "TotalAmount"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalAmount = "TotalAmount";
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
