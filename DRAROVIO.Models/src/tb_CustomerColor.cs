using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// This table alone among the recipe tables has groupBy set to true, and its named key GUID is
	/// a read-only 32-character string while isid holds the pk flag. The detail and colours tables
	/// also carry a GUID column, but there it is marked notMapped, so it is not a mapped column on
	/// those tables.
	/// </summary>
	[ORM_Table("tb_CustomerColor","GUID",true /*groupBy*/)]
	public sealed class tb_CustomerColor
	{		
		/// <summary>
		/// Empty constructor; only static column names and attributes are declared.
		/// </summary>
		public tb_CustomerColor(){}

		/// <summary>
		/// Every chemical amount column (WT...) is a nullable Decimal in grams, so a recipe can
		/// leave any of them empty. Both f_id and CustomerCode carry the same comment but differ in
		/// size, 50 against 20, so a value valid in one may not fit the other. FlagApp and
		/// FlagDelete are two-character strings, and WashWaterCount and WashWater are Decimals with
		/// no unit given.
		/// </summary>
		public static string __TableName = "tb_CustomerColor";
		public static string __KeyName = "GUID";
    /// <summary>
    ///关键字段
    /// </summary>
    [ORM_Field( DbType.Int32, 4, true /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string isid = "isid";
    /// <summary>
    ///单据编号
    /// </summary>
    [ORM_Field( DbType.String, 32, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,true)]
    public static string GUID = "GUID";
    /// <summary>
    ///色号编码
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string ColorID = "ColorID";
    /// <summary>
    ///客户编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///客户编码
    /// </summary>
    [ORM_Field( DbType.String, 20, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CustomerCode = "CustomerCode";
    /// <summary>
    ///色号名称
    /// </summary>
    [ORM_Field( DbType.String, 40, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string ColorName = "ColorName";
    /// <summary>
    ///预染机(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTYunRanJi = "WTYunRanJi";
    /// <summary>
    ///冰醋酸(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTBingCuSuan = "WTBingCuSuan";
    /// <summary>
    ///修补机(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTXiuBuJi = "WTXiuBuJi";
    /// <summary>
    ///209(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WT209 = "WT209";
    /// <summary>
    ///845防缩水剂(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTBaoXianFen = "WTBaoXianFen";
    /// <summary>
    ///液碱(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTYeJian = "WTYeJian";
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
    ///洗水次数
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WashWaterCount = "WashWaterCount";
    /// <summary>
    ///洗水
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WashWater = "WashWater";
    /// <summary>
    ///固色剂(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTGuSheJi = "WTGuSheJi";
    /// <summary>
    ///平滑机(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTPingHuaJi = "WTPingHuaJi";
    /// <summary>
    ///蓬松剂(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTPengShongJi = "WTPengShongJi";
    /// <summary>
    ///柜油(克)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string WTGuiYou = "WTGuiYou";
									}
}
