using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// groupBy is true; PlaneID is the named key, a read-only 20-character string, while isid holds
	/// the pk flag.
	/// </summary>
	[ORM_Table("tb_DyePlaneNew","PlaneID",true /*groupBy*/)]
	public sealed class tb_DyePlaneNew
	{		
		/// <summary>
		/// Empty constructor; the class has only static column names.
		/// </summary>
		public tb_DyePlaneNew(){}

		/// <summary>
		/// Period is limited to 7 characters, so any period text must fit that length. TotalWT, the
		/// planned amount, and OkWT, the completed amount, are both nullable Decimals in grams, so
		/// any progress figure taken from them must handle a null or zero TotalWT; for example 3000
		/// done of 12000 planned gives 25%. FlagPeriod, FlagApp and FlagDelete are two-character
		/// strings and Status is a nullable Int32. Summary allows up to 1000 characters. The audit
		/// and review columns are writable and nullable, so nothing in the mapping fills them in.
		/// </summary>
		public static string __TableName = "tb_DyePlaneNew";
		public static string __KeyName = "PlaneID";
    /// <summary>
    ///关键字段
    /// </summary>
    [ORM_Field( DbType.Int32, 4, true /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string isid = "isid";
    /// <summary>
    ///单据编号
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,true)]
    public static string PlaneID = "PlaneID";
    /// <summary>
    ///订单日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string DocDate = "DocDate";
    /// <summary>
    ///计划期间
    /// </summary>
    [ORM_Field( DbType.String, 7, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Period = "Period";
    /// <summary>
    ///工序
    /// </summary>
    [ORM_Field( DbType.String, 40, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WorkType = "WorkType";
    /// <summary>
    ///计划量(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string TotalWT = "TotalWT";
    /// <summary>
    ///备注
    /// </summary>
    [ORM_Field( DbType.String, 400, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Remark = "Remark";
    /// <summary>
    ///创建时间
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreationDate = "CreationDate";
    /// <summary>
    ///创建人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreatedBy = "CreatedBy";
    /// <summary>
    ///更新时间
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdateDate = "LastUpdateDate";
    /// <summary>
    ///更新人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdatedBy = "LastUpdatedBy";
    /// <summary>
    ///审核人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string AppUser = "AppUser";
    /// <summary>
    ///审核日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string AppDate = "AppDate";
    /// <summary>
    ///审核状态
    /// </summary>
    [ORM_Field( DbType.String, 2, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string FlagApp = "FlagApp";
    /// <summary>
    ///删除状态
    /// </summary>
    [ORM_Field( DbType.String, 2, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string FlagDelete = "FlagDelete";
    /// <summary>
    ///摘要
    /// </summary>
    [ORM_Field( DbType.String, 1000, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Summary = "Summary";
    /// <summary>
    ///状态
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Status = "Status";
    /// <summary>
    ///完工量(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string OkWT = "OkWT";
    /// <summary>
    ///期间匹配
    /// </summary>
    [ORM_Field( DbType.String, 2, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string FlagPeriod = "FlagPeriod";
									}
}
