/*
 * Copies rows from a source DataTable into new rows shaped like a target table, following a list
 * of field mappings. Each built row goes to a subclass through PostImportedData, and one report
 * item is collected per posted row. A subclass supplies the target table through the constructor
 * and implements GetMapping, ClearData and PostImportedData. Import walks the source rows, skips
 * empty ones, advances a progress bar and keeps counts in LastImportCounter and LastImportFailed.
 * GetFieldList, MatchField and Import all read _DataTarget, so it must be set first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DRAROVIO.Common;
using DRAROVIO.Library.CommonForms;

namespace DRAROVIO.Library.CommonClass
{
    public delegate void ItemImported(OperateReportItem itemOperated);

    /// <summary>
    /// 导入接口
    /// </summary>
    public abstract class IImporterTarget
    {
        /// <summary>
        /// Target table. Import only uses it to create rows with its schema, and GetFieldList and
        /// MatchField read its columns. It stays null after the parameterless constructor unless a
        /// subclass assigns it.
        /// </summary>
        protected DataTable _DataTarget;

        #region abstract

        public abstract List<FieldMapping> GetMapping();
        public abstract void ClearData();
        protected abstract bool PostImportedData(DataRow drTarge);

        #endregion


        public IImporterTarget() { }

        public IImporterTarget(DataTable dataTarget)
        {
            _DataTarget = dataTarget;
        }

        /// <summary>
        /// 导入数据,并返回错误报告<!--具体导入方法，PostImportedData<key:SourceField;value:TargetField>-->
        /// </summary>
        /// <param name="source"></param>
        /// <param name="fieldMapping"></param>
        /// <returns></returns>
        public virtual List<OperateReportItem> Import(DataTable source, List<FieldMapping> fieldMapping, IProgressBar progress)
        {
            List<OperateReportItem> result = new List<OperateReportItem>();
            // The counters are reset here, so after a call they describe that call alone.
            LastImportCounter = 0;
            LastImportFailed = 0;
            progress.Position = 1;
            progress.MinValue = 0;
            progress.MaxValue = source.Rows.Count;
            progress.Reset();
            foreach (DataRow rSource in source.Rows)
            {
                if (IsEmptyRow(rSource)) continue;//遇到完全空行直接下一个循环

                // NewRow gives a detached row with the target schema. Nothing here adds it to a
                // table, so whether it is stored is up to PostImportedData.
                DataRow _targetRow = _DataTarget.NewRow();

                bool hasData = false;//记录空行


                foreach (FieldMapping map in fieldMapping)
                {
                    // A mapping with an empty source or target name is ignored. hasData depends
                    // only on whether at least one mapping is complete, not on the cell values, so
                    // any non-empty source row is posted when the list has one usable pair.
                    if (map.SourceField != "" && map.TargetField != "")
                    {
                        hasData = true;
                        _targetRow[map.TargetField] = rSource[map.SourceField];
                    }
                }
                if (hasData)
                {
                    _targetRow.EndEdit();
                    if (PostImportedData(_targetRow))
                    {
                        result.Add(new OperateReportItem(false, "导入数据", "", "导入成功."));
                        LastImportCounter++;
                    }
                    else
                    {
                        // IndexOf gives the zero-based position in source.Rows, so a failure on
                        // the table's first row is reported as 0.
                        int nSource = source.Rows.IndexOf(rSource);
                        result.Add(new OperateReportItem(true, "导入数据", "<错误行：" + nSource.ToString() + ">", "导入失败!"));
                        LastImportFailed++;
                    }
                }
                progress.Position++;
            }
            return result;
        }

        public int LastImportCounter { get; set; }

        public int LastImportFailed { get; set; }

        protected bool IsEmptyRow(DataRow R)
        {
            for (int i = 0; i <= (R.Table.Columns.Count - 1); i++)
            {
                // Zeros and dots are stripped after trimming, so a cell holding "0", "0.00" or "."
                // counts as blank. A cell holding "10" leaves "1" and makes the row non-empty.
                if ((ConvertEx.ToString(R[i]).Trim().Replace("0", "").Replace(".", "") != ""))
                {
                    return false;
                }
            }
            return true;
        }

        public List<FieldEntity> GetFieldList()
        {
            List<FieldEntity> result = new List<FieldEntity>();
            foreach (DataColumn col in _DataTarget.Columns)
            {
                result.Add(new FieldEntity(col.ColumnName, col.ColumnName));
            }
            return result;
        }

        /// <summary>
        /// 检查是否存在匹配的字段名称
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public string MatchField(string fieldName)
        {
            // The comparison is exact and case-sensitive after trimming both names. For " Name "
            // against a column "Name" it returns "Name"; an empty string means no column matched.
            foreach(DataColumn c in _DataTarget.Columns)
            {
                if (c.ColumnName.Trim() == fieldName.Trim())
                {
                    return fieldName.Trim();
                }
            }
            return "";
        }
    }
}
