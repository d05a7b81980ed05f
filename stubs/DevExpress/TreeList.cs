// Stand-in for DevExpress WinForms, built on System.Windows.Forms: the tree list (DevExpress.XtraTreeList,
// .Nodes, .Columns). A TreeList shows a self-referencing list (KeyFieldName, ParentFieldName,
// RootValue) in a TreeView; a node's Id is its position in the bound list. Only the members the
// program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public DevExpress.XtraGrid.Columns.OptionsColumn OptionsColumn { get; } = new DevExpress.XtraGrid.Columns.OptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();
        public object Tag { get; set; }
        public int AbsoluteIndex { get; internal set; }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName] { get { foreach (TreeListColumn c in List) if (c.FieldName == fieldName) return c; return null; } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
        public TreeListColumn Add() { var c = new TreeListColumn(); List.Add(c); return c; }
        public void Add(TreeListColumn column) { List.Add(column); }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName }; List.Add(c); return c; }
        public TreeListColumn AddVisible(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Visible = true, VisibleIndex = List.Count }; List.Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) List.Add(c); }
        protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).AbsoluteIndex = index; Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : CollectionBase
    {
        internal TreeListNodes(TreeList tree, TreeListNode parent) { TreeList = tree; ParentNode = parent; }
        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNode this[int index] { get { return (TreeListNode)List[index]; } }
        internal void Add(TreeListNode node) { List.Add(node); }
        internal void Remove(TreeListNode node) { List.Remove(node); }
        public int IndexOf(TreeListNode node) { return List.IndexOf(node); }
    }

    /// <summary>A node: one record of the bound list, shown by a TreeNode.</summary>
    public class TreeListNode
    {
        internal readonly TreeNode View;
        internal TreeListNode(TreeList tree, TreeListNode parent, int id)
        {
            TreeList = tree; ParentNode = parent; Id = id;
            Nodes = new TreeListNodes(tree, this);
            View = new TreeNode { Tag = this };
        }
        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; private set; }
        public int Id { get; private set; }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public bool Checked
        {
            get { return View.Checked; }
            set { if (View.Checked != value) { TreeList.SettingCheck = true; try { View.Checked = value; } finally { TreeList.SettingCheck = false; } } }
        }
        /// <summary>
        /// Only two states exist here: reading never gives Indeterminate, and setting Indeterminate
        /// unchecks the node, unlike DevExpress, which keeps a third, indeterminate state.
        /// </summary>
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        public bool Expanded { get { return View.IsExpanded; } set { if (value) View.Expand(); else View.Collapse(); } }
        /// <summary>
        /// Visible only stores the flag, and the node stays shown in the TreeView, unlike
        /// DevExpress, where false hides the node.
        /// </summary>
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Selected is the same as focus here, so at most one node is selected and setting false
        /// does nothing, unlike DevExpress, where MultiSelect keeps a selection apart from the
        /// focused node.
        /// </summary>
        public bool Selected { get { return TreeList.FocusedNode == this; } set { if (value) TreeList.SetFocusedNode(this); } }
        public bool Focused { get { return TreeList.FocusedNode == this; } }
        public int StateImageIndex { get { return View.StateImageIndex; } set { View.StateImageIndex = value; } }
        public int ImageIndex { get { return View.ImageIndex; } set { View.ImageIndex = value; } }
        public object Tag { get; set; }
        public TreeListNode NextNode
        {
            get
            {
                TreeListNodes owner = ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;
                int i = owner.IndexOf(this);
                return i >= 0 && i < owner.Count - 1 ? owner[i + 1] : null;
            }
        }
        public TreeListNode PrevNode
        {
            get
            {
                TreeListNodes owner = ParentNode == null ? TreeList.Nodes : ParentNode.Nodes;
                int i = owner.IndexOf(this);
                return i > 0 ? owner[i - 1] : null;
            }
        }
        public object GetValue(string fieldName) { return TreeList.GetNodeValue(this, fieldName); }
        public object GetValue(TreeListColumn column) { return column == null ? null : GetValue(column.FieldName); }
        public object GetValue(int columnIndex) { return GetValue(TreeList.Columns[columnIndex]); }
        public string GetDisplayText(string fieldName) { return Convert.ToString(GetValue(fieldName)); }
        public string GetDisplayText(TreeListColumn column) { return Convert.ToString(GetValue(column)); }
        public void SetValue(string fieldName, object value) { TreeList.SetNodeValue(this, fieldName, value); }
        public void SetValue(TreeListColumn column, object value) { if (column != null) SetValue(column.FieldName, value); }
        public void ExpandAll() { View.ExpandAll(); }
        public void Collapse() { View.Collapse(); }
        public void Expand() { View.Expand(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        internal event EventHandler Changed;
        bool _checkBoxes;
        /// <summary>
        /// These view flags are only stored; no summary footer or row indicator is ever drawn,
        /// unlike DevExpress, which draws them.
        /// </summary>
        public bool ShowSummaryFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowCheckBoxes { get { return _checkBoxes; } set { _checkBoxes = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// No in-place cell editing exists in this stub, so Editable and ReadOnly change nothing.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowRecursiveNodeChecking { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedNode { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public bool InRow { get { return Node != null; } }
    }

    /// <summary>Tree over a self-referencing list, shown in a TreeView.</summary>
    public class TreeList : EditorContainer
    {
        readonly TreeView _tree;
        readonly TreeListNodes _nodes;
        readonly TreeListColumnCollection _columns = new TreeListColumnCollection();
        readonly TreeListOptionsView _optionsView = new TreeListOptionsView();
        readonly List<TreeListNode> _all = new List<TreeListNode>();
        object _dataSource;
        IList _list;
        TreeListNode _focused;
        int _updates;
        internal bool SettingCheck;

        public TreeList()
        {
            _nodes = new TreeListNodes(this, null);
            _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            _tree.AfterSelect += (s, e) => SetFocusedNodeCore(e.Node == null ? null : (TreeListNode)e.Node.Tag);
            _tree.AfterCheck += Tree_AfterCheck;
            _tree.DoubleClick += (s, e) => OnDoubleClick(e);
            _tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Left && e.Node != null) NodeClicked?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag)); };
            _tree.Click += (s, e) => OnClick(e);
            _tree.MouseDown += (s, e) =>
            {
                TreeNode n = _tree.GetNodeAt(e.Location);
                if (n != null && e.Button == MouseButtons.Right) _tree.SelectedNode = n;
                OnMouseDown(e);
            };
            _tree.MouseUp += (s, e) => OnMouseUp(e);
            _tree.MouseClick += (s, e) => OnMouseClick(e);
            _tree.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(_tree);
            _columns.Changed += (s, e) => RefreshTexts();
            _optionsView.Changed += (s, e) => _tree.CheckBoxes = _optionsView.ShowCheckBoxes;
            Size = new Size(200, 200);
        }

        public string KeyFieldName { get; set; } = "";
        public string ParentFieldName { get; set; } = "";
        public object RootValue { get; set; } = 0;
        public TreeListColumnCollection Columns { get { return _columns; } }
        public TreeListOptionsView OptionsView { get { return _optionsView; } }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListNodes Nodes { get { return _nodes; } }
        public ImageList StateImageList { get { return _tree.StateImageList; } set { _tree.StateImageList = value; } }
        public TreeListColumn FocusedColumn { get; set; }

        internal event NodeEventHandler NodeClicked;

        public override object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Rebuild(); }
        }

        public override void RefreshDataSource() { Rebuild(); }
        public void BeginUpdate() { _updates++; _tree.BeginUpdate(); }
        public void EndUpdate() { if (_updates > 0) _updates--; _tree.EndUpdate(); }
        public void PopulateColumns()
        {
            if (_list == null) return;
            int i = 0;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_list))
                _columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.Name, Visible = true, VisibleIndex = i++ });
        }

        static bool SameKey(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an && bn;
            return Equals(a, b) || Convert.ToString(a, CultureInfo.InvariantCulture) == Convert.ToString(b, CultureInfo.InvariantCulture);
        }

        /// <summary>Rebuilds the nodes: a record whose parent key equals RootValue (or has no parent in the list) is a root.</summary>
        void Rebuild()
        {
            object focusedKey = _focused == null ? null : GetNodeValue(_focused, KeyFieldName);
            _tree.BeginUpdate();
            try
            {
                _tree.Nodes.Clear();
                _nodes.Clear();
                _all.Clear();
                _focused = null;
                _list = _dataSource == null ? null : ListBindingHelper.GetList(_dataSource) as IList;
                if (_list == null) return;
                var byKey = new Dictionary<string, TreeListNode>();
                var records = new List<object>();
                for (int i = 0; i < _list.Count; i++) records.Add(_list[i]);
                var made = new TreeListNode[records.Count];
                for (int i = 0; i < records.Count; i++)
                {
                    made[i] = new TreeListNode(this, null, i);
                    string key = Convert.ToString(RepositoryItemLookUpEditBase.GetField(records[i], KeyFieldName), CultureInfo.InvariantCulture);
                    if (!string.IsNullOrEmpty(KeyFieldName) && !byKey.ContainsKey(key)) byKey[key] = made[i];
                }
                for (int i = 0; i < records.Count; i++)
                {
                    object parentKey = string.IsNullOrEmpty(ParentFieldName) ? null : RepositoryItemLookUpEditBase.GetField(records[i], ParentFieldName);
                    TreeListNode parent = null;
                    if (!SameKey(parentKey, RootValue) && parentKey != null && !(parentKey is DBNull))
                        byKey.TryGetValue(Convert.ToString(parentKey, CultureInfo.InvariantCulture), out parent);
                    if (parent == made[i]) parent = null;
                    Attach(made[i], parent);
                }
                foreach (var n in made) _all.Add(n);
                RefreshTexts();
                if (focusedKey != null)
                    foreach (var n in _all) if (SameKey(GetNodeValue(n, KeyFieldName), focusedKey)) { SetFocusedNode(n); break; }
                if (_focused == null && _nodes.Count > 0) SetFocusedNode(_nodes[0]);
            }
            finally { _tree.EndUpdate(); }
        }

        void Attach(TreeListNode node, TreeListNode parent)
        {
            node.ParentNode = parent;
            if (parent == null) { _nodes.Add(node); _tree.Nodes.Add(node.View); }
            else { parent.Nodes.Add(node); parent.View.Nodes.Add(node.View); }
        }

        void RefreshTexts()
        {
            var cols = new List<TreeListColumn>();
            foreach (TreeListColumn c in _columns) if (c.Visible) cols.Add(c);
            cols.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (var n in _all)
            {
                var parts = new List<string>();
                foreach (var c in cols) parts.Add(RepositoryItem.DefaultText(GetNodeValue(n, c.FieldName)));
                if (parts.Count == 0 && _list != null)
                    foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(_list)) { parts.Add(RepositoryItem.DefaultText(GetNodeValue(n, pd.Name))); break; }
                n.View.Text = string.Join("  |  ", parts);
            }
        }

        internal object GetNodeValue(TreeListNode node, string field)
        {
            object rec = GetDataRecordByNode(node);
            return rec == null ? null : RepositoryItemLookUpEditBase.GetField(rec, field);
        }

        internal void SetNodeValue(TreeListNode node, string field, object value)
        {
            object rec = GetDataRecordByNode(node);
            var drv = rec as DataRowView;
            if (drv != null) drv[field] = value ?? DBNull.Value;
            else if (rec != null)
            {
                PropertyDescriptor pd = TypeDescriptor.GetProperties(rec).Find(field, true);
                if (pd != null) pd.SetValue(rec, value);
            }
            RefreshTexts();
        }

        /// <summary>The bound record of a node (a DataRowView for a DataTable).</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            if (node == null || _list == null || node.Id < 0 || node.Id >= _list.Count) return null;
            return _list[node.Id];
        }

        public TreeListNode FindNodeByKeyID(object key) { foreach (var n in _all) if (SameKey(GetNodeValue(n, KeyFieldName), key)) return n; return null; }
        public TreeListNode FindNodeByFieldValue(string field, object value) { foreach (var n in _all) if (SameKey(GetNodeValue(n, field), value)) return n; return null; }

        public TreeListNode FocusedNode { get { return _focused; } set { SetFocusedNode(value); } }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == null) { _tree.SelectedNode = null; SetFocusedNodeCore(null); return; }
            _tree.SelectedNode = node.View;
            SetFocusedNodeCore(node);
        }

        /// <summary>
        /// A focus change raises no event here, unlike DevExpress, which raises FocusedNodeChanged
        /// with the old and new nodes.
        /// </summary>
        void SetFocusedNodeCore(TreeListNode node)
        {
            if (node == _focused) return;
            var old = _focused;
            _focused = node;
        }

        List<TreeListNode> VisibleNodes()
        {
            var list = new List<TreeListNode>();
            for (TreeNode n = _tree.Nodes.Count > 0 ? _tree.Nodes[0] : null; n != null; n = n.NextVisibleNode) list.Add((TreeListNode)n.Tag);
            return list;
        }

        public TreeListNode GetNodeByVisibleIndex(int index)
        {
            var v = VisibleNodes();
            return index >= 0 && index < v.Count ? v[index] : null;
        }

        public void MoveFirst() { var v = VisibleNodes(); if (v.Count > 0) SetFocusedNode(v[0]); }
        public void MoveLast() { var v = VisibleNodes(); if (v.Count > 0) SetFocusedNode(v[v.Count - 1]); }
        public void MoveNext() { var v = VisibleNodes(); int i = v.IndexOf(_focused); if (i >= 0 && i < v.Count - 1) SetFocusedNode(v[i + 1]); }
        public void MovePrev() { var v = VisibleNodes(); int i = v.IndexOf(_focused); if (i > 0) SetFocusedNode(v[i - 1]); }

        /// <summary>Removes a node and its record (the DataRow is deleted).</summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            object rec = GetDataRecordByNode(node);
            var drv = rec as DataRowView;
            if (drv != null) drv.Row.Delete();
            else if (rec != null && _list != null && !_list.IsReadOnly && !_list.IsFixedSize) _list.Remove(rec);
            Rebuild();
        }

        public void ExpandAll() { _tree.ExpandAll(); }
        public void CollapseAll() { _tree.CollapseAll(); }
        /// <summary>
        /// BestFitColumns does nothing here, unlike DevExpress, which resizes the columns to fit
        /// their contents.
        /// </summary>
        public void BestFitColumns() { }
        /// <summary>
        /// With no active editor, PostEditor and CloseEditor do nothing here, whereas DevExpress
        /// saves the editor's value and closes the editor.
        /// </summary>
        public void PostEditor() { }
        public void CloseEditor() { }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            Point p = _tree.PointToClient(PointToScreen(pt));
            TreeNode n = _tree.GetNodeAt(p);
            // Column is never filled here, so it is always null, unlike DevExpress, which reports
            // the column under the point.
            return new TreeListHitInfo { Node = n == null ? null : (TreeListNode)n.Tag };
        }

        void Tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (SettingCheck) return;
            var node = (TreeListNode)e.Node.Tag;
            // Recursive checking only pushes the new state down to the descendants; the parents
            // are left as they are, unlike DevExpress, which also updates the parent nodes' check
            // state.
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                SettingCheck = true;
                try { SetChildren(e.Node, e.Node.Checked); }
                finally { SettingCheck = false; }
            }
        }

        static void SetChildren(TreeNode n, bool value)
        {
            foreach (TreeNode c in n.Nodes) { c.Checked = value; SetChildren(c, value); }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); _tree.Focus(); }
        public override ContextMenu ContextMenu { get { return _tree.ContextMenu; } set { _tree.ContextMenu = value; } }
        public override ContextMenuStrip ContextMenuStrip { get { return _tree.ContextMenuStrip; } set { _tree.ContextMenuStrip = value; } }
        public new void Invalidate() { _tree.Invalidate(); base.Invalidate(); }
    }
}
