using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// DocNo is the named key while isid holds the pk flag; f_id is a separate writable
	/// 50-character string used as the specification ID that other tables refer to.
	/// </summary>
	[ORM_Table("dt_WoolSpec","DocNo",false /*groupBy*/)]
	public sealed class dt_WoolSpec
	{		
		/// <summary>
		/// Empty constructor; the class exists to carry column names and mapping attributes.
		/// </summary>
		public dt_WoolSpec(){}

		/// <summary>
		/// StandWT is a nullable Decimal weight in grams, the same role as f_stand_wt in
		/// dt_customer_wool.
		/// </summary>
		public static string __TableName = "dt_WoolSpec";
		public static string __KeyName = "DocNo";
    /// <summary>
    ///关键字段，自增
    /// </summary>
    [ORM_Field( DbType.Int32, 4, true /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string isid = "isid";
    /// <summary>
    ///单据编号
    /// </summary>
    [ORM_Field( DbType.String, 32, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,true)]
    public static string DocNo = "DocNo";
    /// <summary>
    ///主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///标准重量(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string StandWT = "StandWT";
    /// <summary>
    ///规格名称
    /// </summary>
    [ORM_Field( DbType.String, 40, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string SpecName = "SpecName";
    /// <summary>
    ///备注
    /// </summary>
    [ORM_Field( DbType.String, 200, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Remark = "Remark";
									}
}
