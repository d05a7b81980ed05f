using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// The table's named key is DocNo, a nullable read-only string, while the Int32 isid column
	/// alone carries the primary-key flag, so lookups by key and the database primary key use
	/// different columns.
	/// </summary>
	[ORM_Table("dt_Dye","DocNo",false /*groupBy*/)]
	public sealed class dt_Dye
	{		
		/// <summary>
		/// Empty constructor; the class carries only static column names and their attributes, so
		/// no instance state exists.
		/// </summary>
		public dt_Dye(){}

		/// <summary>
		/// Table and key names are public static and not readonly, so any caller can reassign them
		/// for every user of the class.
		/// </summary>
		public static string __TableName = "dt_Dye";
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
    ///染缸编号
    /// </summary>
    [ORM_Field( DbType.String, 40, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string DyeName = "DyeName";
    /// <summary>
    ///备注
    /// </summary>
    [ORM_Field( DbType.String, 200, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Remark = "Remark";
									}
}
