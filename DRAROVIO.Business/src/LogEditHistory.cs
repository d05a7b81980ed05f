/*
 * Logs changes to traced fields of DataTables. Each changed row gets one sys_Log head row under a
 * new ID, holding the user, table, key value, time and row state. It also gets one sys_LogDtl row
 * for each traced field whose old and new text differ. Both tables go to the log bridge in one
 * SaveLog call, and nothing is saved when no row changed.
 */
using System;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;

namespace DRAROVIO.Business
{
    /// <summary>
    /// 数据变动日志：把已修改记录中需要跟踪的字段（sys_LogFields.FlagLog='Y'）写入sys_Log/sys_LogDtl。
    /// OPType是记录的DataRowState值（新增4、删除8、修改16）。
    /// </summary>
    public static class LogEditHistory
    {
        public static void WriteLog(DataSet data, string keyFieldName)
        {
            foreach (DataTable table in data.Tables)
                WriteLog(table, keyFieldName);
        }

        public static void WriteLog(DataTable data, string keyFieldName)
        {
            IBridge_EditLogHistory bridge = bllBusinessLog.CreateEditLogHistoryBridge();
            string[] fields = bridge.GetTracedFields(data.TableName);
            // A table with no traced fields is skipped before any log tables are built.
            if (fields.Length == 0) return;

            DataSet log = new DataSet();
            DataTable head = log.Tables.Add(sys_Log.__TableName);
            foreach (string c in new[] { sys_Log.GUID32, sys_Log.LogUser, sys_Log.TableName, sys_Log.KeyFieldName, sys_Log.DocNo })
                head.Columns.Add(c, typeof(string));
            head.Columns.Add(sys_Log.LogDate, typeof(DateTime));
            head.Columns.Add(sys_Log.OPType, typeof(int));
            DataTable detail = log.Tables.Add(sys_LogDtl.__TableName);
            foreach (string c in new[] { sys_LogDtl.GUID32, sys_LogDtl.TableName, sys_LogDtl.FieldName, sys_LogDtl.OldValue, sys_LogDtl.NewValue })
                detail.Columns.Add(c, typeof(string));

            foreach (DataRow row in data.Rows)
            {
                // Everything depends on RowState, so this must run before AcceptChanges; after it,
                // every row is Unchanged and nothing is logged.
                if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached) continue;
                // A deleted row has no Current version, so its key is read from Original.
                DataRowVersion keyVersion = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                string guid = Globals.NewRowID();
                head.Rows.Add(guid, Loginer.CurrentUser.Account, data.TableName, keyFieldName,
                    data.Columns.Contains(keyFieldName) ? ConvertEx.ToString(row[keyFieldName, keyVersion]) : "",
                    DateTime.Now, (int)row.RowState);
                foreach (string field in fields)
                {
                    if (!data.Columns.Contains(field)) continue;
                    // Added rows have no Original version and deleted rows no Current version, so
                    // one side is empty: a new row with Qty 5 logs "" to "5", and a deleted one
                    // logs "5" to "".
                    string oldValue = row.HasVersion(DataRowVersion.Original) ? ConvertEx.ToString(row[field, DataRowVersion.Original]) : "";
                    string newValue = row.HasVersion(DataRowVersion.Current) ? ConvertEx.ToString(row[field, DataRowVersion.Current]) : "";
                    if (oldValue != newValue)
                        detail.Rows.Add(guid, data.TableName, field, oldValue, newValue);
                }
            }
            if (head.Rows.Count > 0) bridge.SaveLog(log);
        }
    }
}
