using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// DocNo is the named key but isid is the flagged primary key; DocNo is read-only, so writes
	/// through the mapping leave it to the database.
	/// </summary>
	[ORM_Table("dt_Vat","DocNo",false /*groupBy*/)]
	public sealed class dt_Vat
	{		
		/// <summary>
		/// Empty constructor; the class exposes only static column names.
		/// </summary>
		public dt_Vat(){}

		/// <summary>
		/// Capacity and Sort are nullable Int32 columns, so code ordering or sizing vats must
		/// decide what a missing value means. The four audit columns at the end are plain writable
		/// fields, not read-only, so the mapping does not fill them in.
		/// </summary>
		public static string __TableName = "dt_Vat";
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
    ///缸类编码
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string VatID = "VatID";
    /// <summary>
    ///排序
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Sort = "Sort";
    /// <summary>
    ///容量
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Capacity = "Capacity";
    /// <summary>
    ///备注
    /// </summary>
    [ORM_Field( DbType.String, 200, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Remark = "Remark";
    /// <summary>
    ///隐藏域
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreatedBy = "CreatedBy";
    /// <summary>
    ///隐藏域
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreationDate = "CreationDate";
    /// <summary>
    ///隐藏域
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdateDate = "LastUpdateDate";
    /// <summary>
    ///隐藏域
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdatedBy = "LastUpdatedBy";
									}
}
