/*
 * Column-name constants for the tb_Transfers table. The table is keyed by the integer isid, and
 * each static string equals its identifier.
 */
using System;
using System.Data;

namespace DRAROVIO.Models
{
    /// <summary>
    /// The third ORM_Table argument is false, as on tb_STS and tb_SODetail.
    /// </summary>
    [DRAROVIO.Core.CodeGenerator.ORM_Table("tb_Transfers", "isid", false)]
	public sealed class tb_Transfers
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_Transfers()
        {
        }

		public static string __TableName = "tb_Transfers";
		public static string __KeyName = "isid";

		/// <summary>
		/// isid sets the third and fifth flags, as on the other isid-keyed tables.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// DocNo is written (IsAddOrUpdate) and flagged as the foreign key, 20 characters like the header key.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		/// <summary>
		/// WoolSpec allows 20 characters and WT is a size-9 decimal, the same as the columns with
		/// those names in tb_SODetail.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string WT = "WT";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 200, false, true, false, false, false)]
		public static string Remark = "Remark";
		/// <summary>
		/// Creation and update audit columns use the same types and sizes as in tb_Transfer.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
   }
}
