using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// isid is the key, flagged pk and read-only, so the database supplies it; GUID is notMapped
	/// and is not stored here.
	/// </summary>
	[ORM_Table("tb_CustomerColors","isid",false /*groupBy*/)]
	public sealed class tb_CustomerColors
	{		
		/// <summary>
		/// Empty constructor; the class only names columns.
		/// </summary>
		public tb_CustomerColors(){}

		/// <summary>
		/// CustomerName is the one non-nullable column here, so every insert must provide it.
		/// CustomerCode is capped at 20 characters against the 50 used for f_id.
		/// </summary>
		public static string __TableName = "tb_CustomerColors";
		public static string __KeyName = "isid";
    /// <summary>
    ///关键字段
    /// </summary>
    [ORM_Field( DbType.Int32, 4, true /*pk*/, false /*nullable*/, true/*readOnly*/, false /*notMapped*/,false)]
    public static string isid = "isid";
    /// <summary>
    ///单据编号
    /// </summary>
    [ORM_Field( DbType.String, 32, false /*pk*/, true /*nullable*/, false/*readOnly*/, true /*notMapped*/,false)]
    public static string GUID = "GUID";
    /// <summary>
    ///客户编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///配方ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_order_id = "f_order_id";
    /// <summary>
    ///择色码
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CustomerCode = "CustomerCode";
    /// <summary>
    ///色号名称
    /// </summary>
    [ORM_Field( DbType.String, 40, false /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CustomerName = "CustomerName";
    /// <summary>
    ///创建日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreationDate = "CreationDate";
    /// <summary>
    ///创建人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreatedBy = "CreatedBy";
									}
}
