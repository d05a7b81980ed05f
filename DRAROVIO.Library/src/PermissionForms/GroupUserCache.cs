/*
 * Keeps an in-memory record of group-to-user assignments while groups are ticked in a tree, and
 * turns the edits into a change set. LoadData loads the group-user table and makes a working
 * clone. UpdateByNodeCheck and UpdateByNodeCheckChild change only that clone. GetChanges then
 * compares the clone with the untouched original by Account and GroupCode. Every other method
 * reads one of the two tables, so LoadData has to be called first.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DRAROVIO.Business;
using DRAROVIO.Business.BLL_Permission;
using DRAROVIO.Common;
using DRAROVIO.Core;
using DRAROVIO.Interfaces;
using DRAROVIO.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRAROVIO.Library.PermissionForms
{
    public class GroupUserCache
    {
        /// <summary>
        /// 组用户对应关系数据
        /// </summary>
        private DataTable _GroupUserData;
        /// <summary>
        /// 组用户对应关系数据(树)
        /// </summary>
        private DataTable _GroupUserData4Tree;
        /// <summary>
        /// 业务类
        /// </summary>
        private bllGroup _BLL;
        public GroupUserCache()
        {
            _BLL = new bllGroup();
        }
        public void LoadData()
        {
            _GroupUserData = CommonData.GetDataDict(Globals.DEF_SYSTEM_DBID, tb_MyGroupUser.__TableName);
            // The clone has the same schema as the original, so GetChanges can add rows from one
            // table into a copy of the other column for column.
            _GroupUserData4Tree = _GroupUserData.Copy();
        }
        /// <summary>
        /// 取用户选择的组
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public DataTable GetGroupsByUser(string account)
        {
            // Setting RowFilter changes the shared default view and stays in effect afterwards.
            // ToTable copies only the matching rows into a new table, so the cache is not affected
            // by changes to the result.
            _GroupUserData4Tree.DefaultView.RowFilter = "Account='" + Escape(account) + "'";
            return _GroupUserData4Tree.DefaultView.ToTable();
        }
        /// <summary>
        /// 选择组时
        /// </summary>
        /// <param name="account"></param>
        /// <param name="groupCode"></param>
        /// <param name="isCheck"></param>
        public void UpdateByNodeCheck(string account, string groupCode, bool isCheck)
        {
            string condition = string.Format("Account='{0}' AND GroupCode='{1}'", Escape(account), Escape(groupCode));
            DataRow[] rows = _GroupUserData4Tree.Select(condition);
            // A row is added only if the pair is missing and removed only if it exists. Any other
            // combination leaves the table as it was.
            if (isCheck && rows.Length == 0)
            {
                // Appends a row with default values, then sets the account, the group code and the
                // current user's DBID.
                DataRow dr = _GroupUserData4Tree.Rows.Add();
                dr[tb_MyGroupUser.DataSetID] = Loginer.CurrentUser.DBID;
                dr[tb_MyGroupUser.Account] = account;
                dr[tb_MyGroupUser.GroupCode] = groupCode;
            }
            if (!isCheck && rows.Length > 0)
            {
                // Removes only the first match, so repeated rows for the same pair would not all
                // be cleared.
                _GroupUserData4Tree.Rows.Remove(rows[0]);
            }
        }
        /// <summary>
        /// 关联检查子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isChecked"></param>
        public void UpdateByNodeCheckChild(string account, TreeListNode node, bool isChecked)
        {
            // Applies the same check state to this node and, recursively, to every child below it.
            // Each node's group is added for the account or removed from it.
            node.Checked = isChecked;
            string groupCode = node.GetValue(tb_MyGroup.GroupCode).ToString();
            UpdateByNodeCheck(account, groupCode, isChecked);

            foreach (TreeListNode child in node.Nodes)
            {
                UpdateByNodeCheckChild(account, child, isChecked);
            }
        }
        /// <summary>
        /// Example: an original of (u1,G1),(u1,G2) with a working copy of (u1,G2),(u1,G5) returns
        /// (u1,G1) in Deleted state and (u1,G5) in Added state. The unchanged (u1,G2) is omitted.
        /// </summary>
        public DataTable GetChanges()
        {
            DataTable dt = _GroupUserData.Copy();
            string groupNo = null;
            string account = null;
            string condition = "Account='{0}' AND GroupCode='{1}'";
            foreach (DataRow dr in dt.Rows)
            {
                account = dr[tb_MyGroupUser.Account].ToString();
                groupNo = dr[tb_MyGroupUser.GroupCode].ToString();
                if (_GroupUserData4Tree.Select(string.Format(condition, Escape(account), Escape(groupNo))).Length == 0)
                {
                    // Marking the row deleted, instead of removing it, keeps it in the result so
                    // the removal can be reported.
                    dr.Delete();
                }
            }
            foreach (DataRow dr in _GroupUserData4Tree.Rows)
            {
                account = dr[tb_MyGroupUser.Account].ToString();
                groupNo = dr[tb_MyGroupUser.GroupCode].ToString();
                if (_GroupUserData.Select(string.Format(condition, Escape(account), Escape(groupNo))).Length == 0)
                {
                    // Pairs that exist only in the working copy are copied in by value and take
                    // Added state.
                    dt.Rows.Add(dr.ItemArray);
                }
            }
            // Returns null if the working copy holds exactly the original pairs.
            return dt.GetChanges();
        }

        public bool HasGroup(string user)
        {
            // Checks the working copy, so the result reflects ticks made since the last load.
            return _GroupUserData4Tree.Select("Account='" + Escape(user) + "'").Length > 0;
        }

        private static string Escape(string value)
        {
            // Single quotes are doubled so the value cannot close the quoted literal in a Select
            // or RowFilter expression. A null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
