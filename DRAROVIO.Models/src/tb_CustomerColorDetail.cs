using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// The named key isid is both the pk and read-only, so the database assigns it and inserts must
	/// not supply it. GUID is notMapped, so it is not read from or written to this table.
	/// </summary>
	[ORM_Table("tb_CustomerColorDetail","isid",false /*groupBy*/)]
	public sealed class tb_CustomerColorDetail
	{		
		/// <summary>
		/// Empty constructor; the class holds no instance data.
		/// </summary>
		public tb_CustomerColorDetail(){}

		/// <summary>
		/// Queue is a Decimal, not an integer, so ordering by it works for fractional values too.
		/// WT is the dye amount in grams and may be null. ColorID and DyeName are capped at 20
		/// characters, narrower than the 40-character DyeName in dt_Dye.
		/// </summary>
		public static string __TableName = "tb_CustomerColorDetail";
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
    ///序号
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Queue = "Queue";
    /// <summary>
    ///色组
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string ColorID = "ColorID";
    /// <summary>
    ///染料
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string DyeName = "DyeName";
    /// <summary>
    ///染料含量(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WT = "WT";
    /// <summary>
    ///备注
    /// </summary>
    [ORM_Field( DbType.String, 400, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string Remark = "Remark";
    /// <summary>
    ///创建人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreatedBy = "CreatedBy";
    /// <summary>
    ///创建日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CreationDate = "CreationDate";
    /// <summary>
    ///更新人
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdatedBy = "LastUpdatedBy";
    /// <summary>
    ///更新时间
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string LastUpdateDate = "LastUpdateDate";
									}
}
