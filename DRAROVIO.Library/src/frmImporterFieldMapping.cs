/*
 * Shows a modal grid that pairs each column of a source DataTable with a field of an import
 * target, and hands back the resulting list of FieldMapping rows. Execute runs Init, shows the
 * dialog, then returns the list bound to the grid. An earlier mapping is edited in place, and Init
 * first copies it into _original so that Cancel can restore the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DRAROVIO.Library.CommonClass;

namespace DRAROVIO.Library
{
    public partial class frmImporterFieldMapping : XtraForm
    {
        private frmImporterFieldMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With an earlier mapping, the returned list is the caller's own list object; after Cancel
        /// with no earlier mapping, it is null.
        /// </summary>
        public static List<FieldMapping> Execute(DataTable sourceTable, IImporterTarget target, List<FieldMapping> oldMapping)
        {
            var dialog = new frmImporterFieldMapping();
            dialog.Init(sourceTable, target, oldMapping);
            dialog.ShowDialog();

            return dialog.GetFieldMapping();
        }

        private List<FieldMapping> GetFieldMapping()
        {
            return gcFields.DataSource as List<FieldMapping>;
        }

        private void Init(DataTable sourceTable, IImporterTarget target, List<FieldMapping> oldMapping)
        {
            var sourceFields = new List<FieldEntity>();
            var targetFields = target.GetFieldList();
            var dataSource = oldMapping;
            if (oldMapping == null)
            {
                dataSource = new List<FieldMapping>();
            }
            else
            {
                // Entries whose source column is missing from sourceTable are removed from the
                // caller's list. The copy is taken before that removal, so Cancel brings them
                // back; entries with an empty SourceField are kept.
                _oldMapping = oldMapping;
                _original = this.CopyMapping(oldMapping);

                var needRemove = new List<FieldMapping>();
                foreach (var fieldMapping in oldMapping)
                {
                    if (fieldMapping.SourceField != "")
                    {
                        if (sourceTable.Columns[fieldMapping.SourceField] == null)
                        {
                            needRemove.Add(fieldMapping);
                        }
                    }
                }

                // Removal waits for this second loop because removing items while iterating the
                // same list would throw.
                foreach (var fieldMapping in needRemove)
                {
                    oldMapping.Remove(fieldMapping);
                }
            }

            // Names are trimmed. With no earlier mapping, the first Add makes the existence check
            // true, so each column still gets one row; for example, columns "Name " and "Age" give
            // rows "Name" and "Age", each with MatchField's guess.
            foreach (DataColumn column in sourceTable.Columns)
            {
                sourceFields.Add(new FieldEntity(column.ColumnName.Trim(), column.ColumnName.Trim()));

                if (oldMapping == null)
                {
                    dataSource.Add(new FieldMapping(column.ColumnName.Trim(), target.MatchField(column.ColumnName.Trim())));
                }
                if (!IsExistsSourceField(dataSource, column.ColumnName.Trim()))
                {
                    dataSource.Add(new FieldMapping(column.ColumnName.Trim(), target.MatchField(column.ColumnName.Trim())));
                }
            }

            lookSource.DataSource = sourceFields;
            lookSource.DisplayMember = "FieldName";
            lookSource.ValueMember = "FieldName";

            // The target lookup displays TitleName but stores FieldName in each row.
            lookTarget.DataSource = targetFields;
            lookTarget.DisplayMember = "TitleName";
            lookTarget.ValueMember = "FieldName";

            gcFields.DataSource = dataSource;
        }

        /// <summary>
        /// 得到映射表的副本
        /// </summary>
        /// <param name="source">映射表</param>
        /// <returns>副本</returns>
        private List<FieldMapping> CopyMapping(List<FieldMapping> source)
        {
            // A new FieldMapping is built for each pair, so the snapshot shares no instances with
            // the list the grid edits.
            var dest = new List<FieldMapping>();
            foreach (FieldMapping fff in source)
            {
                dest.Add(new FieldMapping(fff.SourceField, fff.TargetField));
            }

            return dest;
        }

        private bool IsExistsSourceField(List<FieldMapping> mapping, string field)
        {
            foreach (FieldMapping f in mapping)
            {
                // The lookup field is trimmed, but stored SourceField values are compared as they
                // are.
                if (f.SourceField == field.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Edits already live in the bound list, so closing is enough.
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel gives back what was passed in: the earlier mapping as it was, or null when
            // there was none.
            if (_original != null)
            {
                _oldMapping.Clear();
                foreach (FieldMapping mm in _original)
                {
                    _oldMapping.Add(mm);
                }
            }
            else
            {
                gcFields.DataSource = null;
            }

            Close();
        }

        /// <summary>
        /// Null when no earlier mapping was given, which makes Cancel clear the grid instead.
        /// </summary>
        private List<FieldMapping> _original;
        private List<FieldMapping> _oldMapping;
    }
}
