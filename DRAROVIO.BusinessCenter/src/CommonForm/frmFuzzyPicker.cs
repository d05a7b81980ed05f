/*
 * Base picker dialog shared by the search forms: typed text goes to a search function, and the
 * DataTable it returns fills a read-only grid. A derived form or a static helper first calls
 * DoSearch or ShowResult, then calls Pick or PickTable, which show the dialog modally and read
 * _ReturnRow afterwards. When no search function is given, the Search button only copies the text
 * back, and the derived form loads rows itself.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRAROVIO.Common;

namespace DRAROVIO.BusinessCenter.CommonForm
{
    /// <summary>
    /// 模糊查找对话框的共同部分：查找内容、结果表格（按给出的字段和标题）、确定与取消。
    /// 双击或回车同确定；确定返回表格的当前行，没有结果或取消时返回null。没有查找方法时由子类装入结果
    /// </summary>
    public class frmFuzzyPicker : Library.frmBaseDialog
    {
        protected TextEdit txtContent;
        protected SimpleButton btnSearch;
        protected GridControl gcResult;
        protected GridView gvResult;
        private readonly Func<string, DataTable> _Search;
        /// <summary>
        /// Set only by a valid OK, and cleared by Cancel; closing the window another way leaves the
        /// old value, which is null on a first show.
        /// </summary>
        private DataRow _ReturnRow;

        public frmFuzzyPicker(string caption, Func<string, DataTable> search, string[] fields, string[] captions)
        {
            _Search = search;
            this.Text = caption;

            LabelControl lblContent = new LabelControl { Text = "查找内容：", Location = new Point(10, 12) };
            txtContent = new TextEdit { Name = "txtContent", Location = new Point(80, 8), Size = new Size(300, 20) };
            btnSearch = new SimpleButton { Name = "btnSearch", Text = "查找(&S)", Location = new Point(390, 6), Size = new Size(80, 24) };
            // Enter in the text box goes through this same click, so a Click handler that a
            // derived form adds also runs on Enter.
            btnSearch.Click += (s, e) => DoSearch(ConvertEx.ToString(txtContent.EditValue).Trim());
            txtContent.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) btnSearch.PerformClick(); };

            gcResult = new GridControl { Name = "gcResult", Location = new Point(10, 36), Size = new Size(576, 330) };
            gvResult = new GridView { Name = "gvResult" };
            gcResult.MainView = gvResult;
            gcResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvResult });
            gvResult.GridControl = gcResult;
            gvResult.OptionsBehavior.Editable = false;
            gvResult.OptionsView.ShowGroupPanel = false;
            // captions must have at least as many entries as fields, or the indexing throws.
            for (int i = 0; i < fields.Length; i++)
                gvResult.Columns.AddVisible(fields[i], captions[i]).Width = 110;
            gvResult.DoubleClick += (s, e) => btnOk.PerformClick();
            // Key char 13 is Enter, so Enter in the grid acts like OK, just as a double-click
            // does.
            gcResult.KeyPress += (s, e) => { if (e.KeyChar == 13) btnOk.PerformClick(); };

            panelControl1.Controls.Add(lblContent);
            panelControl1.Controls.Add(txtContent);
            panelControl1.Controls.Add(btnSearch);
            panelControl1.Controls.Add(gcResult);
            btnOk.Click += btnOk_Click;
            btnCancel.Click += (s, e) => { _ReturnRow = null; this.Close(); };
        }

        /// <summary>
        /// 查找并显示结果
        /// </summary>
        public void DoSearch(string content)
        {
            txtContent.EditValue = content;
            if (_Search != null) ShowResult(_Search(content));
        }

        public void ShowResult(DataTable result)
        {
            gcResult.DataSource = result;
            // Focusing row 0 lets OK take the first result at once; on an empty table the handle
            // is not valid, so OK warns instead.
            gvResult.FocusedRowHandle = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (gvResult.RowCount == 0 || !gvResult.IsValidRowHandle(gvResult.FocusedRowHandle))
            {
                Msg.Warning("请选择一条记录！");
                return;
            }
            _ReturnRow = gvResult.GetDataRow(gvResult.FocusedRowHandle);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 显示对话框，返回选中的行（取消时为null）
        /// </summary>
        public DataRow Pick()
        {
            this.ShowDialog();
            return _ReturnRow;
        }

        /// <summary>
        /// 选中的行放在与结果同结构的表中（取消时为null）
        /// </summary>
        public DataTable PickTable()
        {
            DataRow row = Pick();
            if (row == null) return null;
            // Clone copies only the columns, so the table returned holds just this row, and
            // AcceptChanges marks that row unchanged rather than added.
            DataTable table = row.Table.Clone();
            table.Rows.Add(row.ItemArray);
            table.AcceptChanges();
            return table;
        }
    }
}
