/*
 * Column-name constants for the tb_ST table. The table is keyed by DocNo, and the third ORM_Table
 * argument is true, as on tb_Transfer.
 */
using System;
using System.Data;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Third argument true together with a DocNo key; the other tables here set false and use an
    /// isid or RowID key.
    /// </summary>
    [DRAROVIO.Core.CodeGenerator.ORM_Table("tb_ST", "DocNo", true)]
	public sealed class tb_ST
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_ST()
        {
        }

		public static string __TableName = "tb_ST";
		public static string __KeyName = "DocNo";

		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// DocNo sets the fifth and seventh flags, the same pattern as DocNo in tb_Transfer.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, true, false, true)]
		public static string DocNo = "DocNo";
		/// <summary>
		/// Period holds at most 7 characters, the same as in tb_Transfer.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 7, false, true, false, false, false)]
		public static string Period = "Period";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string DocDate = "DocDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 40, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 40, false, true, false, false, false)]
		public static string AppUser = "AppUser";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string AppDate = "AppDate";
		/// <summary>
		/// FlagApp and FlagPeriod hold at most 2 characters each.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 2, false, true, false, false, false)]
		public static string FlagApp = "FlagApp";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 2, false, true, false, false, false)]
		public static string FlagPeriod = "FlagPeriod";

   }

}
