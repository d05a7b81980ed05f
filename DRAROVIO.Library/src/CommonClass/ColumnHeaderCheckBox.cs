/*
 * Adds a check-box selection column to a DevExpress GridView, with tri-state boxes drawn in the
 * column header and in group rows, and a row context menu that hides rows from the bound DataTable
 * or inverts the checks. Checked rows are kept as the view's row objects in two ArrayLists that
 * every select and clear path updates together. The unbound "CheckMarkSelection" column reads its
 * cell values from those lists and writes user clicks back through SelectRow. Assigning View
 * detaches handlers from the old view and attaches them to the new one, configuring the column and
 * a new check editor. SelectedTable copies the checked rows into a new table and applies the
 * grid's active filter to them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraTreeList;
using System.Drawing.Drawing2D;
using DRAROVIO.Library.CommonForms;
namespace DRAROVIO.Library.CommonClass
{
    public partial class ColumnHeaderCheckBox
    {

   	/// <summary>
   	/// Bound view; null until View is assigned, and set back to null by Detach.
   	/// </summary>
   	protected GridView _GridView;
    /// <summary>
    /// Checked row objects from View.GetRow; IsRowSelected finds rows here by object equality, so
    /// this list must change together with _CheckedRows.
    /// </summary>
    protected ArrayList _Selection;
    private GridColumn _CheckColumn;
    /// <summary>
    /// Editor created in Attach and registered in the grid's repository; each value change is
    /// posted at once so the unbound column's setter runs.
    /// </summary>
    private RepositoryItemCheckEdit _CheckEdit;
 
    /// <summary>
    /// Checked row objects in the order they were checked; SelectedCount, Selection and
    /// SelectedTable read this list, so SelectedTable's rows follow this order.
    /// </summary>
    private ArrayList _CheckedRows;
 
    public ColumnHeaderCheckBox() {
        _Selection = new ArrayList();
        _CheckedRows = new ArrayList();
    }
    /// <summary>
    /// The column is kept out of printing. Assigning View runs Attach, which configures
    /// _CheckColumn, so the column is stored first.
    /// </summary>
    public ColumnHeaderCheckBox(GridView view, GridColumn checkColumn, bool showMenu = true): this() {
        _CheckColumn = checkColumn;
        _CheckColumn.OptionsColumn.Printable = DefaultBoolean.False;
        this.View = view;
        if(showMenu){
            view.PopupMenuShowing -= new PopupMenuShowingEventHandler(OnShowGridMenu);
            view.PopupMenuShowing += new PopupMenuShowingEventHandler(OnShowGridMenu);
        }
    }
     /// <summary>
     /// Only row context menus get the four items; the first one starts a new group, and the images
     /// are taken by index 0 to 3 from the form's imgCheck list.
     /// </summary>
     private void OnShowGridMenu(object sender,PopupMenuShowingEventArgs e){
         if(e.MenuType == GridMenuType.Row){
             frmImageRes image=new frmImageRes();
             CreatePopupMenuItem(e.Menu, "隐藏当前记录", image.imgCheck.Images[0], new EventHandler(OnClick_RemoveRow), true);
            CreatePopupMenuItem(e.Menu, "隐藏已勾选的记录", image.imgCheck.Images[1], new EventHandler(OnClick_RemoveCheckedRows), false);
            CreatePopupMenuItem(e.Menu,"隐藏未勾选的记录",image.imgCheck.Images[2],new EventHandler(OnClick_RemoveUncheckedRows),false);
            CreatePopupMenuItem(e.Menu,"反向勾选",image.imgCheck.Images[3],new EventHandler(OnClick_ReverseCheck),false);
         }
     }
    /// <summary>
    /// A negative handle means no data row is focused, for example a group row, so nothing is
    /// removed. The grid's DataSource must be a DataTable. The row object leaves both lists before
    /// its DataRow leaves the table, then AcceptChanges commits the table's pending changes and the
    /// grid re-reads its source.
    /// </summary>
    private void OnClick_RemoveRow(object sender, EventArgs e)
    {
        if (_GridView.FocusedRowHandle < 0)
        {
            return;
        }
        DataRow row = _GridView.GetFocusedDataRow();
        _CheckedRows.Remove(_GridView.GetFocusedRow());
        _Selection.Remove(_GridView.GetFocusedRow());
        DataTable dt = _GridView.GridControl.DataSource as DataTable;

        dt.Rows.Remove(row);
        dt.AcceptChanges();
        _GridView.GridControl.RefreshDataSource();
    }
    /// <summary>
    /// Does nothing when no row is checked. Each checked row is removed only if it is still in the
    /// table, so rows already removed are skipped; both lists are emptied afterwards since they
    /// would otherwise hold removed rows.
    /// </summary>
    private void OnClick_RemoveCheckedRows(object sender, EventArgs e) {
        if (this.Selection.Count == 0) {
            return;
        }
        DataTable dt = _GridView.GridControl.DataSource as DataTable;
        foreach (DataRowView drv in Selection) {
            if (dt.Rows.IndexOf(drv.Row) >= 0) {
                dt.Rows.Remove(drv.Row);
            }
        }
        dt.AcceptChanges();
        _CheckedRows.Clear();
        _Selection.Clear();
    }
    /// <summary>
    /// Table indexes are used as source row indexes for IsRowSelected. Unchecked rows are collected
    /// first and removed afterwards, because removing inside the index loop would shift later rows
    /// down and skip some. Example: rows 0 to 3 with rows 1 and 3 checked collects rows 0 and 2,
    /// leaving 1 and 3.
    /// </summary>
    private void OnClick_RemoveUncheckedRows(object sender,EventArgs e){
        DataTable dt = _GridView.GridControl.DataSource as DataTable;
        var removeList=new System.Collections.Generic.List<DataRow>();
        for (int i = 0; i <= dt.Rows.Count - 1; i++)
        {
            if (!this.IsRowSelected(i)){
                removeList.Add(dt.Rows[i]);
            }
        }
        foreach(var dr in removeList)
            dt.Rows.Remove(dr);
        dt.AcceptChanges();
    }
    /// <summary>
    /// Flips each source row's check; SelectRow repaints the view after every row.
    /// </summary>
    private void OnClick_ReverseCheck(object sender,EventArgs e){
        DataTable dt = _GridView.GridControl.DataSource as DataTable;
        for (int i = 0; i <= dt.Rows.Count - 1; i++)
        {
            this.SelectRow(i, !this.IsRowSelected(i));
        }
    }
    /// <summary>
    /// The item's Tag holds the menu's view so a handler can reach the grid; beginGroup places a
    /// separator before the item.
    /// </summary>
    public static void CreatePopupMenuItem(GridViewMenu owner, string caption, Image image, EventHandler clickEvent, bool beginGroup)
    {
        var item = new DXMenuItem(caption);
        item.Image = image;
        item.Click += new EventHandler(clickEvent.Invoke);
        item.Tag = owner.View;
        item.BeginGroup = beginGroup;
        owner.Items.Add(item);
    }
    /// <summary>
    /// Setting the same view again does nothing; a different value detaches the current view, then
    /// attaches the new one, and null only detaches.
    /// </summary>
    public GridView View
    {
        get
        {
            return _GridView;
        }
        set
        {
            if ( ! Equals(_GridView, value) )
            {
                this.Detach();
                this.Attach(value);
            }
        }
    }
    /// <summary>
    /// Both lists are cleared because row objects from another view mean nothing here. A new check
    /// editor is added to the grid's repository on every attach. The column becomes an unbound
    /// Boolean filled by view_CustomUnboundColumnData, so _CheckColumn must be set before a
    /// non-null view is attached.
    /// </summary>
    protected virtual void Attach(GridView view)
    {
        if (view == null) {
            return;
        }
        _Selection.Clear();
        _CheckedRows.Clear();
        _GridView = view;
           //创建复选框
        _CheckEdit = (RepositoryItemCheckEdit)((EditorContainer)view.GridControl).RepositoryItems.Add("CheckEdit");
        _CheckEdit.EditValueChanged += new EventHandler(this.Edit_EditValueChanged);

        //创建复选框对应的DataSource的列
        _CheckColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        _CheckColumn.FieldName = "CheckMarkSelection";
        _CheckColumn.Caption = "Mark";
        _CheckColumn.OptionsColumn.ShowCaption = false;
        _CheckColumn.UnboundType = UnboundColumnType.Boolean;
        _CheckColumn.ColumnEdit = _CheckEdit;

        view.Click += new EventHandler(View_Click);
        view.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
        view.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
        view.CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData); 
        _GridView.ColumnFilterChanged += new EventHandler(_GridView_ColumnFilterChanged);
        _GridView.StartSorting += new EventHandler(_GridView_StartSorting);
    }

    void _GridView_StartSorting(object sender, EventArgs e)
    {
    }

    void _GridView_ColumnFilterChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Unsubscribes the click, drawing and unbound-data handlers and clears _GridView; the
    /// selection lists stay until the next Attach clears them.
    /// </summary>
    protected virtual void Detach()
    {
        if (View == null) {
            return;
        }
        _GridView.Click -= new EventHandler(View_Click);
        _GridView.CustomDrawColumnHeader -= new ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
        _GridView.CustomDrawGroupRow -= new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
        _GridView.CustomUnboundColumnData -= new CustomColumnDataEventHandler(view_CustomUnboundColumnData); 
        _GridView = null;
    }
    /// <summary>
    /// Handles only the check column. The default painter draws the header without its inner
    /// elements, the box is drawn on top, and Handled stops the grid's own drawing. Example: with
    /// 10 data rows, 4 checked gives not-all and partial, 10 checked gives all, 0 checked gives
    /// neither; an empty view (0 of 0) counts as all.
    /// </summary>
    void View_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e) {
        if (e.Column != _CheckColumn) {
            return;
        }

        e.Info.InnerElements.Clear();
        e.Painter.DrawObject(e.Info);
        bool changeCheckStatus = SelectedCount > 0 && SelectedCount < View.DataRowCount;
        DrawCheckBox(e.Graphics, e.Bounds, SelectedCount == View.DataRowCount, changeCheckStatus);
        e.Handled = true;
    }
    /// <summary>
    /// The group text loses its leading whitespace and gets one leading space. After background and
    /// default painting, the box is drawn in the expand button's rectangle moved right by twice its
    /// width: a button at x 10, width 12 puts the box at x 34. Status 1 is passed as checked, -1 as
    /// partial.
    /// </summary>
    void View_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e) {
        GridGroupRowInfo info = null;
        info = (GridGroupRowInfo)e.Info;
        info.GroupText = " " + info.GroupText.TrimStart();
        e.Info.Paint.FillRectangle(e.Graphics, e.Appearance.GetBackBrush(e.Cache), e.Bounds);
        e.Painter.DrawObject(e.Info);
        Rectangle r = info.ButtonBounds;
        r.Offset(r.Width * 2, 0);
        int status = GroupRowSelectionStatus(e.RowHandle);
        DrawCheckBox(e.Graphics, r, status > 0, status < 0);
        e.Handled = true;
    }
    /// <summary>
    /// The mouse position is converted to grid coordinates for the hit test. A click on the check
    /// column header unchecks all rows when every data row is checked, otherwise checks them all. A
    /// click on a group row, except on its expand button, toggles every row under it.
    /// </summary>
    void View_Click(object sender, EventArgs e) {
        GridHitInfo info = null;
        Point pt = View.GridControl.PointToClient(Control.MousePosition);
        info = View.CalcHitInfo(pt);
        if (info.InColumn && info.Column == _CheckColumn)
        {
            if (SelectedCount == View.DataRowCount)
                ClearSelection();
            else
                SelectAll();
        }
        if (info.InRow && View.IsGroupRow(info.RowHandle) && info.HitTest != GridHitTest.RowGroupButton) {
            bool selected = IsGroupRowSelected(info.RowHandle);
            SelectGroup(info.RowHandle, !selected);
        }
    }
    public GridColumn CheckMarkColumn {
        get { return _CheckColumn; }
    }
    /// <summary>
    /// Counts every checked row, including rows a filter now hides.
    /// </summary>
    int SelectedCount {
        get { return _CheckedRows.Count; }
    }
    ArrayList Selection {
        get { return this._CheckedRows; }
    }
    /// <summary>
    /// Returns null when the grid has no DataSource; otherwise the source must be a DataTable.
    /// Clone copies only the schema and each checked row's values are added as a new row, so the
    /// result does not share rows with the grid's table. AcceptChanges marks the copies unchanged
    /// before the grid filter is applied.
    /// </summary>
    public DataTable SelectedTable
    {
        get
        {
            if (this.View.GridControl.DataSource != null)
            {
                var table = (this.View.GridControl.DataSource as DataTable).Clone();
                foreach (DataRowView drv in this._CheckedRows)
                {
                    table.Rows.Add(drv.Row.ItemArray);
                }
                table.AcceptChanges();
                return GetFilterTable(table);
            }
            else
            {
                return null;
            }
        }
    }
    /// <summary>
    /// Counts checked rows that also pass the grid's active filter, which can be fewer than
    /// SelectedCount.
    /// </summary>
    public int SelectedCountReal
    {
        get {
            var tb = SelectedTable;
            return tb == null ? 0 : tb.Rows.Count;
        }
    }
    /// <summary>
    /// With no active filter the copy is returned as is; otherwise the converted string becomes the
    /// DataView's RowFilter and ToTable builds a new table of only the matching rows.
    /// </summary>
    private DataTable GetFilterTable(DataTable checkedTable) {
        var filterString = View.ActiveFilterString;
        if (string.IsNullOrEmpty(filterString)) {
            return checkedTable;
        }
        checkedTable.DefaultView.RowFilter = this.ConvertActiveFilterString(filterString);
        return checkedTable.DefaultView.ToTable();
    }
    private string ConvertActiveFilterString(string ActiveFilterString) {
        // Every dot becomes "~" and then back to ".". When an "m" sits two or three characters after a
        // dot, that "m" is removed. For example, ".abm" becomes ".ab".
        while (ActiveFilterString.IndexOf(".") >= 0) {
            var idot = ActiveFilterString.IndexOf(".");
            // The search for "m" covers at most four characters from the dot, fewer near the end;
            // when none is found IndexOf gives -1, the difference is negative and nothing is
            // removed.
            var ipoint = ActiveFilterString.IndexOf("m", idot, Math.Min(4, ActiveFilterString.Length - idot));
            if (Equals(ipoint - idot, 2) || Equals(ipoint - idot, 3)) {
                ActiveFilterString = ActiveFilterString.Remove(ipoint, 1);
            }
            // Swapping the dot for "~" keeps the next IndexOf from finding it again, so the loop
            // ends once no dot is left; the final Replace turns every "~" into ".", including any
            // that were in the input.
            ActiveFilterString = ActiveFilterString.Remove(idot, 1);
            ActiveFilterString = ActiveFilterString.Insert(idot, "~");
        }
        return ActiveFilterString.Replace("~", ".");
    }
    /// <summary>
    /// Position in _Selection, or -1 when the row object is not checked.
    /// </summary>
    int GetSelectedRowHandle(object row) {
        return _Selection.IndexOf(row);
    }
    public void ClearSelection() {
        _Selection.Clear();
        _CheckedRows.Clear();
        this.Invalidate();
    }
    /// <summary>
    /// The BeginUpdate/EndUpdate pair and Invalidate refresh and repaint the view so the header,
    /// group boxes and cell values show the lists' current state.
    /// </summary>
    void Invalidate() {
        View.BeginUpdate();
        View.EndUpdate();
        View.Invalidate();
    }
    /// <summary>
    /// Both lists are rebuilt from row handles 0 to DataRowCount-1, so only data rows currently in
    /// the view are checked; rows a filter hides are not added.
    /// </summary>
    public void SelectAll()
    {
        _Selection.Clear();
        _CheckedRows.Clear();
        for (int i = 0; i <= View.DataRowCount - 1; i++)
        {
          _Selection.Add(View.GetRow(i));
          _CheckedRows.Add(View.GetRow(i));
        }
        
        Invalidate();
    }
    /// <summary>
    /// Returns early when checking a group that is already fully checked. Child groups recurse,
    /// data rows are set without their own repaint, and each group level repaints once at its end.
    /// </summary>
    void SelectGroup(int rowHandle, bool select) {
        if (IsGroupRowSelected(rowHandle) && select) {
            return;
        }
        for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++) {
            int childHandle = View.GetChildRowHandle(rowHandle, i);
            if (View.IsGroupRow(childHandle))
                SelectGroup(childHandle, select);
            else
                SelectRow(View.GetDataSourceRowIndex(childHandle), select, false);
        }
        Invalidate();
    }
    public void SelectRow(int sourceRowIndex,bool select)
    {
        this.SelectRow(sourceRowIndex, select, true);
    }
    /// <summary>
    /// Does nothing when the row already has the requested state, which also keeps a row from being
    /// added twice. The source index is turned into a handle and then into the row object the lists
    /// hold.
    /// </summary>
    void SelectRow(int sourceRowIndex, bool select, bool invalidate) {
        if (IsRowSelected(sourceRowIndex) == select)
            return;
        int rowHandle = View.GetRowHandle(sourceRowIndex);
        object row = View.GetRow(rowHandle);
        if (select) {
            _Selection.Add(row);
            _CheckedRows.Add(row);
        } else {
            _Selection.Remove(row);
            _CheckedRows.Remove(row);
        }
        if (invalidate)
            Invalidate();
    }
    /// <summary>
    /// Returns 1 when every child is checked, 0 when none is and -1 when some are. A child group
    /// counts only when it returns 1, and a partial child group returns -1 at once. Example: three
    /// rows with two checked give a count of 2, neither 0 nor 3, so -1.
    /// </summary>
    int GroupRowSelectionStatus(int rowHandle) {
        int checkedRowCount = 0;
        for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++) {
            int childHandle = View.GetChildRowHandle(rowHandle, i);
            if (View.IsGroupRow(childHandle)) {
                int childCheck = GroupRowSelectionStatus(childHandle);
                if (childCheck < 0) {
                    return childCheck;
                } else if (childCheck > 0) {
                    checkedRowCount++;
                }
            } else if (IsRowSelected(View.GetDataSourceRowIndex(childHandle))) {
                checkedRowCount++;
            }
        }
        if (checkedRowCount == 0) {
            return 0;
        }
        if (checkedRowCount == View.GetChildRowCount(rowHandle)) {
            return 1;
        }
        return -1;
    }
    /// <summary>
    /// True when every data row below the handle, through nested groups, is checked; a group with
    /// no children gives true.
    /// </summary>
    bool IsGroupRowSelected(int rowHandle) {
        for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++) {
            int childHandle = View.GetChildRowHandle(rowHandle, i);
            if (View.IsGroupRow(childHandle)) {
                if (!IsGroupRowSelected(childHandle)) {
                    return false;
                }
            } else if (!IsRowSelected(View.GetDataSourceRowIndex(childHandle))) {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// The source index is mapped to a handle; a group handle gives the group's state, any other
    /// handle whether its row object is in _Selection.
    /// </summary>
    public bool IsRowSelected(int sourceRowIndex) {
        int rowHandle = View.GetRowHandle(sourceRowIndex);
        if (View.IsGroupRow(rowHandle)) {
            return IsGroupRowSelected(rowHandle);
        }
        object row = View.GetRow(rowHandle);
        return GetSelectedRowHandle(row) != -1;
    }
    /// <summary>
    /// Reads of the check column return the row's checked state, and edits check or uncheck the row
    /// through SelectRow.
    /// </summary>
    void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.Column == CheckMarkColumn)
            if (e.IsGetData)
                e.Value = IsRowSelected(e.ListSourceRowIndex);
            else
                SelectRow(e.ListSourceRowIndex, (bool)e.Value);
    }
    /// <summary>
    /// Posting the editor on every change commits the click to the column at once, so the row's
    /// check state updates without leaving the cell.
    /// </summary>
    void Edit_EditValueChanged(object sender, EventArgs e)
    {
        View.PostEditor();
    }
    }
}
