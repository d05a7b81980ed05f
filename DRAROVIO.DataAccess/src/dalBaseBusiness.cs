/*
 * Saves a document made of a master table and its detail tables in one transaction. The master row
 * gets its number, and every detail table that has a column with the same name is stamped with
 * that number. SaveTables then writes all the tables. The number column is found by reflection on
 * the model class named after the master table.
 */
using System;
using System.Data;
using System.Reflection;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Core.CodeGenerator;
using DRAROVIO.DB;
using DRAROVIO.Interfaces;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 业务单据（主表+明细表）的数据访问基类
    /// </summary>
    public class dalBaseBusiness : dalBase
    {
        /// <summary>
        /// 主表的主键（单据号）字段名，明细表中同名的字段保存时取主表的值
        /// </summary>
        protected string _SummaryKeyName = string.Empty;

        /// <summary>
        /// 主表表名
        /// </summary>
        protected string _SummaryTableName = string.Empty;

        public dalBaseBusiness(Loginer loginer)
            : base(loginer)
        {
        }

        /// <summary>
        /// 单据号是否已存在
        /// </summary>
        public virtual bool CheckNoExists(string keyValue)
        {
            CommandHelper cmd = _Database.CreateCommand("SELECT COUNT(*) FROM " + _SummaryTableName + " WHERE " + _SummaryKeyName + "=@KeyValue");
            cmd.AddParam("@KeyValue", DbType.String, keyValue, ParameterDirection.Input);
            return ConvertEx.ToInt(_Database.ExecuteScalar(cmd.Command)) > 0;
        }

        /// <summary>
        /// 保存单据：新单据取得单据号（_UpdateSummaryKeyMode，给主表的单据号字段），明细表的单据号字段随主表，所有表在一个事务中保存。
        /// 子类设置_UserManualControlTrans后自己开始和结束事务。
        /// </summary>
        public virtual SaveResult Update(DataSet data)
        {
            _CurrentDataSet4Update = data;
            // The flag is read once, so the begin and the matching commit or rollback always
            // agree.
            bool manual = _UserManualControlTrans;
            if (!manual) BeginTransaction();
            try
            {
                string numberName = GetNumberKeyName();
                string docNo = SetSummaryKey(data.Tables[_SummaryTableName], numberName);
                foreach (DataTable detail in data.Tables)
                {
                    // docNo is empty when the master table, its number column or its rows are
                    // missing; detail rows are then left as they are.
                    if (detail.TableName == _SummaryTableName || !detail.Columns.Contains(numberName) || docNo == "") continue;
                    foreach (DataRow row in detail.Rows)
                        if (row.RowState != DataRowState.Deleted && ConvertEx.ToString(row[numberName]) != docNo)
                            row[numberName] = docNo;
                }
                SaveTables(data, false);
                if (!manual) CommitTransaction();
                return new SaveResult { Success = true, DocNo = docNo };
            }
            catch
            {
                // After the rollback, the original exception is rethrown with its stack trace
                // intact.
                if (!manual) RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// 主表的单据号字段：主表的ORM模型中标为编号（IsNumberKey）的字段，多数单据就是主键；
        /// 客户订单的主键f_id新增时已有值，单据号在f_order_code（明细表的同名字段是它的外键）。没有标出时为主键
        /// </summary>
        private string GetNumberKeyName()
        {
            // Master table "tb_X" is looked up as "DRAROVIO.Models.tb_X, DRAROVIO.Models"; if no
            // type is found, the primary key name is used.
            Type model = Type.GetType("DRAROVIO.Models." + _SummaryTableName + ", DRAROVIO.Models");
            if (model != null)
            {
                foreach (FieldInfo field in model.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    ORM_FieldAttribute attr = (ORM_FieldAttribute)Attribute.GetCustomAttribute(field, typeof(ORM_FieldAttribute));
                    // The first public static field marked IsNumberKey wins, and its value, which
                    // is the column name, is returned.
                    if (attr != null && attr.IsNumberKey) return Convert.ToString(field.GetValue(null));
                }
            }
            return _SummaryKeyName;
        }

        /// <summary>
        /// 审核单据
        /// </summary>
        public virtual void ApprovalBusiness(QueryApproval P)
        {
        }
    }
}
