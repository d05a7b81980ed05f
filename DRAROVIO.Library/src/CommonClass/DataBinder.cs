/*
 * Connects DevExpress editors to data. Lookup editors get their display field, value field and
 * data source. Other editors get a two-way EditValue binding that writes to the source on every
 * property change. For a DataTable source, a ColumnChanged handler also reads values written
 * directly into the table back into the editor, and it removes itself once the editor is disposed
 * or rebound. SetCheck writes one flag value into every live row.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 编辑控件与数据源的绑定
    /// </summary>
    public static class DataBinder
    {
        /// <summary>
        /// 绑定下拉框的数据源
        /// </summary>
        /// <param name="displayMember">显示的字段</param>
        /// <param name="valueMember">取值的字段</param>
        public static void BindingLookupEditDataSource(LookUpEdit edit, object dataSource, string displayMember, string valueMember)
        {
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = valueMember;
            edit.Properties.DataSource = dataSource;
        }

        public static void BindingLookupEditDataSource(RepositoryItemLookUpEdit edit, object dataSource, string displayMember, string valueMember)
        {
            edit.DisplayMember = displayMember;
            edit.ValueMember = valueMember;
            edit.DataSource = dataSource;
        }

        /// <summary>
        /// 绑定编辑控件的EditValue到数据源（DataTable或对象）的字段
        /// </summary>
        public static void BindingTextEdit(BaseEdit edit, object dataSource, string bindField)
        {
            // Clearing first leaves the editor with a single EditValue binding, and the handler's
            // identity check below relies on that.
            edit.DataBindings.Clear();
            Binding binding = new Binding("EditValue", dataSource, bindField, false, DataSourceUpdateMode.OnPropertyChanged);
            edit.DataBindings.Add(binding);
            // 数据源字段的值改变后刷新编辑控件（SetEditorBindingValue只写数据源）：Mono的OnPropertyChanged绑定不会读回数据源的改变
            DataTable table = dataSource as DataTable;
            if (table == null) return;
            // The handler is declared before it is assigned so that the lambda can refer to itself
            // when it unsubscribes.
            DataColumnChangeEventHandler handler = null;
            handler = (sender, e) =>
            {
                // The handler is removed lazily, on the first column change after the editor is
                // disposed or bound to a different Binding object.
                if (edit.IsDisposed || edit.DataBindings["EditValue"] != binding) { table.ColumnChanged -= handler; return; }
                // Column names are compared ignoring case, so bindField "docno" still matches
                // column "DocNo".
                if (string.Equals(e.Column.ColumnName, bindField, System.StringComparison.OrdinalIgnoreCase)) binding.ReadValue();
            };
            table.ColumnChanged += handler;
        }

        public static void BindingTextEditBase(BaseEdit edit, DataTable dataSource, string bindField)
        {
            BindingTextEdit(edit, dataSource, bindField);
        }

        /// <summary>
        /// 绑定复选框，字段的值是"Y"/"N"
        /// </summary>
        public static void BindingCheckEdit(CheckEdit edit, DataTable dataSource, string bindField)
        {
            edit.Properties.ValueChecked = "Y";
            edit.Properties.ValueUnchecked = "N";
            BindingTextEdit(edit, dataSource, bindField);
        }

        /// <summary>
        /// 所有记录的勾选字段设为同一值（布尔字段为true/false，其它为"Y"/"N"）
        /// </summary>
        public static void SetCheck(DataTable dataSource, string checkField, bool isChecked)
        {
            if (dataSource == null) return;
            // The value follows the column type: a bool column gets true or false, and any other
            // column gets "Y" or "N".
            object value = dataSource.Columns[checkField].DataType == typeof(bool) ? (object)isChecked : (isChecked ? "Y" : "N");
            foreach (DataRow row in dataSource.Rows)
            {
                // Deleted rows are skipped because assigning to a deleted DataRow throws.
                if (row.RowState == DataRowState.Deleted) continue;
                row[checkField] = value;
            }
        }
    }
}
