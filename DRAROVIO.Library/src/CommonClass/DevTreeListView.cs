/*
 * Adapts a DevExpress TreeList to ISummaryView so code written against that interface can drive a
 * tree. Most members forward straight to the control. RowCount, GetDataRow and IsValidRowHandle
 * cast DataSource to DataTable and treat a handle as an index into its Rows. FocusedRowHandle uses
 * a node's Id, and RemoveRow uses a visible index. The static helpers recompute ancestor check
 * states and assign image indexes, and they work on any TreeList, not only the wrapped one.
 */
using System;
using DRAROVIO.Common;
using DRAROVIO.Core;
using Msg=DRAROVIO.Common.Msg;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using System.Data;

namespace DRAROVIO.Library.CommonClass
{
    /// <summary>
    /// 树视图适配器，实现了ISummaryView接口，适配ExtTreeList控件
    /// </summary>
    public class DevTreeListView : ISummaryView
    {
        //字段定义
        private TreeList _TreeList;

        //构造方法
        public DevTreeListView(TreeList treeList)
        {
            _TreeList = treeList;
        }

        public DevTreeListView(TreeList treeList, bool boundContextMenu)
        {
            _TreeList = treeList;
            // The menu is attached only on request, and it replaces any ContextMenu already on the
            // control.
            if (boundContextMenu)
            {
                _TreeList.ContextMenu = CreateContextMenu();
            }
        }

        private ContextMenu CreateContextMenu()
        {
            ContextMenu popupMenu = new ContextMenu();
            popupMenu.MenuItems.AddRange(new MenuItem[]{new MenuItem("展开树结点", new EventHandler(OnExpandAll)),
                                                        new MenuItem("收缩全部",   new EventHandler(OnCollapseAll))});
            return popupMenu;
        }

        private void OnExpandAll(object sender, EventArgs e)
        {
            _TreeList.ExpandAll();
        }

        private void OnCollapseAll(object sender, EventArgs e)
        {
            _TreeList.CollapseAll();
        }

        #region ISummaryView 成员
        public void ExportData(string format, string file)
        {
            Msg.Warning("未实现ExportData方法!");
        }

        public int RowCount
        {
            // This counts table rows, not tree nodes. DataSource must be a DataTable, or the cast
            // throws InvalidCastException.
            get { return ((DataTable)_TreeList.DataSource).Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get
            {
                // The handle is the focused node's Id rather than its visible position or table
                // index.
                return _TreeList.FocusedNode.Id;
            }
            set
            {
                // The setter looks up the node whose Id equals the value. When none matches,
                // FindNode returns null and that null is passed to SetFocusedNode.
                TreeListNode oFindNode = this.FindNode(value);
                this._TreeList.SetFocusedNode(oFindNode);
            }
        }

        /// <summary>
        /// Depth-first search by node Id. A matching root is returned at once. Matches below a root
        /// are written into result by FindChildNode, and the scan continues through the remaining
        /// roots.
        /// </summary>
        private TreeListNode FindNode(int rowIndex)
        {
            TreeListNode result = null;

            foreach (TreeListNode root in this._TreeList.Nodes)
            {
                if (root.Id == rowIndex)
                {
                    return root;
                }
                if (root.Nodes.Count > 0)
                {
                    this.FindChildNode(root, rowIndex, ref result);
                }
            }
            return result;
        }

        /// <summary>
        /// Visits every descendant and does not stop at a match, so if several nodes share the Id,
        /// the last one visited is kept.
        /// </summary>
        private void FindChildNode(TreeListNode root, int rowIndex, ref TreeListNode result)
        {
            foreach (TreeListNode node in root.Nodes)
            {
                if (node.Id == rowIndex)
                {
                    result = node;
                }
                if (node.Nodes.Count > 0)
                {
                    this.FindChildNode(node, rowIndex, ref result);
                }
            }
        }
        public object DataSource
        {
            get { return _TreeList.DataSource; }
            set { _TreeList.DataSource = value; }
        }

        public object View
        {
            get { return _TreeList; }
        }

        /// <summary>
        /// rowHandle indexes the DataTable's Rows directly, so it is a table position, not a node
        /// Id.
        /// </summary>
        public DataRow GetDataRow(int rowHandle)
        {
            return ((DataTable)_TreeList.DataSource).Rows[rowHandle];
        }
       
        public void RefreshDataSource()
        {
            // Clearing DataSource and assigning it back makes the control rebind and rebuild its
            // nodes from the same object before the refresh and repaint.
            object dataSource = _TreeList.DataSource;
            _TreeList.DataSource = null;
            _TreeList.DataSource = dataSource;
            _TreeList.RefreshDataSource();
            _TreeList.Invalidate();
        }

        public void BindingDoubleClick(EventHandler eventHandler)
        {
            // Each call adds another subscription, so binding the same handler twice runs it twice
            // per double-click.
            _TreeList.DoubleClick += new EventHandler(eventHandler.Invoke);
        }

        public void SetFocus()
        {
            _TreeList.Focus();
        }

        public void MoveFirst()
        {
            _TreeList.MoveFirst();
        }

        public void MovePrior()
        {
            _TreeList.MovePrev();
        }

        public void MoveNext()
        {
            _TreeList.MoveNext();
        }

        public void MoveLast()
        {
            _TreeList.MoveLast();
        }

        public bool IsValidRowHandle(int rowHandle)
        {
            // Valid handles run from 0 to Rows.Count - 1; for a 5-row table, 4 is valid and 5 is
            // not.
            return (rowHandle >= 0) && !(rowHandle >= ((DataTable)_TreeList.DataSource).Rows.Count);
        }

        public void RefreshRow(int rowHandle)
        {
            // rowHandle is not used; the whole control is repainted.
            _TreeList.Invalidate();
        }

        public void RemoveRow(int rowHandle)
        {
            // Here the handle is read as a visible index, so which node it names depends on which
            // nodes are expanded.
            TreeListNode oDeleteNode = _TreeList.GetNodeByVisibleIndex(rowHandle);
            _TreeList.DeleteNode(oDeleteNode);
        }

        /// <summary>
        /// The first pass sets every ancestor to isCheck. The second pass, bottom-up, checks each
        /// ancestor exactly when it has a checked direct child. It relies on currentNode's own Checked state
        /// already holding the new value.
        /// </summary>
        public static void CheckParent(TreeListNode currentNode, bool isCheck)
        {
            TreeListNode oParentNode = currentNode;
            currentNode = oParentNode.ParentNode;
            while (currentNode != null)
            {
                currentNode.Checked = isCheck;

                currentNode = currentNode.ParentNode;
            }
            // Example: take A → B → C, where C was just unchecked and its sibling D is checked.
            // The first pass clears B and A. This pass then checks B because D is checked, and
            // checks A because B is.
            currentNode = oParentNode.ParentNode;
            while (currentNode != null)
            {
                currentNode.Checked = HasChildChecked(currentNode);
                currentNode = currentNode.ParentNode;
            }
        }
        public static bool HasChildChecked(TreeListNode node)
        {
            // Only direct children are examined, so a node without children always yields false.
            if (node.HasChildren)
            {
                foreach (TreeListNode childNode in node.Nodes)
                {
                    if (childNode.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static void SetImageIndex(TreeList tl, TreeListNode node, int nodeIndex, int parentIndex)
        {
            // A null node means start from every root of tl.
            if (node == null)
            {
                foreach (TreeListNode oNode in tl.Nodes)
                {
                    SetImageIndex(tl, oNode, nodeIndex, parentIndex);
                }
            }
            else
            {
                // Roots and nodes with children get parentIndex, so a childless root still shows
                // parentIndex. Only leaves below a root get nodeIndex.
                if (node.HasChildren || node.ParentNode == null)
                {
                    node.StateImageIndex = parentIndex;
                    node.ImageIndex = parentIndex;
                }
                else
                {
                    node.StateImageIndex = nodeIndex;
                    node.ImageIndex = nodeIndex;
                }
                foreach (TreeListNode oNode in node.Nodes)
                {
                    SetImageIndex(tl, oNode, nodeIndex, parentIndex);
                }
            }
        }
        #endregion
    }
}
