// Stand-in for DevExpress WinForms, built on System.Windows.Forms: grid columns, summaries, format
// rules, menus and the drawing/hit-test info types of the grid (DevExpress.XtraGrid, .Columns, .Menu,
// .Drawing, .Views.Grid.ViewInfo, .Views.Base.ViewInfo). Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        string _fieldName = "", _displayFormat = "";
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType type, string fieldName, string displayFormat)
        {
            SummaryType = type; _fieldName = fieldName ?? ""; _displayFormat = displayFormat ?? "";
        }
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? ""; } }
        public string DisplayFormat { get { return _displayFormat; } set { _displayFormat = value ?? ""; } }
        public object Tag { get; set; }

        /// <summary>The value last computed from the rows of the view.</summary>
        public object SummaryValue { get; internal set; }

        /// <summary>The text shown in the footer for the computed value.</summary>
        public string SummaryText
        {
            get
            {
                if (SummaryType == SummaryItemType.None) return "";
                object v = SummaryValue;
                if (string.IsNullOrEmpty(_displayFormat)) return Convert.ToString(v, CultureInfo.CurrentCulture);
                string fmt = _displayFormat.Contains("{") ? _displayFormat : "{0:" + _displayFormat + "}";
                try { return string.Format(CultureInfo.CurrentCulture, fmt, v); }
                catch (FormatException) { return Convert.ToString(v, CultureInfo.CurrentCulture); }
            }
        }

        /// <summary>Computes the summary over the given field values (DBNull left out).</summary>
        internal void Compute(IEnumerable<object> values, int rowCount)
        {
            decimal sum = 0; int n = 0; object min = null, max = null;
            foreach (object v in values)
            {
                if (v == null || v is DBNull) continue;
                n++;
                if (SummaryType == SummaryItemType.Sum || SummaryType == SummaryItemType.Average)
                {
                    decimal d;
                    if (v is IConvertible && decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out d)) sum += d;
                }
                else if (SummaryType == SummaryItemType.Min || SummaryType == SummaryItemType.Max)
                {
                    var c = v as IComparable;
                    if (c == null) continue;
                    if (min == null || c.CompareTo(min) < 0) min = v;
                    if (max == null || c.CompareTo(max) > 0) max = v;
                }
            }
            switch (SummaryType)
            {
                case SummaryItemType.Sum: SummaryValue = sum; break;
                case SummaryItemType.Average: SummaryValue = n == 0 ? (object)null : sum / n; break;
                case SummaryItemType.Count: SummaryValue = rowCount; break;
                case SummaryItemType.Min: SummaryValue = min; break;
                case SummaryItemType.Max: SummaryValue = max; break;
                default: SummaryValue = null; break;
            }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType type) { SummaryType = type; }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat) : base(type, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType type, string fieldName, string displayFormat, object tag) : base(type, fieldName, displayFormat) { Tag = tag; }
    }


    public class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public string Name { get; set; }
        public DevExpress.XtraEditors.FormatConditionRuleBase Rule { get; set; }
        public bool ApplyToRow { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class GridFormatRuleCollection : CollectionBase
    {
        public GridFormatRule this[int index] { get { return (GridFormatRule)List[index]; } }
        public void Add(GridFormatRule rule) { List.Add(rule); }
        public void AddRange(GridFormatRule[] rules) { foreach (var r in rules) List.Add(r); }
    }

    public class PaintExEventArgs : EventArgs
    {
        public PaintExEventArgs(GraphicsCache cache, Rectangle clip) { Cache = cache; ClipRectangle = clip; }
        public GraphicsCache Cache { get; private set; }
        public Rectangle ClipRectangle { get; private set; }
    }
    public delegate void PaintExEventHandler(object sender, PaintExEventArgs e);

    public class GridLevelNode
    {
        readonly GridLevelNodeCollection _nodes = new GridLevelNodeCollection();
        public GridLevelNodeCollection Nodes { get { return _nodes; } }
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) List.Add(n); }
        public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }
    public enum ColumnSortOrder { None, Ascending, Descending }

    public class OptionsColumn
    {
        internal event EventHandler Changed;
        bool _allowEdit = true, _readOnly;
        public bool AllowEdit { get { return _allowEdit; } set { _allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultBoolean Printable { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }


    /// <summary>A grid column: binds FieldName to a cell, shown at VisibleIndex when Visible.</summary>
    public class GridColumn : Component
    {
        string _caption, _fieldName = "", _name = "";
        bool _visible;
        int _visibleIndex = -1, _width = 75;
        RepositoryItem _columnEdit;
        readonly GridColumnSummaryItemCollection _summary;
        readonly OptionsColumn _options = new OptionsColumn();
        readonly FormatInfo _displayFormat = new FormatInfo();

        public GridColumn()
        {
            _summary = new GridColumnSummaryItemCollection(this);
            _options.Changed += (s, e) => OnChanged();
        }

        internal ColumnView OwnerView;
        internal void OnChanged() { if (OwnerView != null) OwnerView.OnColumnChanged(this); }

        public ColumnView View { get { return OwnerView; } }
        public string Name { get { return _name; } set { _name = value ?? ""; } }
        public string Caption { get { return _caption ?? _fieldName; } set { _caption = value; OnChanged(); } }
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? ""; OnChanged(); } }
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (!value) _visibleIndex = -1;
                else if (_visibleIndex < 0) _visibleIndex = OwnerView != null ? OwnerView.NextVisibleIndex() : 0;
                OnChanged();
            }
        }
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set
            {
                _visibleIndex = value < 0 ? -1 : value;
                _visible = value >= 0;
                if (OwnerView != null) OwnerView.OnVisibleIndexChanged(this);
                OnChanged();
            }
        }
        internal void SetVisibleIndexSilently(int value) { _visibleIndex = value; }
        public int Width { get { return _width; } set { _width = Math.Max(value, 1); OnChanged(); } }
        internal void SetWidthSilently(int width) { _width = Math.Max(width, 1); }
        public int MinWidth { get; set; } = 20;
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; OnChanged(); } }
        public OptionsColumn OptionsColumn { get { return _options; } }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get { return _displayFormat; } }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public FixedStyle Fixed { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int AbsoluteIndex { get { return OwnerView == null ? -1 : OwnerView.Columns.IndexOf(this); } }
        public GridColumnSummaryItemCollection Summary { get { return _summary; } }

        /// <summary>The column's footer summary (the first of Summary, made on first use).</summary>
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (_summary.Count == 0) _summary.Add(new GridColumnSummaryItem());
                return (GridColumnSummaryItem)_summary[0];
            }
        }

        public override string ToString() { return Caption; }
    }

    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        readonly ColumnView _view;
        public GridColumnCollection(ColumnView view) { _view = view; }
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in List) if (c.FieldName == fieldName) return c;
                foreach (GridColumn c in List) if (c.Name == fieldName) return c;
                return null;
            }
        }
        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in List) if (c.Name == name) return c; return null; }
        public GridColumn Add() { var c = new GridColumn(); List.Add(c); return c; }
        public void Add(GridColumn column) { List.Add(column); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName }; List.Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void AddRange(GridColumn[] columns) { _view.BeginUpdate(); foreach (var c in columns) List.Add(c); _view.EndUpdate(); }
        public void Remove(GridColumn column) { List.Remove(column); }
        public void Insert(int index, GridColumn column) { List.Insert(index, column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }
        protected override void OnInsertComplete(int index, object value)
        {
            var c = (GridColumn)value;
            c.OwnerView = _view;
            if (c.Visible && c.VisibleIndex < 0) c.SetVisibleIndexSilently(_view.NextVisibleIndex());
            _view.OnColumnsChanged();
        }
        protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).OwnerView = null; _view.OnColumnsChanged(); }
        protected override void OnClear() { foreach (GridColumn c in List) c.OwnerView = null; }
        protected override void OnClearComplete() { _view.OnColumnsChanged(); }
        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
    }

    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>, IEnumerable
    {
        readonly List<GridColumn> _columns;
        internal GridColumnReadOnlyCollection(List<GridColumn> columns) { _columns = columns; }
        public GridColumn this[int index] { get { return index >= 0 && index < _columns.Count ? _columns[index] : null; } }
        public int Count { get { return _columns.Count; } }
        public int IndexOf(GridColumn column) { return _columns.IndexOf(column); }
        public IEnumerator<GridColumn> GetEnumerator() { return _columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _columns.GetEnumerator(); }
    }

    public class GridColumnSummaryItemCollection : CollectionBase
    {
        readonly GridColumn _column;
        internal GridColumnSummaryItemCollection(GridColumn column) { _column = column; }
        public GridSummaryItem this[int index] { get { return (GridSummaryItem)List[index]; } }
        public GridColumnSummaryItem Add(SummaryItemType type, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem(type, fieldName, displayFormat);
            List.Add(item);
            return item;
        }
        public void Add(GridSummaryItem item) { List.Add(item); }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) List.Add(i); }
        protected override void OnInsertComplete(int index, object value) { _column.OnChanged(); }
    }
}

namespace DevExpress.XtraGrid.Menu
{
    public class GridViewMenu : DevExpress.Utils.Menu.DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; private set; }
    }

    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view) : base(view) { }
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Drawing
{
    public class GridColumnInfoArgs : ObjectInfoArgs, IObjectText
    {
        readonly DrawElementInfoCollection _inner = new DrawElementInfoCollection();
        public GridColumnInfoArgs(GridColumn column) { Column = column; }
        public GridColumn Column { get; private set; }
        public DrawElementInfoCollection InnerElements { get { return _inner; } }
        public string Caption { get; set; }
        string IObjectText.Text { get { return Caption; } }
    }

    /// <summary>Header info of the shown columns, by column.</summary>
    public class GridColumnsInfo : CollectionBase
    {
        public GridColumnInfoArgs this[GridColumn column]
        {
            get { foreach (GridColumnInfoArgs a in List) if (a.Column == column) return a; return null; }
        }
        internal void Add(GridColumnInfoArgs info) { List.Add(info); }
    }
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>
    /// This stub gives the class no members of its own, whereas the DevExpress base class carries
    /// the view's layout state; only GridViewInfo's additions are available through it here.
    /// </summary>
    public class BaseViewInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, ColumnFilterButton, RowCell, RowIndicator, RowGroupButton, Row, RowEdge, Footer, RowFooter, GroupPanel, EmptyRow, VScrollBar, HScrollBar, ColumnPanel }

    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle; }
        public GridHitTest HitTest { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowGroupButton; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }

    public class GridRowInfo : ObjectInfoArgs
    {
        public int RowHandle { get; set; }
    }

    public class GridGroupRowInfo : GridRowInfo, IObjectText
    {
        public string GroupText { get; set; } = "";
        public Rectangle ButtonBounds { get; set; }
        string IObjectText.Text { get { return GroupText; } }
    }

    public class GridFooterInfo : ObjectInfoArgs
    {
    }

    public class GridViewRects
    {
        public Rectangle Rows { get; internal set; }
        public int RowsTotalHeight { get; internal set; }
        public Rectangle ColumnPanel { get; internal set; }
        public Rectangle Footer { get; internal set; }
        public Rectangle Client { get; internal set; }
    }

    public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
    {
        public GridViewInfo(GridView view) { View = view; }
        public GridView View { get; private set; }
        public DevExpress.XtraGrid.Drawing.GridColumnsInfo ColumnsInfo { get; } = new DevExpress.XtraGrid.Drawing.GridColumnsInfo();
        public GridViewRects ViewRects { get; } = new GridViewRects();
        public GridFooterInfo FooterInfo { get; } = new GridFooterInfo();
    }
}
