using System;
using System.Data;

using DRAROVIO.Common;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{
	/// <summary>
	/// groupBy is true and the named key f_id is a read-only, nullable 50-character string with no
	/// pk flag on any column, so the row key depends on f_id being filled in elsewhere.
	/// </summary>
	[ORM_Table("tb_customer_order","f_id",true /*groupBy*/)]
	public sealed class tb_customer_order
	{		
		/// <summary>
		/// Empty constructor; the class carries only static column definitions.
		/// </summary>
		public tb_customer_order(){}

		/// <summary>
		/// CustomerName and f_current_state are the only non-nullable columns, so both must be set
		/// on every insert. f_order_code has the last attribute flag set to true, as do the key
		/// columns of the Dye, Vat, WoolSpec, CustomerColor and plan tables. f_total_qty counts
		/// vats and f_total_wt is a separate total, both nullable Decimals. f_current_state (the
		/// process state) and f_flow_state (the current step's state) are two different Int32
		/// columns and must not be swapped. f_is_expedite is a nullable Int32. The deletion columns
		/// and f_delete_mark are plain writable fields, so deleting an order here means setting
		/// them rather than removing the row only if the calling code does so. f_tenant_id is a
		/// nullable string, so queries split by tenant must handle a missing value.
		/// </summary>
		public static string __TableName = "tb_customer_order";
		public static string __KeyName = "f_id";
    /// <summary>
    ///主键ID
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, true/*readOnly*/, false /*notMapped*/,false)]
    public static string f_id = "f_id";
    /// <summary>
    ///单据日期
    /// </summary>
    [ORM_Field( DbType.DateTime, 8, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_order_date = "f_order_date";
    /// <summary>
    ///单据编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,true)]
    public static string f_order_code = "f_order_code";
    /// <summary>
    ///客户编码
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_customer_code = "f_customer_code";
    /// <summary>
    ///客户名称
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string CustomerName = "CustomerName";
    /// <summary>
    ///优先
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_is_expedite = "f_is_expedite";
    /// <summary>
    ///合同编号
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_contract_number = "f_contract_number";
    /// <summary>
    ///总数量(缸)
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_total_qty = "f_total_qty";
    /// <summary>
    ///合计数量
    /// </summary>
    [ORM_Field( DbType.Decimal, 9, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_total_wt = "f_total_wt";
    /// <summary>
    ///流程状态(当前节点：表示流程在运营中的调度状态)
    /// </summary>
    [ORM_Field( DbType.Int32, 4, false /*pk*/, false /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_current_state = "f_current_state";
    /// <summary>
    ///单据来源
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string DocSource = "DocSource";
    /// <summary>
    ///流程实例主键
    /// </summary>
    [ORM_Field( DbType.String, 50, false /*pk*/, true /*nullable*/, false/*readOnly*/, false /*notMapped*/,false)]
    public static string f_flow_id = "f_flow_id";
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
									}
}
