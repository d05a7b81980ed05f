/*
 * Describes the database table tb_pack, keyed by the string column f_id, with one public static
 * string per column. ORM_FieldAttribute gives each column a DbType, a second number and five
 * flags. Unlike the other classes here, every column name uses the f_ prefix, there is no isid or
 * DocNo column, and the key sets its third flag but not its fifth. The columns cover related-order
 * references, product, recipe and color codes, Decimal weights and quantities, Int32 state, flow
 * and print values, audit columns for creation, modification and deletion, a tenant id and a batch
 * number.
 */
using System;
using DRAROVIO.Core.CodeGenerator;

namespace DRAROVIO.Models
{	
	/// <summary>
	/// Ăšâáº£ng tb_pack
	/// </summary>
	[ORM_TableAttribute("tb_pack", "f_id",true)]

	public sealed class tb_pack 	{

        /// <summary>
        /// Declares no instance state. All column names live in static fields, so a new instance
        /// holds nothing and nothing needs initializing.
        /// </summary>
        public tb_pack() { } 
		/// <summary>
		/// Repeats the table name given to ORM_TableAttribute, lowercase pack included. Ordinary C#
		/// string comparison is case-sensitive, so any change has to be made identically in both
		/// places.
		/// </summary>
		public static string __TableName = "tb_pack";
		/// <summary>
		/// f_id is the key and the only field with its third flag set; it does not set the fifth
		/// flag the DocNo keys use, yet the table attribute's third argument is still true. tb_SO
		/// declares a column with the same name f_id and the same String, 50 shape.
		/// f_related_order_rowIndex is a String of length 50, while PORowIndex in tb_PlaneSIs is
		/// Int32. f_delete_mark is also a String of length 50, not one of the length-2 flag columns
		/// used by the other classes.
		/// </summary>
		public static string __KeyName = "f_id";
		// Field Name : "f_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, true, false, false)]
		public static string f_id = "f_id";
		// Field Name : "f_order_date"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string f_order_date = "f_order_date";
		// Field Name : "f_customer_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_customer_id = "f_customer_id";
		// Field Name : "f_related_order_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_related_order_id = "f_related_order_id";
		// Field Name : "f_related_order_code"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_related_order_code = "f_related_order_code";
		// Field Name : "f_related_order_rowIndex"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_related_order_rowIndex = "f_related_order_rowIndex";
		// Field Name : "f_product_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_product_id = "f_product_id";
		// Field Name : "f_receipe_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_receipe_id = "f_receipe_id";
		// Field Name : "f_color_code"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_color_code = "f_color_code";
		// Field Name : "f_color_name"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_color_name = "f_color_name";
		// Field Name : "f_related_wt"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_related_wt = "f_related_wt";
		// Field Name : "f_related_qty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_related_qty = "f_related_qty";
		// Field Name : "f_customer_stand_wt"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_customer_stand_wt = "f_customer_stand_wt";
		// Field Name : "f_stand_pack_qty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_stand_pack_qty = "f_stand_pack_qty";
		// Field Name : "f_pack_wt"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_pack_wt = "f_pack_wt";
		// Field Name : "f_contract_number"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_contract_number = "f_contract_number";
		// Field Name : "f_qty"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_qty = "f_qty";
		// Field Name : "f_bulk_wt"
		[ORM_FieldAttribute(System.Data.DbType.Decimal, 9, false, true, false, false, false)]
		public static string f_bulk_wt = "f_bulk_wt";
		// Field Name : "f_current_state"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, false, true, false, false, false)]
		public static string f_current_state = "f_current_state";
		// Field Name : "f_description"
		[ORM_FieldAttribute(System.Data.DbType.String, 500, false, true, false, false, false)]
		public static string f_description = "f_description";
		// Field Name : "f_creator_time"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string f_creator_time = "f_creator_time";
		// Field Name : "f_creator_user_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_creator_user_id = "f_creator_user_id";
		// Field Name : "f_last_modify_time"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string f_last_modify_time = "f_last_modify_time";
		// Field Name : "f_last_modify_user_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_last_modify_user_id = "f_last_modify_user_id";
		// Field Name : "f_delete_time"
		[ORM_FieldAttribute(System.Data.DbType.DateTime, 8, false, true, false, false, false)]
		public static string f_delete_time = "f_delete_time";
		// Field Name : "f_delete_user_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_delete_user_id = "f_delete_user_id";
		// Field Name : "f_delete_mark"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_delete_mark = "f_delete_mark";
		// Field Name : "f_flow_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 100, false, true, false, false, false)]
		public static string f_flow_id = "f_flow_id";
		// Field Name : "f_flow_task_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 100, false, true, false, false, false)]
		public static string f_flow_task_id = "f_flow_task_id";
		// Field Name : "f_flow_state"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, false, true, false, false, false)]
		public static string f_flow_state = "f_flow_state";
		// Field Name : "f_tenant_id"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_tenant_id = "f_tenant_id";
		// Field Name : "f_batch_no"
		[ORM_FieldAttribute(System.Data.DbType.String, 50, false, true, false, false, false)]
		public static string f_batch_no = "f_batch_no";
		// Field Name : "f_print_qty"
		[ORM_FieldAttribute(System.Data.DbType.Int32, 4, false, true, false, false, false)]
		public static string f_print_qty = "f_print_qty";
    }
}
