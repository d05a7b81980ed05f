using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// The named key f_id is read-only and nullable with no pk flag on any column; rows point to
	/// their order through f_order_id.
	/// </summary>
	[ORM_Table("tb_customer_order_detail","f_id",false /*groupBy*/)]
	public sealed class tb_customer_order_detail
	{		
		/// <summary>
		/// Empty constructor; the class only declares column names.
		/// </summary>
		public tb_customer_order_detail(){}

		/// <summary>
		/// f_WoolSpec and f_current_state are non-nullable, so every line needs a wool
		/// specification and a state. f_order_code is notMapped here, so it is not stored on this
		/// table; the order code that is stored lives on tb_customer_order. f_qty counts vats and
		/// f_wt is the line subtotal; f_related_wt, despite its name, is commented as a length in
		/// metres. f_sync_qty records how much has already been adjusted and is nullable. f_sort is
		/// Int16 with a declared size of 9, so values beyond the Int16 range cannot be stored
		/// whatever the size says. f_receipe_id keeps its spelling as the column name, so the
		/// string must match the database exactly. f_source_rowId and f_batch_no are nullable
		/// 50-character strings. The process-state, tenant and deletion columns follow the same
		/// rules as on tb_customer_order.
		/// </summary>
		public static string __TableName = "tb_customer_order_detail";
		public static string __KeyName = "f_id";
    /// <summary>
    ///主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///客户编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_customer_code = "f_customer_code";
    /// <summary>
    ///单据ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_order_id = "f_order_id";
    /// <summary>
    ///品号ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_product_id = "f_product_id";
    /// <summary>
    ///羊绒规格
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_WoolSpec = "f_WoolSpec";
    /// <summary>
    ///配方ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_receipe_id = "f_receipe_id";
    /// <summary>
    ///色号ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_color_code = "f_color_code";
    /// <summary>
    ///合同号
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_contract_number = "f_contract_number";
    /// <summary>
    ///配方名称
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_color_name = "f_color_name";
    /// <summary>
    ///单据编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, true /*notMapped*/,false)]
    public static string f_order_code = "f_order_code";
    /// <summary>
    ///单据日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_order_date = "f_order_date";
    /// <summary>
    ///数量(缸)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_qty = "f_qty";
    /// <summary>
    ///小计
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_wt = "f_wt";
    /// <summary>
    ///染布量(米)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_related_wt = "f_related_wt";
    /// <summary>
    ///已调整量
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_sync_qty = "f_sync_qty";
    /// <summary>
    ///流程状态(当前节点：表示流程在运营中的调度状态)
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_current_state = "f_current_state";
    /// <summary>
    ///备注(备注)
    /// </summary>
    [ORM_Field( DbType.String, 500, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_description = "f_description";
    /// <summary>
    ///创建时间(自动记录)
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_creator_time = "f_creator_time";
    /// <summary>
    ///创建人(自动记录)
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_creator_user_id = "f_creator_user_id";
    /// <summary>
    ///修改时间(自动记录)
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_last_modify_time = "f_last_modify_time";
    /// <summary>
    ///修改人(自动记录)
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_last_modify_user_id = "f_last_modify_user_id";
    /// <summary>
    ///删除日期(自动记录)
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_delete_time = "f_delete_time";
    /// <summary>
    ///删除人(自动记录)
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_delete_user_id = "f_delete_user_id";
    /// <summary>
    ///删除标记
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_delete_mark = "f_delete_mark";
    /// <summary>
    ///流程任务主键(流程调度中，当前活动节点中的执行人调度和状态)
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_flow_task_id = "f_flow_task_id";
    /// <summary>
    ///流程状态(取流水记录中的当前步骤的状态)
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_flow_state = "f_flow_state";
    /// <summary>
    ///租户ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_tenant_id = "f_tenant_id";
    /// <summary>
    ///数据行ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_source_rowId = "f_source_rowId";
    /// <summary>
    ///排序
    /// </summary>
    [ORM_Field( DbType.Int16, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_sort = "f_sort";
    /// <summary>
    ///批次号
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_batch_no = "f_batch_no";
									}
}
