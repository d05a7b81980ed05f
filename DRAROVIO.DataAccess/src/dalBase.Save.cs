/*
 * Saves a whole DataSet through data adapters bound to the connection and transaction that dalBase
 * already holds, so a transaction must be open first. Subclasses supply the command generator for
 * each table through CreateSqlGenerator and new numbers through GetNumber. SetSummaryKey runs
 * first to fill in keys for new master rows. SaveTables then sends all deletes, followed by
 * inserts and updates.
 */
using System;
using System.Data;
using System.Data.Common;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.DB;

namespace DRAROVIO.DataAccess
{
    /// <summary>
    /// 保存：数据字典（dalBaseDataDict）和业务单据（dalBaseBusiness）共用
    /// </summary>
    public partial class dalBase
    {
        /// <summary>
        /// 创建保存一个表的SQL生成器（子类按表名选择ORM模型）
        /// </summary>
        protected virtual IGenerateSqlCommand CreateSqlGenerator(DataTable table)
        {
            // The base class has no model for any table, so saving fails here unless a subclass
            // overrides this method.
            throw new Exception(table.TableName + "表没有ORM模型！");
        }

        /// <summary>
        /// 取新记录的编号（在保存的事务中调用），返回空表示不生成编号
        /// </summary>
        protected virtual string GetNumber(DbTransaction tran)
        {
            // An empty result leaves placeholder keys unchanged in SetSummaryKey.
            return string.Empty;
        }

        /// <summary>
        /// 给主表新增记录中空的或"*"开头（如"*自动生成*"）的主键取编号，返回新的或原有的主键值
        /// </summary>
        protected string SetSummaryKey(DataTable summary, string keyName)
        {
            if (summary == null || string.IsNullOrEmpty(keyName) || !summary.Columns.Contains(keyName)) return string.Empty;
            string key = string.Empty;
            foreach (DataRow row in summary.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                key = ConvertEx.ToString(row[keyName]);
                // Only Added rows whose key is empty or starts with "*" get a new key: "*auto*" is
                // replaced, while "C001" is kept.
                if (row.RowState != DataRowState.Added || (key != "" && !key.StartsWith("*"))) continue;

                if (_UpdateSummaryKeyMode == UpdateKeyMode.OnlyDocumentNo || _UpdateSummaryKeyMode == UpdateKeyMode.DocumentNoAndGuid)
                    key = GetNumber(_CurrentTrans);
                else if (_UpdateSummaryKeyMode == UpdateKeyMode.OnlyGuid)
                    key = Globals.NewRowID();
                if (key != "") row[keyName] = key;
            }
            // Returns the key of the last non-deleted row examined, so with several master rows
            // only the last one is reported.
            return key;
        }

        /// <summary>
        /// 在当前事务中保存各表：先删除（从后往前的表），再新增和修改（从前往后的表）。
        /// replaceString：保存前去掉字符串值首尾的空格
        /// </summary>
        protected void SaveTables(DataSet data, bool replaceString)
        {
            // When detail tables come after their master, walking backwards deletes the detail
            // rows before the master rows.
            for (int i = data.Tables.Count - 1; i >= 0; i--)
            {
                DataRow[] deleted = data.Tables[i].Select(null, null, DataViewRowState.Deleted);
                if (deleted.Length > 0) CreateAdapter(data.Tables[i]).Update(deleted);
            }
            // Walking forwards, a master row is inserted before the detail rows that follow it.
            foreach (DataTable table in data.Tables)
            {
                DataRow[] changed = table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent);
                if (changed.Length == 0) continue;
                if (replaceString) TrimStrings(changed);
                CreateAdapter(table).Update(changed);
            }
        }

        /// <summary>
        /// A column is written only when trimming changes its value; read-only columns and
        /// non-string values are skipped.
        /// </summary>
        private void TrimStrings(DataRow[] rows)
        {
            foreach (DataRow row in rows)
                foreach (DataColumn col in row.Table.Columns)
                    if (col.DataType == typeof(string) && !col.ReadOnly && row[col] is string && ((string)row[col]).Trim() != (string)row[col])
                        row[col] = ((string)row[col]).Trim();
        }

        private DbDataAdapter CreateAdapter(DataTable table)
        {
            IGenerateSqlCommand generator = CreateSqlGenerator(table);
            DbDataAdapter adapter = _Database.CreateDataAdapter(this.AdapterRowUpdatingEvent);
            // 保存后各行保持原来的状态：事务回滚时数据集不会只有一部分被接受
            adapter.AcceptChangesDuringUpdate = false;
            adapter.InsertCommand = Bind(generator.GetInsertCommand());
            adapter.UpdateCommand = Bind(generator.GetUpdateCommand());
            adapter.DeleteCommand = Bind(generator.GetDeleteCommand());
            return adapter;
        }

        private DbCommand Bind(DbCommand cmd)
        {
            cmd.Connection = _CurrentConnection;
            cmd.Transaction = _CurrentTrans;
            return cmd;
        }
    }
}
