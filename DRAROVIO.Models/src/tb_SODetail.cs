/*
 * Column-name constants for the tb_SODetail table. Each static string equals its identifier and
 * carries an ORM_Field attribute giving a DbType, a size and five flags. The ORM_Table attribute
 * makes isid the key and sets its third argument to false, as on tb_STS and tb_Transfers.
 */
using System;
using System.Data;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Unlike the tb_ST and tb_Transfer header tables, this table's key is the integer isid rather
    /// than DocNo.
    /// </summary>
    [DRAROVIO.Core.CodeGenerator.ORM_Table("tb_SODetail", "isid", false)]
    public sealed class tb_SODetail
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_SODetail()
        {
        }
		/// <summary>
		/// These repeat the ORM_Table table name and key as plain strings, so code can build SQL
		/// without reading attributes.
		/// </summary>
		public static string __TableName = "tb_SODetail";
		public static string __KeyName = "isid";

		/// <summary>
		/// isid sets the third and fifth flags. This is the same pattern as isid in tb_STS and
		/// tb_Transfers, while the header tables' isid leaves the fifth flag false.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 32, false, true, false, false, false)]
		public static string BatchNo = "BatchNo";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string ContactNo = "ContactNo";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 32, false, true, false, false, false)]
		public static string VatRowID = "VatRowID";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string DocType = "DocType";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string ProductCode = "ProductCode";
		/// <summary>
		/// DocNo is the only column here with the sixth flag set, as in tb_STS and tb_Transfers.
		/// Its length of 20 equals the DocNo key of tb_ST and tb_Transfer.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		/// <summary>
		/// RefWT is the only column in this class with the fourth flag false. Every other decimal
		/// column sets it.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, false, false, false, false)]
		public static string RefWT = "RefWT";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string ColorID = "ColorID";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 40, false, true, false, false, false)]
		public static string ColorName = "ColorName";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string VatID = "VatID";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string PlaneID = "PlaneID";
		/// <summary>
		/// Decimal columns here all use size 9, the same value used for decimals throughout these
		/// table classes.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string SingleWeight = "SingleWeight";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string WT = "WT";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string Qty = "Qty";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string OtherQty = "OtherQty";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string TotalQty = "TotalQty";
		/// <summary>
		/// Remark allows 1000 characters, as in tb_ST and tb_Transfer, while the detail tables
		/// tb_STS and tb_Transfers allow 200.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string RowIndex = "RowIndex";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string f_id = "f_id";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string f_order_id = "f_order_id";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string f_related_order_rowIndex = "f_related_order_rowIndex";
		/// <summary>
		/// Date columns are DateTime with size 8, the same as every DateTime column in these
		/// classes.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 40, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		/// <summary>
		/// CreatedBy allows 40 characters, but LastUpdatedBy allows 20.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string Price = "Price";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string Amount = "Amount";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, true, false, false, false)]
		public static string Number = "Number";
	}

}
