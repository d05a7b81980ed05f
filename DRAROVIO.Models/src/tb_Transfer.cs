using System;
using System.Data;

namespace DRAROVIO.Models
{
    /// <summary>
    /// Uses the same ORM_Table shape as tb_ST: a DocNo key with the third argument true.
    /// </summary>
    [DRAROVIO.Core.CodeGenerator.ORM_Table("tb_Transfer", "DocNo", true)]
	public sealed class tb_Transfer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public tb_Transfer()
        {
        }

		public static string __TableName = "tb_Transfer";
		public static string __KeyName = "DocNo";

		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.Int32, 4, true, false, false, false, false)]
		public static string isid = "isid";
		/// <summary>
		/// DocNo sets the fifth and seventh flags, as in tb_ST.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, true, false, true)]
		public static string DocNo = "DocNo";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string DocDate = "DocDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 7, false, true, false, false, false)]
		public static string Period = "Period";
		/// <summary>
		/// CustomerCodeI and CustomerCodeO set the fourth flag. Their name columns, CustomerNameInt
		/// and CustomerNameOut, leave it false and allow 100 characters.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCodeI = "CustomerCodeI";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 100, false, false, false, false, false)]
		public static string CustomerNameInt = "CustomerNameInt";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CustomerCodeO = "CustomerCodeO";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 100, false, false, false, false, false)]
		public static string CustomerNameOut = "CustomerNameOut";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 1000, false, true, false, false, false)]
		public static string Remark = "Remark";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string CreationDate = "CreationDate";
		/// <summary>
		/// CreatedBy and AppUser allow 20 characters here, whereas tb_ST uses 40 for both.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string CreatedBy = "CreatedBy";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 2, false, true, false, false, false)]
		public static string FlagApp = "FlagApp";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string AppUser = "AppUser";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string AppDate = "AppDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.DateTime, 8, false, true, false, false, false)]
		public static string LastUpdateDate = "LastUpdateDate";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 20, false, true, false, false, false)]
		public static string LastUpdatedBy = "LastUpdatedBy";
		/// <summary>
		/// DocType allows 2 characters here, whereas tb_SODetail gives its DocType 50.
		/// </summary>
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 2, false, true, false, false, false)]
		public static string DocType = "DocType";
		[DRAROVIO.Core.CodeGenerator.ORM_Field(DbType.String, 2, false, true, false, false, false)]
		public static string FlagPeriod = "FlagPeriod";
   }
}
