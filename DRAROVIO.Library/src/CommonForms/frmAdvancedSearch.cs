/*
 * Builds a two-condition WHERE fragment from a modal dialog and uses it to refill a grid. Execute
 * fills both field combos from the grid's columns, storing each column's DataTable type in the
 * item's Tag. Picking a field swaps in a matching value editor and operator list. On search, each
 * row becomes a SQL condition, and the two are joined with and/or. The result is passed to the
 * business object's AdvancedSearch, then bound back to the grid. The joined string is also
 * returned to the caller once the dialog closes.
 */
using DRAROVIO.Common;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using DRAROVIO.Interfaces;
using DevExpress.XtraEditors;
namespace DRAROVIO.Library.CommonForms
{
	public partial class frmAdvancedSearch:frmBase
	{

		/// <summary>
		/// Business object that runs the final condition string; when null, searching only shows a
		/// warning.
		/// </summary>
		private ISupportAdvancedSearch _BLL;
		private GridView _OutputView;
		/// <summary>
		/// Holds the last combined condition; Execute returns it after ShowDialog, so it stays
		/// empty if no search ran.
		/// </summary>
		string _CombinedSQL = string.Empty;
		/// <summary>
		/// Editor currently showing the first row's value; SetValueEditor swaps it and
		/// GetSQL/CheckNum read its Text.
		/// </summary>
		private Control _ValueControl1;
		private Control _ValueControl2;

		private frmAdvancedSearch()
		{
			// Both rows start on the plain text editors until a field is picked.
			InitializeComponent();
			_ValueControl1 = txtValue;
			_ValueControl2 = txtValue1;
		}

		/// <summary>
		/// Refills the operator list for row 0 or 1. Each item pairs a display caption with the SQL
		/// operator that GetOperator returns. The list stays empty when that row's field box shows
		/// blank text. "like" is offered only when allowLike is true, which the caller passes for
		/// string and char fields.
		/// </summary>
		private void LoadOperators(bool allowLike, int index)
		{
			if (index == 0)
			{
				cbOperator.Properties.Items.Clear();
				if (cbFields.Text.Trim() != string.Empty)
				{
					cbOperator.Properties.Items.Add(new ItemObject("等于", "="));
					cbOperator.Properties.Items.Add(new ItemObject("大于等于", ">="));
					cbOperator.Properties.Items.Add(new ItemObject("小于等于", "<="));
					cbOperator.Properties.Items.Add(new ItemObject("不等于", "<>"));
					if (allowLike){
                        cbOperator.Properties.Items.Add(new ItemObject("匹配字符", "like"));
					}

					// Preselecting "=" means GetOperator never returns empty for a chosen field.
					cbOperator.SelectedIndex = 0;
				}
			}
			if (index == 1)
			{
				cbOperator1.Properties.Items.Clear();
				if (cbFields1.Text.Trim() != string.Empty)
				{
					cbOperator1.Properties.Items.Add(new ItemObject("等于", "="));
					cbOperator1.Properties.Items.Add(new ItemObject("大于等于", ">="));
					cbOperator1.Properties.Items.Add(new ItemObject("小于等于", "<="));
					cbOperator1.Properties.Items.Add(new ItemObject("不等于", "<>"));
					if (allowLike){
                       cbOperator1.Properties.Items.Add(new ItemObject("匹配字符", "like"));
					}
					cbOperator1.SelectedIndex = 0;
				}
			}
		}

		//要查询的业务对象中应支持AdvancedSearch方法
		//并且该方法的入口参数的where' + @SQL 类型的
		public static string Execute(GridView gridView, ISupportAdvancedSearch BLL)
		{
			// The constructor is private, so the dialog is only reachable through Execute; _BLL
			// must be set before the dialog shows.
			frmAdvancedSearch frm = new frmAdvancedSearch();
			frm._BLL = BLL;
			frm.InitWindow(gridView);
			frm.ShowDialog();

			return frm._CombinedSQL;
		}

		/// <summary>
		/// Overload for a summary/detail pair; fields from the two views get "a." and "b." prefixes
		/// in the generated SQL.
		/// </summary>
		public static string Execute(GridView summaryView, GridView detailView, ISupportAdvancedSearch BLL)
		{
			frmAdvancedSearch frm = new frmAdvancedSearch();
			frm._BLL = BLL;
			frm.InitWindow(summaryView, detailView);
			frm.ShowDialog();

			return frm._CombinedSQL;
		}

		private void InitWindow(GridView gridView)
		{
			_CombinedSQL = string.Empty;
			_OutputView = gridView;

			object dataSource = gridView.GridControl.DataSource;

			// Only a DataTable source yields column types; any other source leaves both field
			// lists empty.
			if (dataSource is DataTable)
			{
				ItemObject item = null;
				foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridView.Columns)
				{
					item = new ItemObject(col.Caption, col.FieldName);
					// The Tag carries the column's .NET type, which later picks the editor, the
					// operators and the SQL shape.
					item.Tag = ((DataTable)dataSource).Columns[col.FieldName].DataType;
					cbFields.Properties.Items.Add(item);
					cbFields1.Properties.Items.Add(item);
				}
				// A blank first entry lets a row be left unused; frmAdvSearch_Load selects it for
				// the first row.
				cbFields.Properties.Items.Insert(0, new ItemObject("", ""));
				cbFields1.Properties.Items.Insert(0, new ItemObject("", ""));
			}
		}

		private void InitWindow(GridView summaryView, GridView detailView)
		{
			_OutputView = summaryView;

			object dataSource = summaryView.GridControl.DataSource;
			object detailSource = detailView.GridControl.DataSource;

			// Both sources must be DataTables or no fields are listed at all.
			if (!(dataSource is DataTable) || !(detailSource is DataTable)){
				return;
			}
			_CombinedSQL = string.Empty;

			FieldItem fItem = null;

			foreach (DevExpress.XtraGrid.Columns.GridColumn col in summaryView.Columns)
			{
				fItem = new FieldItem(col.Caption, col.FieldName);
				fItem.Tag = ((DataTable)dataSource).Columns[col.FieldName].DataType;
				// Summary columns are qualified as a., detail columns as b., so the query behind
				// AdvancedSearch is expected to alias its two tables that way.
				fItem.TableAlias = "a.";
				cbFields.Properties.Items.Add(fItem);
				cbFields1.Properties.Items.Add(fItem);
			}

			foreach (DevExpress.XtraGrid.Columns.GridColumn col in detailView.Columns)
			{
				fItem = new FieldItem(col.Caption, col.FieldName);
				fItem.Tag = ((DataTable)detailSource).Columns[col.FieldName].DataType;
				fItem.TableAlias = "b.";
				cbFields.Properties.Items.Add(fItem);
				cbFields1.Properties.Items.Add(fItem);
			}
			cbFields.Properties.Items.Insert(0, new ItemObject("", ""));
			cbFields1.Properties.Items.Insert(0, new ItemObject("", ""));
		}

		/// <summary>
		/// Shows the editor for the given row at the position and width of that row's text box.
		/// Before that, it hides every control directly in the form's Controls that is tagged
		/// "100", except the two current value editors. It also hides both warning labels.
		/// </summary>
		private void SetValueEditor(Control editor, int index)
		{

			foreach (Control control in Controls)
			{
				if (control.Tag != null && control.Tag.ToString() == "100" )
				{
					if ((control != this._ValueControl1)&&(control != this._ValueControl2)){
						control.Visible = false;
					}
				}
			}


			if (index == 0) 
			{
				_ValueControl1.Visible = false;
				_ValueControl1 = editor;
				_ValueControl1.Location = this.txtValue.Location;
				_ValueControl1.Width = this.txtValue.Width;
				_ValueControl1.Visible = true;
			}
			else if (index == 1)
			{
				_ValueControl2.Visible = false;
				_ValueControl2 = editor;
				_ValueControl2.Location = this.txtValue1.Location;
				_ValueControl2.Width = this.txtValue1.Width;
				_ValueControl2.Visible = true;
			}
			pbAlarm.Visible = false;
			lbAlarm.Visible = false;
		}



		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmAdvSearch_Load(object sender, System.EventArgs e)
		{
			if (cbFields.Properties.Items.Count > 0)
			{
				cbFields.SelectedIndex = 0;
			}
		}

		//得到数学运算符
		private string GetOperator(int index)
		{
			// Returns the SQL operator stored as the selected item's Value, or empty when nothing
			// is selected.
			ItemObject selectedItem = null;

			if (index == 0)
				selectedItem = (ItemObject)cbOperator.SelectedItem;
			if (index == 1)
				selectedItem = (ItemObject)cbOperator1.SelectedItem;

			if (selectedItem != null){
				return ((TagObject)selectedItem).Value.ToString();
			}
			return string.Empty;
		}

		//返回查询的条件
		private string GetSQL(ItemObject item, int index)
		{
			string opValue = GetOperator(index);
			object objValue = null;

			Type type = (Type)item.Tag;

			if (index == 0)
				objValue = _ValueControl1.Text;
			if (index == 1)
				objValue = _ValueControl2.Text;

			string str = " (1=1) ";

			if ((type == typeof(DateTime) &&( objValue.ToString().Trim() != string.Empty))){
				str = "(Convert(varchar,{0},112) {1} '{2}')";
				if (item is FieldItem) {
				    // DateTime.Parse throws when the date editor's text cannot be parsed.
				    str =  string.Format(str, ((FieldItem)item).TableAlias + ((TagObject)item).Value.ToString(),opValue, ((DateTime)DateTime.Parse(objValue.ToString())).ToCharYYYYMMDD());
				}
				else{
					str = string.Format(str, ((TagObject)item).Value, opValue, ((DateTime)DateTime.Parse(objValue.ToString())).ToCharYYYYMMDD());
				}
			}
			else if ((type == typeof(string) || type == typeof(char)))
			{
				if (opValue == "like"){
					if (item is FieldItem) {
					   str = string.Format("({0} {1} '%{2}%')", ((FieldItem)item).TableAlias + ((TagObject)item).Value.ToString(),opValue, objValue.ToString().Replace("'", "''"));
					}else{
						str = string.Format("({0} {1} '%{2}%')", ((TagObject)item).Value, opValue, objValue.ToString().Replace("'", "''"));
					}
				}else{
					if (item is FieldItem) {
					   str = string.Format("({0} {1} '{2}')", ((FieldItem)item).TableAlias + ((TagObject)item).Value.ToString(), opValue, objValue.ToString().Replace("'", "''"));
					}else{
						str = string.Format("({0} {1} '{2}')", ((TagObject)item).Value, opValue, objValue.ToString().Replace("'", "''"));
					}
				}
			}
				//包括decimal、double、float、int类型
			else if (this.IsNum(type)){
				if (item is FieldItem) {
					str = string.Format(" {0}{1}{2}", ((FieldItem)item).TableAlias + ((TagObject)item).Value.ToString(),opValue, objValue.ToString());
				}else{
					str = string.Format(" {0}{1}{2}", ((TagObject)item).Value, opValue, objValue.ToString());
				}
			}
			return str;
		}

		//检查字段类型为数值型时输入值的有效性
		private bool CheckNum(Control editor)
		{
			decimal result = 0;

			if (!decimal.TryParse(editor.Text, out result))
			{
				DRAROVIO.Common.Msg.Warning("无效的数字!");
				editor.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Joins both rows, for example " ( (Name = 'x') and  b.Qty&gt;=5) ". A row with no
		/// selected item contributes " (1=1) ". It returns "" when a numeric value fails CheckNum,
		/// which stops btnSearch_Click.
		/// </summary>
		private string GetCombinedSQL()
		{
			_CombinedSQL = " ({0}{1}{2}) ";

			string SQL1 = " (1=1) ";
			string SQL2 = " (1=1) ";
			string oper = " and ";

			// rbAnd starts checked, so and is the default joiner.
			if (rbOr.Checked)
				oper = " or ";

			ItemObject item1 = (ItemObject)cbFields.SelectedItem;
			if (item1 != null)
			{
				Type type =(Type)item1.Tag;
				if (this.IsNum(type))
				{
					if (!this.CheckNum(_ValueControl1)) return "";
				}
				SQL1 = GetSQL((ItemObject)cbFields.SelectedItem, 0);
			}

			ItemObject item2 = (ItemObject)cbFields1.SelectedItem;
			if (item2 != null)
			{
				Type type = (Type)item2.Tag;
				if (this.IsNum(type))
				{
					if (!this.CheckNum(_ValueControl2)) return "";
				}
				SQL2 = GetSQL((ItemObject)cbFields1.SelectedItem, 1);
			}

			_CombinedSQL = string.Format(_CombinedSQL, SQL1, oper, SQL2);
			return _CombinedSQL;
		}

		//判断类型
		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
            //判断是第几个组合框
            int index = 0;
            DevExpress.XtraEditors.ComboBoxEdit combox = (DevExpress.XtraEditors.ComboBoxEdit)sender;
			if (combox == cbFields1)
				index = 1;

			ItemObject item = (ItemObject)combox.SelectedItem;

			if (item != null)
			{
				Type type =(Type)item.Tag;
				string fldName = ((TagObject)item).Value.ToString().Trim();

				if ((type == typeof(DateTime)))
				{
					if (index == 0) this.SetValueEditor(this.txtDate, index);
					if (index == 1)	this.SetValueEditor(this.txtDate1, index);

					LoadOperators(false, index);
				}
				else if (type == typeof(string) || type == typeof(char))
				{
					Control editor = null;

					// A string field whose name starts with FLAG, case-insensitively, gets the
					// fixed Y/N combo instead of free text.
					if ((fldName.ToUpper().IndexOf("FLAG") == 0))
					{
						if (index == 0)
							editor = this.txtFlag;
						else
							editor = this.txtFlag1;
					}
					else if (index == 0)
						editor = this.txtValue;
					else
						editor = this.txtValue1;

					SetValueEditor(editor, index);

					LoadOperators(true, index);
				}
					//包括decimal、double、float、int类型
				else if (this.IsNum(type))
				{
					if (index == 0)
						this.SetValueEditor(this.txtValue, index);
					if (index == 1)
						this.SetValueEditor(this.txtValue1, index);

					LoadOperators(false, index);
				}
				else{
					pbAlarm.Visible = true;
				}
			}

			// Focus always goes to that row's text box when it can take focus, whichever editor is
			// now shown.
			if ((index == 0) && txtValue.CanFocus)
				txtValue.Focus();
			if ((index == 1) && txtValue1.CanFocus)
				txtValue1.Focus();
		}

		/// <summary>
		/// Only decimal, float, double and int count as numeric; other integer types such as long
		/// fall to the unsupported branch.
		/// </summary>
		private bool IsNum(Type type)
		{
			if (type == typeof(decimal) || type == typeof(float) ||
				type == typeof(double) || type == typeof(int))
				return true;

			return false;
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// Blank text in both field boxes, as on the blank first entry, means nothing was
			// chosen.
			if (string.IsNullOrEmpty(cbFields.Text) && string.IsNullOrEmpty(cbFields1.Text))
			{
				DRAROVIO.Common.Msg.Warning("没有指定查询字段！");
				return;
			}

			if (this._BLL != null)
			{
				string SQL = GetCombinedSQL();
				if (SQL == string.Empty) return;

				// The returned object is bound as-is, and RowCount is read from the refreshed view
				// for the message.
				object dt = this._BLL.AdvancedSearch(SQL);
				_OutputView.GridControl.DataSource = dt;

				DRAROVIO.Common.Msg.ShowInformation("查询成功，共找到 " + _OutputView.RowCount.ToString() + " 条记录！");
				
				// When unchecked, the dialog stays open for further searches, and each search
				// overwrites _CombinedSQL.
				if (this.chkCloseWhenExecute.Checked){
                   this.Close();
				}
			}
			else
			{
				DRAROVIO.Common.Msg.Warning("未指查询的业务对象(BLL)！");
			}
		}

		/// <summary>
		/// List item that also carries the table alias prefixed to its field name in GetSQL.
		/// </summary>
		private class FieldItem : ItemObject
		{
			private string _TableAlias;

            public FieldItem(string keyName, object value) : base(keyName, value)
			{
				// Tag is cleared here and set by InitWindow to the column type right after
				// construction.
				this._Tag = null;
			}

			public string TableAlias
			{
				get { return this._TableAlias; }
				set { this._TableAlias = value; }
			}
		}
	}
}
