using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// The key f_id is a nullable, read-only string and no column carries the primary-key flag, so
	/// the table's row identity rests on f_id alone.
	/// </summary>
	[ORM_Table("dt_customer_wool","f_id",false /*groupBy*/)]
	public sealed class dt_customer_wool
	{		
		/// <summary>
		/// Empty constructor; only the static column-name fields and their attributes matter.
		/// </summary>
		public dt_customer_wool(){}

		/// <summary>
		/// The f_WoolSpec column here holds a wool specification ID, and f_stand_wt is a Decimal in
		/// grams; both are nullable, so readers must handle missing values.
		/// </summary>
		public static string __TableName = "dt_customer_wool";
		public static string __KeyName = "f_id";
    /// <summary>
    ///主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///客户主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_customer_id = "f_customer_id";
    /// <summary>
    ///客户编号
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_customer_code = "f_customer_code";
    /// <summary>
    ///规格主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_WoolSpec = "f_WoolSpec";
    /// <summary>
    ///标准重量(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_stand_wt = "f_stand_wt";
									}
}
