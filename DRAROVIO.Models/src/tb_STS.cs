/*
 * Column-name constants for the tb_STS table. The table is keyed by the integer isid, and each
 * static string equals its identifier.
 */
using System;
using System.Data;

namespace DRAROVIO.Models
{
    [DRAROVIO.Core.CodeGenerator.ORM_Table("tb_STS", "isid", false)]
	public sealed class tb_STS
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_STS()
        {
        }

		public static string __TableName = "tb_STS";
		public static string __KeyName = "isid";

		/// <summary>
		/// isid sets the third and fifth flags, as on the other isid-keyed tables.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, true, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// DocNo sets the sixth flag, and its length of 20 matches the tb_ST DocNo key.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, true, false)]
		public static string DocNo = "DocNo";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCode = "CustomerCode";
		/// <summary>
		/// CustomerName is the only column here with the fourth flag false. CustomerCode, just
		/// above it, sets that flag.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 50, false, false, false, false, false)]
		public static string CustomerName = "CustomerName";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string WoolSpec = "WoolSpec";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string RIQty = "RIQty";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Decimal, 9, false, true, false, false, false)]
		public static string Qty = "Qty";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 200, false, true, false, false, false)]
		public static string Remark = "Remark";
	}

}
