/*
 * Tracks which groups are assigned to each role while a permission tree is being edited, and then
 * reports the edits as a set of changes. LoadData fetches the group-role table once and clones it.
 * The tree-check methods only edit the clone, so the first table stays as the loaded baseline.
 * GetChanges compares the two tables by RoleID and GroupCode. LoadData must run before any other
 * method, because both tables start out null.
 */
using DevExpress.XtraTreeList.Nodes;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Models;
using System.Data;

namespace DRAROVIO.Library.PermissionForms
{
    public class GroupRoleCache
    {
        /// <summary>
        /// 组角色对应关系数据
        /// </summary>
        private DataTable _GroupRoleData;
        /// <summary>
        /// 组角色对应关系数据(树)
        /// </summary>
        private DataTable _GroupRoleData4Tree;
        /// <summary>
        /// 业务类
        /// </summary>
        private bllGroup _BLL;
        public GroupRoleCache()
        {
            _BLL = new bllGroup();
        }
        public void LoadData()
        {
            _GroupRoleData = CommonData.GetDataDict(Globals.DEF_SYSTEM_DBID, tb_MyGroupRole.__TableName);
            // The clone has the same columns as the baseline, so GetChanges can copy rows between
            // the two tables by ItemArray.
            _GroupRoleData4Tree = _GroupRoleData.Copy();
        }
        /// <summary>
        /// 取角色的组
        /// </summary>
        /// <param name="roleID"></param>
        /// <returns></returns>
        public DataTable GetGroupsByRole(string roleID)
        {
            // The filter remains set on the table's default view after the call. ToTable returns a
            // separate table holding only this role's rows, so editing the result leaves the cache
            // untouched.
            _GroupRoleData4Tree.DefaultView.RowFilter = "RoleID='" + Escape(roleID) + "'";
            return _GroupRoleData4Tree.DefaultView.ToTable();
        }
        /// <summary>
        /// 选择组时
        /// </summary>
        /// <param name="roleID"></param>
        /// <param name="groupCode"></param>
        /// <param name="isCheck"></param>
        public void UpdateByNodeCheck(string roleID, string groupCode, bool isCheck)
        {
            string condition = string.Format("RoleID='{0}' AND GroupCode='{1}'", Escape(roleID), Escape(groupCode));
            DataRow[] rows = _GroupRoleData4Tree.Select(condition);
            // Checking a pair that already exists, or unchecking one that is absent, does nothing,
            // so repeated clicks never add a second copy.
            if (isCheck && rows.Length == 0)
            {
                // Rows.Add() with no values appends a row filled with column defaults, and the key
                // columns are then set. DataSetID comes from the logged-in user.
                DataRow dr = _GroupRoleData4Tree.Rows.Add();
                dr[tb_MyGroupRole.DataSetID] = Loginer.CurrentUser.DBID;
                dr[tb_MyGroupRole.RoleID] = roleID;
                dr[tb_MyGroupRole.GroupCode] = groupCode;
            }
            if (!isCheck && rows.Length > 0)
            {
                // Only the first matching row is removed, so any duplicates already present in the
                // loaded data stay.
                _GroupRoleData4Tree.Rows.Remove(rows[0]);
            }
        }
        /// <summary>
        /// 关联检查子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isChecked"></param>
        public void UpdateByNodeCheckChild(string roleID, TreeListNode node, bool isChecked)
        {
            // Works depth-first: it sets this node's check box, records the pair, then repeats for
            // every descendant. Checking a parent therefore assigns its whole subtree to the role.
            node.Checked = isChecked;
            string groupCode = node.GetValue(tb_MyGroup.GroupCode).ToString();
            UpdateByNodeCheck(roleID, groupCode, isChecked);

            foreach (TreeListNode child in node.Nodes)
            {
                UpdateByNodeCheckChild(roleID, child, isChecked);
            }
        }
        /// <summary>
        /// Example: a baseline of (R1,G1),(R1,G2) and a tree copy of (R1,G2),(R1,G3) yield (R1,G1)
        /// as Deleted and (R1,G3) as Added. (R1,G2) is left out.
        /// </summary>
        public DataTable GetChanges()
        {
            DataTable dt = _GroupRoleData.Copy();
            string groupNo = null;
            string roleid = null;
            string condition = "RoleID='{0}' AND GroupCode='{1}'";
            foreach (DataRow dr in dt.Rows)
            {
                roleid = dr[tb_MyGroupRole.RoleID].ToString();
                groupNo = dr[tb_MyGroupRole.GroupCode].ToString();
                if (_GroupRoleData4Tree.Select(string.Format(condition, Escape(roleid), Escape(groupNo))).Length == 0)
                {
                    // Delete marks the row instead of dropping it, so the removed pair still
                    // appears in the change set.
                    dr.Delete();
                }
            }
            foreach (DataRow dr in _GroupRoleData4Tree.Rows)
            {
                roleid = dr[tb_MyGroupRole.RoleID].ToString();
                groupNo = dr[tb_MyGroupRole.GroupCode].ToString();
                if (_GroupRoleData.Select(string.Format(condition, Escape(roleid), Escape(groupNo))).Length == 0)
                {
                    // A pair found only in the tree copy is appended by value, which gives it
                    // Added state.
                    dt.Rows.Add(dr.ItemArray);
                }
            }
            // DataTable.GetChanges returns null when no row differs from its loaded state.
            return dt.GetChanges();
        }

        public bool HasGroup(string roleID)
        {
            // Reads the edited copy, so the result includes checks that have not been saved.
            return _GroupRoleData4Tree.Select("RoleID='" + Escape(roleID) + "'").Length > 0;
        }

        private static string Escape(string value)
        {
            // Doubling single quotes keeps the value inside the quoted literal of a filter
            // expression. A null value passes through and joins the filter as empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
