/*
 * Describes the database table tb_PlaneSI, keyed by DocNo, with the same column-name fields and
 * ORM_FieldAttribute tags as tb_PO. Besides DocNo, Period, DocDate and RefPlaneID, it has the
 * FlagApp, AppUser, AppDate, FlagPeriod and creation and update columns. AppUser, CreatedBy and
 * LastUpdatedBy are declared with length 40 here, against 20 in tb_PO.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_PlaneSI
	/// </summary>
	[ORM_TableAttribute("tb_PlaneSI", "DocNo",true)]

	public sealed class tb_PlaneSI 	{

        /// <summary>
        /// No instance state exists, because every member is static.
        /// </summary>
        public tb_PlaneSI() { } 
		/// <summary>
		/// Kept equal to the table name given to ORM_TableAttribute above; the two must change
		/// together.
		/// </summary>
		public static string __TableName = "tb_PlaneSI";
		/// <summary>
		/// DocNo is the field with its third and fifth flags set, as in tb_PO. isid has its first
		/// flag set without being the key.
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
		// Field Name : "RefPlaneID"
		[ORM_FieldAttribute(System.Data.DbType.String, 20, false, true, false, false, false)]
		public static string RefPlaneID = "RefPlaneID";
		// Field Name : "FlagApp"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagApp = "FlagApp";
		// Field Name : "AppUser"
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string AppUser = "AppUser";
		// Field Name : "AppDate"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string AppDate = "AppDate";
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
		[ORM_FieldAttribute(System.Data.DbType.String, 40, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
		// Field Name : "FlagPeriod"
		[ORM_FieldAttribute(System.Data.DbType.String, 2, false, true, false, false, false)]
		public static string FlagPeriod = "FlagPeriod";
    }
}
